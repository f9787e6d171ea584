namespace CalvaTec.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Characters that Windows refuses in a file name; the folder separators stay, since the
        /// name may hold subfolders.
        /// </summary>
        private static readonly char[] RefusedCharacters = { '<', '>', ':', '"', '|', '?', '*' };

        /// <summary>
        /// Replaces each refused or control character with an underscore.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            var characters = fileName.ToCharArray();
            for (int i = 0; i < characters.Length; i++)
            {
                if (char.IsControl(characters[i]) || System.Array.IndexOf(RefusedCharacters, characters[i]) >= 0)
                    characters[i] = '_';
            }
            return new string(characters);
        }
    }
}
