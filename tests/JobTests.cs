/*
 * These tests check the program end to end: they copy its assembly into a temporary app folder,
 * run it under mono with a separate working folder, and then inspect the file system. The last two
 * tests instead drive the settings form and the mover inside the test process. Each test instance
 * gets its own root folder, created by a field initializer and deleted in Dispose, so runs never
 * share folders. Dated folder names use the local date in yyyy-MM-dd form, the same format the
 * assertions build.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TodayFolder.IO;
using TodayFolder.Properties;
using Xunit;

namespace TodayFolder.Tests
{
    public class JobTests : IDisposable
    {
        /// <summary>
        /// A GUID makes the root unique per instance. Field initializers run before the
        /// constructor, so the constructor can already use root.
        /// </summary>
        private readonly string root = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "TodayFolderTests", Guid.NewGuid().ToString("N"))).FullName;
        private readonly string exeFolder;
        private readonly string workFolder;
        /// <summary>
        /// The date is taken once, when the instance is built, and every later assertion compares
        /// against it.
        /// </summary>
        private readonly string today = DateTime.Now.ToString("yyyy-MM-dd");

        public JobTests()
        {
            exeFolder = Directory.CreateDirectory(Path.Combine(root, "app")).FullName;
            workFolder = Directory.CreateDirectory(Path.Combine(root, "work")).FullName;
            // The program's assembly is copied in as TodayFolder.exe, and the tests expect the
            // dated folders to appear under exeFolder, beside that copy.
            File.Copy(typeof(Program).Assembly.Location, Path.Combine(exeFolder, "TodayFolder.exe"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>Starts the copied program with mono, as a user (or a drop) starts it.</summary>
        private int Start(string settingXml, params string[] paths)
        {
            // With null, no SettingXML.xml is written, so the program starts with no settings file
            // in its working folder.
            if (settingXml != null)
                File.WriteAllText(Path.Combine(workFolder, "SettingXML.xml"), settingXml);
            var info = new ProcessStartInfo("mono")
            {
                Arguments = "\"" + Path.Combine(exeFolder, "TodayFolder.exe") + "\" "
                    + string.Join(" ", paths.Select(p => "\"" + p + "\"")),
                WorkingDirectory = workFolder,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(info))
            {
                // Both output streams are read to the end before the wait, so the child process is
                // not left writing into pipes that nobody reads.
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                // The test fails if the program has not exited within 60000 ms.
                Assert.True(process.WaitForExit(60000));
                return process.ExitCode;
            }
        }

        /// <summary>
        /// The parent folders are created first, and the path is returned so calls can be nested
        /// inside other expressions.
        /// </summary>
        private string MakeFile(string path, string text = "data")
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// With no settings, Path.Combine(exeFolder, "", today) gives exeFolder/today. With
        /// UseParentFolder set, the expected folder is exeFolder/TodayFolders/today.
        /// </summary>
        [Theory]
        [InlineData(false, "")]
        [InlineData(true, "TodayFolders")]
        public void DropMovesFileAndFolderIntoTodaysFolder(bool useParentFolder, string parent)
        {
            var file = MakeFile(Path.Combine(root, "drop", "memo.txt"));
            var folder = Path.Combine(root, "drop", "folder");
            MakeFile(Path.Combine(folder, "inner.txt"));

            Assert.Equal(0, Start(useParentFolder
                ? "<SettingXML><UseParentFolder>true</UseParentFolder></SettingXML>" : null, file, folder));

            var target = Path.Combine(exeFolder, parent, today);
            Assert.True(File.Exists(Path.Combine(target, "memo.txt")));
            Assert.True(File.Exists(Path.Combine(target, "folder", "inner.txt")));
            Assert.False(File.Exists(file));
            Assert.False(Directory.Exists(folder));
        }

        /// <summary>
        /// The missing path is passed before after.txt. A nonzero exit, with after.txt still in
        /// place, shows the run stops at the first bad path and does not skip it.
        /// </summary>
        [Fact]
        public void MissingDropPathStopsTheRun()
        {
            var after = MakeFile(Path.Combine(root, "drop", "after.txt"));

            Assert.NotEqual(0, Start(null, Path.Combine(root, "drop", "gone.txt"), after));

            Assert.True(File.Exists(after));
            Assert.False(File.Exists(Path.Combine(exeFolder, today, "after.txt")));
        }

        private static string DaysAgo(int days) => DateTime.Now.AddDays(-days).ToString("yyyy-MM-dd");

        /// <summary>
        /// The folder's name date and its write time are set separately, so a test can give a
        /// folder a date-like name but a different age. The Japanese file name checks how names are
        /// encoded in the archive.
        /// </summary>
        private string MakeFolder(string name, int daysOld)
        {
            var folder = Path.Combine(exeFolder, name);
            MakeFile(Path.Combine(folder, "日本語.txt"), name);
            // The write time is set after the file is written, because writing the file would
            // change the folder's timestamp.
            Directory.SetLastWriteTime(folder, DateTime.Now.AddDays(-daysOld));
            return folder;
        }

        /// <summary>
        /// "&lt;SettingXML&gt;" is not well-formed XML, yet the run still exits 0 and compresses.
        /// Only the folder with a ten-day-old name and timestamp is zipped and removed. The folder
        /// with a recent timestamp, the two folders without date names, and the folder that already
        /// has a .zip are all left alone, and that existing .zip is not changed.
        /// </summary>
        [Fact]
        public void PastFoldersAreZippedWithDefaultsAfterBadSettings()
        {
            var old = MakeFolder(DaysAgo(10), 10);
            var fresh = MakeFolder(DaysAgo(1), 0);
            var parent = MakeFolder("TodayFolders", 10);
            var other = MakeFolder("Resources", 10);
            var zipped = MakeFolder(DaysAgo(11), 10);
            File.WriteAllText(zipped + ".zip", "kept");

            Assert.Equal(0, Start("<SettingXML>", MakeFile(Path.Combine(root, "drop", "memo.txt"))));

            Assert.False(Directory.Exists(old));
            // Entries are read as Shift_JIS so the Japanese name matches. The entry path starts
            // with the folder name, so the archive keeps the folder as its top level.
            using (var zip = ZipFile.Open(old + ".zip", ZipArchiveMode.Read, Encoding.GetEncoding("Shift_JIS")))
            using (var reader = new StreamReader(zip.GetEntry(DaysAgo(10) + "/日本語.txt").Open()))
                Assert.Equal(DaysAgo(10), reader.ReadToEnd());
            Assert.True(Directory.Exists(fresh));
            Assert.True(Directory.Exists(parent));
            Assert.True(Directory.Exists(other));
            Assert.True(Directory.Exists(zipped));
            Assert.Equal("kept", File.ReadAllText(zipped + ".zip"));
            Assert.False(File.Exists(fresh + ".zip") || File.Exists(parent + ".zip")
                || File.Exists(other + ".zip"));
        }

        [Fact]
        public void NoPathsMakesTodaysFolder()
        {
            // The exit code is not asserted: Mono cannot shell-open the folder afterwards.
            Start(null);

            Assert.True(Directory.Exists(Path.Combine(exeFolder, today)));
        }

        [Fact]
        public void SettingFormShowsAndSavesSettings()
        {
            Assert.NotNull(Resources.folder03_011_128);
            // SettingXML.Load and the form's save use the working folder, which is why the test
            // then looks for the file in workFolder.
            Environment.CurrentDirectory = workFolder;
            // Program.setting is assigned before the form is built, and the first assertions show
            // the form takes its initial control states from it.
            Program.setting = new SettingXML { OpenDirectory = true, UseParentFolder = true, CompressionPastDays = 7, FoldersPath = "D:\\Days" };
            using (var form = new SettingForm())
            {
                var controls = form.Controls;
                Assert.True(((CheckBox)controls["DropCheckBox"]).Checked);
                Assert.False(((CheckBox)controls["SameDriveCheckBox"]).Checked);
                Assert.True(((CheckBox)controls["UseParentFolderCheckBox"]).Checked);
                Assert.True(((CheckBox)controls["CompressionPastFolderCheckBox"]).Checked);
                Assert.Equal(7, ((NumericUpDown)controls["CompressionPastDaysNumericUpDown"]).Value);

                form.Show();
                ((CheckBox)controls["SameDriveCheckBox"]).Checked = true;
                ((CheckBox)controls["CompressionPastFolderCheckBox"]).Checked = false;
                ((NumericUpDown)controls["CompressionPastDaysNumericUpDown"]).Value = 12;
                ((Button)controls["SaveButton"]).PerformClick();
            }

            Assert.True(File.Exists(Path.Combine(workFolder, "SettingXML.xml")));
            var saved = SettingXML.Load();
            Assert.True(saved.OpenDirectory);
            Assert.True(saved.MoveIfDifferentRootDirectory);
            Assert.True(saved.UseParentFolder);
            Assert.False(saved.CompressionPastFolder);
            Assert.Equal(12, saved.CompressionPastDays);
            // FoldersPath has no control that the test touches, yet its value survives the save
            // and reload.
            Assert.Equal("D:\\Days", saved.FoldersPath);
        }

        [Fact]
        public void MoverCopyModeKeepsSourceAndRejectsFileTarget()
        {
            var source = MakeFile(Path.Combine(root, "src", "keep.txt"));
            // The target is an existing folder, so the file is placed inside it under its own
            // name. CopyMode leaves the source file where it is.
            var mover = new Mover(source, workFolder) { CopyMode = true };
            mover.Run();

            Assert.True(File.Exists(source));
            Assert.True(File.Exists(Path.Combine(workFolder, "keep.txt")));
            // Passing a file as the target makes the constructor throw ArgumentException; Run is
            // never reached.
            Assert.Throws<ArgumentException>(() => new Mover(source, source));
        }
    }
}
