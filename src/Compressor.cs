/*
 * Finds dated folders directly under a given folder whose creation date is at least Day days past.
 * It zips each one into an archive beside itself and then deletes the original. GetTargets picks
 * the folders, and Compress zips them and returns the zip files it set out to write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Globalization;

namespace TodayFolder
{
    /// <summary>
    /// Zips and then removes old daily folders found directly under TodayFolderPath.
    /// </summary>
    class Compressor
    {
        public readonly string TodayFolderPath;
        public readonly int Day;
        public Compressor(string todayfolderpath, int day)
        {
            this.TodayFolderPath = todayfolderpath;
            this.Day = day;
        }

        private List<DirectoryInfo> GetTargets()
        {
            var result = new List<DirectoryInfo>();
            var dirs = Directory.GetDirectories(this.TodayFolderPath, "*", SearchOption.TopDirectoryOnly);
            foreach(var dirpath in dirs)
            {
                var dir = new DirectoryInfo(dirpath);
                if (dir.Name == "TodayFolders"){continue;}
                // Only daily folders, named yyyy-MM-dd, are zipped; other folders are left alone.
                if (!DateTime.TryParseExact(dir.Name, FolderCreator.FOLDER_NAME_FORMAT,
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out _)){continue;}
                var date = dir.CreationTime.Date;
                // Age comes from the folder's creation time, not from the date in its name. With
                // Day 3, a folder created on the 1st qualifies from the 4th on, since 1 + 3 <= 4.
                if (date.AddDays(this.Day) <= DateTime.Now.Date){result.Add(dir);}
            }
            return result;
        }
        public List<FileInfo> Compress()
        {
            var new_files = new List<FileInfo>();
            var folders = GetTargets() ;
            foreach (var folder in folders)
            {
                var zippath = folder.FullName + ".zip";
                var zipfile = new FileInfo(zippath);
                // An existing zip makes the folder be skipped and left in place, so an archive is
                // never overwritten.
                if (zipfile.Exists){continue;}
                new_files.Add(zipfile);

                // The archive keeps the folder itself as its top entry, with entry names encoded
                // as Shift_JIS. If this throws, the loop stops and the folder is not deleted.
                ZipFile.CreateFromDirectory(folder.FullName, zippath, CompressionLevel.Optimal,
                    true, Encoding.GetEncoding("Shift_JIS"));
                folder.Delete(true);
            }
            return new_files;
        }
    }
}
