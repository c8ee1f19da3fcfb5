/*
 * The main window's code: it restores and saves its controls through UserConfig.Default, gathers
 * the checked tag fields, and turns each feature button or menu item into a work object with a
 * matching configuration. Most of those objects go to ProcessingForm.StartNewWorkingUnit, while
 * the FreeDB, MusicBrainz and tag-from-filename features open their own modal forms. The shared
 * state is WorkingPath, whose CurrentPath comes from the command line or saved settings at load,
 * and later from a dropped file or the folder dialog. Almost every action first checks
 * WorkingPath.IsCurrentPathValid and does nothing when it is false. Settings are loaded in Load
 * and saved in FormClosed, and the optional new-version check runs in Shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ID3renamer.Core;
using ID3renamer.Writing;
using ID3renamer.Renaming;
using System.Threading.Tasks;
using System.Diagnostics;
using ID3renamer.Configuration;
using ID3renamer.Special;
using ID3renamer.Common;
using ID3renamer.Renaming.Features;
using ID3renamer.Writing.Features;
using FieldType = ID3renamer.Common.FieldsTextsAndUsage;

namespace ID3renamer
{
	internal partial class MainForm : ID3renamerStandardForm
	{

		/// <summary>
		/// The one folder every operation works on. It is built with this form as its argument, and
		/// each change of CurrentPath raises CurrentPathChanged, which the constructor wires to the
		/// path button's caption.
		/// </summary>
		private WorkingPath WorkingPath { get; set; }
		/// <summary>
		/// Passed into every configuration and feature form, so all work units report through the
		/// same message-box abstraction the form itself uses.
		/// </summary>
		private IMessageBoxes MessageBoxes { get; set; }

		/// <summary>
		/// InitializeComponent must run first, because the lines after it use tsPathButton and
		/// btnPath. The CurrentPathChanged handler is attached here, before Load runs LoadConfig,
		/// so the path restored there already shows on the button.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			// The height change raises tsPathButton.SizeChanged, which InitializeComponent has
			// already wired, so btnPath is resized to match right away.
			this.tsPathButton.Height -= 1; // stupid styles
			this.WorkingPath = new WorkingPath(this);
			// Keeps the vertical button caption in step with every path change, including ones
			// from drag-and-drop and the folder dialog.
			this.WorkingPath.CurrentPathChanged += (sender, e) => this.btnPath.Text = e.NewPath;
			this.MessageBoxes = new WinFormsMessageBoxes();
		}

		#region Methods

		/// <summary>
		/// Each block runs only when its UserConfig flag is on. When a flag is off, the matching
		/// stored values are left as they were, not cleared. The groups mirror LoadConfig one to
		/// one.
		/// </summary>
		private void SaveConfig()
		{
			if (UserConfig.Default.LastTab)
			{
				UserConfig.Default.LastTabIndex = tabControl1.SelectedIndex;
			}
			if (UserConfig.Default.LastDirectories)
			{
				// The collection can be null when nothing has been stored yet, so it is created on
				// demand before use.
				if (UserConfig.Default.LastSelectedDirectories == null)
					UserConfig.Default.LastSelectedDirectories = new System.Collections.Specialized.StringCollection();
				// The list is cleared and refilled with just the current path, so it holds exactly
				// one entry. LoadConfig reads only index 0.
				UserConfig.Default.LastSelectedDirectories.Clear();
				UserConfig.Default.LastSelectedDirectories.AddRange(new string[] { this.WorkingPath.CurrentPath });
			}
			if (UserConfig.Default.SaveAppWindowPos)
			{
				// Location and Size are the outer bounds of the form, and LoadConfig writes them
				// back to the same properties.
				UserConfig.Default.AppWindowPos = this.Location;
			}
			if (UserConfig.Default.SaveAppWindowSize)
			{
				UserConfig.Default.AppWindowSize = this.Size;
			}
			if (UserConfig.Default.RenameConfig)
			{
				UserConfig.Default.RenameFormula = this.cbRenameFormula.Text;
				UserConfig.Default.RenameFolder = this.chBRenameFolder.Checked;
				UserConfig.Default.RenameFolderFormula = this.cbRenameFolderFormula.Text;
				UserConfig.Default.IgnoreBlankFields = this.chBIgnoreFilesWithBlank.Checked;
				UserConfig.Default.TrimLeftPaddingZerosInTrack = this.chBZerosInTrack.Checked;
				// The up-down's Maximum is 9 in the designer, so the cast from decimal to int
				// always fits.
				UserConfig.Default.ZerosInTrack = (int)this.udZerosInTrack.Value;
				UserConfig.Default.ForceOverwrite = this.chBOverwriteSameFiles.Checked;
				UserConfig.Default.ForceOverwriteIfSameAudio = this.chBOverwriteOnlyIfSameAudio.Checked;
			}
			// Each tag field appears as a checked/text pair. A new field needs the same pair here,
			// in LoadConfig and in TextsAndUsage.
			if (UserConfig.Default.WriteConfig)
			{
				UserConfig.Default.ArtistChecked = this.chBArtist.Checked;
				UserConfig.Default.ArtistText = this.tbArtist.Text;
				UserConfig.Default.AlbumChecked = this.chBAlbum.Checked;
				UserConfig.Default.AlbumText = this.tbAlbum.Text;
				UserConfig.Default.TitleChecked = this.chBTitle.Checked;
				UserConfig.Default.TitleText = this.tbTitle.Text;
				UserConfig.Default.TrackChecked = this.chBTrack.Checked;
				UserConfig.Default.TrackText = this.tbTrack.Text;
				UserConfig.Default.DiscNumberChecked = this.chBDiscNumber.Checked;
				UserConfig.Default.DiscNumberText = this.tbDiscNumber.Text;
				UserConfig.Default.YearChecked = this.chBYear.Checked;
				UserConfig.Default.YearText = this.tbYear.Text;
				UserConfig.Default.GenreChecked = this.chBGenre.Checked;
				UserConfig.Default.GenreText = this.tbGenre.Text;
				UserConfig.Default.CommentChecked = this.chBComment.Checked;
				UserConfig.Default.CommentText = this.tbComment.Text;
				UserConfig.Default.AlbumArtistChecked = this.chBAlbumArtist.Checked;
				UserConfig.Default.AlbumArtistText = this.tbAlbumArtist.Text;
				UserConfig.Default.ComposerChecked = this.chBComposer.Checked;
				UserConfig.Default.ComposerText = this.tbComposer.Text;
				UserConfig.Default.CopyrightChecked = this.chBCopyright.Checked;
				UserConfig.Default.CopyrightText = this.tbCopyright.Text;
				UserConfig.Default.LinkChecked = this.chBLink.Checked;
				UserConfig.Default.LinkText = this.tbLink.Text;
				UserConfig.Default.LanguageChecked = this.chBLanguage.Checked;
				UserConfig.Default.LanguageText = this.tbLanguage.Text;
				UserConfig.Default.EncoderChecked = this.chBEncoder.Checked;
				UserConfig.Default.EncoderText = this.tbEncoder.Text;
			}
			if (UserConfig.Default.SpecialConfig)
			{
				UserConfig.Default.GenerateM3UPlaylist_FullPath = this.chBGenerateM3UPlaylistFullPath.Checked;
				UserConfig.Default.GenerateM3UPlaylist_Simple = this.chBGenerateM3UPlaylistSimple.Checked;
				UserConfig.Default.GenerateM3UPlaylist_M3U8 = this.chBGenerateM3UPlaylistM3U8.Checked;
			}
			// Save is called even when every block above was skipped.
			UserConfig.Default.Save();
		}
		/// <summary>
		/// Reload first drops any unsaved in-memory changes, so the controls get what is stored,
		/// not what was set earlier in this session.
		/// </summary>
		private void LoadConfig()
		{
			UserConfig.Default.Reload();
			if (UserConfig.Default.LastTab)
			{
				// The saved index is assigned as it is, so it must be a valid tab index for the
				// three tabs.
				this.tabControl1.SelectedIndex = UserConfig.Default.LastTabIndex;
			}
			// Returns the first remembered directory only when remembering is on and the list has
			// at least one entry. Otherwise it returns String.Empty, so with LastDirectories off
			// the path starts empty unless a command-line argument is given.
			Func<String> lastDirectory = () =>
				{
					if (UserConfig.Default.LastDirectories && UserConfig.Default.LastSelectedDirectories != null && UserConfig.Default.LastSelectedDirectories.Count > 0)
						return UserConfig.Default.LastSelectedDirectories[0];
					else
						return String.Empty;
				};
			// A positional command-line argument takes precedence over the remembered directory.
			// The ?? operator calls lastDirectory only when that argument is null, so the saved setting is
			// not read at all when a path is given.
			this.WorkingPath.CurrentPath = CommandLineArgumentsParser.GetPositionalArgument(0) ?? lastDirectory();
			// Position is restored before size, and both simply overwrite what the designer set.
			if (UserConfig.Default.SaveAppWindowPos)
			{
				this.Location = UserConfig.Default.AppWindowPos;
			}
			if (UserConfig.Default.SaveAppWindowSize)
			{
				this.Size = UserConfig.Default.AppWindowSize;
			}
			if (UserConfig.Default.RenameConfig)
			{
				// Assigning these values raises the handlers wired in the designer, but only on a
				// real change. For example, a formula text going from empty to a saved formula
				// raises TextChanged, which re-runs CanEnableRenamingGo. A saved RenameFolder of
				// false raises CheckedChanged and disables the folder formula box.
				this.cbRenameFormula.Text = UserConfig.Default.RenameFormula;
				this.chBRenameFolder.Checked = UserConfig.Default.RenameFolder;
				this.cbRenameFolderFormula.Text = UserConfig.Default.RenameFolderFormula;
				this.chBIgnoreFilesWithBlank.Checked = UserConfig.Default.IgnoreBlankFields;
				this.chBZerosInTrack.Checked = UserConfig.Default.TrimLeftPaddingZerosInTrack;
				// The stored number must lie within the up-down's range, whose Maximum is 9.
				this.udZerosInTrack.Value = UserConfig.Default.ZerosInTrack;
				this.chBOverwriteSameFiles.Checked = UserConfig.Default.ForceOverwrite;
				this.chBOverwriteOnlyIfSameAudio.Checked = UserConfig.Default.ForceOverwriteIfSameAudio;
			}
			if (UserConfig.Default.WriteConfig)
			{
				// Each field checkbox starts checked in the designer. A saved false raises
				// chBForField_CheckedChanged, which disables the matching text box.
				this.chBArtist.Checked = UserConfig.Default.ArtistChecked;
				this.tbArtist.Text = UserConfig.Default.ArtistText;
				this.chBAlbum.Checked = UserConfig.Default.AlbumChecked;
				this.tbAlbum.Text = UserConfig.Default.AlbumText;
				this.chBTitle.Checked = UserConfig.Default.TitleChecked;
				this.tbTitle.Text = UserConfig.Default.TitleText;
				this.chBTrack.Checked = UserConfig.Default.TrackChecked;
				this.tbTrack.Text = UserConfig.Default.TrackText;
				this.chBDiscNumber.Checked = UserConfig.Default.DiscNumberChecked;
				this.tbDiscNumber.Text = UserConfig.Default.DiscNumberText;
				this.chBYear.Checked = UserConfig.Default.YearChecked;
				this.tbYear.Text = UserConfig.Default.YearText;
				this.chBGenre.Checked = UserConfig.Default.GenreChecked;
				this.tbGenre.Text = UserConfig.Default.GenreText;
				this.chBComment.Checked = UserConfig.Default.CommentChecked;
				this.tbComment.Text = UserConfig.Default.CommentText;
				this.chBAlbumArtist.Checked = UserConfig.Default.AlbumArtistChecked;
				this.tbAlbumArtist.Text = UserConfig.Default.AlbumArtistText;
				this.chBComposer.Checked = UserConfig.Default.ComposerChecked;
				this.tbComposer.Text = UserConfig.Default.ComposerText;
				this.chBCopyright.Checked = UserConfig.Default.CopyrightChecked;
				this.tbCopyright.Text = UserConfig.Default.CopyrightText;
				this.chBLink.Checked = UserConfig.Default.LinkChecked;
				this.tbLink.Text = UserConfig.Default.LinkText;
				this.chBLanguage.Checked = UserConfig.Default.LanguageChecked;
				this.tbLanguage.Text = UserConfig.Default.LanguageText;
				this.chBEncoder.Checked = UserConfig.Default.EncoderChecked;
				this.tbEncoder.Text = UserConfig.Default.EncoderText;
			}
			// These three checkboxes have no handlers, so restoring them only sets their state.
			if (UserConfig.Default.SpecialConfig)
			{
				this.chBGenerateM3UPlaylistFullPath.Checked = UserConfig.Default.GenerateM3UPlaylist_FullPath;
				this.chBGenerateM3UPlaylistSimple.Checked = UserConfig.Default.GenerateM3UPlaylist_Simple;
				this.chBGenerateM3UPlaylistM3U8.Checked = UserConfig.Default.GenerateM3UPlaylist_M3U8;
			}
		}
		/// <summary>
		/// Builds a snapshot of the ID3 tag group at call time, with an entry only for fields whose
		/// checkbox is ticked. An unticked field is left out rather than stored as an empty string.
		/// For example, with only Artist ("X") and Title ("") ticked, the result holds two entries,
		/// Title with an empty value. FieldType is an alias of FieldsTextsAndUsage itself, so the
		/// keys are members of that class.
		/// </summary>
		private FieldsTextsAndUsage TextsAndUsage()
		{
			var retval = new FieldsTextsAndUsage();
			if (this.chBArtist.Checked)
				retval[FieldType.Artist] = this.tbArtist.Text;
			if (this.chBAlbum.Checked)
				retval[FieldType.Album] = this.tbAlbum.Text;
			if (this.chBTitle.Checked)
				retval[FieldType.Title] = this.tbTitle.Text;
			if (this.chBTrack.Checked)
				retval[FieldType.Track] = this.tbTrack.Text;
			if (this.chBYear.Checked)
				retval[FieldType.Year] = this.tbYear.Text;
			if (this.chBGenre.Checked)
				retval[FieldType.Genre] = this.tbGenre.Text;
			if (this.chBComment.Checked)
				retval[FieldType.Comment] = this.tbComment.Text;
			if (this.chBAlbumArtist.Checked)
				retval[FieldType.AlbumArtist] = this.tbAlbumArtist.Text;
			if (this.chBComposer.Checked)
				retval[FieldType.Composer] = this.tbComposer.Text;
			if (this.chBCopyright.Checked)
				retval[FieldType.Copyright] = this.tbCopyright.Text;
			if (this.chBLink.Checked)
				retval[FieldType.Link] = this.tbLink.Text;
			if (this.chBLanguage.Checked)
				retval[FieldType.Language] = this.tbLanguage.Text;
			if (this.chBEncoder.Checked)
				retval[FieldType.Encoder] = this.tbEncoder.Text;
			if (this.chBDiscNumber.Checked)
				retval[FieldType.DiscNumber] = this.tbDiscNumber.Text;
			// Every writing feature, tag synchronizing and the search forms receive this object,
			// so the ticked boxes decide which fields they get.
			return retval;
		}
		/// <summary>
		/// Called by the three help menu items and by the new-version prompt. The argument goes to
		/// Process.Start unchanged.
		/// </summary>
		private void OpenUrl(String path)
		{
			// Mono can't shell-execute an address, so on Unix the desktop's opener gets it.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start(new ProcessStartInfo("xdg-open", path) { UseShellExecute = false });
			else
				Process.Start(path);
		}
		/// <summary>
		/// The two flags separate the manual check from the startup check. Manual (true, false)
		/// reports all three outcomes. Startup (false, true) stays silent on an error and on equal
		/// versions, and speaks only when the server has a newer version.
		/// </summary>
		private async Task PerformNewVersionCheckAsync(bool showMessageIfNoNewVersion, bool onBackground)
		{
			var check = new NewVersionCheck(AssemblyInfo.Version, UserConfig.Default.UI);
			var result = await check.CheckAsync().ConfigureAwait(false);
			// A result value not listed below matches no case, and nothing is shown.
			switch (result.Result)
			{
				case NewVersionCheckResultResult.Error:
					// Only the background check hides errors; the manual check always reports
					// them.
					if (!onBackground)
					{
						await this.MessageBoxes.ErrorBoxAsync("An error occured during version check.");
					}
					break;
				case NewVersionCheckResultResult.SameVersions:
					if (showMessageIfNoNewVersion)
					{
						await this.MessageBoxes.InfoBoxAsync("You're using latest version.");
					}
					break;
				case NewVersionCheckResultResult.LocalVersionOlder:
					// In the format, {0} is a line break, {1} is the server message passed through
					// WrapStringArray, and {2} is the server version cut to three parts by
					// ToString(3). The message reads: the new-version line, then the message, then
					// the question.
					var goToSite = await this.MessageBoxes.QuestionBoxAsync(String.Format("There's a new version ({2}) available:{0}{1}{0}Do you want to go to site to download it?", Environment.NewLine, result.ServerMessage.WrapStringArray(), result.VersionOnServer.ToString(3)));
					if (goToSite)
					{
						OpenUrl("http://www.product-site.example/");
					}
					break;
			}
		}
		/// <summary>
		/// Shared by the five sort items of the playlist menu, which differ only in the sort value.
		/// The save dialog opens in the working folder and is disposed after the work unit starts,
		/// so only its file name is passed on.
		/// </summary>
		private void GenerateM3UPlaylistStartWrapper(M3UPlaylistSort sort)
		{
			if (this.WorkingPath.IsCurrentPathValid)
				using (var sfd = FileDialogFactory.SaveFileDialog(this.WorkingPath.CurrentPath))
				{
					// With M3U8 ticked, DefaultExt becomes "m3u8" and the filter reads "M3U
					// playlist (*.m3u8)|*.m3u8". Otherwise both use "m3u".
					sfd.DefaultExt = chBGenerateM3UPlaylistM3U8.Checked ? "m3u8" : "m3u";
					sfd.Filter = String.Format("M3U playlist (*.{0})|*.{1}", sfd.DefaultExt, sfd.DefaultExt);
					if (sfd.ShowDialog() == DialogResult.OK)
					{
						// A ticked "simple" box selects M3UPlaylistType.Simple, otherwise
						// Extended. Full path and M3U8 are passed through as booleans.
						var gen = new GenerateM3UPlaylist(
							UserConfig.Default.MP3FileConfiguration,
							new GenerateM3UPlaylistConfiguration(
								this.MessageBoxes,
								sfd.FileName,
								this.WorkingPath.CurrentPath,
								UserConfig.Default.TagsUsage,
								new M3UPlaylistOptions(
									sort,
									chBGenerateM3UPlaylistSimple.Checked ? M3UPlaylistType.Simple : M3UPlaylistType.Extended,
									chBGenerateM3UPlaylistFullPath.Checked,
									chBGenerateM3UPlaylistM3U8.Checked
									),
								UserConfig.Default.SubDirs,
								UserConfig.Default.NoWarning
								));
						ProcessingForm.StartNewWorkingUnit(gen);
					}
				}
		}
		/// <summary>
		/// The file formula must contain something other than whitespace. The folder formula is
		/// required only while folder renaming is ticked. For example, a formula of "   " gives
		/// false, and an empty folder formula with folder renaming unticked still gives true.
		/// </summary>
		private Boolean CanEnableRenamingGo()
		{
			if (cbRenameFormula.Text.Trim() == String.Empty)
				return false;
			if (chBRenameFolder.Checked && cbRenameFolderFormula.Text.Trim() == String.Empty)
				return false;
			return true;
		}
		/// <summary>
		/// Maps two checkboxes to three policies. Overwrite off gives NoRewrite whatever the audio
		/// box says. Overwrite on with the audio box off gives RewriteAlways. Both on gives
		/// RewriteOnlyIfAudioLengthEquals. This matches the audio box being disabled while
		/// overwrite is off.
		/// </summary>
		private BaseRenamingConfiguration.RewritePolicy CreateRewritePolicy()
		{
			if (!chBOverwriteSameFiles.Checked)
				return BaseRenamingConfiguration.RewritePolicy.NoRewrite;
			if (!chBOverwriteOnlyIfSameAudio.Checked)
				return BaseRenamingConfiguration.RewritePolicy.RewriteAlways;
			return BaseRenamingConfiguration.RewritePolicy.RewriteOnlyIfAudioLengthEquals;
		}
		#endregion

		#region Events

		#region Form
		/// <summary>
		/// The caption set here replaces the designer's text and carries the three-part assembly
		/// version. LoadConfig runs after it, so restored position and size apply before the form
		/// first shows.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			this.Text = String.Format("{0} {1} [© Example Author - www.product-site.example]", "ID3 renamer", AssemblyInfo.Version.ToString(3));
			LoadConfig();
		}
		/// <summary>
		/// The audio-length option can be edited only while overwriting is allowed, because
		/// CreateRewritePolicy ignores it otherwise.
		/// </summary>
		private void chBOverwriteSameFiles_CheckedChanged(object sender, EventArgs e)
		{
			this.chBOverwriteOnlyIfSameAudio.Enabled = this.chBOverwriteSameFiles.Checked;
		}
		/// <summary>
		/// The handlers below read UserConfig.Default when they are clicked, so any setting this
		/// dialog changes there takes effect for the next operation.
		/// </summary>
		private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var pf = new PreferencesForm())
			{
				pf.ShowDialog();
			}
		}
		/// <summary>
		/// Runs after the window closes, while the controls still hold their values for SaveConfig
		/// to read.
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			SaveConfig();
		}
		#endregion

		#region Renaming
		/// <summary>
		/// Arguments are positional, and the same list is repeated in the path-creating and CDG
		/// variants, so all three must change together. The padding length is passed only when
		/// trimming is ticked: ticked with 2 gives 2, unticked gives null.
		/// </summary>
		private void btnGoRenaming_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var renaming = new BasicRenaming(
					UserConfig.Default.MP3FileConfiguration,
					new BasicRenamingConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						CreateRewritePolicy(),
						chBRenameFolder.Checked,
						UserConfig.Default.SpecialChars,
						UserConfig.Default.TagsUsage,
						cbRenameFormula.Text,
						chBIgnoreFilesWithBlank.Checked,
						chBZerosInTrack.Checked,
						chBZerosInTrack.Checked ? (int?)udZerosInTrack.Value : null,
						cbRenameFolderFormula.Text
						)
					);
				ProcessingForm.StartNewWorkingUnit(renaming);
			}
		}
		/// <summary>
		/// The label and the up-down are enabled together. While trimming is off, the value is not
		/// used, because the renaming handlers pass null.
		/// </summary>
		private void chBZerosInTrack_CheckedChanged(object sender, EventArgs e)
		{
			udZerosInTrack.Enabled = chBZerosInTrack.Checked;
			lblZerosInTrack2.Enabled = chBZerosInTrack.Checked;
		}
		/// <summary>
		/// The Go state is recomputed because CanEnableRenamingGo depends on this checkbox. The
		/// arrow copies the button's state, since both carry the same context menu.
		/// </summary>
		private void chBRenameFolder_CheckedChanged(object sender, EventArgs e)
		{
			cbRenameFolderFormula.Enabled = chBRenameFolder.Checked;
			this.btnGoRenaming.Enabled = CanEnableRenamingGo();
			this.arrGoRenaming.Enabled = this.btnGoRenaming.Enabled;
		}
		/// <summary>
		/// Shared by all fourteen field checkboxes. It relies on naming: the first three characters
		/// ("chB") are dropped and "tb" is prefixed, so chBAlbumArtist finds tbAlbumArtist. A new
		/// field must follow this scheme and sit in gbID3Tag, or its box is never toggled. When
		/// nothing matches, nothing changes.
		/// </summary>
		private void chBForField_CheckedChanged(object sender, EventArgs e)
		{
			String name = (sender as CheckBox).Name.Substring(3);
			foreach (Control item in gbID3Tag.Controls)
			{
				String tbName = "tb" + name;
				if (item.Name == tbName)
				{
					item.Enabled = (sender as CheckBox).Checked;
					break;
				}
			}
		}
		/// <summary>
		/// Reached from the Go button's context menu. It takes the same inputs as plain Go, with
		/// the path-creating renaming class.
		/// </summary>
		private void allowCreatingPathsInFormulaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var renaming = new BasicRenamingWithPathCreating(
					UserConfig.Default.MP3FileConfiguration,
					new BasicRenamingWithPathCreatingConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						CreateRewritePolicy(),
						chBRenameFolder.Checked,
						UserConfig.Default.SpecialChars,
						UserConfig.Default.TagsUsage,
						cbRenameFormula.Text,
						chBIgnoreFilesWithBlank.Checked,
						chBZerosInTrack.Checked,
						chBZerosInTrack.Checked ? (int?)udZerosInTrack.Value : null,
						cbRenameFolderFormula.Text
						)
					);
				ProcessingForm.StartNewWorkingUnit(renaming);
			}
		}
		#endregion

		#region Writing
		/// <summary>
		/// The confirmation is asked before the path check, so it appears even when the path is
		/// invalid, and then nothing runs. The handler is async void because it awaits the question
		/// box.
		/// </summary>
		private async void btnRemoveTag_Click(object sender, EventArgs e)
		{
			var confirmed = await this.MessageBoxes.QuestionBoxAsync("Are you sure?");
			if (confirmed && this.WorkingPath.IsCurrentPathValid)
			{
				var remove = new TagRemove(UserConfig.Default.MP3FileConfiguration,
					new TagRemoveConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.TagsUsage,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning
						)
					);
				ProcessingForm.StartNewWorkingUnit(remove);
			}
		}
		/// <summary>
		/// The field snapshot is taken at click time, so ticking boxes later does not affect a unit
		/// that has already started.
		/// </summary>
		private void btnGoWriting_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var writing = new BasicWriting(UserConfig.Default.MP3FileConfiguration,
					new BasicWritingConfiguration(this.MessageBoxes,
					this.WorkingPath.CurrentPath,
					UserConfig.Default.SubDirs,
					UserConfig.Default.TagsUsage,
					UserConfig.Default.Confirm,
					UserConfig.Default.NoWarning,
					TextsAndUsage()
					));
				ProcessingForm.StartNewWorkingUnit(writing);
			}
		}
		/// <summary>
		/// Context-menu variant of Go with a different writing class. It gets the same arguments as
		/// BasicWriting.
		/// </summary>
		private void trackFromFileorderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var writing = new BasicWritingTrackFromFileOrder(UserConfig.Default.MP3FileConfiguration,
					new BasicWritingTrackFromFileOrderConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.TagsUsage,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						TextsAndUsage()
						)
					);
				ProcessingForm.StartNewWorkingUnit(writing);
			}
		}
		/// <summary>
		/// Any single existing file can be chosen (the filter is *.*). Its full name is added as
		/// the last argument. The dialog starts in the working folder.
		/// </summary>
		private void titleFromFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var ofd = FileDialogFactory.OpenFileDialog(this.WorkingPath.CurrentPath))
				{
					ofd.CheckFileExists = true;
					ofd.CheckPathExists = true;
					ofd.Multiselect = false;
					ofd.Filter = "*.*|*.*";
					if (ofd.ShowDialog() == DialogResult.OK)
					{
						var writing = new BasicWritingTitleFromFile(UserConfig.Default.MP3FileConfiguration,
							new BasicWritingTitleFromFileConfiguration(
								this.MessageBoxes,
								this.WorkingPath.CurrentPath,
								UserConfig.Default.SubDirs,
								UserConfig.Default.TagsUsage,
								UserConfig.Default.Confirm,
								UserConfig.Default.NoWarning,
								TextsAndUsage(),
								ofd.FileName
								)
							);
						ProcessingForm.StartNewWorkingUnit(writing);
					}
				}
			}
		}
		#endregion

		#region Tag synchronizing
		/// <summary>
		/// The menu is not attached to the button, so it is shown at the cursor's screen position.
		/// Its two items choose the direction.
		/// </summary>
		private void btnTagSynchronizing_Click(object sender, EventArgs e)
		{
			cmsWTagSynchronizing.Show(MousePosition.X, MousePosition.Y);
		}
		/// <summary>
		/// From1To2 direction. The field selection is passed along as well, and the configuration
		/// takes no TagsUsage argument.
		/// </summary>
		private void fromID3v1ToID3v2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var tagSync = new TagSynchronizing(
					UserConfig.Default.MP3FileConfiguration,
					new TagSynchronizingConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						TextsAndUsage(),
						TagSynchronizingConfiguration.TagSynchronizingDirection.From1To2
						)
					);
				ProcessingForm.StartNewWorkingUnit(tagSync);
			}
		}
		/// <summary>
		/// Mirror of the handler above with From2To1.
		/// </summary>
		private void fromID3v2ToID3v1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var tagSync = new TagSynchronizing(
					UserConfig.Default.MP3FileConfiguration,
					new TagSynchronizingConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						TextsAndUsage(),
						TagSynchronizingConfiguration.TagSynchronizingDirection.From2To1
						)
					);
				ProcessingForm.StartNewWorkingUnit(tagSync);
			}
		}
		#endregion
		#region Character substitution
		/// <summary>
		/// The renaming variant takes the rewrite policy, the folder flag and SpecialChars from the
		/// Renaming tab. From and To are read from the dialog after OK and before it is disposed.
		/// </summary>
		private void btnCharacterSubstitutionR_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var csf = new Renaming.Features.CharacterSubstitutionDialog())
				{
					if (csf.ShowDialog() == DialogResult.OK)
					{
						var wo = new Renaming.Features.CharacterSubstitution(
							UserConfig.Default.MP3FileConfiguration,
							new Renaming.Features.CharacterSubstitutionConfiguration(
								this.MessageBoxes,
								this.WorkingPath.CurrentPath,
								UserConfig.Default.SubDirs,
								UserConfig.Default.Confirm,
								UserConfig.Default.NoWarning,
								CreateRewritePolicy(),
								chBRenameFolder.Checked,
								UserConfig.Default.SpecialChars,
								csf.From,
								csf.To
								)
							);
						ProcessingForm.StartNewWorkingUnit(wo);
					}
				}
			}
		}
		/// <summary>
		/// The writing variant takes TagsUsage and the field snapshot instead of any renaming
		/// settings.
		/// </summary>
		private void btnCharacterSubstitutionW_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var csf = new Writing.Features.CharacterSubstitutionDialog())
				{
					if (csf.ShowDialog() == DialogResult.OK)
					{
						var wo = new Writing.Features.CharacterSubstitution(
							UserConfig.Default.MP3FileConfiguration,
							new Writing.Features.CharacterSubstitutionConfiguration(
								this.MessageBoxes,
								this.WorkingPath.CurrentPath,
								UserConfig.Default.SubDirs,
								UserConfig.Default.TagsUsage,
								UserConfig.Default.Confirm,
								UserConfig.Default.NoWarning,
								TextsAndUsage(),
								csf.From,
								csf.To
								)
							);
						ProcessingForm.StartNewWorkingUnit(wo);
					}
				}
			}
		}
		#endregion
		#region Remove diacritics
		/// <summary>
		/// Uses only the shared renaming settings (rewrite policy and folder flag). No formula is
		/// involved.
		/// </summary>
		private void btnMakeTitleCaseR_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var wo = new MakeTitleCase(
					UserConfig.Default.MP3FileConfiguration,
					new MakeTitleCaseConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						CreateRewritePolicy(),
						chBRenameFolder.Checked
						)
					);
				ProcessingForm.StartNewWorkingUnit(wo);
			}
		}
		/// <summary>
		/// Same renaming inputs as title case, with the renaming diacritics class.
		/// </summary>
		private void btnRemoveDiacR_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var wo = new Renaming.Features.RemoveDiacritics(
					UserConfig.Default.MP3FileConfiguration,
					new Renaming.Features.RemoveDiacriticsConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						CreateRewritePolicy(),
						chBRenameFolder.Checked
						)
					);
				ProcessingForm.StartNewWorkingUnit(wo);
			}
		}
		/// <summary>
		/// Writing-side diacritics removal, limited by the field snapshot.
		/// </summary>
		private void btnRemoveDiacW_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var wo = new Writing.Features.RemoveDiacritics(
					UserConfig.Default.MP3FileConfiguration,
					new Writing.Features.RemoveDiacriticsConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.TagsUsage,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						TextsAndUsage()
						)
					);
				ProcessingForm.StartNewWorkingUnit(wo);
			}
		}
		#endregion
		#region FreeDB
		/// <summary>
		/// The search form runs modally and is handed everything it needs, including the configured
		/// server. Nothing here passes it to ProcessingForm.
		/// </summary>
		private void btnFreeDB_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var freeDBForm = new Writing.Features.FreeDB.FreeDBSearchingForm(UserConfig.Default.MP3FileConfiguration,
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.TagsUsage,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						TextsAndUsage(),
						UserConfig.Default.FreeDBServer))
				{
					freeDBForm.ShowDialog();
				}
			}
		}
		#endregion
		#region Tag from filename
		/// <summary>
		/// Like the FreeDB form, this form runs modally with the working path, settings and field
		/// snapshot.
		/// </summary>
		private void btnTagFromFilename_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var tag = new Writing.Features.TagFromFilename.TagFromFilenameForm(
						UserConfig.Default.MP3FileConfiguration,
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.TagsUsage,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						TextsAndUsage()))
				{
					tag.ShowDialog();
				}
			}
		}
		#endregion
		#region Help

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUrl("http://www.product-site.example/help");
		}
		private void forumForUsersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUrl("http://www.product-site.example/forum");
		}
		private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenUrl("http://www.product-site.example/");
		}

		/// <summary>
		/// The menu item is disabled while the check runs, so a second click cannot start an
		/// overlapping check.
		/// </summary>
		private async void checkForNewVersionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.checkForNewVersionMenuToolStripMenuItem.Enabled = false;
			await PerformNewVersionCheckAsync(true, false);
			this.checkForNewVersionMenuToolStripMenuItem.Enabled = true;
		}

		/// <summary>
		/// The startup check runs only when NewVerAtStart is set. It runs after the window is
		/// visible, in quiet mode, and disables the manual menu item meanwhile.
		/// </summary>
		private async void MainForm_Shown(object sender, EventArgs e)
		{
			if (UserConfig.Default.NewVerAtStart)
			{
				this.checkForNewVersionMenuToolStripMenuItem.Enabled = false;
				await PerformNewVersionCheckAsync(false, true);
				this.checkForNewVersionMenuToolStripMenuItem.Enabled = true;
			}
		}

		#endregion

		#region Special
		/// <summary>
		/// Same popup pattern as tag synchronizing. Each of the five items calls
		/// GenerateM3UPlaylistStartWrapper with its own sort.
		/// </summary>
		private void btnGenerateM3UPlaylist_Click(object sender, EventArgs e)
		{
			cmsSGenerateM3UPlaylist.Show(MousePosition.X, MousePosition.Y);
		}
		private void inTrackOrderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.Track);
		}
		private void inTitleOrderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.Title);
		}
		private void inAlbumAndTitleOrderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.AlbumTitle);
		}
		private void inDiscAndTrackOrderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.DiscTrack);
		}
		private void inAlphabeticalOrderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GenerateM3UPlaylistStartWrapper(M3UPlaylistSort.Alphabetical);
		}
		#endregion

		#region Form again
		/// <summary>
		/// Only file drops are accepted, shown with the Link effect. Anything else is refused.
		/// </summary>
		private void MainForm_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Link;
			else
				e.Effect = DragDropEffects.None;
		}
		/// <summary>
		/// The first dropped item, file or folder, becomes the working path. Whether it is usable
		/// is checked later through IsCurrentPathValid. Any exception while reading the drop is
		/// caught, and the path stays as it was.
		/// </summary>
		private void MainForm_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				var values = (String[])e.Data.GetData(DataFormats.FileDrop);
				if (values.Length > 0)
					this.WorkingPath.CurrentPath = values[0];
			}
			catch { }
		}

		/// <summary>
		/// Both formula boxes re-run the same check, since either one can make Go valid or invalid.
		/// </summary>
		private void cbRenameFormula_TextChanged(object sender, EventArgs e)
		{
			this.btnGoRenaming.Enabled = CanEnableRenamingGo();
			this.arrGoRenaming.Enabled = this.btnGoRenaming.Enabled;
		}
		private void cbRenameFolderFormula_TextChanged(object sender, EventArgs e)
		{
			this.btnGoRenaming.Enabled = CanEnableRenamingGo();
			this.arrGoRenaming.Enabled = this.btnGoRenaming.Enabled;
		}
		/// <summary>
		/// The browser starts at the current path and hides the new-folder button. Only OK changes
		/// the path, which also updates the button caption through the event.
		/// </summary>
		private void btnPath_Click(object sender, EventArgs e)
		{
			using (var fbd = new FolderBrowserDialog())
			{
				fbd.SelectedPath = this.WorkingPath.CurrentPath;
				fbd.ShowNewFolderButton = false;
				if (fbd.ShowDialog() == DialogResult.OK)
				{
					this.WorkingPath.CurrentPath = fbd.SelectedPath;
				}
			}
		}
		/// <summary>
		/// Keeps the button 3 pixels shorter than the strip. For example, a strip of 520 gives a
		/// button of 517.
		/// </summary>
		private void tsPathButton_SizeChanged(object sender, EventArgs e)
		{
			this.btnPath.Height = this.tsPathButton.Height - 3;
		}
		#endregion

		#region 7.3
		/// <summary>
		/// The padding count comes from the dialog and is read only after OK. The field snapshot is
		/// passed along as well.
		/// </summary>
		private void btnTrackPadding_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var tpf = new TrackPaddingDialog())
				{
					if (tpf.ShowDialog() == DialogResult.OK)
					{
						var wo = new TrackPadding(
							UserConfig.Default.MP3FileConfiguration,
							new TrackPaddingConfiguration(
								this.MessageBoxes,
								this.WorkingPath.CurrentPath,
								UserConfig.Default.SubDirs,
								UserConfig.Default.TagsUsage,
								UserConfig.Default.Confirm,
								UserConfig.Default.NoWarning,
								TextsAndUsage(),
								tpf.PaddingCount
								)
							);
						ProcessingForm.StartNewWorkingUnit(wo);
					}
				}
			}
		}
		/// <summary>
		/// Export always writes XML to the chosen file. Its configuration takes no Confirm flag.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var sfd = FileDialogFactory.SaveFileDialog(this.WorkingPath.CurrentPath))
				{
					sfd.DefaultExt = "xml";
					sfd.Filter = "XML export (*.xml)|*.xml";
					if (sfd.ShowDialog() == DialogResult.OK)
					{
						var wi = new TagsExport(
							UserConfig.Default.MP3FileConfiguration,
							new TagsExportConfiguration(
								this.MessageBoxes,
								sfd.FileName,
								this.WorkingPath.CurrentPath,
								UserConfig.Default.TagsUsage,
								UserConfig.Default.SubDirs,
								UserConfig.Default.NoWarning
								));
						ProcessingForm.StartNewWorkingUnit(wi);
					}
				}
			}
		}
		/// <summary>
		/// Any single existing file can be picked. The import configuration gets the working folder
		/// and the chosen file name, but no field snapshot.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var ofd = FileDialogFactory.OpenFileDialog(this.WorkingPath.CurrentPath))
				{
					ofd.CheckFileExists = true;
					ofd.CheckPathExists = true;
					ofd.Multiselect = false;
					ofd.Filter = "*.*|*.*";
					if (ofd.ShowDialog() == DialogResult.OK)
					{
						var wi = new TagsImport(
							UserConfig.Default.MP3FileConfiguration,
							new TagsImportConfiguration(
								this.MessageBoxes,
								this.WorkingPath.CurrentPath,
								UserConfig.Default.SubDirs,
								UserConfig.Default.TagsUsage,
								UserConfig.Default.Confirm,
								UserConfig.Default.NoWarning,
								ofd.FileName
								));
						ProcessingForm.StartNewWorkingUnit(wi);
					}
				}
			}
		}

		/// <summary>
		/// Modal like the FreeDB form, but with no server argument.
		/// </summary>
		private void btnMusicBrainz_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				using (var mbf = new Writing.Features.MusicBrainz.MusicBrainzSearchingForm(UserConfig.Default.MP3FileConfiguration,
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.TagsUsage,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						TextsAndUsage()))
				{
					mbf.ShowDialog();
				}
			}
		}
		#endregion

		#region 7.4
		/// <summary>
		/// Third variant of Go, with the CDG-handling renaming class. Its arguments must stay in
		/// step with btnGoRenaming_Click.
		/// </summary>
		private void handleCDGFilesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var renaming = new BasicRenamingWithCDGFilesHandling(
					UserConfig.Default.MP3FileConfiguration,
					new BasicRenamingWithCDGFilesHandlingConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						CreateRewritePolicy(),
						chBRenameFolder.Checked,
						UserConfig.Default.SpecialChars,
						UserConfig.Default.TagsUsage,
						cbRenameFormula.Text,
						chBIgnoreFilesWithBlank.Checked,
						chBZerosInTrack.Checked,
						chBZerosInTrack.Checked ? (int?)udZerosInTrack.Value : null,
						cbRenameFolderFormula.Text
						)
					);
				ProcessingForm.StartNewWorkingUnit(renaming);
			}
		}
		/// <summary>
		/// The field snapshot from TextsAndUsage is what this feature receives, so the ticked boxes
		/// define the set that is kept.
		/// </summary>
		private void btnKeepCheckedFields_Click(object sender, EventArgs e)
		{
			if (this.WorkingPath.IsCurrentPathValid)
			{
				var wo = new RemoveTagFieldsExceptSelected(
					UserConfig.Default.MP3FileConfiguration,
					new RemoveTagFieldsExceptSelectedConfiguration(
						this.MessageBoxes,
						this.WorkingPath.CurrentPath,
						UserConfig.Default.SubDirs,
						UserConfig.Default.TagsUsage,
						UserConfig.Default.Confirm,
						UserConfig.Default.NoWarning,
						TextsAndUsage()
						)
					);
				ProcessingForm.StartNewWorkingUnit(wo);
			}
		}
		#endregion

		#endregion
	}
}
