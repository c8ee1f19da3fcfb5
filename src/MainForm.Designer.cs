namespace ID3renamer
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.MenuStrip msMainMenu;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ToolStripMenuItem toolsMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkForNewVersionMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem forumForUsersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem homePageToolStripMenuItem;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.msMainMenu = new System.Windows.Forms.MenuStrip();
			this.toolsMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForNewVersionMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.forumForUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.homePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.gbWritingFeatures = new System.Windows.Forms.GroupBox();
			this.btnKeepCheckedFields = new System.Windows.Forms.Button();
			this.btnMusicBrainz = new System.Windows.Forms.Button();
			this.btnTrackPadding = new System.Windows.Forms.Button();
			this.btnRemoveTag = new System.Windows.Forms.Button();
			this.btnCharacterSubstitutionW = new System.Windows.Forms.Button();
			this.btnTagSynchronizing = new System.Windows.Forms.Button();
			this.btnTagFromFilename = new System.Windows.Forms.Button();
			this.btnFreeDB = new System.Windows.Forms.Button();
			this.btnRemoveDiacW = new System.Windows.Forms.Button();
			this.gbID3Tag = new System.Windows.Forms.GroupBox();
			this.chBAlbumArtist = new System.Windows.Forms.CheckBox();
			this.tbAlbumArtist = new System.Windows.Forms.TextBox();
			this.btnGoWriting = new System.Windows.Forms.Button();
			this.cmsGoWriting = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.trackFromFileorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.titleFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arrGoWriting = new ID3renamer.Controls.Arrow();
			this.chBEncoder = new System.Windows.Forms.CheckBox();
			this.chBLanguage = new System.Windows.Forms.CheckBox();
			this.chBCopyright = new System.Windows.Forms.CheckBox();
			this.chBComposer = new System.Windows.Forms.CheckBox();
			this.chBComment = new System.Windows.Forms.CheckBox();
			this.chBLink = new System.Windows.Forms.CheckBox();
			this.chBGenre = new System.Windows.Forms.CheckBox();
			this.chBYear = new System.Windows.Forms.CheckBox();
			this.chBDiscNumber = new System.Windows.Forms.CheckBox();
			this.chBTrack = new System.Windows.Forms.CheckBox();
			this.chBTitle = new System.Windows.Forms.CheckBox();
			this.chBAlbum = new System.Windows.Forms.CheckBox();
			this.chBArtist = new System.Windows.Forms.CheckBox();
			this.tbLink = new System.Windows.Forms.TextBox();
			this.tbLanguage = new System.Windows.Forms.TextBox();
			this.tbEncoder = new System.Windows.Forms.TextBox();
			this.tbCopyright = new System.Windows.Forms.TextBox();
			this.tbComposer = new System.Windows.Forms.TextBox();
			this.tbComment = new System.Windows.Forms.TextBox();
			this.tbGenre = new System.Windows.Forms.TextBox();
			this.tbYear = new System.Windows.Forms.TextBox();
			this.tbDiscNumber = new System.Windows.Forms.TextBox();
			this.tbTrack = new System.Windows.Forms.TextBox();
			this.tbTitle = new System.Windows.Forms.TextBox();
			this.tbAlbum = new System.Windows.Forms.TextBox();
			this.tbArtist = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.gbRenamingFeatures = new System.Windows.Forms.GroupBox();
			this.btnMakeTitleCaseR = new System.Windows.Forms.Button();
			this.btnCharacterSubstitutionR = new System.Windows.Forms.Button();
			this.btnRemoveDiacR = new System.Windows.Forms.Button();
			this.gbFileSetup = new System.Windows.Forms.GroupBox();
			this.btnGoRenaming = new System.Windows.Forms.Button();
			this.cmsGoRenaming = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.allowCreatingPathsInFormulaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.handleCDGFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lblRenamingFormula = new System.Windows.Forms.Label();
			this.lblZerosInTrack2 = new System.Windows.Forms.Label();
			this.chBRenameFolder = new System.Windows.Forms.CheckBox();
			this.udZerosInTrack = new ID3renamer.Controls.NonEmptyNumericUpDown();
			this.cbRenameFormula = new System.Windows.Forms.ComboBox();
			this.chBOverwriteOnlyIfSameAudio = new System.Windows.Forms.CheckBox();
			this.cbRenameFolderFormula = new System.Windows.Forms.ComboBox();
			this.chBOverwriteSameFiles = new System.Windows.Forms.CheckBox();
			this.chBIgnoreFilesWithBlank = new System.Windows.Forms.CheckBox();
			this.chBZerosInTrack = new System.Windows.Forms.CheckBox();
			this.arrGoRenaming = new ID3renamer.Controls.Arrow();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.gbSpecialFunctions = new System.Windows.Forms.GroupBox();
			this.chBGenerateM3UPlaylistM3U8 = new System.Windows.Forms.CheckBox();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.chBGenerateM3UPlaylistSimple = new System.Windows.Forms.CheckBox();
			this.chBGenerateM3UPlaylistFullPath = new System.Windows.Forms.CheckBox();
			this.btnGenerateM3UPlaylist = new System.Windows.Forms.Button();
			this.cmsWTagSynchronizing = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.fromID3v1ToID3v2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fromID3v2ToID3v1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSGenerateM3UPlaylist = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.inTrackOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inTitleOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inAlbumAndTitleOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inDiscAndTrackOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inAlphabeticalOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsPathButton = new System.Windows.Forms.ToolStrip();
			this.btnPath = new ID3renamer.Controls.PathToolStripButton();
			this.msMainMenu.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.gbWritingFeatures.SuspendLayout();
			this.gbID3Tag.SuspendLayout();
			this.cmsGoWriting.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.gbRenamingFeatures.SuspendLayout();
			this.gbFileSetup.SuspendLayout();
			this.cmsGoRenaming.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udZerosInTrack)).BeginInit();
			this.tabPage3.SuspendLayout();
			this.gbSpecialFunctions.SuspendLayout();
			this.cmsWTagSynchronizing.SuspendLayout();
			this.cmsSGenerateM3UPlaylist.SuspendLayout();
			this.tsPathButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// msMainMenu
			// 
			this.msMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsMenuToolStripMenuItem,
            this.checkForNewVersionMenuToolStripMenuItem,
            this.helpMenuToolStripMenuItem});
			this.msMainMenu.Location = new System.Drawing.Point(30, 0);
			this.msMainMenu.Name = "msMainMenu";
			this.msMainMenu.Size = new System.Drawing.Size(552, 24);
			this.msMainMenu.TabIndex = 0;
			this.msMainMenu.Text = "menuStrip1";
			// 
			// toolsMenuToolStripMenuItem
			// 
			this.toolsMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem});
			this.toolsMenuToolStripMenuItem.Name = "toolsMenuToolStripMenuItem";
			this.toolsMenuToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.toolsMenuToolStripMenuItem.Text = "Tools";
			// 
			// preferencesToolStripMenuItem
			// 
			this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			this.preferencesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.preferencesToolStripMenuItem.Text = "Preferences...";
			this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
			// 
			// checkForNewVersionMenuToolStripMenuItem
			// 
			this.checkForNewVersionMenuToolStripMenuItem.Name = "checkForNewVersionMenuToolStripMenuItem";
			this.checkForNewVersionMenuToolStripMenuItem.Size = new System.Drawing.Size(126, 20);
			this.checkForNewVersionMenuToolStripMenuItem.Text = "Check for new version";
			this.checkForNewVersionMenuToolStripMenuItem.Click += new System.EventHandler(this.checkForNewVersionToolStripMenuItem_Click);
			// 
			// helpMenuToolStripMenuItem
			// 
			this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripMenuItem1,
            this.forumForUsersToolStripMenuItem,
            this.homePageToolStripMenuItem});
			this.helpMenuToolStripMenuItem.Name = "helpMenuToolStripMenuItem";
			this.helpMenuToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpMenuToolStripMenuItem.Text = "Help";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
			// 
			// forumForUsersToolStripMenuItem
			// 
			this.forumForUsersToolStripMenuItem.Name = "forumForUsersToolStripMenuItem";
			this.forumForUsersToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.forumForUsersToolStripMenuItem.Text = "Forum for users";
			this.forumForUsersToolStripMenuItem.Click += new System.EventHandler(this.forumForUsersToolStripMenuItem_Click);
			// 
			// homePageToolStripMenuItem
			// 
			this.homePageToolStripMenuItem.Name = "homePageToolStripMenuItem";
			this.homePageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.homePageToolStripMenuItem.Text = "Home page";
			this.homePageToolStripMenuItem.Click += new System.EventHandler(this.homePageToolStripMenuItem_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(37, 27);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(533, 482);
			this.tabControl1.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.gbWritingFeatures);
			this.tabPage1.Controls.Add(this.gbID3Tag);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(525, 456);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Writing";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// gbWritingFeatures
			// 
			this.gbWritingFeatures.Controls.Add(this.btnKeepCheckedFields);
			this.gbWritingFeatures.Controls.Add(this.btnMusicBrainz);
			this.gbWritingFeatures.Controls.Add(this.btnTrackPadding);
			this.gbWritingFeatures.Controls.Add(this.btnRemoveTag);
			this.gbWritingFeatures.Controls.Add(this.btnCharacterSubstitutionW);
			this.gbWritingFeatures.Controls.Add(this.btnTagSynchronizing);
			this.gbWritingFeatures.Controls.Add(this.btnTagFromFilename);
			this.gbWritingFeatures.Controls.Add(this.btnFreeDB);
			this.gbWritingFeatures.Controls.Add(this.btnRemoveDiacW);
			this.gbWritingFeatures.Location = new System.Drawing.Point(319, 6);
			this.gbWritingFeatures.Name = "gbWritingFeatures";
			this.gbWritingFeatures.Size = new System.Drawing.Size(200, 444);
			this.gbWritingFeatures.TabIndex = 0;
			this.gbWritingFeatures.TabStop = false;
			this.gbWritingFeatures.Text = "Features";
			// 
			// btnKeepCheckedFields
			// 
			this.btnKeepCheckedFields.Location = new System.Drawing.Point(6, 253);
			this.btnKeepCheckedFields.Name = "btnKeepCheckedFields";
			this.btnKeepCheckedFields.Size = new System.Drawing.Size(188, 33);
			this.btnKeepCheckedFields.TabIndex = 7;
			this.btnKeepCheckedFields.Text = "Keep only checked fields in tag";
			this.btnKeepCheckedFields.UseVisualStyleBackColor = true;
			this.btnKeepCheckedFields.Click += new System.EventHandler(this.btnKeepCheckedFields_Click);
			// 
			// btnMusicBrainz
			// 
			this.btnMusicBrainz.Location = new System.Drawing.Point(6, 97);
			this.btnMusicBrainz.Name = "btnMusicBrainz";
			this.btnMusicBrainz.Size = new System.Drawing.Size(188, 33);
			this.btnMusicBrainz.TabIndex = 3;
			this.btnMusicBrainz.Text = "MusicBrainz searching...";
			this.btnMusicBrainz.UseVisualStyleBackColor = true;
			this.btnMusicBrainz.Click += new System.EventHandler(this.btnMusicBrainz_Click);
			// 
			// btnTrackPadding
			// 
			this.btnTrackPadding.Location = new System.Drawing.Point(6, 214);
			this.btnTrackPadding.Name = "btnTrackPadding";
			this.btnTrackPadding.Size = new System.Drawing.Size(188, 33);
			this.btnTrackPadding.TabIndex = 6;
			this.btnTrackPadding.Text = "Track padding...";
			this.btnTrackPadding.UseVisualStyleBackColor = true;
			this.btnTrackPadding.Click += new System.EventHandler(this.btnTrackPadding_Click);
			// 
			// btnRemoveTag
			// 
			this.btnRemoveTag.Location = new System.Drawing.Point(6, 405);
			this.btnRemoveTag.Name = "btnRemoveTag";
			this.btnRemoveTag.Size = new System.Drawing.Size(188, 33);
			this.btnRemoveTag.TabIndex = 8;
			this.btnRemoveTag.Text = "Remove tag";
			this.btnRemoveTag.UseVisualStyleBackColor = true;
			this.btnRemoveTag.Click += new System.EventHandler(this.btnRemoveTag_Click);
			// 
			// btnCharacterSubstitutionW
			// 
			this.btnCharacterSubstitutionW.Location = new System.Drawing.Point(6, 292);
			this.btnCharacterSubstitutionW.Name = "btnCharacterSubstitutionW";
			this.btnCharacterSubstitutionW.Size = new System.Drawing.Size(188, 33);
			this.btnCharacterSubstitutionW.TabIndex = 4;
			this.btnCharacterSubstitutionW.Text = "Character substitution...";
			this.btnCharacterSubstitutionW.UseVisualStyleBackColor = true;
			this.btnCharacterSubstitutionW.Click += new System.EventHandler(this.btnCharacterSubstitutionW_Click);
			// 
			// btnTagSynchronizing
			// 
			this.btnTagSynchronizing.Location = new System.Drawing.Point(6, 175);
			this.btnTagSynchronizing.Name = "btnTagSynchronizing";
			this.btnTagSynchronizing.Size = new System.Drawing.Size(188, 33);
			this.btnTagSynchronizing.TabIndex = 5;
			this.btnTagSynchronizing.Text = "Tag synchronizing...";
			this.btnTagSynchronizing.UseVisualStyleBackColor = true;
			this.btnTagSynchronizing.Click += new System.EventHandler(this.btnTagSynchronizing_Click);
			// 
			// btnTagFromFilename
			// 
			this.btnTagFromFilename.Location = new System.Drawing.Point(6, 136);
			this.btnTagFromFilename.Name = "btnTagFromFilename";
			this.btnTagFromFilename.Size = new System.Drawing.Size(188, 33);
			this.btnTagFromFilename.TabIndex = 4;
			this.btnTagFromFilename.Text = "Tag from filename...";
			this.btnTagFromFilename.UseVisualStyleBackColor = true;
			this.btnTagFromFilename.Click += new System.EventHandler(this.btnTagFromFilename_Click);
			// 
			// btnFreeDB
			// 
			this.btnFreeDB.Location = new System.Drawing.Point(6, 58);
			this.btnFreeDB.Name = "btnFreeDB";
			this.btnFreeDB.Size = new System.Drawing.Size(188, 33);
			this.btnFreeDB.TabIndex = 2;
			this.btnFreeDB.Text = "FreeDB searching...";
			this.btnFreeDB.UseVisualStyleBackColor = true;
			this.btnFreeDB.Click += new System.EventHandler(this.btnFreeDB_Click);
			// 
			// btnRemoveDiacW
			// 
			this.btnRemoveDiacW.Location = new System.Drawing.Point(6, 19);
			this.btnRemoveDiacW.Name = "btnRemoveDiacW";
			this.btnRemoveDiacW.Size = new System.Drawing.Size(188, 33);
			this.btnRemoveDiacW.TabIndex = 1;
			this.btnRemoveDiacW.Text = "Remove diacritics";
			this.btnRemoveDiacW.UseVisualStyleBackColor = true;
			this.btnRemoveDiacW.Click += new System.EventHandler(this.btnRemoveDiacW_Click);
			// 
			// gbID3Tag
			// 
			this.gbID3Tag.Controls.Add(this.chBAlbumArtist);
			this.gbID3Tag.Controls.Add(this.tbAlbumArtist);
			this.gbID3Tag.Controls.Add(this.btnGoWriting);
			this.gbID3Tag.Controls.Add(this.arrGoWriting);
			this.gbID3Tag.Controls.Add(this.chBEncoder);
			this.gbID3Tag.Controls.Add(this.chBLanguage);
			this.gbID3Tag.Controls.Add(this.chBCopyright);
			this.gbID3Tag.Controls.Add(this.chBComposer);
			this.gbID3Tag.Controls.Add(this.chBComment);
			this.gbID3Tag.Controls.Add(this.chBLink);
			this.gbID3Tag.Controls.Add(this.chBGenre);
			this.gbID3Tag.Controls.Add(this.chBYear);
			this.gbID3Tag.Controls.Add(this.chBDiscNumber);
			this.gbID3Tag.Controls.Add(this.chBTrack);
			this.gbID3Tag.Controls.Add(this.chBTitle);
			this.gbID3Tag.Controls.Add(this.chBAlbum);
			this.gbID3Tag.Controls.Add(this.chBArtist);
			this.gbID3Tag.Controls.Add(this.tbLink);
			this.gbID3Tag.Controls.Add(this.tbLanguage);
			this.gbID3Tag.Controls.Add(this.tbEncoder);
			this.gbID3Tag.Controls.Add(this.tbCopyright);
			this.gbID3Tag.Controls.Add(this.tbComposer);
			this.gbID3Tag.Controls.Add(this.tbComment);
			this.gbID3Tag.Controls.Add(this.tbGenre);
			this.gbID3Tag.Controls.Add(this.tbYear);
			this.gbID3Tag.Controls.Add(this.tbDiscNumber);
			this.gbID3Tag.Controls.Add(this.tbTrack);
			this.gbID3Tag.Controls.Add(this.tbTitle);
			this.gbID3Tag.Controls.Add(this.tbAlbum);
			this.gbID3Tag.Controls.Add(this.tbArtist);
			this.gbID3Tag.Location = new System.Drawing.Point(6, 6);
			this.gbID3Tag.Name = "gbID3Tag";
			this.gbID3Tag.Size = new System.Drawing.Size(307, 444);
			this.gbID3Tag.TabIndex = 0;
			this.gbID3Tag.TabStop = false;
			this.gbID3Tag.Text = "ID3 tag";
			// 
			// chBAlbumArtist
			// 
			this.chBAlbumArtist.AutoSize = true;
			this.chBAlbumArtist.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBAlbumArtist.Checked = true;
			this.chBAlbumArtist.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBAlbumArtist.Location = new System.Drawing.Point(17, 230);
			this.chBAlbumArtist.Name = "chBAlbumArtist";
			this.chBAlbumArtist.Size = new System.Drawing.Size(81, 17);
			this.chBAlbumArtist.TabIndex = 28;
			this.chBAlbumArtist.Text = "Album Artist";
			this.chBAlbumArtist.UseVisualStyleBackColor = true;
			this.chBAlbumArtist.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// tbAlbumArtist
			// 
			this.tbAlbumArtist.Location = new System.Drawing.Point(104, 227);
			this.tbAlbumArtist.Name = "tbAlbumArtist";
			this.tbAlbumArtist.Size = new System.Drawing.Size(165, 20);
			this.tbAlbumArtist.TabIndex = 29;
			// 
			// btnGoWriting
			// 
			this.btnGoWriting.ContextMenuStrip = this.cmsGoWriting;
			this.btnGoWriting.Location = new System.Drawing.Point(6, 405);
			this.btnGoWriting.Name = "btnGoWriting";
			this.btnGoWriting.Size = new System.Drawing.Size(75, 33);
			this.btnGoWriting.TabIndex = 26;
			this.btnGoWriting.Text = "Go";
			this.btnGoWriting.UseVisualStyleBackColor = true;
			this.btnGoWriting.Click += new System.EventHandler(this.btnGoWriting_Click);
			// 
			// cmsGoWriting
			// 
			this.cmsGoWriting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trackFromFileorderToolStripMenuItem,
            this.titleFromFileToolStripMenuItem});
			this.cmsGoWriting.Name = "cmsGoWriting";
			this.cmsGoWriting.Size = new System.Drawing.Size(207, 48);
			// 
			// trackFromFileorderToolStripMenuItem
			// 
			this.trackFromFileorderToolStripMenuItem.Name = "trackFromFileorderToolStripMenuItem";
			this.trackFromFileorderToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.trackFromFileorderToolStripMenuItem.Text = "... and track from file-order";
			this.trackFromFileorderToolStripMenuItem.Click += new System.EventHandler(this.trackFromFileorderToolStripMenuItem_Click);
			// 
			// titleFromFileToolStripMenuItem
			// 
			this.titleFromFileToolStripMenuItem.Name = "titleFromFileToolStripMenuItem";
			this.titleFromFileToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.titleFromFileToolStripMenuItem.Text = "... and title from file";
			this.titleFromFileToolStripMenuItem.Click += new System.EventHandler(this.titleFromFileToolStripMenuItem_Click);
			// 
			// arrGoWriting
			// 
			this.arrGoWriting.ContextMenuStrip = this.cmsGoWriting;
			this.arrGoWriting.Location = new System.Drawing.Point(77, 405);
			this.arrGoWriting.Name = "arrGoWriting";
			this.arrGoWriting.Size = new System.Drawing.Size(21, 33);
			this.arrGoWriting.TabIndex = 27;
			// 
			// chBEncoder
			// 
			this.chBEncoder.AutoSize = true;
			this.chBEncoder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBEncoder.Checked = true;
			this.chBEncoder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBEncoder.Location = new System.Drawing.Point(32, 360);
			this.chBEncoder.Name = "chBEncoder";
			this.chBEncoder.Size = new System.Drawing.Size(66, 17);
			this.chBEncoder.TabIndex = 24;
			this.chBEncoder.Text = "Encoder";
			this.chBEncoder.UseVisualStyleBackColor = true;
			this.chBEncoder.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBLanguage
			// 
			this.chBLanguage.AutoSize = true;
			this.chBLanguage.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBLanguage.Checked = true;
			this.chBLanguage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBLanguage.Location = new System.Drawing.Point(24, 334);
			this.chBLanguage.Name = "chBLanguage";
			this.chBLanguage.Size = new System.Drawing.Size(74, 17);
			this.chBLanguage.TabIndex = 22;
			this.chBLanguage.Text = "Language";
			this.chBLanguage.UseVisualStyleBackColor = true;
			this.chBLanguage.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBCopyright
			// 
			this.chBCopyright.AutoSize = true;
			this.chBCopyright.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBCopyright.Checked = true;
			this.chBCopyright.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBCopyright.Location = new System.Drawing.Point(28, 282);
			this.chBCopyright.Name = "chBCopyright";
			this.chBCopyright.Size = new System.Drawing.Size(70, 17);
			this.chBCopyright.TabIndex = 18;
			this.chBCopyright.Text = "Copyright";
			this.chBCopyright.UseVisualStyleBackColor = true;
			this.chBCopyright.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBComposer
			// 
			this.chBComposer.AutoSize = true;
			this.chBComposer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBComposer.Checked = true;
			this.chBComposer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBComposer.Location = new System.Drawing.Point(25, 256);
			this.chBComposer.Name = "chBComposer";
			this.chBComposer.Size = new System.Drawing.Size(73, 17);
			this.chBComposer.TabIndex = 16;
			this.chBComposer.Text = "Composer";
			this.chBComposer.UseVisualStyleBackColor = true;
			this.chBComposer.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBComment
			// 
			this.chBComment.AutoSize = true;
			this.chBComment.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBComment.Checked = true;
			this.chBComment.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBComment.Location = new System.Drawing.Point(28, 204);
			this.chBComment.Name = "chBComment";
			this.chBComment.Size = new System.Drawing.Size(70, 17);
			this.chBComment.TabIndex = 14;
			this.chBComment.Text = "Comment";
			this.chBComment.UseVisualStyleBackColor = true;
			this.chBComment.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBLink
			// 
			this.chBLink.AutoSize = true;
			this.chBLink.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBLink.Checked = true;
			this.chBLink.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBLink.Location = new System.Drawing.Point(52, 309);
			this.chBLink.Name = "chBLink";
			this.chBLink.Size = new System.Drawing.Size(46, 17);
			this.chBLink.TabIndex = 20;
			this.chBLink.Text = "Link";
			this.chBLink.UseVisualStyleBackColor = true;
			this.chBLink.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBGenre
			// 
			this.chBGenre.AutoSize = true;
			this.chBGenre.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBGenre.Checked = true;
			this.chBGenre.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBGenre.Location = new System.Drawing.Point(43, 178);
			this.chBGenre.Name = "chBGenre";
			this.chBGenre.Size = new System.Drawing.Size(55, 17);
			this.chBGenre.TabIndex = 12;
			this.chBGenre.Text = "Genre";
			this.chBGenre.UseVisualStyleBackColor = true;
			this.chBGenre.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBYear
			// 
			this.chBYear.AutoSize = true;
			this.chBYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBYear.Checked = true;
			this.chBYear.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBYear.Location = new System.Drawing.Point(50, 152);
			this.chBYear.Name = "chBYear";
			this.chBYear.Size = new System.Drawing.Size(48, 17);
			this.chBYear.TabIndex = 10;
			this.chBYear.Text = "Year";
			this.chBYear.UseVisualStyleBackColor = true;
			this.chBYear.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBDiscNumber
			// 
			this.chBDiscNumber.AutoSize = true;
			this.chBDiscNumber.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBDiscNumber.Checked = true;
			this.chBDiscNumber.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBDiscNumber.Location = new System.Drawing.Point(11, 126);
			this.chBDiscNumber.Name = "chBDiscNumber";
			this.chBDiscNumber.Size = new System.Drawing.Size(87, 17);
			this.chBDiscNumber.TabIndex = 8;
			this.chBDiscNumber.Text = "Disc Number";
			this.chBDiscNumber.UseVisualStyleBackColor = true;
			this.chBDiscNumber.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBTrack
			// 
			this.chBTrack.AutoSize = true;
			this.chBTrack.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBTrack.Checked = true;
			this.chBTrack.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBTrack.Location = new System.Drawing.Point(44, 100);
			this.chBTrack.Name = "chBTrack";
			this.chBTrack.Size = new System.Drawing.Size(54, 17);
			this.chBTrack.TabIndex = 6;
			this.chBTrack.Text = "Track";
			this.chBTrack.UseVisualStyleBackColor = true;
			this.chBTrack.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBTitle
			// 
			this.chBTitle.AutoSize = true;
			this.chBTitle.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBTitle.Checked = true;
			this.chBTitle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBTitle.Location = new System.Drawing.Point(52, 74);
			this.chBTitle.Name = "chBTitle";
			this.chBTitle.Size = new System.Drawing.Size(46, 17);
			this.chBTitle.TabIndex = 4;
			this.chBTitle.Text = "Title";
			this.chBTitle.UseVisualStyleBackColor = true;
			this.chBTitle.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBAlbum
			// 
			this.chBAlbum.AutoSize = true;
			this.chBAlbum.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBAlbum.Checked = true;
			this.chBAlbum.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBAlbum.Location = new System.Drawing.Point(43, 48);
			this.chBAlbum.Name = "chBAlbum";
			this.chBAlbum.Size = new System.Drawing.Size(55, 17);
			this.chBAlbum.TabIndex = 2;
			this.chBAlbum.Text = "Album";
			this.chBAlbum.UseVisualStyleBackColor = true;
			this.chBAlbum.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// chBArtist
			// 
			this.chBArtist.AutoSize = true;
			this.chBArtist.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBArtist.Checked = true;
			this.chBArtist.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBArtist.Location = new System.Drawing.Point(49, 22);
			this.chBArtist.Name = "chBArtist";
			this.chBArtist.Size = new System.Drawing.Size(49, 17);
			this.chBArtist.TabIndex = 0;
			this.chBArtist.Text = "Artist";
			this.chBArtist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chBArtist.UseVisualStyleBackColor = true;
			this.chBArtist.CheckedChanged += new System.EventHandler(this.chBForField_CheckedChanged);
			// 
			// tbLink
			// 
			this.tbLink.Location = new System.Drawing.Point(104, 305);
			this.tbLink.Name = "tbLink";
			this.tbLink.Size = new System.Drawing.Size(165, 20);
			this.tbLink.TabIndex = 21;
			// 
			// tbLanguage
			// 
			this.tbLanguage.Location = new System.Drawing.Point(104, 331);
			this.tbLanguage.Name = "tbLanguage";
			this.tbLanguage.Size = new System.Drawing.Size(165, 20);
			this.tbLanguage.TabIndex = 23;
			// 
			// tbEncoder
			// 
			this.tbEncoder.Location = new System.Drawing.Point(104, 357);
			this.tbEncoder.Name = "tbEncoder";
			this.tbEncoder.Size = new System.Drawing.Size(165, 20);
			this.tbEncoder.TabIndex = 25;
			// 
			// tbCopyright
			// 
			this.tbCopyright.Location = new System.Drawing.Point(104, 279);
			this.tbCopyright.Name = "tbCopyright";
			this.tbCopyright.Size = new System.Drawing.Size(165, 20);
			this.tbCopyright.TabIndex = 19;
			// 
			// tbComposer
			// 
			this.tbComposer.Location = new System.Drawing.Point(104, 253);
			this.tbComposer.Name = "tbComposer";
			this.tbComposer.Size = new System.Drawing.Size(165, 20);
			this.tbComposer.TabIndex = 17;
			// 
			// tbComment
			// 
			this.tbComment.Location = new System.Drawing.Point(104, 201);
			this.tbComment.Name = "tbComment";
			this.tbComment.Size = new System.Drawing.Size(165, 20);
			this.tbComment.TabIndex = 15;
			// 
			// tbGenre
			// 
			this.tbGenre.Location = new System.Drawing.Point(104, 175);
			this.tbGenre.Name = "tbGenre";
			this.tbGenre.Size = new System.Drawing.Size(165, 20);
			this.tbGenre.TabIndex = 13;
			// 
			// tbYear
			// 
			this.tbYear.Location = new System.Drawing.Point(104, 149);
			this.tbYear.Name = "tbYear";
			this.tbYear.Size = new System.Drawing.Size(165, 20);
			this.tbYear.TabIndex = 11;
			// 
			// tbDiscNumber
			// 
			this.tbDiscNumber.Location = new System.Drawing.Point(104, 123);
			this.tbDiscNumber.Name = "tbDiscNumber";
			this.tbDiscNumber.Size = new System.Drawing.Size(165, 20);
			this.tbDiscNumber.TabIndex = 9;
			// 
			// tbTrack
			// 
			this.tbTrack.Location = new System.Drawing.Point(104, 97);
			this.tbTrack.Name = "tbTrack";
			this.tbTrack.Size = new System.Drawing.Size(165, 20);
			this.tbTrack.TabIndex = 7;
			// 
			// tbTitle
			// 
			this.tbTitle.Location = new System.Drawing.Point(104, 71);
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.Size = new System.Drawing.Size(165, 20);
			this.tbTitle.TabIndex = 5;
			// 
			// tbAlbum
			// 
			this.tbAlbum.Location = new System.Drawing.Point(104, 45);
			this.tbAlbum.Name = "tbAlbum";
			this.tbAlbum.Size = new System.Drawing.Size(165, 20);
			this.tbAlbum.TabIndex = 3;
			// 
			// tbArtist
			// 
			this.tbArtist.Location = new System.Drawing.Point(104, 19);
			this.tbArtist.Name = "tbArtist";
			this.tbArtist.Size = new System.Drawing.Size(165, 20);
			this.tbArtist.TabIndex = 1;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.gbRenamingFeatures);
			this.tabPage2.Controls.Add(this.gbFileSetup);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(525, 456);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Renaming";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// gbRenamingFeatures
			// 
			this.gbRenamingFeatures.Controls.Add(this.btnMakeTitleCaseR);
			this.gbRenamingFeatures.Controls.Add(this.btnCharacterSubstitutionR);
			this.gbRenamingFeatures.Controls.Add(this.btnRemoveDiacR);
			this.gbRenamingFeatures.Location = new System.Drawing.Point(319, 6);
			this.gbRenamingFeatures.Name = "gbRenamingFeatures";
			this.gbRenamingFeatures.Size = new System.Drawing.Size(200, 444);
			this.gbRenamingFeatures.TabIndex = 1;
			this.gbRenamingFeatures.TabStop = false;
			this.gbRenamingFeatures.Text = "Features";
			// 
			// btnMakeTitleCaseR
			// 
			this.btnMakeTitleCaseR.Location = new System.Drawing.Point(6, 97);
			this.btnMakeTitleCaseR.Name = "btnMakeTitleCaseR";
			this.btnMakeTitleCaseR.Size = new System.Drawing.Size(188, 33);
			this.btnMakeTitleCaseR.TabIndex = 2;
			this.btnMakeTitleCaseR.Text = "Make title case";
			this.btnMakeTitleCaseR.UseVisualStyleBackColor = true;
			this.btnMakeTitleCaseR.Click += new System.EventHandler(this.btnMakeTitleCaseR_Click);
			// 
			// btnCharacterSubstitutionR
			// 
			this.btnCharacterSubstitutionR.Location = new System.Drawing.Point(6, 58);
			this.btnCharacterSubstitutionR.Name = "btnCharacterSubstitutionR";
			this.btnCharacterSubstitutionR.Size = new System.Drawing.Size(188, 33);
			this.btnCharacterSubstitutionR.TabIndex = 1;
			this.btnCharacterSubstitutionR.Text = "Character substitution...";
			this.btnCharacterSubstitutionR.UseVisualStyleBackColor = true;
			this.btnCharacterSubstitutionR.Click += new System.EventHandler(this.btnCharacterSubstitutionR_Click);
			// 
			// btnRemoveDiacR
			// 
			this.btnRemoveDiacR.Location = new System.Drawing.Point(6, 19);
			this.btnRemoveDiacR.Name = "btnRemoveDiacR";
			this.btnRemoveDiacR.Size = new System.Drawing.Size(188, 33);
			this.btnRemoveDiacR.TabIndex = 0;
			this.btnRemoveDiacR.Text = "Remove diacritics";
			this.btnRemoveDiacR.UseVisualStyleBackColor = true;
			this.btnRemoveDiacR.Click += new System.EventHandler(this.btnRemoveDiacR_Click);
			// 
			// gbFileSetup
			// 
			this.gbFileSetup.Controls.Add(this.btnGoRenaming);
			this.gbFileSetup.Controls.Add(this.lblRenamingFormula);
			this.gbFileSetup.Controls.Add(this.lblZerosInTrack2);
			this.gbFileSetup.Controls.Add(this.chBRenameFolder);
			this.gbFileSetup.Controls.Add(this.udZerosInTrack);
			this.gbFileSetup.Controls.Add(this.cbRenameFormula);
			this.gbFileSetup.Controls.Add(this.chBOverwriteOnlyIfSameAudio);
			this.gbFileSetup.Controls.Add(this.cbRenameFolderFormula);
			this.gbFileSetup.Controls.Add(this.chBOverwriteSameFiles);
			this.gbFileSetup.Controls.Add(this.chBIgnoreFilesWithBlank);
			this.gbFileSetup.Controls.Add(this.chBZerosInTrack);
			this.gbFileSetup.Controls.Add(this.arrGoRenaming);
			this.gbFileSetup.Location = new System.Drawing.Point(6, 6);
			this.gbFileSetup.Name = "gbFileSetup";
			this.gbFileSetup.Size = new System.Drawing.Size(307, 444);
			this.gbFileSetup.TabIndex = 0;
			this.gbFileSetup.TabStop = false;
			this.gbFileSetup.Text = "File setup";
			// 
			// btnGoRenaming
			// 
			this.btnGoRenaming.ContextMenuStrip = this.cmsGoRenaming;
			this.btnGoRenaming.Location = new System.Drawing.Point(6, 405);
			this.btnGoRenaming.Name = "btnGoRenaming";
			this.btnGoRenaming.Size = new System.Drawing.Size(75, 33);
			this.btnGoRenaming.TabIndex = 9;
			this.btnGoRenaming.Text = "Go";
			this.btnGoRenaming.UseVisualStyleBackColor = true;
			this.btnGoRenaming.Click += new System.EventHandler(this.btnGoRenaming_Click);
			// 
			// cmsGoRenaming
			// 
			this.cmsGoRenaming.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allowCreatingPathsInFormulaToolStripMenuItem,
            this.handleCDGFilesToolStripMenuItem});
			this.cmsGoRenaming.Name = "cmsGoRenaming";
			this.cmsGoRenaming.Size = new System.Drawing.Size(257, 48);
			// 
			// allowCreatingPathsInFormulaToolStripMenuItem
			// 
			this.allowCreatingPathsInFormulaToolStripMenuItem.Name = "allowCreatingPathsInFormulaToolStripMenuItem";
			this.allowCreatingPathsInFormulaToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
			this.allowCreatingPathsInFormulaToolStripMenuItem.Text = "... and allow creating paths in formula";
			this.allowCreatingPathsInFormulaToolStripMenuItem.Click += new System.EventHandler(this.allowCreatingPathsInFormulaToolStripMenuItem_Click);
			// 
			// handleCDGFilesToolStripMenuItem
			// 
			this.handleCDGFilesToolStripMenuItem.Name = "handleCDGFilesToolStripMenuItem";
			this.handleCDGFilesToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
			this.handleCDGFilesToolStripMenuItem.Text = "... and handle CDG files";
			this.handleCDGFilesToolStripMenuItem.Click += new System.EventHandler(this.handleCDGFilesToolStripMenuItem_Click);
			// 
			// lblRenamingFormula
			// 
			this.lblRenamingFormula.AutoSize = true;
			this.lblRenamingFormula.Location = new System.Drawing.Point(6, 16);
			this.lblRenamingFormula.Name = "lblRenamingFormula";
			this.lblRenamingFormula.Size = new System.Drawing.Size(95, 13);
			this.lblRenamingFormula.TabIndex = 0;
			this.lblRenamingFormula.Text = "Renaming formula:";
			// 
			// lblZerosInTrack2
			// 
			this.lblZerosInTrack2.AutoSize = true;
			this.lblZerosInTrack2.Location = new System.Drawing.Point(55, 180);
			this.lblZerosInTrack2.Name = "lblZerosInTrack2";
			this.lblZerosInTrack2.Size = new System.Drawing.Size(168, 13);
			this.lblZerosInTrack2.TabIndex = 6;
			this.lblZerosInTrack2.Text = "... and pad to fixed length of chars";
			// 
			// chBRenameFolder
			// 
			this.chBRenameFolder.AutoSize = true;
			this.chBRenameFolder.Checked = true;
			this.chBRenameFolder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBRenameFolder.Location = new System.Drawing.Point(9, 58);
			this.chBRenameFolder.Name = "chBRenameFolder";
			this.chBRenameFolder.Size = new System.Drawing.Size(95, 17);
			this.chBRenameFolder.TabIndex = 1;
			this.chBRenameFolder.Text = "Rename folder";
			this.chBRenameFolder.UseVisualStyleBackColor = true;
			this.chBRenameFolder.CheckedChanged += new System.EventHandler(this.chBRenameFolder_CheckedChanged);
			// 
			// udZerosInTrack
			// 
			this.udZerosInTrack.Location = new System.Drawing.Point(14, 178);
			this.udZerosInTrack.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.udZerosInTrack.Name = "udZerosInTrack";
			this.udZerosInTrack.Size = new System.Drawing.Size(35, 20);
			this.udZerosInTrack.TabIndex = 5;
			this.udZerosInTrack.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// cbRenameFormula
			// 
			this.cbRenameFormula.FormattingEnabled = true;
			this.cbRenameFormula.Items.AddRange(new object[] {
            "%Artist - (%Track) - %Title",
            "%Track - %Artist - %Title",
            "%Track - %Title"});
			this.cbRenameFormula.Location = new System.Drawing.Point(9, 32);
			this.cbRenameFormula.Name = "cbRenameFormula";
			this.cbRenameFormula.Size = new System.Drawing.Size(226, 21);
			this.cbRenameFormula.TabIndex = 0;
			this.cbRenameFormula.TextChanged += new System.EventHandler(this.cbRenameFormula_TextChanged);
			// 
			// chBOverwriteOnlyIfSameAudio
			// 
			this.chBOverwriteOnlyIfSameAudio.AutoSize = true;
			this.chBOverwriteOnlyIfSameAudio.Location = new System.Drawing.Point(14, 227);
			this.chBOverwriteOnlyIfSameAudio.Name = "chBOverwriteOnlyIfSameAudio";
			this.chBOverwriteOnlyIfSameAudio.Size = new System.Drawing.Size(183, 17);
			this.chBOverwriteOnlyIfSameAudio.TabIndex = 8;
			this.chBOverwriteOnlyIfSameAudio.Text = "Only if audio length of files equals";
			this.chBOverwriteOnlyIfSameAudio.UseVisualStyleBackColor = true;
			// 
			// cbRenameFolderFormula
			// 
			this.cbRenameFolderFormula.FormattingEnabled = true;
			this.cbRenameFolderFormula.Items.AddRange(new object[] {
            "%Artist - %Album (%Year)",
            "%Year - %Album (%Artist)",
            "%Album - %Artist"});
			this.cbRenameFolderFormula.Location = new System.Drawing.Point(14, 81);
			this.cbRenameFolderFormula.Name = "cbRenameFolderFormula";
			this.cbRenameFolderFormula.Size = new System.Drawing.Size(221, 21);
			this.cbRenameFolderFormula.TabIndex = 2;
			this.cbRenameFolderFormula.TextChanged += new System.EventHandler(this.cbRenameFolderFormula_TextChanged);
			// 
			// chBOverwriteSameFiles
			// 
			this.chBOverwriteSameFiles.AutoSize = true;
			this.chBOverwriteSameFiles.Checked = true;
			this.chBOverwriteSameFiles.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBOverwriteSameFiles.Location = new System.Drawing.Point(9, 204);
			this.chBOverwriteSameFiles.Name = "chBOverwriteSameFiles";
			this.chBOverwriteSameFiles.Size = new System.Drawing.Size(189, 17);
			this.chBOverwriteSameFiles.TabIndex = 7;
			this.chBOverwriteSameFiles.Text = "Overwrite files with the same name";
			this.chBOverwriteSameFiles.UseVisualStyleBackColor = true;
			this.chBOverwriteSameFiles.CheckedChanged += new System.EventHandler(this.chBOverwriteSameFiles_CheckedChanged);
			// 
			// chBIgnoreFilesWithBlank
			// 
			this.chBIgnoreFilesWithBlank.AutoSize = true;
			this.chBIgnoreFilesWithBlank.Checked = true;
			this.chBIgnoreFilesWithBlank.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBIgnoreFilesWithBlank.Location = new System.Drawing.Point(9, 132);
			this.chBIgnoreFilesWithBlank.Name = "chBIgnoreFilesWithBlank";
			this.chBIgnoreFilesWithBlank.Size = new System.Drawing.Size(155, 17);
			this.chBIgnoreFilesWithBlank.TabIndex = 3;
			this.chBIgnoreFilesWithBlank.Text = "Ignore files with blank fields";
			this.chBIgnoreFilesWithBlank.UseVisualStyleBackColor = true;
			// 
			// chBZerosInTrack
			// 
			this.chBZerosInTrack.AutoSize = true;
			this.chBZerosInTrack.Checked = true;
			this.chBZerosInTrack.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBZerosInTrack.Location = new System.Drawing.Point(9, 155);
			this.chBZerosInTrack.Name = "chBZerosInTrack";
			this.chBZerosInTrack.Size = new System.Drawing.Size(186, 17);
			this.chBZerosInTrack.TabIndex = 4;
			this.chBZerosInTrack.Text = "Trim left padding zeros in Track...";
			this.chBZerosInTrack.UseVisualStyleBackColor = true;
			this.chBZerosInTrack.CheckedChanged += new System.EventHandler(this.chBZerosInTrack_CheckedChanged);
			// 
			// arrGoRenaming
			// 
			this.arrGoRenaming.ContextMenuStrip = this.cmsGoRenaming;
			this.arrGoRenaming.Location = new System.Drawing.Point(77, 405);
			this.arrGoRenaming.Name = "arrGoRenaming";
			this.arrGoRenaming.Size = new System.Drawing.Size(21, 33);
			this.arrGoRenaming.TabIndex = 10;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.gbSpecialFunctions);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(525, 456);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Special";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// gbSpecialFunctions
			// 
			this.gbSpecialFunctions.Controls.Add(this.chBGenerateM3UPlaylistM3U8);
			this.gbSpecialFunctions.Controls.Add(this.btnImport);
			this.gbSpecialFunctions.Controls.Add(this.btnExport);
			this.gbSpecialFunctions.Controls.Add(this.chBGenerateM3UPlaylistSimple);
			this.gbSpecialFunctions.Controls.Add(this.chBGenerateM3UPlaylistFullPath);
			this.gbSpecialFunctions.Controls.Add(this.btnGenerateM3UPlaylist);
			this.gbSpecialFunctions.Location = new System.Drawing.Point(6, 6);
			this.gbSpecialFunctions.Name = "gbSpecialFunctions";
			this.gbSpecialFunctions.Size = new System.Drawing.Size(513, 444);
			this.gbSpecialFunctions.TabIndex = 0;
			this.gbSpecialFunctions.TabStop = false;
			this.gbSpecialFunctions.Text = "Special functions";
			// 
			// chBGenerateM3UPlaylistM3U8
			// 
			this.chBGenerateM3UPlaylistM3U8.AutoSize = true;
			this.chBGenerateM3UPlaylistM3U8.Location = new System.Drawing.Point(243, 19);
			this.chBGenerateM3UPlaylistM3U8.Name = "chBGenerateM3UPlaylistM3U8";
			this.chBGenerateM3UPlaylistM3U8.Size = new System.Drawing.Size(55, 17);
			this.chBGenerateM3UPlaylistM3U8.TabIndex = 5;
			this.chBGenerateM3UPlaylistM3U8.Text = "M3U8";
			this.chBGenerateM3UPlaylistM3U8.UseVisualStyleBackColor = true;
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(6, 111);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(140, 40);
			this.btnImport.TabIndex = 4;
			this.btnImport.Text = "Import";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(6, 65);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(140, 40);
			this.btnExport.TabIndex = 3;
			this.btnExport.Text = "Export";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// chBGenerateM3UPlaylistSimple
			// 
			this.chBGenerateM3UPlaylistSimple.AutoSize = true;
			this.chBGenerateM3UPlaylistSimple.Location = new System.Drawing.Point(152, 42);
			this.chBGenerateM3UPlaylistSimple.Name = "chBGenerateM3UPlaylistSimple";
			this.chBGenerateM3UPlaylistSimple.Size = new System.Drawing.Size(81, 17);
			this.chBGenerateM3UPlaylistSimple.TabIndex = 2;
			this.chBGenerateM3UPlaylistSimple.Text = "simple M3U";
			this.chBGenerateM3UPlaylistSimple.UseVisualStyleBackColor = true;
			// 
			// chBGenerateM3UPlaylistFullPath
			// 
			this.chBGenerateM3UPlaylistFullPath.AutoSize = true;
			this.chBGenerateM3UPlaylistFullPath.Location = new System.Drawing.Point(152, 19);
			this.chBGenerateM3UPlaylistFullPath.Name = "chBGenerateM3UPlaylistFullPath";
			this.chBGenerateM3UPlaylistFullPath.Size = new System.Drawing.Size(85, 17);
			this.chBGenerateM3UPlaylistFullPath.TabIndex = 1;
			this.chBGenerateM3UPlaylistFullPath.Text = "with full path";
			this.chBGenerateM3UPlaylistFullPath.UseVisualStyleBackColor = true;
			// 
			// btnGenerateM3UPlaylist
			// 
			this.btnGenerateM3UPlaylist.Location = new System.Drawing.Point(6, 19);
			this.btnGenerateM3UPlaylist.Name = "btnGenerateM3UPlaylist";
			this.btnGenerateM3UPlaylist.Size = new System.Drawing.Size(140, 40);
			this.btnGenerateM3UPlaylist.TabIndex = 0;
			this.btnGenerateM3UPlaylist.Text = "Generate M3U playlist...";
			this.btnGenerateM3UPlaylist.UseVisualStyleBackColor = true;
			this.btnGenerateM3UPlaylist.Click += new System.EventHandler(this.btnGenerateM3UPlaylist_Click);
			// 
			// cmsWTagSynchronizing
			// 
			this.cmsWTagSynchronizing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromID3v1ToID3v2ToolStripMenuItem,
            this.fromID3v2ToID3v1ToolStripMenuItem});
			this.cmsWTagSynchronizing.Name = "cmsWTagSynchronizing";
			this.cmsWTagSynchronizing.Size = new System.Drawing.Size(174, 48);
			// 
			// fromID3v1ToID3v2ToolStripMenuItem
			// 
			this.fromID3v1ToID3v2ToolStripMenuItem.Name = "fromID3v1ToID3v2ToolStripMenuItem";
			this.fromID3v1ToID3v2ToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.fromID3v1ToID3v2ToolStripMenuItem.Text = "from ID3v1 to ID3v2";
			this.fromID3v1ToID3v2ToolStripMenuItem.Click += new System.EventHandler(this.fromID3v1ToID3v2ToolStripMenuItem_Click);
			// 
			// fromID3v2ToID3v1ToolStripMenuItem
			// 
			this.fromID3v2ToID3v1ToolStripMenuItem.Name = "fromID3v2ToID3v1ToolStripMenuItem";
			this.fromID3v2ToID3v1ToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.fromID3v2ToID3v1ToolStripMenuItem.Text = "from ID3v2 to ID3v1";
			this.fromID3v2ToID3v1ToolStripMenuItem.Click += new System.EventHandler(this.fromID3v2ToID3v1ToolStripMenuItem_Click);
			// 
			// cmsSGenerateM3UPlaylist
			// 
			this.cmsSGenerateM3UPlaylist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inTrackOrderToolStripMenuItem,
            this.inTitleOrderToolStripMenuItem,
            this.inAlbumAndTitleOrderToolStripMenuItem,
            this.inDiscAndTrackOrderToolStripMenuItem,
            this.inAlphabeticalOrderToolStripMenuItem});
			this.cmsSGenerateM3UPlaylist.Name = "cmsSGenerateM3UPlaylist";
			this.cmsSGenerateM3UPlaylist.Size = new System.Drawing.Size(185, 114);
			// 
			// inTrackOrderToolStripMenuItem
			// 
			this.inTrackOrderToolStripMenuItem.Name = "inTrackOrderToolStripMenuItem";
			this.inTrackOrderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.inTrackOrderToolStripMenuItem.Text = "in track order";
			this.inTrackOrderToolStripMenuItem.Click += new System.EventHandler(this.inTrackOrderToolStripMenuItem_Click);
			// 
			// inTitleOrderToolStripMenuItem
			// 
			this.inTitleOrderToolStripMenuItem.Name = "inTitleOrderToolStripMenuItem";
			this.inTitleOrderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.inTitleOrderToolStripMenuItem.Text = "in title order";
			this.inTitleOrderToolStripMenuItem.Click += new System.EventHandler(this.inTitleOrderToolStripMenuItem_Click);
			// 
			// inAlbumAndTitleOrderToolStripMenuItem
			// 
			this.inAlbumAndTitleOrderToolStripMenuItem.Name = "inAlbumAndTitleOrderToolStripMenuItem";
			this.inAlbumAndTitleOrderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.inAlbumAndTitleOrderToolStripMenuItem.Text = "in album and title order";
			this.inAlbumAndTitleOrderToolStripMenuItem.Click += new System.EventHandler(this.inAlbumAndTitleOrderToolStripMenuItem_Click);
			// 
			// inDiscAndTrackOrderToolStripMenuItem
			// 
			this.inDiscAndTrackOrderToolStripMenuItem.Name = "inDiscAndTrackOrderToolStripMenuItem";
			this.inDiscAndTrackOrderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.inDiscAndTrackOrderToolStripMenuItem.Text = "in disc and track order";
			this.inDiscAndTrackOrderToolStripMenuItem.Click += new System.EventHandler(this.inDiscAndTrackOrderToolStripMenuItem_Click);
			// 
			// inAlphabeticalOrderToolStripMenuItem
			// 
			this.inAlphabeticalOrderToolStripMenuItem.Name = "inAlphabeticalOrderToolStripMenuItem";
			this.inAlphabeticalOrderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.inAlphabeticalOrderToolStripMenuItem.Text = "in alphabetical order";
			this.inAlphabeticalOrderToolStripMenuItem.Click += new System.EventHandler(this.inAlphabeticalOrderToolStripMenuItem_Click);
			// 
			// tsPathButton
			// 
			this.tsPathButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.tsPathButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsPathButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPath});
			this.tsPathButton.Location = new System.Drawing.Point(0, 0);
			this.tsPathButton.Name = "tsPathButton";
			this.tsPathButton.Size = new System.Drawing.Size(30, 521);
			this.tsPathButton.TabIndex = 1;
			this.tsPathButton.Text = "toolStrip1";
			this.tsPathButton.SizeChanged += new System.EventHandler(this.tsPathButton_SizeChanged);
			// 
			// btnPath
			// 
			this.btnPath.AutoSize = false;
			this.btnPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnPath.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnPath.Image = ((System.Drawing.Image)(resources.GetObject("btnPath.Image")));
			this.btnPath.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPath.Name = "btnPath";
			this.btnPath.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.btnPath.Size = new System.Drawing.Size(29, 49);
			this.btnPath.Text = "btnPath";
			this.btnPath.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(582, 521);
			this.Controls.Add(this.msMainMenu);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.tsPathButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.msMainMenu;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "Microsoft® Visual Studio® 2012 RC";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			this.msMainMenu.ResumeLayout(false);
			this.msMainMenu.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.gbWritingFeatures.ResumeLayout(false);
			this.gbID3Tag.ResumeLayout(false);
			this.gbID3Tag.PerformLayout();
			this.cmsGoWriting.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.gbRenamingFeatures.ResumeLayout(false);
			this.gbFileSetup.ResumeLayout(false);
			this.gbFileSetup.PerformLayout();
			this.cmsGoRenaming.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udZerosInTrack)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.gbSpecialFunctions.ResumeLayout(false);
			this.gbSpecialFunctions.PerformLayout();
			this.cmsWTagSynchronizing.ResumeLayout(false);
			this.cmsSGenerateM3UPlaylist.ResumeLayout(false);
			this.tsPathButton.ResumeLayout(false);
			this.tsPathButton.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblRenamingFormula;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.ComboBox cbRenameFolderFormula;
		private System.Windows.Forms.ComboBox cbRenameFormula;
		private System.Windows.Forms.CheckBox chBRenameFolder;
		private System.Windows.Forms.Label lblZerosInTrack2;
		private Controls.NonEmptyNumericUpDown udZerosInTrack;
		private System.Windows.Forms.CheckBox chBOverwriteOnlyIfSameAudio;
		private System.Windows.Forms.CheckBox chBOverwriteSameFiles;
		private System.Windows.Forms.CheckBox chBZerosInTrack;
		private System.Windows.Forms.CheckBox chBIgnoreFilesWithBlank;
		private System.Windows.Forms.GroupBox gbFileSetup;
		private System.Windows.Forms.GroupBox gbRenamingFeatures;
		private System.Windows.Forms.Button btnCharacterSubstitutionR;
		private System.Windows.Forms.Button btnRemoveDiacR;
		private System.Windows.Forms.Button btnMakeTitleCaseR;
		private System.Windows.Forms.Button btnGoRenaming;
		private System.Windows.Forms.GroupBox gbWritingFeatures;
		private System.Windows.Forms.GroupBox gbID3Tag;
		private System.Windows.Forms.Button btnRemoveDiacW;
		private System.Windows.Forms.Button btnRemoveTag;
		private System.Windows.Forms.Button btnCharacterSubstitutionW;
		private System.Windows.Forms.Button btnTagSynchronizing;
		private System.Windows.Forms.Button btnTagFromFilename;
		private System.Windows.Forms.Button btnFreeDB;
		private System.Windows.Forms.TextBox tbEncoder;
		private System.Windows.Forms.TextBox tbCopyright;
		private System.Windows.Forms.TextBox tbComposer;
		private System.Windows.Forms.TextBox tbComment;
		private System.Windows.Forms.TextBox tbGenre;
		private System.Windows.Forms.TextBox tbYear;
		private System.Windows.Forms.TextBox tbDiscNumber;
		private System.Windows.Forms.TextBox tbTrack;
		private System.Windows.Forms.TextBox tbTitle;
		private System.Windows.Forms.TextBox tbAlbum;
		private System.Windows.Forms.TextBox tbArtist;
		private System.Windows.Forms.TextBox tbLink;
		private System.Windows.Forms.TextBox tbLanguage;
		private System.Windows.Forms.CheckBox chBEncoder;
		private System.Windows.Forms.CheckBox chBLanguage;
		private System.Windows.Forms.CheckBox chBCopyright;
		private System.Windows.Forms.CheckBox chBComposer;
		private System.Windows.Forms.CheckBox chBComment;
		private System.Windows.Forms.CheckBox chBLink;
		private System.Windows.Forms.CheckBox chBGenre;
		private System.Windows.Forms.CheckBox chBYear;
		private System.Windows.Forms.CheckBox chBDiscNumber;
		private System.Windows.Forms.CheckBox chBTrack;
		private System.Windows.Forms.CheckBox chBTitle;
		private System.Windows.Forms.CheckBox chBAlbum;
		private System.Windows.Forms.CheckBox chBArtist;
		private System.Windows.Forms.Button btnGenerateM3UPlaylist;
		private System.Windows.Forms.CheckBox chBGenerateM3UPlaylistFullPath;
		private System.Windows.Forms.CheckBox chBGenerateM3UPlaylistSimple;
		private Controls.Arrow arrGoRenaming;
		private System.Windows.Forms.ContextMenuStrip cmsGoRenaming;
		private System.Windows.Forms.ToolStripMenuItem allowCreatingPathsInFormulaToolStripMenuItem;
		private System.Windows.Forms.Button btnGoWriting;
		private Controls.Arrow arrGoWriting;
		private System.Windows.Forms.ContextMenuStrip cmsGoWriting;
		private System.Windows.Forms.ToolStripMenuItem trackFromFileorderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem titleFromFileToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmsWTagSynchronizing;
		private System.Windows.Forms.ToolStripMenuItem fromID3v1ToID3v2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fromID3v2ToID3v1ToolStripMenuItem;
		private System.Windows.Forms.GroupBox gbSpecialFunctions;
		private System.Windows.Forms.ContextMenuStrip cmsSGenerateM3UPlaylist;
		private System.Windows.Forms.ToolStripMenuItem inTrackOrderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inTitleOrderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inAlbumAndTitleOrderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inDiscAndTrackOrderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inAlphabeticalOrderToolStripMenuItem;
		private System.Windows.Forms.ToolStrip tsPathButton;
		private Controls.PathToolStripButton btnPath;
		private System.Windows.Forms.Button btnTrackPadding;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnMusicBrainz;
		private System.Windows.Forms.ToolStripMenuItem handleCDGFilesToolStripMenuItem;
		private System.Windows.Forms.Button btnKeepCheckedFields;
		private System.Windows.Forms.CheckBox chBAlbumArtist;
		private System.Windows.Forms.TextBox tbAlbumArtist;
		private System.Windows.Forms.CheckBox chBGenerateM3UPlaylistM3U8;
	}
}
