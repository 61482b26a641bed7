using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace Util_Library
{
    /// <summary>
    /// A single shared instance wrapping SharpZipLib to create and extract zip archives.
    /// </summary>
    class Zipfile
    {
        public static Zipfile Instance
        {
            get
            {
                return instance;
            }
        }

        private static readonly Zipfile instance = new Zipfile();

        /// <summary>
        /// Create a zip file of a file
        /// </summary>
        /// <param name="zipFileStoragePath">Directory where the zip file will be stored, e.g. "c:\zipfiles\"</param>
        /// <param name="zipFileName">Name of the zip file, e.g. "myZip.zip"</param>
        /// <param name="fileToZip">File to be compressed into a zip file</param>
        /// <returns>true on succes, false on failure</returns>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileInfo fileToZip)
        {
            return this.CreateZipFile(zipFileStoragePath, zipFileName, (FileSystemInfo)fileToZip);

        }

        /// <summary>
        /// Create a zip file of a directory
        /// </summary>
        /// <param name="zipFileStoragePath">Directory where the zip file will be stored, e.g. "c:\zipfiles\"</param>
        /// <param name="zipFileName">Name of the zip file, e.g. "myZip.zip"</param>
        /// <param name="directoryToZip">Directory to be compressed into a zip file (will be compressed recursively)</param>
        /// <returns>true on succes, false on failure</returns>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, DirectoryInfo directoryToZip)
        {
            return this.CreateZipFile(zipFileStoragePath, zipFileName, (FileSystemInfo)directoryToZip);
        }

        /// <summary>
        /// Create a zip file of a directory
        /// </summary>
        /// <param name="zipFileStoragePath">Directory where the zip file will be stored, e.g. "c:\zipfiles\"</param>
        /// <param name="zipFileName">Name of the zip file, e.g. "myZip.zip"</param>
        /// <param name="fileSystemInfoToZip">Directory to be compressed into a zip file (will be compressed recursively)</param>
        /// <returns>true on succes, false on failure</returns>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileSystemInfo fileSystemInfoToZip)
        {
            return this.CreateZipFile(zipFileStoragePath, zipFileName, new FileSystemInfo[] { fileSystemInfoToZip });
        }

        /// <summary>
        /// Create a zip file of a directory
        /// </summary>
        /// <param name="zipFileStoragePath">Directory where the zip file will be stored, e.g. "c:\zipfiles\"</param>
        /// <param name="zipFileName">Name of the zip file, e.g. "myZip.zip"</param>
        /// <param name="fileSystemInfosToZip">Directory to be compressed into a zip file (will be compressed recursively)</param>
        /// <returns>true on succes, false on failure</returns>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileSystemInfo[] fileSystemInfosToZip)
        {
            bool result = false;
            try
            {
                // The path is plain concatenation, so zipFileStoragePath must end with a
                // separator, e.g. "c:\zipfiles\" + "myZip.zip".
                ZipFile zipFileResult = ZipFile.Create(zipFileStoragePath + zipFileName);

                // All entries are added between one BeginUpdate and CommitUpdate, so the archive
                // is written at commit.
                zipFileResult.BeginUpdate();

                this.GetFilesToZip(fileSystemInfosToZip, zipFileResult);

                zipFileResult.CommitUpdate();
                zipFileResult.Close();

                result = true;
            }
            catch (Exception e)
            {
                result = false;
                // Every failure is rethrown, so this method either returns true or throws. It
                // never returns false.
                throw e;
            }

            return result;
        }


        /// <summary>
        /// Walks the entries depth first: a directory adds its own entry and then its contents. A
        /// null array or archive adds nothing.
        /// </summary>
        private void GetFilesToZip(FileSystemInfo[] fileSystemInfosToZip, ZipFile z)
        {
            if (fileSystemInfosToZip != null && z != null)
            {
                foreach (FileSystemInfo fileSystemInfo in fileSystemInfosToZip)
                {
                    if (fileSystemInfo is DirectoryInfo)//if its a directory, re-call this function
                    {
                        DirectoryInfo subDir = (DirectoryInfo)fileSystemInfo;
                        z.AddDirectory(subDir.FullName);

                        this.GetFilesToZip(subDir.GetFileSystemInfos(), z);
                    }
                    else //if its a file just add it!
                    {
                        z.Add(fileSystemInfo.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// An empty or whitespace path does nothing, while a null path throws before the try.
        /// Without a target directory, the archive is extracted next to itself; otherwise into the
        /// target, which is created if needed.
        /// </summary>
        public void UnzipFile(string sourcePath, string targetDirectory = "")
        {
            if (sourcePath.Trim() == "")
                return;

            try
            {
                if (targetDirectory == "")
                    targetDirectory = Path.GetDirectoryName(sourcePath);
                else
                    Util.CreateDirectoryIfNotExists(targetDirectory);

                ICSharpCode.SharpZipLib.Zip.FastZip fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();

                // Directory entries with no files are still created on extraction.
                fastZip.CreateEmptyDirectories = true;

                // The empty file filter lets every entry be extracted.
                fastZip.ExtractZip(sourcePath, targetDirectory, "");
            }
            catch (Exception e)
            {
                // The new message carries the archive path and the trimmed original message, and
                // the original exception is kept as InnerException.
                throw new Exception("Error unzipping file \""+sourcePath+ "\"" + Environment.NewLine + Environment.NewLine +  e.Message.Trim(),e);
            }
        }
    }
}
