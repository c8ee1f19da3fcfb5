/*
 * Shows the current values of UserConfig.Default in the dialog's check boxes and text boxes when
 * it loads. On OK it copies every control back into the same settings object and saves it. Load
 * and OK name the same settings one by one, so a setting added to one handler must also be added
 * to the other, or it will be shown but never stored, or stored from a control that was never
 * filled.
 */
using System;
using System.Windows.Forms;
using ID3renamer.Configuration;

namespace ID3renamer
{
	/// <summary>
	/// Edits the settings that no other screen edits. OK stores and saves them, Cancel leaves them.
	/// </summary>
	internal partial class PreferencesForm : ID3renamerStandardForm
	{
		public PreferencesForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds a new array on each access. Its order is what ties a box to a setting: position i
		/// maps to the key SpecialChar(i+1), so tbSpecialChar1 goes with SpecialChar1.
		/// </summary>
		private TextBox[] SpecialCharTextBoxes
		{
			get { return new[] { tbSpecialChar1, tbSpecialChar2, tbSpecialChar3, tbSpecialChar4, tbSpecialChar5, tbSpecialChar6, tbSpecialChar7, tbSpecialChar8, tbSpecialChar9 }; }
		}

		private void PreferencesForm_Load(object sender, EventArgs e)
		{
			var config = UserConfig.Default;
			chBID3v1.Checked = config.ID3v1;
			chBID3v2.Checked = config.ID3v2;
			chBID3v2NotUnicode.Checked = config.ID3v2NotUnicode;
			chBSubDirs.Checked = config.SubDirs;
			chBConfirm.Checked = config.Confirm;
			chBNoWarning.Checked = config.NoWarning;
			chBNewVerAtStart.Checked = config.NewVerAtStart;
			tbFreeDBServer.Text = config.FreeDBServer;
			// SpecialChar1..9 replace \ / : * ? " < > | in that order.
			var boxes = SpecialCharTextBoxes;
			for (int i = 0; i < boxes.Length; i++)
				boxes[i].Text = (string)config["SpecialChar" + (i + 1)];
			chBLastTab.Checked = config.LastTab;
			chBLastDirectories.Checked = config.LastDirectories;
			chBSaveAppWindowPos.Checked = config.SaveAppWindowPos;
			chBSaveAppWindowSize.Checked = config.SaveAppWindowSize;
			chBRenameConfig.Checked = config.RenameConfig;
			chBWriteConfig.Checked = config.WriteConfig;
			chBSpecialConfig.Checked = config.SpecialConfig;
			chBWriteFeaturesConfig.Checked = config.WriteFeaturesConfig;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			var config = UserConfig.Default;
			config.ID3v1 = chBID3v1.Checked;
			config.ID3v2 = chBID3v2.Checked;
			config.ID3v2NotUnicode = chBID3v2NotUnicode.Checked;
			config.SubDirs = chBSubDirs.Checked;
			config.Confirm = chBConfirm.Checked;
			config.NoWarning = chBNoWarning.Checked;
			config.NewVerAtStart = chBNewVerAtStart.Checked;
			config.FreeDBServer = tbFreeDBServer.Text;
			var boxes = SpecialCharTextBoxes;
			for (int i = 0; i < boxes.Length; i++)
				config["SpecialChar" + (i + 1)] = boxes[i].Text;
			config.LastTab = chBLastTab.Checked;
			config.LastDirectories = chBLastDirectories.Checked;
			config.SaveAppWindowPos = chBSaveAppWindowPos.Checked;
			config.SaveAppWindowSize = chBSaveAppWindowSize.Checked;
			config.RenameConfig = chBRenameConfig.Checked;
			config.WriteConfig = chBWriteConfig.Checked;
			config.SpecialConfig = chBSpecialConfig.Checked;
			config.WriteFeaturesConfig = chBWriteFeaturesConfig.Checked;
			// Save runs only after every property has been assigned, so it writes the values from
			// all the controls in one call.
			config.Save();
		}
	}
}
