namespace ID3renamer.Writing.Features.FreeDB
{
	partial class FreeDBSearchingForm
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
			this.lvAlbums = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.btnContinue = new System.Windows.Forms.Button();
			this.btnAlbumInfo = new System.Windows.Forms.Button();
			this.btnLocalFile = new System.Windows.Forms.Button();
			this.formHeading1 = new ID3renamer.Controls.FormHeading();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvAlbums
			// 
			this.lvAlbums.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvAlbums.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			this.lvAlbums.FullRowSelect = true;
			this.lvAlbums.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvAlbums.HideSelection = false;
			this.lvAlbums.Location = new System.Drawing.Point(12, 71);
			this.lvAlbums.MultiSelect = false;
			this.lvAlbums.Name = "lvAlbums";
			this.lvAlbums.Size = new System.Drawing.Size(553, 169);
			this.lvAlbums.TabIndex = 0;
			this.lvAlbums.UseCompatibleStateImageBehavior = false;
			this.lvAlbums.View = System.Windows.Forms.View.Details;
			this.lvAlbums.DoubleClick += new System.EventHandler(this.lvAlbums_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Artist / Album";
			this.columnHeader1.Width = 460;
			// 
			// btnContinue
			// 
			this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnContinue.Location = new System.Drawing.Point(12, 246);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(75, 23);
			this.btnContinue.TabIndex = 1;
			this.btnContinue.Text = "Continue";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// btnAlbumInfo
			// 
			this.btnAlbumInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAlbumInfo.Location = new System.Drawing.Point(93, 246);
			this.btnAlbumInfo.Name = "btnAlbumInfo";
			this.btnAlbumInfo.Size = new System.Drawing.Size(75, 23);
			this.btnAlbumInfo.TabIndex = 2;
			this.btnAlbumInfo.Text = "Album info";
			this.btnAlbumInfo.UseVisualStyleBackColor = true;
			this.btnAlbumInfo.Click += new System.EventHandler(this.btnViewAlbumInfo_Click);
			// 
			// btnLocalFile
			// 
			this.btnLocalFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLocalFile.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLocalFile.Location = new System.Drawing.Point(174, 246);
			this.btnLocalFile.Name = "btnLocalFile";
			this.btnLocalFile.Size = new System.Drawing.Size(75, 23);
			this.btnLocalFile.TabIndex = 3;
			this.btnLocalFile.Text = "From file...";
			this.btnLocalFile.UseVisualStyleBackColor = true;
			this.btnLocalFile.Click += new System.EventHandler(this.btnLocalFile_Click);
			// 
			// formHeading1
			// 
			this.formHeading1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.formHeading1.ContentText = "FreeDB searching";
			this.formHeading1.Dock = System.Windows.Forms.DockStyle.Top;
			this.formHeading1.HeadingText = "FreeDB searching";
			this.formHeading1.Location = new System.Drawing.Point(0, 0);
			this.formHeading1.Name = "formHeading1";
			this.formHeading1.Size = new System.Drawing.Size(577, 65);
			this.formHeading1.TabIndex = 0;
			this.formHeading1.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(255, 246);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// FreeDBSearchingForm
			// 
			this.AcceptButton = this.btnContinue;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(577, 281);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnLocalFile);
			this.Controls.Add(this.btnAlbumInfo);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.lvAlbums);
			this.Controls.Add(this.formHeading1);
			this.KeyPreview = true;
			this.Name = "FreeDBSearchingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FreeDB searching";
			this.Shown += new System.EventHandler(this.FreeDBSearching_Shown);
			this.ResumeLayout(false);
		}

		private ID3renamer.Controls.FormHeading formHeading1;
		private System.Windows.Forms.ListView lvAlbums;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Button btnAlbumInfo;
		private System.Windows.Forms.Button btnLocalFile;
		private System.Windows.Forms.Button btnCancel;
	}
}
