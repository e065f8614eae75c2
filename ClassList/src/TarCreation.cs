namespace ClassList
{
    using System.IO;
    using ICSharpCode.SharpZipLib.BZip2;
    using ICSharpCode.SharpZipLib.Tar;

    /// <summary>
    /// Tar archive helper of a project (Project._projectTar): packs the files of the download
    /// folder into the bzip2-compressed tar that a QT unit receives.
    /// </summary>
    [System.Serializable]
    public class TarCreation
    {
        /// <summary>
        /// Writes every file of pSourceFolder (subfolders included, paths relative to it) into the
        /// tar.bz2 archive pTargetFile; the archive itself is left out when it lies in the folder.
        /// </summary>
        public void CreateTarBz2(string pSourceFolder, string pTargetFile)
        {
            string strTarget = Path.GetFullPath(pTargetFile);
            string strRoot = Path.GetFullPath(pSourceFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (FileStream objFile = File.Create(strTarget))
            using (BZip2OutputStream objBZip = new BZip2OutputStream(objFile))
            using (TarArchive objTar = TarArchive.CreateOutputTarArchive(objBZip))
            {
                foreach (string strFile in Directory.GetFiles(strRoot, "*", SearchOption.AllDirectories))
                {
                    if (Path.GetFullPath(strFile) == strTarget)
                        continue;
                    TarEntry objEntry = TarEntry.CreateEntryFromFile(strFile);
                    objEntry.Name = strFile.Substring(strRoot.Length).Replace('\\', '/');
                    objTar.WriteEntry(objEntry, false);
                }
            }
        }
    }
}
