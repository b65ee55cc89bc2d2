/*
 * Builds today's folder, named from the local date, either directly in the program's own folder or
 * inside a TodayFolders subfolder there, and can open it afterwards. Creating a folder that
 * already exists changes nothing, so repeated runs on one day reuse the same folder.
 */
using System;
using System.IO;
using TodayFolder.Library;
using System.Diagnostics;

namespace TodayFolder
{
    public class FolderCreator
    {
        /// <summary>
        /// フォルダの作成先を親フォルダにするか
        /// </summary>
        private bool parent_folder;
        private const string PARENT_NAME = "TodayFolders";
        /// <summary>
        /// The form of a daily folder's name; Compressor zips only folders named this way.
        /// </summary>
        public const string FOLDER_NAME_FORMAT = "yyyy-MM-dd";

        /// <param name="parent_folder">フォルダの作成先を親フォルダにするか</param>
        public FolderCreator(bool parent_folder)
        {
            this.parent_folder = parent_folder;
        }

        /// <summary>
        /// フォルダを作成する
        /// </summary>
        /// <returns>作成したFolderのパス</returns>
        public DirectoryInfo Create()
        {
            if (this.parent_folder)
            {
                // The parent is created first so the dated folder has somewhere to go.
                // DirectoryInfo.Create also builds any missing parents and does nothing when the
                // folder exists.
                Create(AssemblyLibrary.GetMyFolderPath(), PARENT_NAME);
                return Create(AssemblyLibrary.GetMyFolderPath() + "\\" + PARENT_NAME, FolderName);
            }
            else
            {
                return Create(AssemblyLibrary.GetMyFolderPath(), FolderName);
            }
        }

        private DirectoryInfo Create(string AbsolutParentPath, string FolderName)
        {
            var di = new DirectoryInfo(AbsolutParentPath + "\\" + FolderName);
            di.Create();
            return di;
        }

        /// <summary>
        /// フォルダを作成して、表示する
        /// </summary>
        /// <returns>フォルダのパス</returns>
        public DirectoryInfo CreateShow()
        {
            var di = Create();
            // Hands the folder path to Process.Start to open it after creating it.
            Process.Start(di.FullName);
            return di;
        }

        public static string FolderName{
            get
            {
                // Read from the local clock on each access, so two reads either side of midnight
                // give different names.
                return DateTime.Now.ToString(FOLDER_NAME_FORMAT);
            }
        }

    }
}
