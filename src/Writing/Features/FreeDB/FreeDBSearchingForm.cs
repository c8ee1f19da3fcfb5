/*
 * A dialog that, once shown, searches FreeDB for the albums matching the folder's MP3 files, lists
 * them and writes the chosen album's details into the files. Each search, detail load and write
 * runs as a working unit through ProcessingForm.StartNewWorkingUnit, and the form reads the unit's
 * result as soon as that call returns. The list view rows and _albums share indices, so a selected
 * row's Index picks its AlbumBasicInfo. Detailed info is cached per album, so Continue after Album
 * info does not fetch the same album again. The From file button skips the server and parses a
 * saved reply instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ID3renamer.Common;
using Core = ID3renamer.Core;
using Controls = ID3renamer.Controls;


namespace ID3renamer.Writing.Features.FreeDB
{
	internal partial class FreeDBSearchingForm : ID3renamerStandardForm
	{
		private Core.MP3FileConfiguration _mp3Config;
		private IMessageBoxes _messageBoxes;
		private string _directory;
		private bool _subdirectories;
		private bool _confirmations;
		private bool _ignoreErrors;
		private TagsUsage _tags;
		private FieldsTextsAndUsage _fieldsTextsAndUsage;
		private string _freeDBServer;

		/// <summary>
		/// Set once in the Shown handler. It is null after a connection error and empty when
		/// nothing matched.
		/// </summary>
		private IList<AlbumBasicInfo> _albums;
		/// <summary>
		/// Created in the private constructor, which the public one chains to, so it exists before
		/// any button can be clicked.
		/// </summary>
		private IDictionary<AlbumBasicInfo, AlbumDetailedInfo> _albumsDetailedInfoCache;

		private FreeDBSearchingForm()
		{
			InitializeComponent();

			_albumsDetailedInfoCache = new Dictionary<AlbumBasicInfo, AlbumDetailedInfo>();
		}

		public FreeDBSearchingForm(Core.MP3FileConfiguration mp3Config, IMessageBoxes messageBoxes,
			string directory, bool subdirectories, TagsUsage tags, bool confirmations, bool ignoreErrors,
			FieldsTextsAndUsage fieldsTextsAndUsage, string freeDBServer)
			: this()
		{
			_mp3Config = mp3Config;
			_messageBoxes = messageBoxes;
			_directory = directory;
			_subdirectories = subdirectories;
			_tags = tags;
			_confirmations = confirmations;
			_ignoreErrors = ignoreErrors;
			_fieldsTextsAndUsage = fieldsTextsAndUsage;
			_freeDBServer = freeDBServer;
		}


		/// <summary>
		/// The message becomes a list row, and Continue and Album info are disabled, so that row is
		/// never used as an index into _albums.
		/// </summary>
		private void ReportProblem(string message)
		{
			SetFormForError();
			ShowProblem(message);
		}

		private void ShowProblem(string message)
		{
			lvAlbums.Items.Add(message);
		}

		private void SetFormForError()
		{
			btnContinue.Enabled = false;
			btnAlbumInfo.Enabled = false;
		}

		private AlbumDetailedInfo GetAlbumDetailedInfo(AlbumBasicInfo albumBasicInfo)
		{
			AlbumDetailedInfo detailedInfo;
			// On a miss, the result of LoadAlbumDetail is stored even when it is null, so a failed
			// fetch for the same album is not retried later.
			if (!_albumsDetailedInfoCache.TryGetValue(albumBasicInfo, out detailedInfo)) {
				var loadAlbumDetail = new LoadAlbumDetail(new LoadAlbumDetailConfiguration(
					_freeDBServer, albumBasicInfo.Category, albumBasicInfo.DiscId));

				ProcessingForm.StartNewWorkingUnit(loadAlbumDetail);
				detailedInfo = loadAlbumDetail.AlbumInfo;

				_albumsDetailedInfoCache[albumBasicInfo] = detailedInfo;
			}

			return detailedInfo;
		}


		private void FreeDBSearching_Shown(object sender, EventArgs e)
		{
			var loadAlbums = new LoadAlbums(_mp3Config, new LoadAlbumsConfiguration(
				_messageBoxes, _freeDBServer, _directory, _subdirectories,
				_ignoreErrors));

			ProcessingForm.StartNewWorkingUnit(loadAlbums);
			_albums = loadAlbums.Result;

			// A null result means the disc ID request or the query failed. An empty list means no
			// MP3 files were found or no album matched.
			if (_albums != null) {
				if (!_albums.Empty()) {
					foreach (var album in _albums)
						lvAlbums.Items.Add(album.Title);

					// The first album is preselected, so Continue, the form's AcceptButton, works
					// straight away.
					lvAlbums.Items[0].Selected = true;
				} else {
					ReportProblem("Nothing found.");
				}
			} else {
				ReportProblem("Connection error.");
			}

			lvAlbums.Focus();
		}

		private void btnContinue_Click(object sender, EventArgs e)
		{
			// MultiSelect is off and the first item is preselected after a successful search, but
			// a click on empty space in the list clears the selection.
			if (lvAlbums.SelectedItems.Count == 0)
				return;
			var albumBasicInfo = _albums[lvAlbums.SelectedItems[0].Index];
			var albumDetailedInfo = GetAlbumDetailedInfo(albumBasicInfo);

			// A null here can also be a cached earlier failure, because GetAlbumDetailedInfo
			// stores null results.
			if (albumDetailedInfo == null) {
				_messageBoxes.ErrorBoxAsync("Connection error.");
				return;
			}

			// The write unit gets the directory and options the form was opened with, plus the
			// chosen album's details.
			var writeInfoFromFreeDBToFiles = new WriteInfoFromFreeDBToFiles(_mp3Config,
				new WriteInfoFromFreeDBToFilesConfiguration(_messageBoxes,
					_directory, _subdirectories, _tags, _confirmations, _ignoreErrors,
					_fieldsTextsAndUsage, albumDetailedInfo
					));

			ProcessingForm.StartNewWorkingUnit(writeInfoFromFreeDBToFiles);
			Close();
		}

		private void btnViewAlbumInfo_Click(object sender, EventArgs e)
		{
			if (lvAlbums.SelectedItems.Count == 0)
				return;
			var albumBasicInfo = _albums[lvAlbums.SelectedItems[0].Index];
			var albumDetailedInfo = GetAlbumDetailedInfo(albumBasicInfo);

			var sb = new StringBuilder();

			if (albumDetailedInfo != null) {
				sb.AppendFormat("Album: {0}", albumDetailedInfo.AlbumName);
				sb.AppendLine();
				sb.AppendFormat("Artist: {0}", albumDetailedInfo.Artist);
				sb.AppendLine();
				sb.AppendFormat("Year: {0}", albumDetailedInfo.Year);
				sb.AppendLine();
				sb.AppendFormat("Genre: {0}", albumDetailedInfo.Genre);
				sb.AppendLine();
				sb.AppendLine();

				for (int i = 0; i < albumDetailedInfo.Titles.Count; i++) {
					sb.AppendFormat("Title #{0}: {1}", i + 1, albumDetailedInfo.Titles[i]);
					sb.AppendLine();

					// An extra artist line is printed only when GetTrackArtistOrAlbumArtist(i)
					// differs from the album Artist.
					if (albumDetailedInfo.GetTrackArtistOrAlbumArtist(i) != albumDetailedInfo.Artist) {
						sb.Append("  ");
						sb.AppendFormat("Artist {0}", albumDetailedInfo.GetTrackArtistOrAlbumArtist(i));
						sb.AppendLine();
					}

					sb.Append("  ");
					// ExtTitles is read with the same index i as Titles.
					sb.AppendFormat("Comment: {0}", albumDetailedInfo.ExtTitles[i]);
					sb.AppendLine();
				}

				MessageBox.Show(sb.ToString(), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
			} else {
				_messageBoxes.ErrorBoxAsync("Connection error.");
			}
		}

		private void btnLocalFile_Click(object sender, EventArgs e)
		{
			// The dialog starts in the working directory and accepts one existing file. If it is
			// cancelled, the form stays open.
			using (OpenFileDialog openFileDialog = FileDialogFactory.OpenFileDialog(_directory)) {
				openFileDialog.CheckFileExists = true;
				openFileDialog.CheckPathExists = true;
				openFileDialog.Multiselect = false;
				openFileDialog.Filter = "*.*|*.*";

				if (openFileDialog.ShowDialog() == DialogResult.OK) {
					var loadAlbumDetailFromFile =
						new LoadAlbumDetailFromFile(
							new LoadAlbumDetailFromFileConfiguration(openFileDialog.FileName));
					ProcessingForm.StartNewWorkingUnit(loadAlbumDetailFromFile);

					var writeInfoFromFreeDBToFiles = new WriteInfoFromFreeDBToFiles(_mp3Config,
						new WriteInfoFromFreeDBToFilesConfiguration(_messageBoxes,
							_directory, _subdirectories, _tags, _confirmations, _ignoreErrors,
							_fieldsTextsAndUsage, loadAlbumDetailFromFile.AlbumInfo
							));

					// The parsed file is written straight away without showing the album first,
					// and then the form closes.
					ProcessingForm.StartNewWorkingUnit(writeInfoFromFreeDBToFiles);
					Close();
				}
			}
		}

		private void lvAlbums_DoubleClick(object sender, EventArgs e)
		{
			// Double-click goes through the button, so once the button is disabled after an error
			// this path does nothing too.
			btnAlbumInfo.PerformClick();
		}
	}
}
