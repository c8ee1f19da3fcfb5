/*
 * Pre-fills an album search from the tags of the first MP3 found in the chosen directory, queries
 * MusicBrainz, lists the matching albums, and writes the chosen album's details into the files'
 * ID3 tags. Each step builds a working unit, passes it to ProcessingForm.StartNewWorkingUnit and
 * reads the unit's result as soon as that call returns. The form shares one MusicBrainzClass
 * instance across searches and keeps fetched album details cached per listed album. The writer
 * sets each tag field only when its FieldsTextsAndUsage entry is non-null, and matches each file
 * to a track either by its position or by the closest track length.
 */
using System;
using System.Windows.Forms;
using ID3renamer.Common;
using ID3renamer.Controls;
using ID3renamer.Core;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using ID3renamer.Configuration;

namespace ID3renamer.Writing.Features.MusicBrainz
{
	class MusicBrainzSearchingForm : ID3renamerStandardForm
	{
		private MP3FileConfiguration _mp3Config;
		private IMessageBoxes _messageBoxes;
		private string _directory;
		private bool _subdirectories;
		private bool _confirmations;
		private bool _ignoreErrors;
		private TagsUsage _tags;
		private FieldsTextsAndUsage _fieldsTextsAndUsage;

		/// <summary>
		/// One client serves both the album search and the detail lookups. The rows in _albums are
		/// in the same order as the rows in lvAlbums, so a selected row's index also indexes
		/// _albums.
		/// </summary>
		private MusicBrainzClass _mb;
		private IList<AlbumBasicInfo> _albums;
		private IDictionary<AlbumBasicInfo, AlbumDetailedInfo> _albumsDetailedInfoCache;

		/// <summary>
		/// The public constructor chains here through this(), so the controls, client and cache
		/// exist before the settings fields are assigned.
		/// </summary>
		private MusicBrainzSearchingForm()
		{
			InitializeComponent();

			_mb = new MusicBrainzClass();
			_albumsDetailedInfoCache = new Dictionary<AlbumBasicInfo, AlbumDetailedInfo>();
		}

		public MusicBrainzSearchingForm(MP3FileConfiguration mp3Config, IMessageBoxes messageBoxes, string directory, bool subdirectories,
			TagsUsage tags, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage)
			: this()
		{
			_mp3Config = mp3Config;
			_messageBoxes = messageBoxes;
			_directory = directory;
			_subdirectories = subdirectories;
			_confirmations = confirmations;
			_ignoreErrors = ignoreErrors;
			_tags = tags;
			_fieldsTextsAndUsage = fieldsTextsAndUsage;
		}

		/// <summary>
		/// The message becomes a list row of its own. The buttons are disabled so that a row with
		/// no album behind it can't be acted on. A double-click goes through PerformClick, which
		/// does nothing while the button is disabled.
		/// </summary>
		private void ReportProblem(string message)
		{
			btnContinue.Enabled = false;
			btnAlbumDetail.Enabled = false;
			lvAlbums.Items.Add(message);
		}

		private void SearchSuccessfullyCompleted()
		{
			btnContinue.Enabled = true;
			btnAlbumDetail.Enabled = true;
		}

		/// <summary>
		/// Only non-null results are cached, so a failed lookup is tried again on the next Detail
		/// or Continue click. A successful one is reused by both buttons.
		/// </summary>
		private AlbumDetailedInfo GetAlbumDetailedInfo(AlbumBasicInfo albumBasicInfo)
		{
			AlbumDetailedInfo output;

			if (!_albumsDetailedInfoCache.TryGetValue(albumBasicInfo, out output))
			{
				var workingUnit = new LoadAlbumDetail(new LoadAlbumDetailConfiguration(_mb, albumBasicInfo.Id));
				ProcessingForm.StartNewWorkingUnit(workingUnit);

				output = workingUnit.Result;

				if (output != null)
				{
					_albumsDetailedInfoCache[albumBasicInfo] = output;
				}
			}

			return output;
		}

