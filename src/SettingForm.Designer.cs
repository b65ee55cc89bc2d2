namespace TodayFolder
{
    partial class SettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DropCheckBox = new System.Windows.Forms.CheckBox();
            this.helpRichTextBox = new System.Windows.Forms.RichTextBox();
            this.SameDriveCheckBox = new System.Windows.Forms.CheckBox();
            this.UseParentFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.CompressionPastFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.CompressionPastDaysNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.SaveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CompressionPastDaysNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // DropCheckBox
            // 
            this.DropCheckBox.AutoSize = true;
            this.DropCheckBox.Location = new System.Drawing.Point(12, 12);
            this.DropCheckBox.Name = "DropCheckBox";
            this.DropCheckBox.Size = new System.Drawing.Size(141, 16);
            this.DropCheckBox.TabIndex = 0;
            this.DropCheckBox.Text = "ドロップ後にフォルダを開く";
            this.DropCheckBox.UseVisualStyleBackColor = true;
            // 
            // helpRichTextBox
            // 
            this.helpRichTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpRichTextBox.Location = new System.Drawing.Point(0, 119);
            this.helpRichTextBox.Name = "helpRichTextBox";
            this.helpRichTextBox.ReadOnly = true;
            this.helpRichTextBox.Size = new System.Drawing.Size(425, 96);
            this.helpRichTextBox.TabIndex = 1;
            this.helpRichTextBox.Text = "◯操作\n\u3000[ダブルクリック]  Today Folderを作成・表示\n\u3000[ファイル・フォルダをドラッグアンドドロップ] Today Folderの作成・ファイル、フォルダを移動\n\u3000[Shift + ダブルクリック] 設定画面を表示";
            // 
            // SameDriveCheckBox
            // 
            this.SameDriveCheckBox.AutoSize = true;
            this.SameDriveCheckBox.Location = new System.Drawing.Point(12, 34);
            this.SameDriveCheckBox.Name = "SameDriveCheckBox";
            this.SameDriveCheckBox.Size = new System.Drawing.Size(210, 16);
            this.SameDriveCheckBox.TabIndex = 2;
            this.SameDriveCheckBox.Text = "ドライブが違う場合でも、コピーせず移動";
            this.SameDriveCheckBox.UseVisualStyleBackColor = true;
            // 
            // UseParentFolderCheckBox
            // 
            this.UseParentFolderCheckBox.AutoSize = true;
            this.UseParentFolderCheckBox.Location = new System.Drawing.Point(12, 56);
            this.UseParentFolderCheckBox.Name = "UseParentFolderCheckBox";
            this.UseParentFolderCheckBox.Size = new System.Drawing.Size(269, 16);
            this.UseParentFolderCheckBox.TabIndex = 3;
            this.UseParentFolderCheckBox.Text = "今日のフォルダの作成先をTodayFolders以下にする";
            this.UseParentFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // CompressionPastFolderCheckBox
            // 
            this.CompressionPastFolderCheckBox.AutoSize = true;
            this.CompressionPastFolderCheckBox.Location = new System.Drawing.Point(12, 78);
            this.CompressionPastFolderCheckBox.Name = "CompressionPastFolderCheckBox";
            this.CompressionPastFolderCheckBox.Size = new System.Drawing.Size(173, 16);
            this.CompressionPastFolderCheckBox.TabIndex = 4;
            this.CompressionPastFolderCheckBox.Text = "過去のTodayFolderを圧縮する";
            this.CompressionPastFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // CompressionPastDaysNumericUpDown
            // 
            this.CompressionPastDaysNumericUpDown.Location = new System.Drawing.Point(191, 77);
            this.CompressionPastDaysNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CompressionPastDaysNumericUpDown.Name = "CompressionPastDaysNumericUpDown";
            this.CompressionPastDaysNumericUpDown.Size = new System.Drawing.Size(53, 19);
            this.CompressionPastDaysNumericUpDown.TabIndex = 5;
            this.CompressionPastDaysNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(250, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "日後";
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(338, 5);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.TabIndex = 7;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // SettingForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 215);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CompressionPastDaysNumericUpDown);
            this.Controls.Add(this.CompressionPastFolderCheckBox);
            this.Controls.Add(this.UseParentFolderCheckBox);
            this.Controls.Add(this.SameDriveCheckBox);
            this.Controls.Add(this.helpRichTextBox);
            this.Controls.Add(this.DropCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SettingForm";
            this.Text = "Setting";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.SettingForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.SettingForm_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.CompressionPastDaysNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox DropCheckBox;
        private System.Windows.Forms.RichTextBox helpRichTextBox;
        private System.Windows.Forms.CheckBox SameDriveCheckBox;
        private System.Windows.Forms.CheckBox UseParentFolderCheckBox;
        private System.Windows.Forms.CheckBox CompressionPastFolderCheckBox;
        private System.Windows.Forms.NumericUpDown CompressionPastDaysNumericUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button SaveButton;
    }
}
