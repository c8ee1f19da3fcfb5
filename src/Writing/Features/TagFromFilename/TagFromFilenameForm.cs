/*
 * A dialog that lets the user test a regular expression against one randomly chosen MP3 file name
 * and build tag field templates from its groups, then hands them to a batch job. Picking the
 * sample file, toggling the extension or full-path options, or editing the pattern re-strips the
 * file name and re-runs the match, which refreshes the group table, the per-field previews and
 * whether Continue is enabled. Editing a field template only refreshes the previews. On Continue,
 * the templates are written into the used slots of the field array and a RegularExpressionFilling
 * job is started with the stored settings. Closing the form by either button saves the dialog's
 * state to the user configuration.
 */
using ID3renamer.Common;
using ID3renamer.Configuration;
using ID3renamer.Core;
using ID3renamer.IO;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ID3renamer.Writing.Features.TagFromFilename
{
	internal partial class TagFromFilenameForm : ID3renamerStandardForm
	{
		/// <summary>
		/// Apart from _currentRandomFile, these hold the constructor arguments; btnContinue_Click
		/// passes them unchanged into the batch job's configuration.
		/// </summary>
		private MP3FileConfiguration _mp3Config;
		private IMessageBoxes _messageBoxes;
		private string _directory;
		private bool _subdirectories;
		private bool _confirmations;
		private bool _ignoreErrors;
		private TagsUsage _tags;
		/// <summary>
		/// A null slot marks a tag field as unused; non-null slots are overwritten in place with
		/// the template text when Continue is pressed.
		/// </summary>
		private FieldsTextsAndUsage _fieldsTextsAndUsage;

		/// <summary>
		/// Kept unstripped so that either checkbox can re-strip it without picking a new file;
		/// empty when the directory has no MP3 files.
		/// </summary>
		private string _currentRandomFile;

		public TagFromFilenameForm(MP3FileConfiguration mp3Config, IMessageBoxes messageBoxes, string Directory, bool Subdirectories, TagsUsage Tags, bool Confirmations, bool IgnoreErrors, FieldsTextsAndUsage fieldsTextsAndUsage)
		{
			InitializeComponent();
			_mp3Config = mp3Config;
			_messageBoxes = messageBoxes;
			_directory = Directory;
			_subdirectories = Subdirectories;
			_tags = Tags;
			_confirmations = Confirmations;
			_ignoreErrors = IgnoreErrors;
			_fieldsTextsAndUsage = fieldsTextsAndUsage;
		}

		private void DisableUnusedFields(FieldsTextsAndUsage fieldsTextsAndUsage)
		{
			if (fieldsTextsAndUsage[0] == null)
			{
				lblArtist.Enabled = false;
				tbArtist.Enabled = false;
				lblArtistResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[1] == null)
			{
				lblAlbum.Enabled = false;
				tbAlbum.Enabled = false;
				lblAlbumResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[2] == null)
			{
				lblTitle.Enabled = false;
				tbTitle.Enabled = false;
				lblTitleResult.Enabled = false;
			}
			
			
			if (fieldsTextsAndUsage[4] == null)
			{
				lblYear.Enabled = false;
				tbYear.Enabled = false;
				lblYearResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[3] == null)
			{
				lblTrack.Enabled = false;
				tbTrack.Enabled = false;
				lblTrackResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[5] == null)
			{
				lblGenre.Enabled = false;
				tbGenre.Enabled = false;
				lblGenreResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[6] == null)
			{
				lblComment.Enabled = false;
				tbComment.Enabled = false;
				lblCommentResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[13] == null)
			{
				lblAlbumArtist.Enabled = false;
				tbAlbumArtist.Enabled = false;
				lblAlbumArtistResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[7] == null)
			{
				lblComposer.Enabled = false;
				tbComposer.Enabled = false;
				lblComposerResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[8] == null)
			{
				lblCopyright.Enabled = false;
				tbCopyright.Enabled = false;
				lblCopyrightResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[9] == null)
			{
				lblLink.Enabled = false;
				tbLink.Enabled = false;
				lblLinkResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[10] == null)
			{
				lblLanguage.Enabled = false;
				tbLanguage.Enabled = false;
				lblLanguageResult.Enabled = false;
			}

			if (fieldsTextsAndUsage[11] == null)
			{
				lblEncoder.Enabled = false;
				tbEncoder.Enabled = false;
				lblEncoderResult.Enabled = false;
			}
			
			if (fieldsTextsAndUsage[12] == null)
			{
				lblDiscNumber.Enabled = false;
				tbDiscNumber.Enabled = false;
				lblDiscNumberResult.Enabled = false;
			}
		}

		private void TagFromFilenameForm_Shown(object sender, EventArgs e)
		{
			RefreshRandomFile();
		}

		/// <summary>
		/// Picks a new sample file, strips it according to both checkboxes, and re-runs the full
		/// match so the table, previews and Continue button describe that file.
		/// </summary>
		private void RefreshRandomFile()
		{
			_currentRandomFile = GetRandomFile(_directory, _subdirectories);
			lblRandomFilenamePlace.Text = RegularExpressionFilling.StripFileName(_currentRandomFile, chBExcludeExtension.Checked, chBUseFullPath.Checked);
			RecomputeMatchesAndFields(cbREFormula.Text, lblRandomFilenamePlace.Text);
		}

		private string GetRandomFile(string directory, bool subdirectories)
		{
			// The search option follows the subdirectories flag, so the sample may come from a
			// nested folder only when subdirectories are included.
			string[] files = FileSystem.GetMP3Files(directory, subdirectories ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly, true).ToArray();
			if (files.Length == 0)
				return string.Empty;

			Random random = new Random();
			// Random.Next excludes its upper bound, so with 5 files the index is 0 to 4.
			return files[random.Next(0, files.Length)];
		}

		/// <summary>
		/// Shares the re-strip and recompute steps with chBUseFullPath_CheckedChanged; LoadConfig
		/// also triggers this when it changes the stored checkbox state.
		/// </summary>
		private void chBExcludeExtension_CheckedChanged(object sender, EventArgs e)
		{
			// refresh state
			lblRandomFilenamePlace.Text = RegularExpressionFilling.StripFileName(_currentRandomFile, chBExcludeExtension.Checked, chBUseFullPath.Checked);
			RecomputeMatchesAndFields(cbREFormula.Text, lblRandomFilenamePlace.Text);
		}

		private void chBUseFullPath_CheckedChanged(object sender, EventArgs e)
		{
			// refresh state
			lblRandomFilenamePlace.Text = RegularExpressionFilling.StripFileName(_currentRandomFile, chBExcludeExtension.Checked, chBUseFullPath.Checked);
			RecomputeMatchesAndFields(cbREFormula.Text, lblRandomFilenamePlace.Text);
		}

		private void cbREFormula_TextChanged(object sender, EventArgs e)
		{
			RecomputeMatchesAndFields(cbREFormula.Text, lblRandomFilenamePlace.Text);
		}

		/// <summary>
		/// Returns false both for a pattern that does not match and for one Regex rejects; an
		/// unbalanced pattern such as "(.*" throws ArgumentException, which is caught here and
		/// leaves match null. The null is never used because callers only read match on a true
		/// result.
		/// </summary>
		private bool TestMatches(string reFormula, string input, out Match match)
		{
			try
			{
				match = Regex.Match(input, reFormula);
			}
			catch (ArgumentException)
			{
				match = null;
				return false;
			}
			return match.Success;
		}

		/// <summary>
		/// Continue is enabled only while the current pattern matches the sample. For example,
		/// "(..) - (.*)" against "01 - Intro" matches with $1 = "01" and $2 = "Intro", so the table
		/// shows two rows and Continue is enabled.
		/// </summary>
		private void RecomputeMatchesAndFields(string reFormula, string input)
		{
			if (TestMatches(reFormula, input, out Match m))
			{
				ShowMatches(m);
				ShowResultsForFields(m);
				btnContinue.Enabled = true;
			}
			else
			{
				btnContinue.Enabled = false;
				ClearMatches();
				ClearResultsForFields();
			}
		}

		/// <summary>
		/// Used when only a field template changes: the pattern and sample are the same, so the
		/// group table and the Continue button are left as they are.
		/// </summary>
		private void RecomputeFields(string reFormula, string input)
		{
			if (TestMatches(reFormula, input, out Match m))
			{
				ShowResultsForFields(m);
			}
			else
			{
				ClearResultsForFields();
			}
		}

		private void ShowMatches(Match m)
		{
			// Clear only removes the labels, so they are disposed to free their handles.
			foreach (Control control in this.tableLayoutPanel1.Controls.Cast<Control>().ToArray())
				control.Dispose();
			this.tableLayoutPanel1.Controls.Clear();

			// Group 0 is the whole match and gets no row; a pattern without groups leaves the
			// table empty. Row i - 1 holds group i, so $1 lands in row 0.
			if (m.Groups.Count > 1)
			{
				for (int i = 1; i < m.Groups.Count; i++)
				{
					Label lblMatchIndex = new Label();
					lblMatchIndex.Text = string.Format("${0}  =", i);
					this.tableLayoutPanel1.Controls.Add(lblMatchIndex, 0, i - 1);
					Label lblMatchValue = new Label();
					lblMatchValue.Text = m.Groups[i].Value;
					lblMatchValue.AutoSize = true;
					this.tableLayoutPanel1.Controls.Add(lblMatchValue, 1, i - 1);
				}

				FixTableLayoutScrollbars();
			}
		}
		
		private void ClearMatches()
		{
			foreach (Control control in this.tableLayoutPanel1.Controls.Cast<Control>().ToArray())
				control.Dispose();
			this.tableLayoutPanel1.Controls.Clear();
			FixTableLayoutScrollbars();
		}

		/// <summary>
		/// Switching AutoScroll off and on, then growing and shrinking the height by one scrollbar
		/// height, makes the panel redo its layout and scrollbars; the net height is unchanged.
		/// </summary>
		private void FixTableLayoutScrollbars()
		{
			// toggle to refresh scrollbars
			this.tableLayoutPanel1.AutoScroll = false;
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.Height += SystemInformation.HorizontalScrollBarHeight;
			this.tableLayoutPanel1.Height -= SystemInformation.HorizontalScrollBarHeight;
		}

		/// <summary>
		/// Match.Result expands $n references in each template against the current match, so with
		/// the example above a title template of "$2" previews as "Intro". Previews are computed
		/// for disabled fields too.
		/// </summary>
		private void ShowResultsForFields(Match match)
		{
			lblArtistResult.Text = match.Result(tbArtist.Text);
			lblAlbumResult.Text = match.Result(tbAlbum.Text);
			lblTitleResult.Text = match.Result(tbTitle.Text);
			lblYearResult.Text = match.Result(tbYear.Text);
			lblTrackResult.Text = match.Result(tbTrack.Text);
			lblGenreResult.Text = match.Result(tbGenre.Text);
			lblCommentResult.Text = match.Result(tbComment.Text);
			lblAlbumArtistResult.Text = match.Result(tbAlbumArtist.Text);
			lblComposerResult.Text = match.Result(tbComposer.Text);
			lblCopyrightResult.Text = match.Result(tbCopyright.Text);
			lblLinkResult.Text = match.Result(tbLink.Text);
			lblLanguageResult.Text = match.Result(tbLanguage.Text);
			lblEncoderResult.Text = match.Result(tbEncoder.Text);
			lblDiscNumberResult.Text = match.Result(tbDiscNumber.Text);
		}

		private void ClearResultsForFields()
		{
			lblArtistResult.Text = string.Empty;
			lblAlbumResult.Text = string.Empty;
			lblTitleResult.Text = string.Empty;
			lblYearResult.Text = string.Empty;
			lblTrackResult.Text = string.Empty;
			lblGenreResult.Text = string.Empty;
			lblCommentResult.Text = string.Empty;
			lblAlbumArtistResult.Text = string.Empty;
			lblComposerResult.Text = string.Empty;
			lblCopyrightResult.Text = string.Empty;
			lblLinkResult.Text = string.Empty;
			lblLanguageResult.Text = string.Empty;
			lblEncoderResult.Text = string.Empty;
			lblDiscNumberResult.Text = string.Empty;
		}

		/// <summary>
		/// Every field text box is wired to this one handler, so a change in any template refreshes
		/// all previews.
		/// </summary>
		private void FieldsTextBoxes_TextChanged(object sender, EventArgs e)
		{
			RecomputeFields(cbREFormula.Text, lblRandomFilenamePlace.Text);
		}

		/// <summary>
		/// The pattern and checkbox states are read at the moment of the click, so the job uses
		/// exactly what the preview showed. Close then raises FormClosing, which saves the
		/// configuration.
		/// </summary>
		private void btnContinue_Click(object sender, EventArgs e)
		{
			PrepareFieldsTextsAndUsage(ref _fieldsTextsAndUsage);
			ProcessingForm.StartNewWorkingUnit(new RegularExpressionFilling(_mp3Config, new RegularExpressionFillingConfiguration(_messageBoxes, _directory, _subdirectories, _tags, _confirmations, _ignoreErrors, _fieldsTextsAndUsage, cbREFormula.Text, chBExcludeExtension.Checked, chBUseFullPath.Checked)));
			this.Close();
		}

		/// <summary>
		/// A null slot marks a tag field as unused. Only used slots get the pattern text, so null
		/// slots stay null for the batch job. Slot 3 is track and slot 4 is year, so the index
		/// order differs from the order on screen. The same mapping is used in
		/// DisableUnusedFields.
		/// </summary>
		private void PrepareFieldsTextsAndUsage(ref FieldsTextsAndUsage fieldsTextsAndUsage)
		{
			if (fieldsTextsAndUsage[0] != null)
				fieldsTextsAndUsage[0] = tbArtist.Text;

			if (fieldsTextsAndUsage[1] != null)
				fieldsTextsAndUsage[1] = tbAlbum.Text;

			if (fieldsTextsAndUsage[2] != null)
				fieldsTextsAndUsage[2] = tbTitle.Text;

			if (fieldsTextsAndUsage[4] != null)
				fieldsTextsAndUsage[4] = tbYear.Text;

			if (fieldsTextsAndUsage[3] != null)
				fieldsTextsAndUsage[3] = tbTrack.Text;

			if (fieldsTextsAndUsage[5] != null)
				fieldsTextsAndUsage[5] = tbGenre.Text;

			if (fieldsTextsAndUsage[6] != null)
				fieldsTextsAndUsage[6] = tbComment.Text;

			if (fieldsTextsAndUsage[13] != null)
				fieldsTextsAndUsage[13] = tbAlbumArtist.Text;

			if (fieldsTextsAndUsage[7] != null)
				fieldsTextsAndUsage[7] = tbComposer.Text;

			if (fieldsTextsAndUsage[8] != null)
				fieldsTextsAndUsage[8] = tbCopyright.Text;

			if (fieldsTextsAndUsage[9] != null)
				fieldsTextsAndUsage[9] = tbLink.Text;

			if (fieldsTextsAndUsage[10] != null)
				fieldsTextsAndUsage[10] = tbLanguage.Text;

			if (fieldsTextsAndUsage[11] != null)
				fieldsTextsAndUsage[11] = tbEncoder.Text;

			if (fieldsTextsAndUsage[12] != null)
				fieldsTextsAndUsage[12] = tbDiscNumber.Text;
		}

		private void lblRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			RefreshRandomFile();
		}

		/// <summary>
		/// Runs on every close, including Cancel, so the last pattern and templates are kept even
		/// when no job is started.
		/// </summary>
		private void TagFromFilenameForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveConfig();
		}

		private void SaveConfig()
		{
			// When WriteFeaturesConfig is false nothing is written, though LoadConfig still reads
			// the stored values on the next opening.
			if (UserConfig.Default.WriteFeaturesConfig)
			{
				UserConfig.Default.TagFromFilename_LastRE			= cbREFormula.Text;
				UserConfig.Default.TagFromFilename_ExcludeExtension	= chBExcludeExtension.Checked;
				UserConfig.Default.TagFromFilename_UseFullPath		= chBUseFullPath.Checked;
				UserConfig.Default.TagFromFilename_Artist			= tbArtist.Text;
				UserConfig.Default.TagFromFilename_Album			= tbAlbum.Text;
				UserConfig.Default.TagFromFilename_Title			= tbTitle.Text;
				UserConfig.Default.TagFromFilename_Track			= tbTrack.Text;
				UserConfig.Default.TagFromFilename_DiscNumber		= tbDiscNumber.Text;
				UserConfig.Default.TagFromFilename_Year				= tbYear.Text;
				UserConfig.Default.TagFromFilename_Genre			= tbGenre.Text;
				UserConfig.Default.TagFromFilename_Comment			= tbComment.Text;
				UserConfig.Default.TagFromFilename_AlbumArtist		= tbAlbumArtist.Text;
				UserConfig.Default.TagFromFilename_Composer			= tbComposer.Text;
				UserConfig.Default.TagFromFilename_Copyright		= tbCopyright.Text;
				UserConfig.Default.TagFromFilename_Link				= tbLink.Text;
				UserConfig.Default.TagFromFilename_Language			= tbLanguage.Text;
				UserConfig.Default.TagFromFilename_Encoder			= tbEncoder.Text;
			}
		}

		/// <summary>
		/// Setting these properties raises the controls' change handlers, so the restored pattern,
		/// checkbox states and templates recompute the previews through the usual paths; a checkbox
		/// handler only fires if the stored value differs from the designer default.
		/// </summary>
		private void LoadConfig()
		{
			cbREFormula.Text		= UserConfig.Default.TagFromFilename_LastRE;
			chBExcludeExtension.Checked	= UserConfig.Default.TagFromFilename_ExcludeExtension;
			chBUseFullPath.Checked		= UserConfig.Default.TagFromFilename_UseFullPath;
			tbArtist.Text				= UserConfig.Default.TagFromFilename_Artist;
			tbAlbum.Text				= UserConfig.Default.TagFromFilename_Album;
			tbTitle.Text				= UserConfig.Default.TagFromFilename_Title;
			tbTrack.Text				= UserConfig.Default.TagFromFilename_Track;
			tbDiscNumber.Text			= UserConfig.Default.TagFromFilename_DiscNumber;
			tbYear.Text					= UserConfig.Default.TagFromFilename_Year;
			tbGenre.Text				= UserConfig.Default.TagFromFilename_Genre;
			tbComment.Text				= UserConfig.Default.TagFromFilename_Comment;
			tbAlbumArtist.Text			= UserConfig.Default.TagFromFilename_AlbumArtist;
			tbComposer.Text				= UserConfig.Default.TagFromFilename_Composer;
			tbCopyright.Text			= UserConfig.Default.TagFromFilename_Copyright;
			tbLink.Text					= UserConfig.Default.TagFromFilename_Link;
			tbLanguage.Text				= UserConfig.Default.TagFromFilename_Language;
			tbEncoder.Text				= UserConfig.Default.TagFromFilename_Encoder;
		}

		/// <summary>
		/// The sample file is chosen before LoadConfig so that the change handlers it triggers have
		/// a file to strip and match. Shown later calls RefreshRandomFile again, once the restored
		/// options are in place.
		/// </summary>
		private void TagFromFilenameForm_Load(object sender, EventArgs e)
		{
			DisableUnusedFields(_fieldsTextsAndUsage);
			RefreshRandomFile();
			LoadConfig();
		}
	}
}
