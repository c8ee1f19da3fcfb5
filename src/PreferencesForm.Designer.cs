namespace ID3renamer
{
	partial class PreferencesForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gbTags = new System.Windows.Forms.GroupBox();
			this.gbProcessing = new System.Windows.Forms.GroupBox();
			this.gbFreeDB = new System.Windows.Forms.GroupBox();
			this.gbSpecialChars = new System.Windows.Forms.GroupBox();
			this.gbSave = new System.Windows.Forms.GroupBox();
			this.chBID3v1 = new System.Windows.Forms.CheckBox();
			this.chBID3v2 = new System.Windows.Forms.CheckBox();
			this.chBID3v2NotUnicode = new System.Windows.Forms.CheckBox();
			this.chBSubDirs = new System.Windows.Forms.CheckBox();
			this.chBConfirm = new System.Windows.Forms.CheckBox();
			this.chBNoWarning = new System.Windows.Forms.CheckBox();
			this.chBNewVerAtStart = new System.Windows.Forms.CheckBox();
			this.chBLastTab = new System.Windows.Forms.CheckBox();
			this.chBLastDirectories = new System.Windows.Forms.CheckBox();
			this.chBSaveAppWindowPos = new System.Windows.Forms.CheckBox();
			this.chBSaveAppWindowSize = new System.Windows.Forms.CheckBox();
			this.chBRenameConfig = new System.Windows.Forms.CheckBox();
			this.chBWriteConfig = new System.Windows.Forms.CheckBox();
			this.chBSpecialConfig = new System.Windows.Forms.CheckBox();
			this.chBWriteFeaturesConfig = new System.Windows.Forms.CheckBox();
			this.lblSpecialChar1 = new System.Windows.Forms.Label();
			this.tbSpecialChar1 = new System.Windows.Forms.TextBox();
			this.lblSpecialChar2 = new System.Windows.Forms.Label();
			this.tbSpecialChar2 = new System.Windows.Forms.TextBox();
			this.lblSpecialChar3 = new System.Windows.Forms.Label();
			this.tbSpecialChar3 = new System.Windows.Forms.TextBox();
			this.lblSpecialChar4 = new System.Windows.Forms.Label();
			this.tbSpecialChar4 = new System.Windows.Forms.TextBox();
			this.lblSpecialChar5 = new System.Windows.Forms.Label();
			this.tbSpecialChar5 = new System.Windows.Forms.TextBox();
			this.lblSpecialChar6 = new System.Windows.Forms.Label();
			this.tbSpecialChar6 = new System.Windows.Forms.TextBox();
			this.lblSpecialChar7 = new System.Windows.Forms.Label();
			this.tbSpecialChar7 = new System.Windows.Forms.TextBox();
			this.lblSpecialChar8 = new System.Windows.Forms.Label();
			this.tbSpecialChar8 = new System.Windows.Forms.TextBox();
			this.lblSpecialChar9 = new System.Windows.Forms.Label();
			this.tbSpecialChar9 = new System.Windows.Forms.TextBox();
			this.tbFreeDBServer = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbTags.SuspendLayout();
			this.gbProcessing.SuspendLayout();
			this.gbFreeDB.SuspendLayout();
			this.gbSpecialChars.SuspendLayout();
			this.gbSave.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbTags
			// 
			this.gbTags.Controls.Add(this.chBID3v1);
			this.gbTags.Controls.Add(this.chBID3v2);
			this.gbTags.Controls.Add(this.chBID3v2NotUnicode);
			this.gbTags.Location = new System.Drawing.Point(12, 12);
			this.gbTags.Name = "gbTags";
			this.gbTags.Size = new System.Drawing.Size(210, 90);
			this.gbTags.TabIndex = 0;
			this.gbTags.TabStop = false;
			this.gbTags.Text = "Tags";
			// 
			// chBID3v1
			// 
			this.chBID3v1.AutoSize = true;
			this.chBID3v1.Location = new System.Drawing.Point(6, 19);
			this.chBID3v1.Name = "chBID3v1";
			this.chBID3v1.TabIndex = 0;
			this.chBID3v1.Text = "Use ID3v1";
			this.chBID3v1.UseVisualStyleBackColor = true;
			// 
			// chBID3v2
			// 
			this.chBID3v2.AutoSize = true;
			this.chBID3v2.Location = new System.Drawing.Point(6, 42);
			this.chBID3v2.Name = "chBID3v2";
			this.chBID3v2.TabIndex = 1;
			this.chBID3v2.Text = "Use ID3v2";
			this.chBID3v2.UseVisualStyleBackColor = true;
			// 
			// chBID3v2NotUnicode
			// 
			this.chBID3v2NotUnicode.AutoSize = true;
			this.chBID3v2NotUnicode.Location = new System.Drawing.Point(6, 65);
			this.chBID3v2NotUnicode.Name = "chBID3v2NotUnicode";
			this.chBID3v2NotUnicode.TabIndex = 2;
			this.chBID3v2NotUnicode.Text = "ID3v2 not in Unicode";
			this.chBID3v2NotUnicode.UseVisualStyleBackColor = true;
			// 
			// gbProcessing
			// 
			this.gbProcessing.Controls.Add(this.chBSubDirs);
			this.gbProcessing.Controls.Add(this.chBConfirm);
			this.gbProcessing.Controls.Add(this.chBNoWarning);
			this.gbProcessing.Controls.Add(this.chBNewVerAtStart);
			this.gbProcessing.Location = new System.Drawing.Point(12, 108);
			this.gbProcessing.Name = "gbProcessing";
			this.gbProcessing.Size = new System.Drawing.Size(210, 113);
			this.gbProcessing.TabIndex = 1;
			this.gbProcessing.TabStop = false;
			this.gbProcessing.Text = "Processing";
			// 
			// chBSubDirs
			// 
			this.chBSubDirs.AutoSize = true;
			this.chBSubDirs.Location = new System.Drawing.Point(6, 19);
			this.chBSubDirs.Name = "chBSubDirs";
			this.chBSubDirs.TabIndex = 0;
			this.chBSubDirs.Text = "Include subfolders";
			this.chBSubDirs.UseVisualStyleBackColor = true;
			// 
			// chBConfirm
			// 
			this.chBConfirm.AutoSize = true;
			this.chBConfirm.Location = new System.Drawing.Point(6, 42);
			this.chBConfirm.Name = "chBConfirm";
			this.chBConfirm.TabIndex = 1;
			this.chBConfirm.Text = "Ask for confirmation";
			this.chBConfirm.UseVisualStyleBackColor = true;
			// 
			// chBNoWarning
			// 
			this.chBNoWarning.AutoSize = true;
			this.chBNoWarning.Location = new System.Drawing.Point(6, 65);
			this.chBNoWarning.Name = "chBNoWarning";
			this.chBNoWarning.TabIndex = 2;
			this.chBNoWarning.Text = "No warnings";
			this.chBNoWarning.UseVisualStyleBackColor = true;
			// 
			// chBNewVerAtStart
			// 
			this.chBNewVerAtStart.AutoSize = true;
			this.chBNewVerAtStart.Location = new System.Drawing.Point(6, 88);
			this.chBNewVerAtStart.Name = "chBNewVerAtStart";
			this.chBNewVerAtStart.TabIndex = 3;
			this.chBNewVerAtStart.Text = "Check for new version at start";
			this.chBNewVerAtStart.UseVisualStyleBackColor = true;
			// 
			// gbFreeDB
			// 
			this.gbFreeDB.Controls.Add(this.tbFreeDBServer);
			this.gbFreeDB.Location = new System.Drawing.Point(12, 227);
			this.gbFreeDB.Name = "gbFreeDB";
			this.gbFreeDB.Size = new System.Drawing.Size(210, 48);
			this.gbFreeDB.TabIndex = 2;
			this.gbFreeDB.TabStop = false;
			this.gbFreeDB.Text = "FreeDB server";
			// 
			// tbFreeDBServer
			// 
			this.tbFreeDBServer.Location = new System.Drawing.Point(6, 19);
			this.tbFreeDBServer.Name = "tbFreeDBServer";
			this.tbFreeDBServer.Size = new System.Drawing.Size(198, 20);
			this.tbFreeDBServer.TabIndex = 0;
			// 
			// gbSpecialChars
			// 
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar1);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar1);
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar2);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar2);
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar3);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar3);
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar4);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar4);
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar5);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar5);
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar6);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar6);
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar7);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar7);
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar8);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar8);
			this.gbSpecialChars.Controls.Add(this.lblSpecialChar9);
			this.gbSpecialChars.Controls.Add(this.tbSpecialChar9);
			this.gbSpecialChars.Location = new System.Drawing.Point(228, 12);
			this.gbSpecialChars.Name = "gbSpecialChars";
			this.gbSpecialChars.Size = new System.Drawing.Size(210, 113);
			this.gbSpecialChars.TabIndex = 3;
			this.gbSpecialChars.TabStop = false;
			this.gbSpecialChars.Text = "Replacements of special characters";
			// 
			// lblSpecialChar1
			// 
			this.lblSpecialChar1.AutoSize = true;
			this.lblSpecialChar1.Location = new System.Drawing.Point(6, 22);
			this.lblSpecialChar1.Name = "lblSpecialChar1";
			this.lblSpecialChar1.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar1.TabIndex = 0;
			this.lblSpecialChar1.Text = "\\";
			// 
			// tbSpecialChar1
			// 
			this.tbSpecialChar1.Location = new System.Drawing.Point(21, 19);
			this.tbSpecialChar1.Name = "tbSpecialChar1";
			this.tbSpecialChar1.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar1.TabIndex = 1;
			// 
			// lblSpecialChar2
			// 
			this.lblSpecialChar2.AutoSize = true;
			this.lblSpecialChar2.Location = new System.Drawing.Point(74, 22);
			this.lblSpecialChar2.Name = "lblSpecialChar2";
			this.lblSpecialChar2.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar2.TabIndex = 2;
			this.lblSpecialChar2.Text = "/";
			// 
			// tbSpecialChar2
			// 
			this.tbSpecialChar2.Location = new System.Drawing.Point(89, 19);
			this.tbSpecialChar2.Name = "tbSpecialChar2";
			this.tbSpecialChar2.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar2.TabIndex = 3;
			// 
			// lblSpecialChar3
			// 
			this.lblSpecialChar3.AutoSize = true;
			this.lblSpecialChar3.Location = new System.Drawing.Point(142, 22);
			this.lblSpecialChar3.Name = "lblSpecialChar3";
			this.lblSpecialChar3.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar3.TabIndex = 4;
			this.lblSpecialChar3.Text = ":";
			// 
			// tbSpecialChar3
			// 
			this.tbSpecialChar3.Location = new System.Drawing.Point(157, 19);
			this.tbSpecialChar3.Name = "tbSpecialChar3";
			this.tbSpecialChar3.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar3.TabIndex = 5;
			// 
			// lblSpecialChar4
			// 
			this.lblSpecialChar4.AutoSize = true;
			this.lblSpecialChar4.Location = new System.Drawing.Point(6, 52);
			this.lblSpecialChar4.Name = "lblSpecialChar4";
			this.lblSpecialChar4.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar4.TabIndex = 6;
			this.lblSpecialChar4.Text = "*";
			// 
			// tbSpecialChar4
			// 
			this.tbSpecialChar4.Location = new System.Drawing.Point(21, 49);
			this.tbSpecialChar4.Name = "tbSpecialChar4";
			this.tbSpecialChar4.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar4.TabIndex = 7;
			// 
			// lblSpecialChar5
			// 
			this.lblSpecialChar5.AutoSize = true;
			this.lblSpecialChar5.Location = new System.Drawing.Point(74, 52);
			this.lblSpecialChar5.Name = "lblSpecialChar5";
			this.lblSpecialChar5.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar5.TabIndex = 8;
			this.lblSpecialChar5.Text = "?";
			// 
			// tbSpecialChar5
			// 
			this.tbSpecialChar5.Location = new System.Drawing.Point(89, 49);
			this.tbSpecialChar5.Name = "tbSpecialChar5";
			this.tbSpecialChar5.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar5.TabIndex = 9;
			// 
			// lblSpecialChar6
			// 
			this.lblSpecialChar6.AutoSize = true;
			this.lblSpecialChar6.Location = new System.Drawing.Point(142, 52);
			this.lblSpecialChar6.Name = "lblSpecialChar6";
			this.lblSpecialChar6.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar6.TabIndex = 10;
			this.lblSpecialChar6.Text = "\"";
			// 
			// tbSpecialChar6
			// 
			this.tbSpecialChar6.Location = new System.Drawing.Point(157, 49);
			this.tbSpecialChar6.Name = "tbSpecialChar6";
			this.tbSpecialChar6.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar6.TabIndex = 11;
			// 
			// lblSpecialChar7
			// 
			this.lblSpecialChar7.AutoSize = true;
			this.lblSpecialChar7.Location = new System.Drawing.Point(6, 82);
			this.lblSpecialChar7.Name = "lblSpecialChar7";
			this.lblSpecialChar7.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar7.TabIndex = 12;
			this.lblSpecialChar7.Text = "<";
			// 
			// tbSpecialChar7
			// 
			this.tbSpecialChar7.Location = new System.Drawing.Point(21, 79);
			this.tbSpecialChar7.Name = "tbSpecialChar7";
			this.tbSpecialChar7.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar7.TabIndex = 13;
			// 
			// lblSpecialChar8
			// 
			this.lblSpecialChar8.AutoSize = true;
			this.lblSpecialChar8.Location = new System.Drawing.Point(74, 82);
			this.lblSpecialChar8.Name = "lblSpecialChar8";
			this.lblSpecialChar8.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar8.TabIndex = 14;
			this.lblSpecialChar8.Text = ">";
			// 
			// tbSpecialChar8
			// 
			this.tbSpecialChar8.Location = new System.Drawing.Point(89, 79);
			this.tbSpecialChar8.Name = "tbSpecialChar8";
			this.tbSpecialChar8.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar8.TabIndex = 15;
			// 
			// lblSpecialChar9
			// 
			this.lblSpecialChar9.AutoSize = true;
			this.lblSpecialChar9.Location = new System.Drawing.Point(142, 82);
			this.lblSpecialChar9.Name = "lblSpecialChar9";
			this.lblSpecialChar9.Size = new System.Drawing.Size(12, 13);
			this.lblSpecialChar9.TabIndex = 16;
			this.lblSpecialChar9.Text = "|";
			// 
			// tbSpecialChar9
			// 
			this.tbSpecialChar9.Location = new System.Drawing.Point(157, 79);
			this.tbSpecialChar9.Name = "tbSpecialChar9";
			this.tbSpecialChar9.Size = new System.Drawing.Size(40, 20);
			this.tbSpecialChar9.TabIndex = 17;
			// 
			// gbSave
			// 
			this.gbSave.Controls.Add(this.chBLastTab);
			this.gbSave.Controls.Add(this.chBLastDirectories);
			this.gbSave.Controls.Add(this.chBSaveAppWindowPos);
			this.gbSave.Controls.Add(this.chBSaveAppWindowSize);
			this.gbSave.Controls.Add(this.chBRenameConfig);
			this.gbSave.Controls.Add(this.chBWriteConfig);
			this.gbSave.Controls.Add(this.chBSpecialConfig);
			this.gbSave.Controls.Add(this.chBWriteFeaturesConfig);
			this.gbSave.Location = new System.Drawing.Point(228, 138);
			this.gbSave.Name = "gbSave";
			this.gbSave.Size = new System.Drawing.Size(210, 137);
			this.gbSave.TabIndex = 4;
			this.gbSave.TabStop = false;
			this.gbSave.Text = "Remember on exit";
			// 
			// chBLastTab
			// 
			this.chBLastTab.AutoSize = true;
			this.chBLastTab.Location = new System.Drawing.Point(6, 19);
			this.chBLastTab.Name = "chBLastTab";
			this.chBLastTab.TabIndex = 0;
			this.chBLastTab.Text = "Last tab";
			this.chBLastTab.UseVisualStyleBackColor = true;
			// 
			// chBLastDirectories
			// 
			this.chBLastDirectories.AutoSize = true;
			this.chBLastDirectories.Location = new System.Drawing.Point(6, 42);
			this.chBLastDirectories.Name = "chBLastDirectories";
			this.chBLastDirectories.TabIndex = 1;
			this.chBLastDirectories.Text = "Last folder";
			this.chBLastDirectories.UseVisualStyleBackColor = true;
			// 
			// chBSaveAppWindowPos
			// 
			this.chBSaveAppWindowPos.AutoSize = true;
			this.chBSaveAppWindowPos.Location = new System.Drawing.Point(6, 65);
			this.chBSaveAppWindowPos.Name = "chBSaveAppWindowPos";
			this.chBSaveAppWindowPos.TabIndex = 2;
			this.chBSaveAppWindowPos.Text = "Window position";
			this.chBSaveAppWindowPos.UseVisualStyleBackColor = true;
			// 
			// chBSaveAppWindowSize
			// 
			this.chBSaveAppWindowSize.AutoSize = true;
			this.chBSaveAppWindowSize.Location = new System.Drawing.Point(6, 88);
			this.chBSaveAppWindowSize.Name = "chBSaveAppWindowSize";
			this.chBSaveAppWindowSize.TabIndex = 3;
			this.chBSaveAppWindowSize.Text = "Window size";
			this.chBSaveAppWindowSize.UseVisualStyleBackColor = true;
			// 
			// chBRenameConfig
			// 
			this.chBRenameConfig.AutoSize = true;
			this.chBRenameConfig.Location = new System.Drawing.Point(106, 19);
			this.chBRenameConfig.Name = "chBRenameConfig";
			this.chBRenameConfig.TabIndex = 4;
			this.chBRenameConfig.Text = "Renaming";
			this.chBRenameConfig.UseVisualStyleBackColor = true;
			// 
			// chBWriteConfig
			// 
			this.chBWriteConfig.AutoSize = true;
			this.chBWriteConfig.Location = new System.Drawing.Point(106, 42);
			this.chBWriteConfig.Name = "chBWriteConfig";
			this.chBWriteConfig.TabIndex = 5;
			this.chBWriteConfig.Text = "Writing";
			this.chBWriteConfig.UseVisualStyleBackColor = true;
			// 
			// chBSpecialConfig
			// 
			this.chBSpecialConfig.AutoSize = true;
			this.chBSpecialConfig.Location = new System.Drawing.Point(106, 65);
			this.chBSpecialConfig.Name = "chBSpecialConfig";
			this.chBSpecialConfig.TabIndex = 6;
			this.chBSpecialConfig.Text = "Special";
			this.chBSpecialConfig.UseVisualStyleBackColor = true;
			// 
			// chBWriteFeaturesConfig
			// 
			this.chBWriteFeaturesConfig.AutoSize = true;
			this.chBWriteFeaturesConfig.Location = new System.Drawing.Point(106, 88);
			this.chBWriteFeaturesConfig.Name = "chBWriteFeaturesConfig";
			this.chBWriteFeaturesConfig.TabIndex = 7;
			this.chBWriteFeaturesConfig.Text = "Writing features";
			this.chBWriteFeaturesConfig.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(282, 287);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(363, 287);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// PreferencesForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(450, 322);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbSave);
			this.Controls.Add(this.gbSpecialChars);
			this.Controls.Add(this.gbFreeDB);
			this.Controls.Add(this.gbProcessing);
			this.Controls.Add(this.gbTags);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PreferencesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Preferences";
			this.Load += new System.EventHandler(this.PreferencesForm_Load);
			this.gbTags.ResumeLayout(false);
			this.gbTags.PerformLayout();
			this.gbProcessing.ResumeLayout(false);
			this.gbProcessing.PerformLayout();
			this.gbFreeDB.ResumeLayout(false);
			this.gbFreeDB.PerformLayout();
			this.gbSpecialChars.ResumeLayout(false);
			this.gbSpecialChars.PerformLayout();
			this.gbSave.ResumeLayout(false);
			this.gbSave.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox gbTags;
		private System.Windows.Forms.GroupBox gbProcessing;
		private System.Windows.Forms.GroupBox gbFreeDB;
		private System.Windows.Forms.GroupBox gbSpecialChars;
		private System.Windows.Forms.GroupBox gbSave;
		private System.Windows.Forms.CheckBox chBID3v1;
		private System.Windows.Forms.CheckBox chBID3v2;
		private System.Windows.Forms.CheckBox chBID3v2NotUnicode;
		private System.Windows.Forms.CheckBox chBSubDirs;
		private System.Windows.Forms.CheckBox chBConfirm;
		private System.Windows.Forms.CheckBox chBNoWarning;
		private System.Windows.Forms.CheckBox chBNewVerAtStart;
		private System.Windows.Forms.CheckBox chBLastTab;
		private System.Windows.Forms.CheckBox chBLastDirectories;
		private System.Windows.Forms.CheckBox chBSaveAppWindowPos;
		private System.Windows.Forms.CheckBox chBSaveAppWindowSize;
		private System.Windows.Forms.CheckBox chBRenameConfig;
		private System.Windows.Forms.CheckBox chBWriteConfig;
		private System.Windows.Forms.CheckBox chBSpecialConfig;
		private System.Windows.Forms.CheckBox chBWriteFeaturesConfig;
		private System.Windows.Forms.Label lblSpecialChar1;
		private System.Windows.Forms.TextBox tbSpecialChar1;
		private System.Windows.Forms.Label lblSpecialChar2;
		private System.Windows.Forms.TextBox tbSpecialChar2;
		private System.Windows.Forms.Label lblSpecialChar3;
		private System.Windows.Forms.TextBox tbSpecialChar3;
		private System.Windows.Forms.Label lblSpecialChar4;
		private System.Windows.Forms.TextBox tbSpecialChar4;
		private System.Windows.Forms.Label lblSpecialChar5;
		private System.Windows.Forms.TextBox tbSpecialChar5;
		private System.Windows.Forms.Label lblSpecialChar6;
		private System.Windows.Forms.TextBox tbSpecialChar6;
		private System.Windows.Forms.Label lblSpecialChar7;
		private System.Windows.Forms.TextBox tbSpecialChar7;
		private System.Windows.Forms.Label lblSpecialChar8;
		private System.Windows.Forms.TextBox tbSpecialChar8;
		private System.Windows.Forms.Label lblSpecialChar9;
		private System.Windows.Forms.TextBox tbSpecialChar9;
		private System.Windows.Forms.TextBox tbFreeDBServer;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
