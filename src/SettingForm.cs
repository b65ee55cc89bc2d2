/*
 * A settings window that fills its controls from Program.setting and writes them back to a new
 * settings object on Save. Files dropped on it are handled like a normal start with those items.
 * Program.setting must be loaded before the form is built.
 */
using System;
using System.Windows.Forms;

namespace TodayFolder
{
    public partial class SettingForm : Form
    {
        public SettingForm()
        {
            InitializeComponent();
            XML2Component();
        }
        private void SettingForm_DragDrop(object sender, DragEventArgs e)
        {
            DropObject_Operate(e);
        }

        private void SettingForm_DragEnter(object sender, DragEventArgs e)
        {
            // Accepting every effect lets any drag be dropped here, and non-file data is ignored
            // on drop.
            e.Effect = DragDropEffects.All;
        }

        private void DropObject_Operate(DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;
            // Runs with the settings held in memory, so control changes not yet saved do not apply
            // to this drop.
            Program.MainStream((string[])e.Data.GetData(DataFormats.FileDrop));
        }
        private IO.SettingXML Component2XML()
        {
            return new IO.SettingXML
            {
                OpenDirectory = this.DropCheckBox.Checked,
                MoveIfDifferentRootDirectory = this.SameDriveCheckBox.Checked,
                FoldersPath = Program.setting.FoldersPath,
                UseParentFolder = this.UseParentFolderCheckBox.Checked,
                CompressionPastFolder = this.CompressionPastFolderCheckBox.Checked,
                CompressionPastDays =(int)this.CompressionPastDaysNumericUpDown.Value,
            };
        }
        private void XML2Component()
        {
            this.DropCheckBox.Checked = Program.setting.OpenDirectory;
            this.SameDriveCheckBox.Checked = Program.setting.MoveIfDifferentRootDirectory;
            this.UseParentFolderCheckBox.Checked = Program.setting.UseParentFolder;
            this.CompressionPastFolderCheckBox.Checked = Program.setting.CompressionPastFolder;
            // Setting Value outside the control's range, 1 up to the default maximum of 100,
            // throws. A stored value of 0 therefore makes the form's construction fail.
            this.CompressionPastDaysNumericUpDown.Value = Program.setting.CompressionPastDays;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Builds a new settings object; FoldersPath, which has no control, keeps its value.
            Program.setting = Component2XML();
            Program.setting.Save();
        }
    }
}
