/*
 * Classifies a path as file, folder or missing, and compares the drive roots of two paths.
 */
using System;
using System.IO;

namespace TodayFolder.Library
{
    public enum FileSystemType
    {
        None = 1,File,Directory
    }
    public static class FileSystemLibrary
    {
        /// <summary>
        /// fileかdirectoryを返す
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static FileSystemType GetFileSystemType(string path)
        {
            if (File.Exists(path))
            {
                return FileSystemType.File;
            }else if (Directory.Exists(path))
            {
                return FileSystemType.Directory;
            }else{
                return FileSystemType.None;
            }
        }

        public static bool IsSameRoot(string path1, string path2)
        {
            // Roots are compared ignoring case, so "C:\a" and "c:\b" share the root "C:\". Two
            // relative paths both have an empty root and count as the same.
            var rp1 = Path.GetPathRoot(path1).ToUpper();
            var rp2 = Path.GetPathRoot(path2).ToUpper();
            return rp1.Equals(rp2);
        }
    }
}