		#region Config

		private void LoadConfig()
		{
			chbTracksNotOrdered.Checked = UserConfig.Default.MusicBrainzSearching_TracksNotOrdered;
		}

		private void SaveConfig()
		{
			UserConfig.Default.MusicBrainzSearching_TracksNotOrdered = chbTracksNotOrdered.Checked;
		}

		#endregion

		/// <summary>
		/// Fills the fields only when at least one file was found. The album and artist come from
		/// the ID3v2 tag when that flag is set, and from ID3v1 otherwise. A missing tag gives an
		/// empty string.
		/// </summary>
		private void MusicBrainzSearchingForm_Shown(object sender, EventArgs e)
		{
			var workingUnit = new GetInitialInfoFromFiles(_mp3Config, new GetInitialInfoFromFilesConfiguration(_directory, _subdirectories, _ignoreErrors));
			ProcessingForm.StartNewWorkingUnit(workingUnit);

			var firstFile = workingUnit.File;
			if (firstFile != null)
			{
				tbAlbumName.Text = _tags.HasFlag(TagsUsage.ID3v2) ? (workingUnit.TagV2.SafeMemberAccess(x => x.Album, string.Empty)) : (workingUnit.TagV1.SafeMemberAccess(x => x.Album, string.Empty));
				tbArtist.Text = _tags.HasFlag(TagsUsage.ID3v2) ? (workingUnit.TagV2.SafeMemberAccess(x => x.Artist, string.Empty)) : (workingUnit.TagV1.SafeMemberAccess(x => x.Artist, string.Empty));
				udNumberOfTracks.Value = workingUnit.NumberOfFiles;
			}
		}

