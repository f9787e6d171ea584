/*
 * Resolves per-user folders and file paths under the roaming and local application data folders,
 * creates missing folders along the way, and reads and writes XML through Serializer. The main
 * path builders join a product name and a sub-product name. Each name is looked up in
 * ConfigAppDomain with a resource value as its fallback, so every method that uses the same keys
 * agrees on one folder. The FileExistsAction variants share one rule for a target that already
 * exists: it is kept, deleted, or replaced by the first free numbered name. The last methods add
 * and remove Revit library path entries under prefixed display names.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using CalvaTec.Utilities.SerializationUtils;

namespace CalvaTec.Utilities.AppDomainUtils
{
    /// <summary>
    /// Builds per-user paths under the roaming application data folder from the product and
    /// sub-product names in shared process data, with resource values as fallback, and reads and
    /// writes XML settings there.
    /// </summary>
    public class ApplicationData
    {
        #region Static Function

        /// <summary>
        /// What to do when the target file already exists. The index variants insert a counter
        /// before the extension, so a.xml becomes a1.xml, then a2.xml.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// None returns the path of the existing file unchanged, so the caller reads or
            /// overwrites it. A method that has no case for a value behaves as it does with None.
            /// </summary>
            None, Delete, DeleteOrAddIndex, AddIndex
        }

        /// <summary>
        /// Boolean shortcut. True maps to Delete and false to None, so the index actions cannot be
        /// reached through this overload.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Same true-to-Delete, false-to-None mapping as GetFileName above, but the file lands in
        /// the product folder rather than the sub-product folder.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Returns ApplicationData\product\sub-product without creating it. The _HACK key, if set,
        /// overrides the sub-product name.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            // applicationData
            string ApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            // The resource values are only defaults. Each ConfigAppDomain lookup below gets the
            // previous value as its fallback, so a key that is not set leaves the name from the
            // step before.
            string ApplicationData_ProductF76 = Properties.Resources.ApplicationData_ProductF76;
            string ApplicationData_SubProductF76 = Properties.Resources.ApplicationData_SubProductF76;


            // Resolution order for the sub-product name: the resource value, then the
            // ApplicationData_SubProductF76 key, then the _HACK key on the next lookup.
            string sApplicationData_ProductF76 = ConfigAppDomain.GetValue("ApplicationData_ProductF76", ApplicationData_ProductF76);
            string sApplicationData_SubProductF76 = ConfigAppDomain.GetValue("ApplicationData_SubProductF76", ApplicationData_SubProductF76);

            // This lookup runs last, so the _HACK key wins over both the resource value and the
            // plain sub-product key.
            sApplicationData_SubProductF76 = ConfigAppDomain.GetValue("ApplicationData_SubProductF76_HACK", sApplicationData_SubProductF76);

            // applicationData/FolderMain
            string toolFolder = System.IO.Path.Combine(sApplicationData_ProductF76, sApplicationData_SubProductF76);
            // Nothing is created or checked here. The result may name a folder that does not exist
            // yet.
            return System.IO.Path.Combine(ApplicationData, toolFolder);
        }

        /// <summary>
        /// Unlike the toolName overload below, createIfNotExist defaults to true here. For example,
        /// folderName "Logs" gives ApplicationData\product\sub-product\Logs.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string toolFolder = GetApplicationDataAndToolFolder();
            toolFolder = System.IO.Path.Combine(toolFolder, folderName);

            // With createIfNotExist false the path is returned whether it exists or not.
            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(toolFolder))
                {
                    InputOutputUtilities.CreateDirectory(toolFolder);
                }
            }

            return toolFolder;
        }

        /// <summary>
        /// Uses toolName in place of the sub-product name, and does not create the folder unless
        /// asked.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            // The sub-product resource and both sub-product keys, including _HACK, are not read
            // here. toolName takes their place under the resolved product name.
            string applicationData_ProductF76 = Properties.Resources.ApplicationData_ProductF76;
            string sApplicationData_ProductF76 = ConfigAppDomain.GetValue("ApplicationData_ProductF76", applicationData_ProductF76);



            string toolFolder = System.IO.Path.Combine(sApplicationData_ProductF76, toolName);

            string result = System.IO.Path.Combine(appDataFolder, toolFolder);

            // The default is false, so a caller that needs the folder on disk must pass true.
            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(result))
                {
                    InputOutputUtilities.CreateDirectory(result);
                }

            }

            return result;
        }

        /// <summary>
        /// Builds the path from the given names only; process data and resources are not read and
        /// nothing is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // applicationData
            string ApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            // Path.Combine drops the earlier parts when a later argument is rooted, so an absolute
            // toolWithVersionName would replace the whole path.
            return System.IO.Path.Combine(ApplicationData, t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns only ApplicationData\product, one level above the sub-product folder, and
        /// creates nothing.
        /// </summary>
        public static string GetApplicationData()
        {
            // applicationData
            string ApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductF76 = Properties.Resources.ApplicationData_ProductF76;

            string sApplicationData_ProductF76 = ConfigAppDomain.GetValue("ApplicationData_ProductF76", ApplicationData_ProductF76);

            return System.IO.Path.Combine(ApplicationData, sApplicationData_ProductF76);
        }

        /// <summary>
        /// Resolves a file under ApplicationData\product\sub-product, creating missing folders, and
        /// applies fileExistsAction when the file is present.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // This runs before FileName is combined, so the folder path, the numbered names and
            // the returned value all use the prepared form.
            FileName = StringUtils.PrepareFileName(FileName);

            // applicationData
            string ApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string ApplicationData_ProductF76 = Properties.Resources.ApplicationData_ProductF76;
            string ApplicationData_SubProductF76 = Properties.Resources.ApplicationData_SubProductF76;



            // The same lookup chain as GetApplicationDataAndToolFolder, so a file resolved here
            // sits in the folder that method returns, except for the products handled in the
            // branch below.
            string sApplicationData_ProductF76 = ConfigAppDomain.GetValue("ApplicationData_ProductF76", ApplicationData_ProductF76);
            string sApplicationData_SubProductF76 = ConfigAppDomain.GetValue("ApplicationData_SubProductF76", ApplicationData_SubProductF76);

            // These products take the sub-product name from the StaticFolder key, which falls back
            // to the resource value and not to the value read just above. The _HACK key still wins
            // afterwards.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                sApplicationData_SubProductF76 = ConfigAppDomain.GetValue("ApplicationData_SubProductF76StaticFolder", ApplicationData_SubProductF76);
            }

            sApplicationData_SubProductF76 = ConfigAppDomain.GetValue("ApplicationData_SubProductF76_HACK", sApplicationData_SubProductF76);

            // applicationData/FolderMain
            string toolFolder = System.IO.Path.Combine(sApplicationData_ProductF76, sApplicationData_SubProductF76);





            // FileName may hold subfolders; splitting the combined path again moves them into
            // toolFolder, so they are created too.
            string fileFullPathOriginal = System.IO.Path.Combine(toolFolder, FileName);
            // FileName may carry subfolders. With FileName "Export\a.xml" and toolFolder "P\S",
            // the combined path is "P\S\Export\a.xml", which yields fileName "a.xml" and a new
            // toolFolder of "P\S\Export".
            string fileName = System.IO.Path.GetFileName(fileFullPathOriginal);
            toolFolder = System.IO.Path.GetDirectoryName(fileFullPathOriginal);

            // applicationData/Folder
            string subFolder = System.IO.Path.Combine(ApplicationData, toolFolder);

            // Checks the full target folder, so the creation loop runs when any level of it is
            // missing.
            if (!System.IO.Directory.Exists(subFolder))
            {
                // non existiert anlegen
                string[] strPathParts = toolFolder.Split('\\');
                // Starts at the roaming root and walks down one part at a time. With toolFolder
                // "P\S\Export" it checks P, then P\S, then P\S\Export, and creates each one that
                // is missing.
                string strCheckPath = ApplicationData;

                foreach (string strPathPart in strPathParts)
                {


                    strCheckPath = System.IO.Path.Combine(strCheckPath, strPathPart);

                    if (!System.IO.Directory.Exists(strCheckPath))
                        System.IO.Directory.CreateDirectory(strCheckPath);
                }
            }

            // The file name is appended to the absolute subFolder with a single backslash, so the
            // returned path is absolute.
            string fileFullPath = subFolder + "\\" + fileName;
            // When the file is missing, every action returns this plain path unchanged.
            if (System.IO.File.Exists(fileFullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileFullPath);
                            break;
                        }


                    // Numbering is used only when the delete throws, for example on a locked file;
                    // a plain delete keeps the original name.
                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                // File.Delete is called directly so that a failure raises into the
                                // catch below and starts numbering, instead of going through the
                                // helper the Delete case uses.
                                System.IO.File.Delete(fileFullPath);
                            }
                            catch (System.Exception er)
                            {
                                // Counts from 1 and keeps the first free name. With a.xml locked
                                // and a1.xml present, the loop tries a1.xml and then returns
                                // a2.xml. The numbered name uses FileName's own name and
                                // extension, without its subfolders, joined to subFolder.
                                int i = 1;
                                do
                                {
                                    string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName);
                                    fileFullPath = System.IO.Path.Combine(subFolder, newFileName);
                                    i++;
                                } while (System.IO.File.Exists(fileFullPath));

                            }

                            break;
                        }




                    case FileExistsAction.AddIndex:
                        {
                            // Numbering happens even though the original file stays, so repeated
                            // calls return a1.xml, a2.xml and so on, each free at the moment of
                            // the call. No file is created, so the name stays free only until
                            // something writes it.
                            int i = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName);
                                fileFullPath = System.IO.Path.Combine(subFolder, newFileName);
                                i++;
                            } while (System.IO.File.Exists(fileFullPath));
                            break;
                        }
                }

            }

            // Depending on the action, this is the original path, whose file may have been
            // deleted, or a free numbered path.
            return fileFullPath;
        }

        /// <summary>
        /// Only Delete is handled here; the index actions return the existing path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            // applicationData
            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

            // applicationData/FolderMain
            string toolFolder = Folder;
            // Uses LocalApplicationData, not the roaming folder, and adds no product or
            // sub-product names. Folder alone selects the subfolder.
            string subFolder = System.IO.Path.Combine(LocalApplicationData, toolFolder);

            // Builds the path by string concatenation, not Path.Combine, so Folder must be
            // relative and without a leading backslash.
            if (!System.IO.Directory.Exists(subFolder))
            {
                // non existiert anlegen
                string FolderLocal = Folder;
                string[] strPathParts = FolderLocal.Split('\\');
                string strCheckPath = LocalApplicationData;

                // Each part is appended and created in turn. For example, Folder "P\Cache" creates
                // Local\P and then Local\P\Cache.
                for (int i = 0; i <= strPathParts.Length - 1; i++)
                {
                    strCheckPath = strCheckPath + "\\" + strPathParts[i];
                    if (!System.IO.Directory.Exists(strCheckPath))
                        System.IO.Directory.CreateDirectory(strCheckPath);
                }
            }

            // FileName is joined with Path.Combine here, so any subfolders it contains are not
            // created by the loop above.
            string fileFullPath = System.IO.Path.Combine(subFolder, FileName);
            if (System.IO.File.Exists(fileFullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileFullPath);
                            break;
                        }
                }

            }

            return fileFullPath;
        }

        /// <summary>
        /// Folder is used as given, with no product or sub-product names added.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string subFolder = Folder;

            // Creates Folder and the folders that FileName names under it, but not the last part
            // of FileName, which is the file itself.
            if (!System.IO.Directory.Exists(subFolder))
            {
                // non existiert anlegen
                string[] strPathParts = FileName.Split('\\');
                // Creates the current folder before appending each part. For FileName "x\a.xml"
                // this creates Folder, then Folder\x, and appends a.xml without creating it. The
                // block runs only when Folder itself is missing.
                string strCheckPath = Folder;

                for (int i = 0; i <= strPathParts.Length - 1; i++)
                {
                    if (!System.IO.Directory.Exists(strCheckPath))
                        System.IO.Directory.CreateDirectory(strCheckPath);
                    strCheckPath = strCheckPath + "\\" + strPathParts[i];
                }
            }

            // FileName is appended together with any subfolders. The numbered names below are
            // joined to Folder using FileName's name and extension only.
            string fileFullPath = subFolder + "\\" + FileName;
            if (System.IO.File.Exists(fileFullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileFullPath);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                System.IO.File.Delete(fileFullPath);
                            }
                            catch (System.Exception er)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName);
                                    // A numbered name lands directly in Folder, even when FileName
                                    // named a subfolder.
                                    fileFullPath = System.IO.Path.Combine(Folder, newFileName);
                                    i++;
                                } while (System.IO.File.Exists(fileFullPath));

                            }

                            break;
                        }



                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName);
                                fileFullPath = System.IO.Path.Combine(Folder, newFileName);
                                i++;
                            } while (System.IO.File.Exists(fileFullPath));
                            break;
                        }
                }

            }

            return fileFullPath;
        }

        /// <summary>
        /// Returns only the resolved product folder name, not a path, and creates nothing.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string applicationData_ProductF76 = Properties.Resources.ApplicationData_ProductF76;
            return ConfigAppDomain.GetValue("ApplicationData_ProductF76", applicationData_ProductF76);
        }

        /// <summary>
        /// fileExistsAction has no effect; the folder is created if missing and returned either
        /// way.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // Path.Combine drops Folder when FolderName is rooted, so an absolute FolderName is
            // returned as it is.
            string subFolder = System.IO.Path.Combine(Folder, FolderName);

            if (!System.IO.Directory.Exists(subFolder))
            {
                // non existiert anlegen
                string[] strPathParts = FolderName.Split('\\');
                // Starts at Folder and appends each part of FolderName. For example, "a\b" creates
                // Folder\a and then Folder\a\b.
                string strCheckPath = Folder;

                for (int i = 0; i <= strPathParts.Length - 1; i++)
                {
                    strCheckPath = strCheckPath + "\\" + strPathParts[i];
                    if (!System.IO.Directory.Exists(strCheckPath))
                        System.IO.Directory.CreateDirectory(strCheckPath);
                }
            }

            return subFolder;
        }

        /// <summary>
        /// Puts the file straight in the product folder, one level above the sub-product folder
        /// used by GetFileName.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            // applicationData
            string ApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            // applicationData/FolderMain
            string applicationData_ProductF76 = Properties.Resources.ApplicationData_ProductF76;
            // Only the product name is resolved. The sub-product keys and the _HACK key are not
            // read.
            string sApplicationData_ProductF76 = ConfigAppDomain.GetValue("ApplicationData_ProductF76", applicationData_ProductF76);

            string toolFolder = System.IO.Path.Combine(ApplicationData, sApplicationData_ProductF76);
            if (!System.IO.Directory.Exists(toolFolder))
            {
                // non existiert anlegen
                string[] strPathParts = sApplicationData_ProductF76.Split('\\');
                // Only the product name is split and created. Any subfolders inside FileName are
                // not created here.
                string strCheckPath = ApplicationData;



                for (int i = 0; i <= strPathParts.Length - 1; i++)
                {
                    strCheckPath = strCheckPath + "\\" + strPathParts[i];
                    if (!System.IO.Directory.Exists(strCheckPath))
                        System.IO.Directory.CreateDirectory(strCheckPath);
                }
            }

            // FileName is used as passed, without the PrepareFileName step that GetFileName
            // applies.
            string fileFullPath = toolFolder + "\\" + FileName;
            if (System.IO.File.Exists(fileFullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileFullPath);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                System.IO.File.Delete(fileFullPath);
                            }
                            catch (System.Exception er)
                            {
                                int i = 1;
                                do
                                {
                                    string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName);
                                    // The numbered candidates are joined to the product folder,
                                    // the same folder as the original path.
                                    fileFullPath = System.IO.Path.Combine(toolFolder, newFileName);
                                    i++;
                                } while (System.IO.File.Exists(fileFullPath));

                            }

                            break;
                        }


                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName);
                                fileFullPath = System.IO.Path.Combine(toolFolder, newFileName);
                                i++;
                            } while (System.IO.File.Exists(fileFullPath));
                            break;
                        }
                }

            }

            return fileFullPath;
        }

        /// <summary>
        /// Any existing file of that name is deleted before writing.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // True maps to FileExistsAction.Delete, so missing folders are created and the old
            // file is removed before Serializer writes.
            string fileFullPath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, fileFullPath);
        }

        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            // Both folder names come from the caller, and neither process data nor resources are
            // consulted. This pairs with the four-argument DeserializeXml and GetFilePath, which
            // build the same path.
            string subpath = System.IO.Path.Combine(productFolder, subProductFolder);

            string applicationPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string fileFullPath = System.IO.Path.Combine(applicationPath, subpath);

            if (!System.IO.Directory.Exists(fileFullPath))
            {
                // non existiert anlegen
                string[] strPathParts = subpath.Split('\\');
                string strCheckPath = applicationPath;

                // Creates each level below the roaming root in turn. For example, "P\S" creates P
                // and then P\S.
                for (int i = 0; i <= strPathParts.Length - 1; i++)
                {
                    strCheckPath = strCheckPath + "\\" + strPathParts[i];
                    if (!System.IO.Directory.Exists(strCheckPath))
                        System.IO.Directory.CreateDirectory(strCheckPath);
                }
            }

            // Deletes any existing file so the write starts from an empty file.
            fileFullPath = GetFullPath(fileFullPath, sFileName, FileExistsAction.Delete);

            Serializer.SerializeXml(oSerializationObject, fileFullPath);
        }

        public static void DeleteFile(string sFileName)
        {
            // GetFileName with true already deletes an existing file and creates missing folders
            // as a side effect, before the returned path reaches the outer delete.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Returns null when the file is missing; a parse error from the serializer is not caught
        /// here.
        /// </summary>
        public static object DeserializeXml(System.Type oSerializationClass, string sFileName)
        {
            object obj;

            // Even a read resolves through GetFileName, which creates missing folders, so a first
            // read on a fresh profile leaves an empty tool folder behind.
            string fileFullPath = GetFileName(sFileName, false);
            if (System.IO.File.Exists(fileFullPath))
            {
                obj = Serializer.DeserializeXml(oSerializationClass, fileFullPath, false, false);
            }
            else
            {
                obj = null;
            }

            return obj;
        }

        public static object DeserializeXml(System.Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string subpath = System.IO.Path.Combine(productFolder, subProductFolder);

            // GetFullPath with None neither deletes nor renames anything. Unlike the two-argument
            // overload, no folder is created.
            string result = GetFullPath(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), subpath), sFileName, FileExistsAction.None);
            if (System.IO.File.Exists(result))
            {
                return Serializer.DeserializeXml(oSerializationClass, result, false, false);
            }
            else
            {
                return null;
            }
        }

        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string subpath = System.IO.Path.Combine(productFolder, subProductFolder);

            // This is the path the four-argument SerializeXml and DeserializeXml use, resolved
            // here without creating or deleting anything.
            return GetFullPath(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), subpath), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Does not create the folder; it is expected to exist already.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // folder and FileName are joined as given. Any subfolders named in FileName must
            // already exist, because nothing is created.
            string fileFullPath = folder + "\\" + FileName;

            if (System.IO.File.Exists(fileFullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileFullPath);
                            break;
                        }




                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                // A direct File.Delete, so that a failure such as a locked file
                                // lands in the catch and starts numbering.
                                System.IO.File.Delete(fileFullPath);
                            }
                            catch (System.Exception er)
                            {
                                // The numbered names are joined to folder using FileName's name
                                // and extension only. Counting starts at 1 and stops at the first
                                // name that does not exist.
                                int i = 1;
                                do
                                {
                                    string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName);
                                    fileFullPath = System.IO.Path.Combine(folder, newFileName);
                                    i++;
                                } while (System.IO.File.Exists(fileFullPath));

                            }

                            break;
                        }



                    case FileExistsAction.AddIndex:
                        {
                            // Always returns a numbered name when the file exists, even though the
                            // original stays in place.
                            int i = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() + System.IO.Path.GetExtension(FileName);
                                fileFullPath = System.IO.Path.Combine(folder, newFileName);
                                i++;
                            } while (System.IO.File.Exists(fileFullPath));
                            break;
                        }
                }

            }

            return fileFullPath;
        }

        /// <summary>
        /// Probes by writing and deleting a small file. It uses the resource names only, ignoring
        /// overrides in process data, and falls back to ApplicationData itself when the product
        /// folder is missing.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            // applicationData
            string ApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);



            // applicationData/FolderMain
            string subPath = System.IO.Path.Combine(Properties.Resources.ApplicationData_ProductF76, Properties.Resources.ApplicationData_SubProductF76);
            string subFolder = System.IO.Path.Combine(ApplicationData, subPath);

            // FileMode.Create overwrites a test file left over from an earlier run instead of
            // failing on it.
            string testFile = subFolder + "\\test_Permissions.txt";
            if (System.IO.Directory.Exists(subFolder))
            {
                try
                {
                    using (FileStream fs = new FileStream(testFile, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }

                    // If the write succeeds but this delete throws, the method returns false and
                    // the test file stays behind.
                    System.IO.File.Delete(testFile);
                }
                catch (System.UnauthorizedAccessException unauthorized)
                {
                    return false;
                }
                catch (System.Exception)
                {
                    // Any other exception type also counts as not writable, so the result cannot
                    // tell denied access from other failures.
                    return false;
                }
            }
            else
            {
                // APpdata
                testFile = ApplicationData + "\\test_Permissions.txt";
                try
                {
                    // The product folder is missing, so the roaming root itself is probed.
                    using (FileStream fs = new FileStream(testFile, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("sometext");
                        }
                    }

                    System.IO.File.Delete(testFile);





                }
                catch (System.UnauthorizedAccessException unauthorized)
                {
                    return false;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }

            // Reached only when the test file was written and deleted without an exception.
            return true;
        }

        /// <summary>
        /// Reports true when the folder does not exist, because nothing is probed then.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            // folder is used as given, so any path can be probed, not only one under application
            // data.
            string testFile = folder + "\\test_Permissions.txt";
            if (System.IO.Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(testFile, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }

                    System.IO.File.Delete(testFile);
                }
                catch (System.UnauthorizedAccessException unauthorized)
                {
                    return false;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Any exception, including a malformed file, becomes null; catchExceptions has no effect.
        /// </summary>
        public static object DeserializeXml(System.Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                object obj;

                // This is resolved inside the try, so a failure while creating folders also
                // returns null.
                string fileFullPath = GetFileName(sFileName, false);
                if (System.IO.File.Exists(fileFullPath))
                {
                    obj = Serializer.DeserializeXml(oSerializationClass, fileFullPath, false, false);
                }
                else
                {
                    obj = null;
                }

                return obj;
            }
            catch (System.Exception)
            {
                return null;
            }

        }

        public static object DeserializeXmlFromPath(System.Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (System.IO.File.Exists(fullPath))
            {
              
                // fullPath is used as given. No folder is resolved or created, and parse errors
                // reach the caller. useCanDeserializeToCheck is passed on as the serializer's last
                // argument.
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }
        }

        public static string GetFilePath(string sFileName)
        {
            // Same as GetFileName with false. It creates missing folders and never deletes, so
            // callers get the path the two-argument DeserializeXml reads.
            return GetFileName(sFileName, false);
        }




        /// <summary>
        /// Copy then delete rather than move, so an existing target is replaced only once the copy
        /// succeeds. A failure is passed on to the caller.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Both names resolve under the same tool folder through GetFileName, and both
                // lookups create any missing folders.
                string strTempFileName = GetFileName(pathOld, false);
                string strMainFileName = GetFileName(pathNew, false);
                System.IO.File.Copy(strTempFileName, strMainFileName, true);
                // Runs only after a successful copy. If this delete throws, both files remain and
                // the exception reaches the caller.
                System.IO.File.Delete(strTempFileName);


            }
            catch (System.Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            // Writes exactly at fullPath. This class creates no folder and applies no
            // existing-file rule here.
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Writes to a temp file, stamps it with the old creation and write times, then copies it
        /// over. If any step fails the object is written directly and the times are lost.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (System.IO.File.Exists(fullPath))
            {
                try
                {
                    // Both times are read from the file about to be replaced, before anything is
                    // written.
                    string fileTemp = Utilities.FileUtils.FileNameUtils.GetFileTempName(fullPath);
                    System.DateTime lastWriteTime = Utilities.FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
                    System.DateTime creationTime = Utilities.FileUtils.FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, fileTemp);
                    Utilities.FileUtils.FileInfoUtils.SetCreationTime(fileTemp, creationTime);
                    Utilities.FileUtils.FileInfoUtils.SetLastWriteTime(fileTemp, lastWriteTime);

                    InputOutputUtilities.CopyFile(fileTemp, fullPath);
                    InputOutputUtilities.DeleteFile(fileTemp);
                }
                catch
                {
                    // Fallback that writes straight to fullPath without the temp file.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Builds the folder path only. Nothing is created or checked.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string subpath = System.IO.Path.Combine(productFolder, subProductFolder);

            return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), subpath);
        }

        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                // File.Delete does not throw for a missing file, and the catch drops every other
                // error, so the caller cannot tell whether the file is gone.
                System.IO.File.Delete(fullPath);
            }
            catch (System.Exception)
            {
            }
        }




        /// <summary>
        /// The destination is replaced only once the copy succeeds; on failure an empty string is
        /// returned instead of the path.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // The destination resolves through GetFileName, so it lands under
            // ApplicationData\product\sub-product, and missing folders are created before the
            // copy.
            string destFullFileName = GetFileName(destinationFileName, false);

            // move file 
            try
            {
                // Overwrite is true. Any failure, including a missing source, is swallowed and
                // reported only through the empty return.
                System.IO.File.Copy(sourceFullFileName, destFullFileName, true);
               
                return destFullFileName;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Entries are stored under a "T4B " prefix. Old entries under the bare, T4B and T4R names
        /// are removed first, so the loop normally finds none and a new entry is added.
        /// </summary>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            // Must run first. It removes stale entries under all three name forms and writes them
            // back, so a later entry cannot be duplicated under a different prefix.
            RemoveFromLibraryPath(application, displayName);
            // The dictionary is read again after the removal, so it reflects what
            // RemoveFromLibraryPath wrote back.
            var libPaths = application.ControlledApplication.GetLibraryPaths();
            // For example, displayName "Doors" is stored under the key "T4B Doors".
            displayName = "T4B " + displayName;
            foreach (var l in libPaths)
            {
                // An entry that already holds the same path returns without writing anything back.
                if (l.Key.Equals(displayName))
                {
                    if (!l.Value.Equals(libraryPath))
                    {
                        // Leaves the loop through the return just below, so changing the
                        // collection while it is being enumerated does no harm.
                        libPaths.Remove(l);
                        libPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libPaths);
                    }
                    return;
                }
            }
            // Reached when no entry has the prefixed key. The whole dictionary is written back
            // with the new entry added.
            libPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libPaths);
        }

        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        /// <summary>
        /// Removes the bare, "T4B " and "T4R " forms of the name, and writes back only if one was
        /// found. Every error is dropped.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                // Holds every library path entry as display name to path. All changes are made to
                // this dictionary and written back in one call.
                IDictionary<string, string> libPaths = application.ControlledApplication.GetLibraryPaths();
                // dn holds each prefixed form in turn: first "T4B " plus the name, then "T4R "
                // plus the name.
                string dn = "T4B " + displayName;
                bool dirty = false;
                if (libPaths.ContainsKey(displayName))
                {
                    libPaths.Remove(displayName);
                    dirty = true;
                }
                if (libPaths.ContainsKey(dn))
                {
                    libPaths.Remove(dn);
                    dirty = true;
                }
                dn = "T4R " + displayName;
                if (libPaths.ContainsKey(dn))
                {
                    libPaths.Remove(dn);
                    dirty = true;
                }
                // The dictionary is written back only when something was removed, so the settings
                // are left untouched when none of the three names was present.
                if (dirty)
                    application.ControlledApplication.SetLibraryPaths(libPaths);
            }
            catch
            {
            }
        }

        #endregion
    }
}
