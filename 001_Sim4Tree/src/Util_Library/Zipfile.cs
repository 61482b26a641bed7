using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System;
using System.Security.Cryptography;
using System.IO;


namespace Util_Library
{
    /// <summary>
    /// Single shared instance through Instance. The class keeps no per-call state, so every caller
    /// can use the same object.
    /// </summary>
    class Zipfile
    {
        private static readonly Zipfile instance = new Zipfile();

        public static Zipfile Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Creates a zip file
        /// </summary>
        /// <param name="zipFileStoragePath">eg: C:\\Temp </param>
        /// <param name="zipFileName">eg: myzipfile.zip</param>
        /// <param name="fileToZip">type System.IO.FileInfo</param>
        /// <returns></returns>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileInfo fileToZip)
        {
            return CreateZipFile(zipFileStoragePath, zipFileName, (FileSystemInfo)fileToZip);
        }

        /// <summary>
        /// Creates a zip file
        /// </summary>
        /// <param name="zipFileStoragePath">eg: C:\\Temp </param>
        /// <param name="zipFileName">eg: myzipfile.zip</param>
        /// <param name="directoryToZip">type System.IO.DirectoryInfo</param>
        /// <returns></returns>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, DirectoryInfo directoryToZip)
        {
            return CreateZipFile(zipFileStoragePath, zipFileName, (FileSystemInfo)directoryToZip);
        }

        /// <summary>
        /// Creates a zip file
        /// </summary>
        /// <param name="zipFileStoragePath">eg: C:\\Temp </param>
        /// <param name="zipFileName">eg: myzipfile.zip</param>
        /// <param name="fileSystemInfoToZip">type System.IO.FileSystemInfo</param>
        /// <returns></returns>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileSystemInfo fileSystemInfoToZip)
        {
            return CreateZipFile(zipFileStoragePath, zipFileName, new FileSystemInfo[] { fileSystemInfoToZip });
        }

        /// <summary>
        /// Creates a zip file
        /// </summary>
        /// <param name="zipFileStoragePath">eg: C:\\Temp </param>
        /// <param name="zipFileName">eg: myzipfile.zip</param>
        /// <param name="fileSystemInfosToZip">type System.IO.FileSystemInfo array. This is basically an array of files and directories</param>
        /// <returns>True if the creation of the file was successful</returns>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileSystemInfo[] fileSystemInfosToZip)
        {
            bool result = false;

            try
            {
                // The archive path is built with Path.Combine, so zipFileStoragePath may end in a
                // separator or not. Both "C:\Temp\" and "C:\Temp" give "C:\Temp\a.zip".
                ICSharpCode.SharpZipLib.Zip.ZipFile zipFile = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(Path.Combine(zipFileStoragePath, zipFileName));
                // Entries are only queued between BeginUpdate and CommitUpdate. Nothing reaches
                // the archive until CommitUpdate runs.
                zipFile.BeginUpdate();

                // Use the overloaded method for adding ZipEntries
                GetFilesToZip(fileSystemInfosToZip, zipFile);

                zipFile.CommitUpdate();
                zipFile.Close();
                // Any failure is rethrown, so callers get either true or an exception, never
                // false.
                result = true;
            }
            catch (Exception x)
            {
                result = false;
                throw x;
            }

            return result;
        }

        /// <summary>
        /// Parses an array of files and/or directories
        /// </summary>
        /// <param name="fileSystemInfosToZip">array type System.IO.FileSystemInfo </param>
        /// <param name="z">your zipfile</param>
        private void GetFilesToZip(FileSystemInfo[] fileSystemInfosToZip, ICSharpCode.SharpZipLib.Zip.ZipFile z)
        {
            // A null array or a null archive adds nothing and raises no error.
            if (fileSystemInfosToZip != null && z != null)
            {
                foreach (FileSystemInfo fileSysInfo in fileSystemInfosToZip)
                {
                    if (fileSysInfo is System.IO.DirectoryInfo)
                    {
                        DirectoryInfo subDirectoryInfo = (DirectoryInfo)fileSysInfo;
                        // The directory gets its own entry before its contents, so empty
                        // directories still appear in the archive.
                        z.AddDirectory(subDirectoryInfo.FullName);
                        // Recurses into every subdirectory, to any depth.
                        GetFilesToZip(subDirectoryInfo.GetFileSystemInfos(), z);
                    }
                    else
                    {
                        z.Add(fileSysInfo.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Unzips a zipfile
        /// </summary>
        /// <param name="sourcePath">Fully qualified name of the zip file </param>
        /// <param name="targetDirectory">Directory to unzip to. If omitted, file is unzipped to its current location.</param>
        public void UnzipFile(string sourcePath, string targetDirectory = "")
        {
            // sourcePath must not be null, because Trim would throw. An empty or blank path
            // returns without doing anything.
            if (sourcePath.Trim() == "")
                return;

            try
            {
                if (targetDirectory == "")
                {
                    // By default the entries are extracted beside the archive, into the folder
                    // that holds it.
                    targetDirectory = Path.GetDirectoryName(sourcePath);
                }
                else
                {
                    Util.CreateDirectoryIfNotExists(targetDirectory);
                }

                FastZip fastZip = new FastZip();
                    // Directory entries that hold no files are still recreated on extraction.
                    fastZip.CreateEmptyDirectories = true;
                    fastZip.ExtractZip(sourcePath, targetDirectory, "");
            }
            catch (Exception ex)
            {
                // Any failure, including creating the target folder, is rethrown with the archive
                // path in the message and the original exception as the inner exception.
                throw new Exception("Error unzipping file \"" + sourcePath + "\"" + Environment.NewLine + Environment.NewLine + ex.Message.Trim(), ex);
            }
        }
    }
}
