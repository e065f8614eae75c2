/*
 * Packs a project folder into a zip archive with SharpZipLib and unpacks such archives, with an
 * optional password. Two recursive walkers decide what is packed. GenerateFileList gathers
 * non-image files outside the picture folders. GenerateBackupList gathers images and the files
 * under the IEC, project-data and Screens folders. ZipFiles and ZipBackupFolder name each entry
 * relative to the parent of the input folder, so stored paths begin with that folder's own name.
 * UnZipFiles writes every file flat into one folder, while UnZipProjectFiles rebuilds the stored
 * folders; both skip .ini and '..' entries. unZipForQTProduct hands the whole archive to FastZip.
 */
namespace ClassList
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using ICSharpCode.SharpZipLib.Zip;
    using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

    public static class ZipUtil
    {
        /// <summary>
        /// Streams every path from GenerateFileList into a new archive. A path ending in '/'
        /// becomes a folder entry with no data; any other path is read whole into memory and
        /// written as that entry's content.
        /// </summary>
        public static void ZipFiles(string inputFolderPath, string outputPathAndFile, string password)
        {
            try
            {
                ArrayList list = GenerateFileList(inputFolderPath);
                // Entry names are cut to start just after the parent folder and its separator. For
                // input C:\Work\Proj the parent C:\Work has length 7, so 8 characters are removed
                // and C:\Work\Proj\a.txt is stored as Proj\a.txt.
                int length = Directory.GetParent(inputFolderPath).ToString().Length;
                length++;
                FileStream stream;
                byte[] buffer;
                ZipOutputStream stream2 = new ZipOutputStream(File.Create(outputPathAndFile));
                // A null or empty password leaves the archive unencrypted.
                if ((password != null) && (password != string.Empty))
                {
                    stream2.Password = password;
                }
                // 9 is the highest deflate level, trading speed for size.
                stream2.SetLevel(9);
                foreach (string _Item in list)
                {
                    ZipEntry entry = new ZipEntry(_Item.Remove(0, length));
                    stream2.PutNextEntry(entry);
                    if (!_Item.EndsWith("/"))
                    {
                        stream = File.OpenRead(_Item);
                        buffer = new byte[stream.Length];
                        stream.Read(buffer, 0, buffer.Length);
                        stream2.Write(buffer, 0, buffer.Length);
                        stream.Close();
                    }
                }
                // Finish writes the archive's central directory, and the archive is incomplete
                // until it runs; Close then releases the output file.
                stream2.Finish();
                stream2.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Packs like ZipFiles but over the backup selection, plus the file named after the input
        /// folder with the project extension. That file sits beside the folder, so it is stored at
        /// the archive root, for example as Proj plus that extension.
        /// </summary>
        public static void ZipBackupFolder(string inputFolderPath, string outputPathAndFile, string password)
        {
            try
            {
                ArrayList list = GenerateBackupList(inputFolderPath);
                list.Add(inputFolderPath + CommonConstants.ProjectExtension);
                int length = Directory.GetParent(inputFolderPath).ToString().Length;
                length++;
                FileStream stream;
                byte[] buffer;
                ZipOutputStream stream2 = new ZipOutputStream(File.Create(outputPathAndFile));
                if ((password != null) && (password != string.Empty))
                {
                    stream2.Password = password;
                }
                stream2.SetLevel(9);
                foreach (string _Item in list)
                {
                    ZipEntry entry = new ZipEntry(_Item.Remove(0, length));
                    // Flags the entry name as Unicode so it is stored as UTF-8 and names outside
                    // the default code page keep their characters.
                    entry.IsUnicodeText = true;
                    stream2.PutNextEntry(entry);
                    if (!_Item.EndsWith("/"))
                    {
                        stream = File.OpenRead(_Item);
                        buffer = new byte[stream.Length];
                        stream.Read(buffer, 0, buffer.Length);
                        stream2.Write(buffer, 0, buffer.Length);
                        stream.Close();
                    }
                }
                stream2.Finish();
                stream2.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// True when a folder name exactly matches, case-sensitively, the product name for the
        /// current product ID, Picture or Default. GenerateFileList skips such folders with all
        /// their contents.
        /// </summary>
        private static bool IsProductPictureFolder(string DirFoldername)
        {
            string productNameForUSBHost = CommonConstants.GetProductNameForUSBHost(CommonConstants.ProductDataInfo.iProductID);
            string str2 = "Picture";
            string str3 = "Default";
            if ((productNameForUSBHost == DirFoldername) || (str2 == DirFoldername) || (str3 == DirFoldername))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits on both slash kinds so names written on any platform are checked. A segment that
        /// trims to '..', as in 'a/ .. /b', counts, and the unzip methods skip any entry for which
        /// this returns true.
        /// </summary>
        private static bool HasParentSegment(string entryName)
        {
            foreach (string part in entryName.Split('/', '\\'))
            {
                if (part.Trim() == "..")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false for image files and .PZP files, matched by extension regardless of case,
        /// so logo.png gives .PNG and is left out. Any other extension, or none, returns true.
        /// </summary>
        private static bool IsFileValid(string FileName)
        {
            bool flag = true;
            List<string> list = new List<string> { ".JPG", ".JPE", ".BMP", ".GIF", ".PNG", ".PZP" };
            if (list.Contains(Path.GetExtension(FileName).ToUpperInvariant()))
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Walks a folder depth-first, listing its accepted files before those of its subfolders. A
        /// folder with no accepted file and no subfolder is added as Dir + '/' so the archive keeps
        /// it as an empty folder; a folder holding only images counts the same.
        /// </summary>
        private static ArrayList GenerateFileList(string Dir)
        {
            ArrayList list = new ArrayList();
            bool flag = true;
            foreach (string str in Directory.GetFiles(Dir))
            {
                if (IsFileValid(str))
                {
                    list.Add(str);
                    flag = false;
                }
            }
            if (flag && (Directory.GetDirectories(Dir).Length == 0))
            {
                list.Add(Dir + "/");
            }
            // Subtrees under product picture folders are skipped entirely, including any non-image
            // files in them.
            foreach (string str2 in Directory.GetDirectories(Dir))
            {
                DirectoryInfo info = new DirectoryInfo(str2);
                if (!IsProductPictureFolder(info.Name))
                {
                    foreach (object obj2 in GenerateFileList(str2))
                    {
                        list.Add(obj2);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Selects image files (not .PZP) anywhere, plus every file whose own folder or parent
        /// folder is IEC, the project data folder or Screens. For example, Proj\Screens\Main\x.dat
        /// is taken because Main's parent is Screens, while Screens\A\B\y.dat is not.
        /// </summary>
        private static ArrayList GenerateBackupList(string Dir)
        {
            ArrayList list = new ArrayList();
            bool flag = true;
            string productNameForUSBHost = CommonConstants.GetProductNameForUSBHost(CommonConstants.ProductDataInfo.iProductID);
            string str2 = "Picture";
            string str3 = "Default";
            // Folder names excluded from the backup: the product folder, Picture, Default and the
            // project backup folder.
            List<string> list2 = new List<string>(new string[] { productNameForUSBHost, str2, str3, CommonConstants.ProjectBackupFolder });
            List<string> list3 = new List<string>(new string[] { "IEC", CommonConstants.XProjectData, "Screens" });
            foreach (string str4 in Directory.GetFiles(Dir))
            {
                DirectoryInfo info = new DirectoryInfo(Dir);
                List<string> list4 = new List<string>(new string[] { ".JPG", ".JPE", ".BMP", ".GIF", ".PNG" });
                // Only the starting folder can reach this test with an excluded name, because the
                // recursion below never enters such folders. If it holds at least one file, none
                // of its files is listed, and because flag is cleared it gets no empty-folder
                // entry either.
                if (list2.Contains(info.Name))
                {
                    flag = false;
                    break;
                }
                // Parent.Name is the parent folder's name (what Parent.ToString() gives on .NET; Mono gives the full path).
                if ((list4.Contains(Path.GetExtension(str4).ToUpperInvariant()) || list3.Contains(info.Name)) || list3.Contains(info.Parent.Name))
                {
                    list.Add(str4);
                    flag = false;
                }
            }
            // A leaf folder that yielded no files is kept as an empty folder entry.
            if (flag && (Directory.GetDirectories(Dir).Length == 0))
            {
                list.Add(Dir + "/");
            }
            foreach (string str5 in Directory.GetDirectories(Dir))
            {
                DirectoryInfo info2 = new DirectoryInfo(str5);
                if (!list2.Contains(info2.Name))
                {
                    foreach (object obj2 in GenerateBackupList(str5))
                    {
                        list.Add(obj2);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Extracts each file entry into outputFolder itself, dropping the stored folder path.
        /// Files with the same name from different folders therefore land on one path, and the
        /// later entry overwrites the earlier.
        /// </summary>
        public static void UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
        {
            try
            {
                ZipEntry entry;
                ZipInputStream stream = new ZipInputStream(File.OpenRead(zipPathAndFile));
                if ((password != null) && (password != string.Empty))
                {
                    stream.Password = password;
                }
                ZipEntry entry2 = entry = new ZipEntry(ZipEntry.CleanName(zipPathAndFile));
                string fileName = string.Empty;
                // GetNextEntry positions the stream at the next entry's data, so the reads below
                // return only that entry's bytes.
                while ((entry = stream.GetNextEntry()) != null)
                {
                    string str4 = Path.GetFileName(entry.Name);
                    // Folder entries have no file name and are not created.
                    if (str4 != string.Empty)
                    {
                        // Any entry whose name contains .ini anywhere, not only as its extension,
                        // is left out.
                        if (entry.Name.IndexOf(".ini") < 0)
                        {
                            string path = "";
                            string name = entry.Name;
                            // Turns a backslash followed by a space into a plain backslash, so
                            // 'Sub\ a.txt' becomes 'Sub\a.txt'.
                            name = name.Replace(@"\ ", @"\");
                            if (HasParentSegment(name))
                            {
                                continue;
                            }
                            string str7 = Path.GetDirectoryName(name);
                            // An entry at the top of the archive has no folder (Replace can't take ""); it goes into the output folder.
                            path = str7.Length == 0 ? Path.DirectorySeparatorChar + name : name.Replace(str7, "");
                            // outputFolder is expected without a trailing separator.
                            // Proj\Sub\a.txt gives folder Proj\Sub and path \a.txt, so with
                            // outputFolder C:\Out the file becomes C:\Out\a.txt.
                            name = outputFolder + path;
                            if (!Directory.Exists(outputFolder))
                            {
                                Directory.CreateDirectory(outputFolder);
                            }
                            FileStream stream2 = File.Create(name);
                            int count = 0x800;
                            byte[] buffer = new byte[0x800];
                            // Copies in 2048-byte chunks until Read returns 0, which marks the end
                            // of the current entry, not of the archive.
                            while (true)
                            {
                                count = stream.Read(buffer, 0, buffer.Length);
                                if (count > 0)
                                {
                                    stream2.Write(buffer, 0, count);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            stream2.Close();
                        }
                    }
                }
                // The archive is closed before it is deleted, since an open handle on it would
                // block File.Delete on Windows.
                stream.Close();
                if (deleteZipFile)
                {
                    File.Delete(zipPathAndFile);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Filters entries the same way as UnZipFiles, but rebuilds each entry's stored folder
        /// under outputFolder instead of flattening.
        /// </summary>
        public static void UnZipProjectFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
        {
            try
            {
                ZipEntry entry;
                ZipInputStream stream = new ZipInputStream(File.OpenRead(zipPathAndFile));
                if ((password != null) && (password != string.Empty))
                {
                    stream.Password = password;
                }
                ZipEntry entry2 = entry = new ZipEntry(ZipEntry.CleanName(zipPathAndFile));
                string fileName = string.Empty;
                while ((entry = stream.GetNextEntry()) != null)
                {
                    string str4 = Path.GetFileName(entry.Name);
                    if (str4 != string.Empty)
                    {
                        if (entry.Name.IndexOf(".ini") < 0)
                        {
                            string path = "";
                            string name = entry.Name;
                            name = name.Replace(@"\ ", @"\");
                            if (HasParentSegment(name))
                            {
                                continue;
                            }
                            string str7 = Path.GetDirectoryName(name);
                            // An entry at the top of the archive has no folder (Replace can't take "").
                            path = str7.Length == 0 ? name : name.Replace(str7, "");
                            // outputFolder is joined straight to the stored folder, so it needs a
                            // trailing separator. With C:\Out\, Proj\Sub\a.txt becomes
                            // C:\Out\Proj\Sub\a.txt, and a root entry a.txt becomes C:\Out\a.txt.
                            name = outputFolder + str7 + path;
                            // CreateDirectory builds every missing level of the path at once and
                            // does nothing if the folder already exists.
                            if (!Directory.Exists(outputFolder + str7))
                            {
                                Directory.CreateDirectory(outputFolder + str7);
                            }
                            FileStream stream2 = File.Create(name);
                            int count = 0x800;
                            byte[] buffer = new byte[0x800];
                            while (true)
                            {
                                count = stream.Read(buffer, 0, buffer.Length);
                                if (count > 0)
                                {
                                    stream2.Write(buffer, 0, count);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            stream2.Close();
                        }
                    }
                }
                stream.Close();
                if (deleteZipFile)
                {
                    File.Delete(zipPathAndFile);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Extracts the whole archive with FastZip, keeping its folder layout; no filter is passed,
        /// and unlike the methods above no .ini entries are skipped. A missing archive is ignored
        /// without error, and the archive is deleted only after extraction returns.
        /// </summary>
        public static void unZipForQTProduct(string zipPathAndFile, string outputFolder, string _password, bool deleteZipFile)
        {
            FastZip zip = new FastZip();
            zip.Password = _password;
            string filter = null;
            if (File.Exists(zipPathAndFile))
            {
                zip.ExtractZip(zipPathAndFile, outputFolder, filter);
                if (deleteZipFile)
                {
                    File.Delete(zipPathAndFile);
                }
            }
        }
    }
}
