/*
 * Moves or copies one file or folder into a target folder. The constructor checks both paths and
 * picks copy mode when they sit on different roots. Run copies first, showing all of the shell's
 * dialogs, and unless in copy mode then sends the source to the Recycle Bin.
 */
using System;
using TodayFolder.Library;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace TodayFolder
{
    public class Mover
    {
        /// <summary>
        /// Public so the caller can override the root-based choice after construction, as Program
        /// does when cross-drive moves are enabled in settings.
        /// </summary>
        public bool CopyMode;
        private string TargetObjectPath;
        private string ToDirectoryPath;
        public FileSystemType fileSystemType = FileSystemType.None;
        public Mover(string MoveObjectPath, string ToDirectoryPath)
        {
            // A missing source throws ArgumentException here, before any file is touched. The
            // destination must be an existing folder, or that check throws too.
            fileSystemType = FileSystemLibrary.GetFileSystemType(MoveObjectPath);
            if (fileSystemType == FileSystemType.None)
                throw new ArgumentException("ファイル・", MoveObjectPath);
            this.TargetObjectPath = MoveObjectPath;
            var path_type = FileSystemLibrary.GetFileSystemType(ToDirectoryPath);
            if(path_type != FileSystemType.Directory)
                throw new ArgumentException("移動先はフォルダである必要があります。", ToDirectoryPath);
            this.ToDirectoryPath = ToDirectoryPath;
            if (!FileSystemLibrary.IsSameRoot(MoveObjectPath, ToDirectoryPath))
                this.CopyMode = true;
        }
        
        public void Run()
        {
            
            if (fileSystemType == FileSystemType.Directory)
            {
                var di = new DirectoryInfo(this.TargetObjectPath);
                // The copy lands under the source's own name inside the destination, and
                // cancelling it throws OperationCanceledException.
                FileSystem.CopyDirectory(this.TargetObjectPath, ToDirectoryPath + "\\" + di.Name,
                    UIOption.AllDialogs, UICancelOption.ThrowException);
            }
            else
            {
                var fi = new FileInfo(this.TargetObjectPath);
                FileSystem.CopyFile(this.TargetObjectPath, ToDirectoryPath + "\\" + fi.Name,
                    UIOption.AllDialogs, UICancelOption.ThrowException);
            }

            // The source is removed only after the copy call returns; a cancelled copy throws, so the
            // source is kept. Only error dialogs are shown for the delete.
            if (!this.CopyMode)
            {
                if (fileSystemType == FileSystemType.Directory)
                {
                    FileSystem.DeleteDirectory(this.TargetObjectPath, 
                        UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin, UICancelOption.DoNothing);
                }
                else
                {
                    FileSystem.DeleteFile(this.TargetObjectPath,
                        UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin, UICancelOption.DoNothing);
                }
            }
        }
    }
}
