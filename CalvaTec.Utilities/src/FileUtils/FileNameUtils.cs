namespace CalvaTec.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A temporary file path beside the given file: its name with ".tmp" added.
        /// </summary>
        public static string GetFileTempName(string path)
        {
            return path + ".tmp";
        }
    }
}
