/*
 * Loads settings, then shows the settings window if Shift is held at start. Otherwise it creates
 * today's folder, moves the command-line items into it, opens it and zips old dated folders. The
 * settings window calls MainStream for items dropped onto it, so both paths share this flow and
 * the static setting field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TodayFolder.IO;
using System.Diagnostics;
using TodayFolder.Properties;
namespace TodayFolder
{
    class Program
    {

        public static SettingXML setting;

        private const Keys Setting_Key = Keys.Shift;
        private const Keys ParentFolder_Show_Key = Keys.P;

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                setting = SettingXML.Load();
            }
            catch
            {
                // Any load failure, including a missing or malformed file, falls back to the
                // default values.
                setting = new SettingXML();
            }
            if ((System.Windows.Forms.Control.ModifierKeys & Setting_Key) == Setting_Key)
            {
                // Sets the private default form icon by reflection so the settings window shows
                // the bundled folder icon.
                FieldInfo fi = typeof(Form).GetField("defaultIcon", BindingFlags.Static | BindingFlags.NonPublic);
                fi.SetValue(null, Resources.folder03_011_128);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new SettingForm());
            }
            else
            {
                MainStream(null);
            } 
        }
        public static void MainStream(string[] DropObjectsPath)
        {
            var fcreator = new FolderCreator(Program.setting.UseParentFolder);
            var dir = fcreator.Create();

            if (DropObjectsPath == null)
            {
                var list = new List<string>(Environment.GetCommandLineArgs());
                // Element 0 of GetCommandLineArgs is the program itself, so only the remaining
                // arguments are treated as items.
                list.RemoveAt(0);
                DropObjectsPath = list.ToArray();
            }
            if(DropObjectsPath.Length != 0)
            {
                for (int i = 0; i < DropObjectsPath.Length; i++)
                {
                    // A path that does not exist throws from the constructor and stops the
                    // remaining items.
                    var mover = new Mover(DropObjectsPath[i], dir.FullName);
                    if (Program.setting.MoveIfDifferentRootDirectory)
                        mover.CopyMode = false;
                    mover.Run();
                }
            }


            if ((Control.ModifierKeys & ParentFolder_Show_Key) == ParentFolder_Show_Key)
            {
                Process.Start("EXPLORER.EXE", string.Format("/select,\"{0}\"", dir.FullName));
            }
            else if( Program.setting.OpenDirectory || DropObjectsPath.Length == 0)
            {
                Process.Start(dir.FullName);
            }

            if (Program.setting.CompressionPastFolder)
            {
                // The parent is the program folder or TodayFolders. Every old daily folder there
                // is zipped.
                var compressor = new Compressor(dir.Parent.FullName,
                    Program.setting.CompressionPastDays);
                compressor.Compress();
            }
        }
    }
}
