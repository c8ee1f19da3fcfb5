namespace ID3renamer.Writing.Features.TagFromFilename
{
    partial class TagFromFilenameForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
			this.gbRESetup = new System.Windows.Forms.GroupBox();
			this.lblRefresh = new System.Windows.Forms.LinkLabel();
			this.lblRandomFilenamePlace = new System.Windows.Forms.Label();
			this.lblRandomFile = new System.Windows.Forms.Label();
			this.chBUseFullPath = new System.Windows.Forms.CheckBox();
			this.chBExcludeExtension = new System.Windows.Forms.CheckBox();
			this.lblREFormula = new System.Windows.Forms.Label();
			this.cbREFormula = new System.Windows.Forms.ComboBox();
			this.gbFields = new System.Windows.Forms.GroupBox();
			this.lblAlbumArtistResult = new System.Windows.Forms.Label();
			this.lblAlbumArtist = new System.Windows.Forms.Label();
			this.tbAlbumArtist = new System.Windows.Forms.TextBox();
			this.lblEncoderResult = new System.Windows.Forms.Label();
			this.lblLanguageResult = new System.Windows.Forms.Label();
			this.lblLinkResult = new System.Windows.Forms.Label();
			this.lblCopyrightResult = new System.Windows.Forms.Label();
			this.lblComposerResult = new System.Windows.Forms.Label();
			this.lblCommentResult = new System.Windows.Forms.Label();
			this.lblGenreResult = new System.Windows.Forms.Label();
			this.lblYearResult = new System.Windows.Forms.Label();
			this.lblDiscNumberResult = new System.Windows.Forms.Label();
			this.lblTrackResult = new System.Windows.Forms.Label();
			this.lblTitleResult = new System.Windows.Forms.Label();
			this.lblAlbumResult = new System.Windows.Forms.Label();
			this.lblArtistResult = new System.Windows.Forms.Label();
			this.lblEncoder = new System.Windows.Forms.Label();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblComposer = new System.Windows.Forms.Label();
			this.lblComment = new System.Windows.Forms.Label();
			this.lblLink = new System.Windows.Forms.Label();
			this.lblGenre = new System.Windows.Forms.Label();
			this.lblYear = new System.Windows.Forms.Label();
			this.lblDiscNumber = new System.Windows.Forms.Label();
			this.lblTrack = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblAlbum = new System.Windows.Forms.Label();
			this.lblArtist = new System.Windows.Forms.Label();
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
			this.gbMatches = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnContinue = new System.Windows.Forms.Button();
			this.formHeading1 = new ID3renamer.Controls.FormHeading();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbRESetup.SuspendLayout();
			this.gbFields.SuspendLayout();
			this.gbMatches.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbRESetup
			// 
			this.gbRESetup.Controls.Add(this.lblRefresh);
			this.gbRESetup.Controls.Add(this.lblRandomFilenamePlace);
			this.gbRESetup.Controls.Add(this.lblRandomFile);
			this.gbRESetup.Controls.Add(this.chBUseFullPath);
			this.gbRESetup.Controls.Add(this.chBExcludeExtension);
			this.gbRESetup.Controls.Add(this.lblREFormula);
			this.gbRESetup.Controls.Add(this.cbREFormula);
			this.gbRESetup.Location = new System.Drawing.Point(12, 71);
			this.gbRESetup.Name = "gbRESetup";
			this.gbRESetup.Size = new System.Drawing.Size(339, 217);
			this.gbRESetup.TabIndex = 1;
			this.gbRESetup.TabStop = false;
			this.gbRESetup.Text = "RE Setup";
			// 
			// lblRefresh
			// 
			this.lblRefresh.AutoSize = true;
			this.lblRefresh.LinkArea = new System.Windows.Forms.LinkArea(1, 7);
			this.lblRefresh.Location = new System.Drawing.Point(78, 102);
			this.lblRefresh.Name = "lblRefresh";
			this.lblRefresh.Size = new System.Drawing.Size(47, 17);
			this.lblRefresh.TabIndex = 5;
			this.lblRefresh.TabStop = true;
			this.lblRefresh.Text = "(refresh)";
			this.lblRefresh.UseCompatibleTextRendering = true;
			this.lblRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblRefresh_LinkClicked);
			// 
			// lblRandomFilenamePlace
			// 
			this.lblRandomFilenamePlace.Location = new System.Drawing.Point(6, 119);
			this.lblRandomFilenamePlace.Name = "lblRandomFilenamePlace";
			this.lblRandomFilenamePlace.Size = new System.Drawing.Size(327, 95);
			this.lblRandomFilenamePlace.TabIndex = 2;
			this.lblRandomFilenamePlace.Text = "lblRandomFilenamePlace";
			// 
			// lblRandomFile
			// 
			this.lblRandomFile.AutoSize = true;
			this.lblRandomFile.Location = new System.Drawing.Point(6, 102);
			this.lblRandomFile.Name = "lblRandomFile";
			this.lblRandomFile.Size = new System.Drawing.Size(66, 13);
			this.lblRandomFile.TabIndex = 4;
			this.lblRandomFile.Text = "Random file:";
			// 
			// chBUseFullPath
			// 
			this.chBUseFullPath.AutoSize = true;
			this.chBUseFullPath.Location = new System.Drawing.Point(6, 82);
			this.chBUseFullPath.Name = "chBUseFullPath";
			this.chBUseFullPath.Size = new System.Drawing.Size(85, 17);
			this.chBUseFullPath.TabIndex = 3;
			this.chBUseFullPath.Text = "Use full path";
			this.chBUseFullPath.UseVisualStyleBackColor = true;
			this.chBUseFullPath.CheckedChanged += new System.EventHandler(this.chBUseFullPath_CheckedChanged);
			// 
			// chBExcludeExtension
			// 
			this.chBExcludeExtension.AutoSize = true;
			this.chBExcludeExtension.Checked = true;
			this.chBExcludeExtension.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chBExcludeExtension.Location = new System.Drawing.Point(6, 59);
			this.chBExcludeExtension.Name = "chBExcludeExtension";
			this.chBExcludeExtension.Size = new System.Drawing.Size(112, 17);
			this.chBExcludeExtension.TabIndex = 2;
			this.chBExcludeExtension.Text = "Exclude extension";
			this.chBExcludeExtension.UseVisualStyleBackColor = true;
			this.chBExcludeExtension.CheckedChanged += new System.EventHandler(this.chBExcludeExtension_CheckedChanged);
			// 
			// lblREFormula
			// 
			this.lblREFormula.AutoSize = true;
			this.lblREFormula.Location = new System.Drawing.Point(6, 16);
			this.lblREFormula.Name = "lblREFormula";
			this.lblREFormula.Size = new System.Drawing.Size(138, 13);
			this.lblREFormula.TabIndex = 1;
			this.lblREFormula.Text = "Regular Expression Formula";
			// 
			// cbREFormula
			// 
			this.cbREFormula.FormattingEnabled = true;
			this.cbREFormula.Items.AddRange(new object[] {
            "(.*) - \\((.*)\\) - (.*)",
            "(..) - (.*) - (.*)",
            "(..) - (.*)"});
			this.cbREFormula.Location = new System.Drawing.Point(6, 32);
			this.cbREFormula.Name = "cbREFormula";
			this.cbREFormula.Size = new System.Drawing.Size(327, 21);
			this.cbREFormula.TabIndex = 0;
			this.cbREFormula.TextChanged += new System.EventHandler(this.cbREFormula_TextChanged);
			// 
			// gbFields
			// 
			this.gbFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbFields.Controls.Add(this.lblAlbumArtistResult);
			this.gbFields.Controls.Add(this.lblAlbumArtist);
			this.gbFields.Controls.Add(this.tbAlbumArtist);
			this.gbFields.Controls.Add(this.lblEncoderResult);
			this.gbFields.Controls.Add(this.lblLanguageResult);
			this.gbFields.Controls.Add(this.lblLinkResult);
			this.gbFields.Controls.Add(this.lblCopyrightResult);
			this.gbFields.Controls.Add(this.lblComposerResult);
			this.gbFields.Controls.Add(this.lblCommentResult);
			this.gbFields.Controls.Add(this.lblGenreResult);
			this.gbFields.Controls.Add(this.lblYearResult);
			this.gbFields.Controls.Add(this.lblDiscNumberResult);
			this.gbFields.Controls.Add(this.lblTrackResult);
			this.gbFields.Controls.Add(this.lblTitleResult);
			this.gbFields.Controls.Add(this.lblAlbumResult);
			this.gbFields.Controls.Add(this.lblArtistResult);
			this.gbFields.Controls.Add(this.lblEncoder);
			this.gbFields.Controls.Add(this.lblLanguage);
			this.gbFields.Controls.Add(this.lblCopyright);
			this.gbFields.Controls.Add(this.lblComposer);
			this.gbFields.Controls.Add(this.lblComment);
			this.gbFields.Controls.Add(this.lblLink);
			this.gbFields.Controls.Add(this.lblGenre);
			this.gbFields.Controls.Add(this.lblYear);
			this.gbFields.Controls.Add(this.lblDiscNumber);
			this.gbFields.Controls.Add(this.lblTrack);
			this.gbFields.Controls.Add(this.lblTitle);
			this.gbFields.Controls.Add(this.lblAlbum);
			this.gbFields.Controls.Add(this.lblArtist);
			this.gbFields.Controls.Add(this.tbLink);
			this.gbFields.Controls.Add(this.tbLanguage);
			this.gbFields.Controls.Add(this.tbEncoder);
			this.gbFields.Controls.Add(this.tbCopyright);
			this.gbFields.Controls.Add(this.tbComposer);
			this.gbFields.Controls.Add(this.tbComment);
			this.gbFields.Controls.Add(this.tbGenre);
			this.gbFields.Controls.Add(this.tbYear);
			this.gbFields.Controls.Add(this.tbDiscNumber);
			this.gbFields.Controls.Add(this.tbTrack);
			this.gbFields.Controls.Add(this.tbTitle);
			this.gbFields.Controls.Add(this.tbAlbum);
			this.gbFields.Controls.Add(this.tbArtist);
			this.gbFields.Location = new System.Drawing.Point(357, 71);
			this.gbFields.Name = "gbFields";
			this.gbFields.Size = new System.Drawing.Size(436, 414);
			this.gbFields.TabIndex = 3;
			this.gbFields.TabStop = false;
			this.gbFields.Text = "Fields";
			// 
			// lblAlbumArtistResult
			// 
			this.lblAlbumArtistResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAlbumArtistResult.Location = new System.Drawing.Point(254, 230);
			this.lblAlbumArtistResult.Name = "lblAlbumArtistResult";
			this.lblAlbumArtistResult.Size = new System.Drawing.Size(172, 13);
			this.lblAlbumArtistResult.TabIndex = 106;
			// 
			// lblAlbumArtist
			// 
			this.lblAlbumArtist.AutoSize = true;
			this.lblAlbumArtist.Location = new System.Drawing.Point(15, 230);
			this.lblAlbumArtist.Name = "lblAlbumArtist";
			this.lblAlbumArtist.Size = new System.Drawing.Size(62, 13);
			this.lblAlbumArtist.TabIndex = 105;
			this.lblAlbumArtist.Text = "Album Artist";
			// 
			// tbAlbumArtist
			// 
			this.tbAlbumArtist.Location = new System.Drawing.Point(83, 227);
			this.tbAlbumArtist.Name = "tbAlbumArtist";
			this.tbAlbumArtist.Size = new System.Drawing.Size(165, 20);
			this.tbAlbumArtist.TabIndex = 104;
			this.tbAlbumArtist.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// lblEncoderResult
			// 
			this.lblEncoderResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEncoderResult.Location = new System.Drawing.Point(254, 360);
			this.lblEncoderResult.Name = "lblEncoderResult";
			this.lblEncoderResult.Size = new System.Drawing.Size(172, 13);
			this.lblEncoderResult.TabIndex = 103;
			// 
			// lblLanguageResult
			// 
			this.lblLanguageResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLanguageResult.Location = new System.Drawing.Point(254, 334);
			this.lblLanguageResult.Name = "lblLanguageResult";
			this.lblLanguageResult.Size = new System.Drawing.Size(172, 13);
			this.lblLanguageResult.TabIndex = 102;
			// 
			// lblLinkResult
			// 
			this.lblLinkResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLinkResult.Location = new System.Drawing.Point(254, 309);
			this.lblLinkResult.Name = "lblLinkResult";
			this.lblLinkResult.Size = new System.Drawing.Size(172, 13);
			this.lblLinkResult.TabIndex = 101;
			// 
			// lblCopyrightResult
			// 
			this.lblCopyrightResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCopyrightResult.Location = new System.Drawing.Point(254, 282);
			this.lblCopyrightResult.Name = "lblCopyrightResult";
			this.lblCopyrightResult.Size = new System.Drawing.Size(172, 13);
			this.lblCopyrightResult.TabIndex = 100;
			// 
			// lblComposerResult
			// 
			this.lblComposerResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblComposerResult.Location = new System.Drawing.Point(254, 256);
			this.lblComposerResult.Name = "lblComposerResult";
			this.lblComposerResult.Size = new System.Drawing.Size(172, 13);
			this.lblComposerResult.TabIndex = 99;
			// 
			// lblCommentResult
			// 
			this.lblCommentResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCommentResult.Location = new System.Drawing.Point(254, 204);
			this.lblCommentResult.Name = "lblCommentResult";
			this.lblCommentResult.Size = new System.Drawing.Size(172, 13);
			this.lblCommentResult.TabIndex = 98;
			// 
			// lblGenreResult
			// 
			this.lblGenreResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGenreResult.Location = new System.Drawing.Point(254, 178);
			this.lblGenreResult.Name = "lblGenreResult";
			this.lblGenreResult.Size = new System.Drawing.Size(172, 13);
			this.lblGenreResult.TabIndex = 97;
			// 
			// lblYearResult
			// 
			this.lblYearResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblYearResult.Location = new System.Drawing.Point(254, 152);
			this.lblYearResult.Name = "lblYearResult";
			this.lblYearResult.Size = new System.Drawing.Size(172, 13);
			this.lblYearResult.TabIndex = 96;
			// 
			// lblDiscNumberResult
			// 
			this.lblDiscNumberResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDiscNumberResult.Location = new System.Drawing.Point(254, 126);
			this.lblDiscNumberResult.Name = "lblDiscNumberResult";
			this.lblDiscNumberResult.Size = new System.Drawing.Size(172, 13);
			this.lblDiscNumberResult.TabIndex = 95;
			// 
			// lblTrackResult
			// 
			this.lblTrackResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTrackResult.Location = new System.Drawing.Point(254, 100);
			this.lblTrackResult.Name = "lblTrackResult";
			this.lblTrackResult.Size = new System.Drawing.Size(172, 13);
			this.lblTrackResult.TabIndex = 94;
			// 
			// lblTitleResult
			// 
			this.lblTitleResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTitleResult.Location = new System.Drawing.Point(254, 74);
			this.lblTitleResult.Name = "lblTitleResult";
			this.lblTitleResult.Size = new System.Drawing.Size(172, 13);
			this.lblTitleResult.TabIndex = 93;
			// 
			// lblAlbumResult
			// 
			this.lblAlbumResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAlbumResult.Location = new System.Drawing.Point(254, 48);
			this.lblAlbumResult.Name = "lblAlbumResult";
			this.lblAlbumResult.Size = new System.Drawing.Size(172, 13);
			this.lblAlbumResult.TabIndex = 92;
			// 
			// lblArtistResult
			// 
			this.lblArtistResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblArtistResult.Location = new System.Drawing.Point(254, 22);
			this.lblArtistResult.Name = "lblArtistResult";
			this.lblArtistResult.Size = new System.Drawing.Size(172, 13);
			this.lblArtistResult.TabIndex = 91;
			// 
			// lblEncoder
			// 
			this.lblEncoder.AutoSize = true;
			this.lblEncoder.Location = new System.Drawing.Point(30, 360);
			this.lblEncoder.Name = "lblEncoder";
			this.lblEncoder.Size = new System.Drawing.Size(47, 13);
			this.lblEncoder.TabIndex = 90;
			this.lblEncoder.Text = "Encoder";
			// 
			// lblLanguage
			// 
			this.lblLanguage.AutoSize = true;
			this.lblLanguage.Location = new System.Drawing.Point(22, 334);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(55, 13);
			this.lblLanguage.TabIndex = 89;
			this.lblLanguage.Text = "Language";
			// 
			// lblCopyright
			// 
			this.lblCopyright.AutoSize = true;
			this.lblCopyright.Location = new System.Drawing.Point(26, 282);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(51, 13);
			this.lblCopyright.TabIndex = 88;
			this.lblCopyright.Text = "Copyright";
			// 
			// lblComposer
			// 
			this.lblComposer.AutoSize = true;
			this.lblComposer.Location = new System.Drawing.Point(23, 256);
			this.lblComposer.Name = "lblComposer";
			this.lblComposer.Size = new System.Drawing.Size(54, 13);
			this.lblComposer.TabIndex = 87;
			this.lblComposer.Text = "Composer";
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = true;
			this.lblComment.Location = new System.Drawing.Point(26, 204);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(51, 13);
			this.lblComment.TabIndex = 85;
			this.lblComment.Text = "Comment";
			// 
			// lblLink
			// 
			this.lblLink.AutoSize = true;
			this.lblLink.Location = new System.Drawing.Point(50, 309);
			this.lblLink.Name = "lblLink";
			this.lblLink.Size = new System.Drawing.Size(27, 13);
			this.lblLink.TabIndex = 86;
			this.lblLink.Text = "Link";
			// 
			// lblGenre
			// 
			this.lblGenre.AutoSize = true;
			this.lblGenre.Location = new System.Drawing.Point(41, 178);
			this.lblGenre.Name = "lblGenre";
			this.lblGenre.Size = new System.Drawing.Size(36, 13);
			this.lblGenre.TabIndex = 84;
			this.lblGenre.Text = "Genre";
			// 
			// lblYear
			// 
			this.lblYear.AutoSize = true;
			this.lblYear.Location = new System.Drawing.Point(48, 152);
			this.lblYear.Name = "lblYear";
			this.lblYear.Size = new System.Drawing.Size(29, 13);
			this.lblYear.TabIndex = 83;
			this.lblYear.Text = "Year";
			// 
			// lblDiscNumber
			// 
			this.lblDiscNumber.AutoSize = true;
			this.lblDiscNumber.Location = new System.Drawing.Point(9, 126);
			this.lblDiscNumber.Name = "lblDiscNumber";
			this.lblDiscNumber.Size = new System.Drawing.Size(68, 13);
			this.lblDiscNumber.TabIndex = 82;
			this.lblDiscNumber.Text = "Disc Number";
			// 
			// lblTrack
			// 
			this.lblTrack.AutoSize = true;
			this.lblTrack.Location = new System.Drawing.Point(42, 100);
			this.lblTrack.Name = "lblTrack";
			this.lblTrack.Size = new System.Drawing.Size(35, 13);
			this.lblTrack.TabIndex = 81;
			this.lblTrack.Text = "Track";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(50, 74);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(27, 13);
			this.lblTitle.TabIndex = 80;
			this.lblTitle.Text = "Title";
			// 
			// lblAlbum
			// 
			this.lblAlbum.AutoSize = true;
			this.lblAlbum.Location = new System.Drawing.Point(41, 48);
			this.lblAlbum.Name = "lblAlbum";
			this.lblAlbum.Size = new System.Drawing.Size(36, 13);
			this.lblAlbum.TabIndex = 79;
			this.lblAlbum.Text = "Album";
			// 
			// lblArtist
			// 
			this.lblArtist.AutoSize = true;
			this.lblArtist.Location = new System.Drawing.Point(47, 22);
			this.lblArtist.Name = "lblArtist";
			this.lblArtist.Size = new System.Drawing.Size(30, 13);
			this.lblArtist.TabIndex = 78;
			this.lblArtist.Text = "Artist";
			// 
			// tbLink
			// 
			this.tbLink.Location = new System.Drawing.Point(83, 305);
			this.tbLink.Name = "tbLink";
			this.tbLink.Size = new System.Drawing.Size(165, 20);
			this.tbLink.TabIndex = 77;
			this.tbLink.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbLanguage
			// 
			this.tbLanguage.Location = new System.Drawing.Point(83, 331);
			this.tbLanguage.Name = "tbLanguage";
			this.tbLanguage.Size = new System.Drawing.Size(165, 20);
			this.tbLanguage.TabIndex = 76;
			this.tbLanguage.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbEncoder
			// 
			this.tbEncoder.Location = new System.Drawing.Point(83, 357);
			this.tbEncoder.Name = "tbEncoder";
			this.tbEncoder.Size = new System.Drawing.Size(165, 20);
			this.tbEncoder.TabIndex = 75;
			this.tbEncoder.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbCopyright
			// 
			this.tbCopyright.Location = new System.Drawing.Point(83, 279);
			this.tbCopyright.Name = "tbCopyright";
			this.tbCopyright.Size = new System.Drawing.Size(165, 20);
			this.tbCopyright.TabIndex = 74;
			this.tbCopyright.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbComposer
			// 
			this.tbComposer.Location = new System.Drawing.Point(83, 253);
			this.tbComposer.Name = "tbComposer";
			this.tbComposer.Size = new System.Drawing.Size(165, 20);
			this.tbComposer.TabIndex = 73;
			this.tbComposer.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbComment
			// 
			this.tbComment.Location = new System.Drawing.Point(83, 201);
			this.tbComment.Name = "tbComment";
			this.tbComment.Size = new System.Drawing.Size(165, 20);
			this.tbComment.TabIndex = 72;
			this.tbComment.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbGenre
			// 
			this.tbGenre.Location = new System.Drawing.Point(83, 175);
			this.tbGenre.Name = "tbGenre";
			this.tbGenre.Size = new System.Drawing.Size(165, 20);
			this.tbGenre.TabIndex = 71;
			this.tbGenre.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbYear
			// 
			this.tbYear.Location = new System.Drawing.Point(83, 149);
			this.tbYear.Name = "tbYear";
			this.tbYear.Size = new System.Drawing.Size(165, 20);
			this.tbYear.TabIndex = 70;
			this.tbYear.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbDiscNumber
			// 
			this.tbDiscNumber.Location = new System.Drawing.Point(83, 123);
			this.tbDiscNumber.Name = "tbDiscNumber";
			this.tbDiscNumber.Size = new System.Drawing.Size(165, 20);
			this.tbDiscNumber.TabIndex = 69;
			this.tbDiscNumber.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbTrack
			// 
			this.tbTrack.Location = new System.Drawing.Point(83, 97);
			this.tbTrack.Name = "tbTrack";
			this.tbTrack.Size = new System.Drawing.Size(165, 20);
			this.tbTrack.TabIndex = 68;
			this.tbTrack.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbTitle
			// 
			this.tbTitle.Location = new System.Drawing.Point(83, 71);
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.Size = new System.Drawing.Size(165, 20);
			this.tbTitle.TabIndex = 67;
			this.tbTitle.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbAlbum
			// 
			this.tbAlbum.Location = new System.Drawing.Point(83, 45);
			this.tbAlbum.Name = "tbAlbum";
			this.tbAlbum.Size = new System.Drawing.Size(165, 20);
			this.tbAlbum.TabIndex = 66;
			this.tbAlbum.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// tbArtist
			// 
			this.tbArtist.Location = new System.Drawing.Point(83, 19);
			this.tbArtist.Name = "tbArtist";
			this.tbArtist.Size = new System.Drawing.Size(165, 20);
			this.tbArtist.TabIndex = 65;
			this.tbArtist.TextChanged += new System.EventHandler(this.FieldsTextBoxes_TextChanged);
			// 
			// gbMatches
			// 
			this.gbMatches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.gbMatches.Controls.Add(this.tableLayoutPanel1);
			this.gbMatches.Location = new System.Drawing.Point(12, 294);
			this.gbMatches.Name = "gbMatches";
			this.gbMatches.Size = new System.Drawing.Size(339, 191);
			this.gbMatches.TabIndex = 2;
			this.gbMatches.TabStop = false;
			this.gbMatches.Text = "Matches";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(333, 172);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// btnContinue
			// 
			this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnContinue.Enabled = false;
			this.btnContinue.Location = new System.Drawing.Point(12, 491);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(75, 23);
			this.btnContinue.TabIndex = 4;
			this.btnContinue.Text = "Continue";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// formHeading1
			// 
			this.formHeading1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.formHeading1.ContentText = "Tag from filename";
			this.formHeading1.Dock = System.Windows.Forms.DockStyle.Top;
			this.formHeading1.HeadingText = "Tag from filename";
			this.formHeading1.Location = new System.Drawing.Point(0, 0);
			this.formHeading1.Name = "formHeading1";
			this.formHeading1.Size = new System.Drawing.Size(805, 65);
			this.formHeading1.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 491);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// TagFromFilenameForm
			// 
			this.AcceptButton = this.btnContinue;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(805, 526);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.gbMatches);
			this.Controls.Add(this.gbFields);
			this.Controls.Add(this.gbRESetup);
			this.Controls.Add(this.formHeading1);
			this.Name = "TagFromFilenameForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tag from filename";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TagFromFilenameForm_FormClosing);
			this.Load += new System.EventHandler(this.TagFromFilenameForm_Load);
			this.Shown += new System.EventHandler(this.TagFromFilenameForm_Shown);
			this.gbRESetup.ResumeLayout(false);
			this.gbRESetup.PerformLayout();
			this.gbFields.ResumeLayout(false);
			this.gbFields.PerformLayout();
			this.gbMatches.ResumeLayout(false);
			this.ResumeLayout(false);

        }

		#endregion

		private Controls.FormHeading formHeading1;
		private System.Windows.Forms.GroupBox gbRESetup;
		private System.Windows.Forms.ComboBox cbREFormula;
		private System.Windows.Forms.Label lblREFormula;
		private System.Windows.Forms.CheckBox chBUseFullPath;
		private System.Windows.Forms.CheckBox chBExcludeExtension;
		private System.Windows.Forms.Label lblRandomFile;
		private System.Windows.Forms.Label lblRandomFilenamePlace;
		private System.Windows.Forms.GroupBox gbFields;
		private System.Windows.Forms.GroupBox gbMatches;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Label lblEncoderResult;
		private System.Windows.Forms.Label lblLanguageResult;
		private System.Windows.Forms.Label lblLinkResult;
		private System.Windows.Forms.Label lblCopyrightResult;
		private System.Windows.Forms.Label lblComposerResult;
		private System.Windows.Forms.Label lblCommentResult;
		private System.Windows.Forms.Label lblGenreResult;
		private System.Windows.Forms.Label lblYearResult;
		private System.Windows.Forms.Label lblDiscNumberResult;
		private System.Windows.Forms.Label lblTrackResult;
		private System.Windows.Forms.Label lblTitleResult;
		private System.Windows.Forms.Label lblAlbumResult;
		private System.Windows.Forms.Label lblArtistResult;
		private System.Windows.Forms.Label lblEncoder;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblComposer;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.Label lblLink;
		private System.Windows.Forms.Label lblGenre;
		private System.Windows.Forms.Label lblYear;
		private System.Windows.Forms.Label lblDiscNumber;
		private System.Windows.Forms.Label lblTrack;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblAlbum;
		private System.Windows.Forms.Label lblArtist;
		private System.Windows.Forms.TextBox tbLink;
		private System.Windows.Forms.TextBox tbLanguage;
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
		private System.Windows.Forms.LinkLabel lblRefresh;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblAlbumArtist;
		private System.Windows.Forms.TextBox tbAlbumArtist;
		private System.Windows.Forms.Label lblAlbumArtistResult;
	}
}