		/// <summary>
		/// A track count of 0 is sent as null, meaning no track count is given to the search. A
		/// null result is reported as a connection error and an empty list as "Nothing found."; the
		/// old rows are cleared in every case.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			var workingUnit = new LoadAlbums(new LoadAlbumsConfiguration(_mb, 
				tbAlbumName.Text, 
				tbArtist.Text, 
				udNumberOfTracks.Value > 0 ? (int?)udNumberOfTracks.Value : null
			));

			ProcessingForm.StartNewWorkingUnit(workingUnit);

			_albums = workingUnit.Result;

			lvAlbums.Items.Clear();

			if (_albums != null)
			{
				if (!_albums.Empty())
				{
					foreach (var album in _albums)
					{
						lvAlbums.Items.Add(string.Format("{0} / {1}", album.Artist, album.Title));
					}

					SearchSuccessfullyCompleted();
					// Selecting the first row gives Continue and Album detail a selection straight
					// away.
					lvAlbums.Items[0].Selected = true;
				}
				else
				{
					ReportProblem("Nothing found.");
				}
			}
			else
			{
				ReportProblem("Connection error.");
			}

			lvAlbums.Focus();
		}

		private void btnAlbumDetail_Click(object sender, EventArgs e)
		{
			if (lvAlbums.SelectedItems.Count == 0)
				return;

			// MultiSelect is off, so at most one row is selected.
			var selectedAlbumIndex = lvAlbums.SelectedItems[0].Index;

			var albumBasicInfo = _albums[selectedAlbumIndex];

			var albumDetailedInfo = GetAlbumDetailedInfo(albumBasicInfo);

			if (albumDetailedInfo != null)
			{
				var result = new StringBuilder();

				result.AppendFormat("Album: {0}", albumDetailedInfo.Title);
				result.AppendLine();
				
				result.AppendFormat("Artist: {0}", albumDetailedInfo.Artist);
				result.AppendLine();

				// The year is left empty when the album has no first release.
				result.AppendFormat("Year: {0}", albumDetailedInfo.FirstRelease.SafeMemberAccess(r => r.Value.Year.ToString()) ?? string.Empty);
				result.AppendLine();

				result.AppendLine();

				for (var i = 0; i < albumDetailedInfo.Tracks.Length; i++)
				{
					var track = albumDetailedInfo.Tracks[i];

					result.AppendFormat("Title #{0}: {1}", i + 1, track.Name);

					if (track.Duration.HasValue)
					{
						result.AppendFormat(" ({0})", track.Duration.Value.ToDurationString());
					}

					result.AppendLine();
				}

				MessageBox.Show(result.ToString(), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
			}
			else
			{
				_messageBoxes.ErrorBoxAsync("Connection error.");
			}
		}

		private void lvAlbums_DoubleClick(object sender, EventArgs e)
		{
			btnAlbumDetail.PerformClick();
		}

		/// <summary>
		/// The form closes only after the write unit has run. If the details can't be loaded, it
		/// stays open so the user can try again.
		/// </summary>
		private void btnContinue_Click(object sender, EventArgs e)
		{
			if (lvAlbums.SelectedItems.Count == 0)
				return;

			var selectedAlbumIndex = lvAlbums.SelectedItems[0].Index;

			var albumBasicInfo = _albums[selectedAlbumIndex];

			var albumDetailedInfo = GetAlbumDetailedInfo(albumBasicInfo);

			if (albumDetailedInfo != null)
			{
				var workingUnit = new WriteAlbumInfoToFiles(_mp3Config, new WriteAlbumInfoToFilesConfiguration(_messageBoxes,
					_directory, _subdirectories, _tags, _confirmations, _ignoreErrors, _fieldsTextsAndUsage, albumDetailedInfo, chbTracksNotOrdered.Checked));

				ProcessingForm.StartNewWorkingUnit(workingUnit);

				// Closing raises FormClosing, which saves the checkbox setting.
				Close();
			}
			else
			{
				_messageBoxes.ErrorBoxAsync("Connection error.");
			}
		}

		#region MusicBrainzSearchingForm events

		/// <summary>
		/// The saved setting overrides the designer default, which is checked.
		/// </summary>
		private void MusicBrainzSearchingForm_Load(object sender, EventArgs e)
		{
			LoadConfig();
		}

		private void MusicBrainzSearchingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveConfig();
		}

		#endregion

		#region Designer

		private System.ComponentModel.IContainer components;
		private FormHeading formHeading1;
		private GroupBox groupBox1;
		private Label lblNumberOfTracks;
		private TextBox tbArtist;
		private Label lblArtist;
		private TextBox tbAlbumName;
		private Label lblAlbumName;
		private NonEmptyNumericUpDown udNumberOfTracks;
		private Button btnContinue;
		private Button btnAlbumDetail;
		private Button btnCancel;
		private ListView lvAlbums;
		private ColumnHeader columnHeader1;
		private Button btnSearch;
		private GroupBox groupBox2;
		private CheckBox chbTracksNotOrdered;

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
			this.formHeading1 = new FormHeading();
			this.groupBox1 = new GroupBox();
			this.btnSearch = new Button();
			this.udNumberOfTracks = new NonEmptyNumericUpDown();
			this.lblNumberOfTracks = new Label();
			this.tbArtist = new TextBox();
			this.lblArtist = new Label();
			this.tbAlbumName = new TextBox();
			this.lblAlbumName = new Label();
			this.btnContinue = new Button();
			this.btnAlbumDetail = new Button();
			this.btnCancel = new Button();
			this.lvAlbums = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.groupBox2 = new GroupBox();
			this.chbTracksNotOrdered = new CheckBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udNumberOfTracks)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// formHeading1
			// 
			this.formHeading1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.formHeading1.ContentText = "MusicBrainz searching";
			this.formHeading1.Dock = DockStyle.Top;
			this.formHeading1.HeadingText = "MusicBrainz searching";
			this.formHeading1.Location = new System.Drawing.Point(0, 0);
			this.formHeading1.Name = "formHeading1";
			this.formHeading1.Size = new System.Drawing.Size(595, 65);
			this.formHeading1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.groupBox1.Controls.Add(this.btnSearch);
			this.groupBox1.Controls.Add(this.udNumberOfTracks);
			this.groupBox1.Controls.Add(this.lblNumberOfTracks);
			this.groupBox1.Controls.Add(this.tbArtist);
			this.groupBox1.Controls.Add(this.lblArtist);
			this.groupBox1.Controls.Add(this.tbAlbumName);
			this.groupBox1.Controls.Add(this.lblAlbumName);
			this.groupBox1.Location = new System.Drawing.Point(12, 71);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(245, 276);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Album Info";
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(6, 136);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 7;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			// 
			// udNumberOfTracks
			// 
			this.udNumberOfTracks.Location = new System.Drawing.Point(6, 110);
			this.udNumberOfTracks.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.udNumberOfTracks.Name = "udNumberOfTracks";
			this.udNumberOfTracks.Size = new System.Drawing.Size(233, 20);
			this.udNumberOfTracks.TabIndex = 5;
			// 
			// lblNumberOfTracks
			// 
			this.lblNumberOfTracks.AutoSize = true;
			this.lblNumberOfTracks.Location = new System.Drawing.Point(6, 94);
			this.lblNumberOfTracks.Name = "lblNumberOfTracks";
			this.lblNumberOfTracks.Size = new System.Drawing.Size(88, 13);
			this.lblNumberOfTracks.TabIndex = 4;
			this.lblNumberOfTracks.Text = "Number of tracks";
			// 
			// tbArtist
			// 
			this.tbArtist.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tbArtist.Location = new System.Drawing.Point(6, 71);
			this.tbArtist.Name = "tbArtist";
			this.tbArtist.Size = new System.Drawing.Size(233, 20);
			this.tbArtist.TabIndex = 3;
			// 
			// lblArtist
			// 
			this.lblArtist.AutoSize = true;
			this.lblArtist.Location = new System.Drawing.Point(6, 55);
			this.lblArtist.Name = "lblArtist";
			this.lblArtist.Size = new System.Drawing.Size(30, 13);
			this.lblArtist.TabIndex = 2;
			this.lblArtist.Text = "Artist";
			// 
			// tbAlbumName
			// 
			this.tbAlbumName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tbAlbumName.Location = new System.Drawing.Point(6, 32);
			this.tbAlbumName.Name = "tbAlbumName";
			this.tbAlbumName.Size = new System.Drawing.Size(233, 20);
			this.tbAlbumName.TabIndex = 1;
			// 
			// lblAlbumName
			// 
			this.lblAlbumName.AutoSize = true;
			this.lblAlbumName.Location = new System.Drawing.Point(6, 16);
			this.lblAlbumName.Name = "lblAlbumName";
			this.lblAlbumName.Size = new System.Drawing.Size(67, 13);
			this.lblAlbumName.TabIndex = 0;
			this.lblAlbumName.Text = "Album name";
			// 
			// btnContinue
			// 
			this.btnContinue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnContinue.Enabled = false;
			this.btnContinue.Location = new System.Drawing.Point(12, 353);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(75, 23);
			this.btnContinue.TabIndex = 3;
			this.btnContinue.Text = "Continue";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
			// 
			// btnAlbumDetail
			// 
			this.btnAlbumDetail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnAlbumDetail.Enabled = false;
			this.btnAlbumDetail.Location = new System.Drawing.Point(93, 353);
			this.btnAlbumDetail.Name = "btnAlbumDetail";
			this.btnAlbumDetail.Size = new System.Drawing.Size(75, 23);
			this.btnAlbumDetail.TabIndex = 4;
			this.btnAlbumDetail.Text = "Album detail";
			this.btnAlbumDetail.UseVisualStyleBackColor = true;
			this.btnAlbumDetail.Click += new EventHandler(this.btnAlbumDetail_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(174, 353);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lvAlbums
			// 
			this.lvAlbums.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvAlbums.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
			this.lvAlbums.FullRowSelect = true;
			this.lvAlbums.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvAlbums.HideSelection = false;
			this.lvAlbums.Location = new System.Drawing.Point(6, 16);
			this.lvAlbums.MultiSelect = false;
			this.lvAlbums.Name = "lvAlbums";
			this.lvAlbums.Size = new System.Drawing.Size(306, 231);
			this.lvAlbums.TabIndex = 0;
			this.lvAlbums.UseCompatibleStateImageBehavior = false;
			this.lvAlbums.View = View.Details;
			this.lvAlbums.DoubleClick += new EventHandler(this.lvAlbums_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Artist / Album";
			this.columnHeader1.Width = 280;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.chbTracksNotOrdered);
			this.groupBox2.Controls.Add(this.lvAlbums);
			this.groupBox2.Location = new System.Drawing.Point(263, 71);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(320, 276);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Results";
			// 
			// chbTracksNotOrdered
			// 
			this.chbTracksNotOrdered.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.chbTracksNotOrdered.AutoSize = true;
			this.chbTracksNotOrdered.Checked = true;
			this.chbTracksNotOrdered.CheckState = CheckState.Checked;
			this.chbTracksNotOrdered.Location = new System.Drawing.Point(6, 253);
			this.chbTracksNotOrdered.Name = "chbTracksNotOrdered";
			this.chbTracksNotOrdered.Size = new System.Drawing.Size(306, 17);
			this.chbTracksNotOrdered.TabIndex = 1;
			this.chbTracksNotOrdered.Text = "My tracks are not properly ordered, try to do it for me";
			this.chbTracksNotOrdered.UseVisualStyleBackColor = true;
			// 
			// MusicBrainzSearchingForm
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(595, 388);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAlbumDetail);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.formHeading1);
			this.KeyPreview = true;
			this.Name = "MusicBrainzSearchingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "MusicBrainz searching";
			this.FormClosing += new FormClosingEventHandler(this.MusicBrainzSearchingForm_FormClosing);
			this.Load += new EventHandler(this.MusicBrainzSearchingForm_Load);
			this.Shown += new EventHandler(this.MusicBrainzSearchingForm_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udNumberOfTracks)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}

	/// <summary>
	/// Adds to the base writing settings the album to write and whether each file should be matched
	/// to a track by its length.
	/// </summary>
	class WriteAlbumInfoToFilesConfiguration : BasicWritingConfiguration
	{
		public AlbumDetailedInfo AlbumInfo { get; private set; }

		public bool BestMatchForTracks { get; private set; }

		public WriteAlbumInfoToFilesConfiguration(IMessageBoxes messageBoxes, string directory, bool subdirectories,
			TagsUsage tags, bool confirmations, bool ignoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage, AlbumDetailedInfo albumInfo, bool bestMatchForTracks)
			: base(messageBoxes, directory, subdirectories, tags, confirmations, ignoreErrors, fieldsTextsAndUsage)
		{
			AlbumInfo = albumInfo;

			BestMatchForTracks = bestMatchForTracks;
		}
	}

	class WriteAlbumInfoToFiles : BasicWriting
	{
		public WriteAlbumInfoToFilesConfiguration WriteAlbumInfoToFilesConfiguration
		{
			get { return WritingConfiguration as WriteAlbumInfoToFilesConfiguration; }
		}

		public WriteAlbumInfoToFiles(MP3FileConfiguration mp3FileConfiguration, WriteAlbumInfoToFilesConfiguration wiConfiguration)
			: base(mp3FileConfiguration, wiConfiguration)
		{ }

		/// <summary>
		/// loopCounter is 1-based, so one is subtracted to get a 0-based position. The
		/// FieldsTextsAndUsage entries 0 to 4 gate Artist, Album, Title, Track and Year. If the
		/// chosen index is past the end of the track list, the title becomes an empty string.
		/// </summary>
		protected override void FillTag1(MP3File fileInfo, string fileName, int loopCounter)
		{
			var currentTrackNumber = GetTrackNumber(loopCounter - 1, fileInfo);

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[0] != null)
				fileInfo.ID3v1.Artist = WriteAlbumInfoToFilesConfiguration.AlbumInfo.Artist;

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[1] != null)
				fileInfo.ID3v1.Album = WriteAlbumInfoToFilesConfiguration.AlbumInfo.Title;

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[2] != null)
				fileInfo.ID3v1.Title = WriteAlbumInfoToFilesConfiguration.AlbumInfo.Tracks.ElementAtOrDefault(currentTrackNumber).SafeMemberAccess(x => x.Name) ?? string.Empty;

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[4] != null)
				fileInfo.ID3v1.Year = WriteAlbumInfoToFilesConfiguration.AlbumInfo.FirstRelease.SafeMemberAccess(r => r.Value.Year.ToString()) ?? string.Empty;

			// The stored number is the 0-based track index plus one, cast to a byte for the ID3v1
			// track field.
			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[3] != null)
				fileInfo.ID3v1.Track = (byte)(currentTrackNumber + 1);
		}

		/// <summary>
		/// Same mapping as FillTag1, except that the ID3v2 track number is written as a string.
		/// </summary>
		protected override void FillTag2(MP3File fileInfo, string fileName, int loopCounter)
		{
			var currentTrackNumber = GetTrackNumber(loopCounter - 1, fileInfo);

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[0] != null)
				fileInfo.ID3v2.Artist = WriteAlbumInfoToFilesConfiguration.AlbumInfo.Artist;

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[1] != null)
				fileInfo.ID3v2.Album = WriteAlbumInfoToFilesConfiguration.AlbumInfo.Title;

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[2] != null)
				fileInfo.ID3v2.Title = WriteAlbumInfoToFilesConfiguration.AlbumInfo.Tracks.ElementAtOrDefault(currentTrackNumber).SafeMemberAccess(x => x.Name) ?? string.Empty;

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[4] != null)
				fileInfo.ID3v2.Year = WriteAlbumInfoToFilesConfiguration.AlbumInfo.FirstRelease.SafeMemberAccess(r => r.Value.Year.ToString()) ?? string.Empty;

			if (WriteAlbumInfoToFilesConfiguration.FieldsTextsAndUsage[3] != null)
				fileInfo.ID3v2.Track = (currentTrackNumber + 1).ToString();
		}

		/// <summary>
		/// With matching by length off, the file's position in processing order is used as the
		/// track index.
		/// </summary>
		protected int GetTrackNumber(int position, MP3File fileInfo)
		{
			if (!WriteAlbumInfoToFilesConfiguration.BestMatchForTracks)
				return position;

			return GetBestTrackNumber(position, fileInfo);
		}

		/// <summary>
		/// Each track is scored by the absolute difference between its length and the file's
		/// length, in whole seconds (the fraction is truncated). A track without a length scores 0
		/// if its index equals the file's position and 1 otherwise. First takes the lowest score,
		/// and because OrderBy is stable, ties go to the earlier track. Example: a 200 s file at
		/// position 0, with tracks of 180 s, 203 s and one with no length, gives scores 20, 3 and
		/// 1, so index 1 is chosen. Several files can end up with the same track. An album with no
		/// tracks makes First throw.
		/// </summary>
		protected int GetBestTrackNumber(int position, MP3File fileInfo)
		{
			return WriteAlbumInfoToFilesConfiguration.AlbumInfo.Tracks
				.Select((t, i) => new 
					{
						Duration = t.Duration,
						Index = i
					}).OrderBy(x =>
						{
							if (x.Duration.HasValue)
								return Math.Abs((int)(x.Duration.Value - fileInfo.Duration).TotalSeconds);

							return x.Index != position ? 1 : 0;
						}).Select(x => x.Index).First();
		}
	}
}
