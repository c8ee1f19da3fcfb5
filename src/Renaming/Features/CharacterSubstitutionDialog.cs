/*
 * Collects the From and To strings for character substitution in a fixed-size dialog, and callers
 * read them through the From and To properties after it closes with OK. OK starts disabled, and
 * both text boxes share one TextChanged handler that re-checks the input. Enter and Escape map to
 * OK and Cancel.
 */
using System;
using System.Windows.Forms;

namespace ID3renamer.Renaming.Features
{
    /// <summary>
    /// Dialog for Character substitution renaming feature
    /// </summary>
    class CharacterSubstitutionDialog : Form
    {
        #region Controls declaration

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private ID3renamer.Controls.FormHeading formHeading1;
        private System.Windows.Forms.TextBox tbFrom;
        private System.Windows.Forms.TextBox tbTo;

        #endregion

        #region Properties

        /// <summary>
        /// Get from-string written by user
        /// </summary>
        public String From
        {
            get
            {
                return tbFrom.Text;
            }
        }

        /// <summary>
        /// Get to-string written by user
        /// </summary>
        public String To
        {
            get
            {
                return tbTo.Text;
            }
        }

        #endregion

        public CharacterSubstitutionDialog()
        {
            InitializeComponent();
        }

        #region Event handler

        /// <summary>
        /// OK is enabled only when both boxes hold text and To is no longer than From, so every To
        /// character has a From partner. For example, From "abc" with To "xy" passes, but From "a"
        /// with To "xy" does not.
        /// </summary>
        private void tbFrom_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = !tbFrom.Text.Equals(String.Empty)
                            && !tbTo.Text.Equals(String.Empty)
                            && tbFrom.Text.Length >= tbTo.Text.Length;
        }

        #endregion

        #region Microsoft generated code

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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbFrom = new System.Windows.Forms.TextBox();
            this.tbTo = new System.Windows.Forms.TextBox();
            this.formHeading1 = new ID3renamer.Controls.FormHeading();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(48, 123);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(151, 123);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tbFrom
            // 
            this.tbFrom.Location = new System.Drawing.Point(48, 71);
            this.tbFrom.Name = "tbFrom";
            this.tbFrom.Size = new System.Drawing.Size(178, 20);
            this.tbFrom.TabIndex = 0;
            this.tbFrom.TextChanged += new System.EventHandler(this.tbFrom_TextChanged);
            // 
            // tbTo
            // 
            this.tbTo.Location = new System.Drawing.Point(48, 97);
            this.tbTo.Name = "tbTo";
            this.tbTo.Size = new System.Drawing.Size(178, 20);
            this.tbTo.TabIndex = 1;
            this.tbTo.TextChanged += new System.EventHandler(this.tbFrom_TextChanged);
            // 
            // formHeading1
            // 
            this.formHeading1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.formHeading1.ContentText = "Type characters for substitution. Every character will be replaced with another.";
            this.formHeading1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHeading1.HeadingText = "Character substitution";
            this.formHeading1.Location = new System.Drawing.Point(0, 0);
            this.formHeading1.Name = "formHeading1";
            this.formHeading1.Size = new System.Drawing.Size(292, 65);
            this.formHeading1.TabIndex = 2;
            this.formHeading1.TabStop = false;
            // 
            // CharacterSubstitutionDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 156);
            this.Controls.Add(this.tbTo);
            this.Controls.Add(this.tbFrom);
            this.Controls.Add(this.formHeading1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharacterSubstitutionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Character substitution";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
