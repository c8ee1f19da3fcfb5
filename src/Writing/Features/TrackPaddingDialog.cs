/*
 * Asks for the count of digits the track numbers are padded to with leading zeros; callers read
 * it through PaddingCount after the dialog closes with OK. Enter and Escape map to OK and Cancel.
 */
using System.Windows.Forms;

namespace ID3renamer.Writing.Features
{
    /// <summary>
    /// Dialog for Track padding writing feature
    /// </summary>
    class TrackPaddingDialog : Form
    {
        #region Controls declaration

        /// <summary>
        /// Holds the form's components; InitializeComponent never assigns it, so Dispose finds it
        /// null unless other code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private ID3renamer.Controls.FormHeading formHeading1;
        /// <summary>
        /// InitializeComponent sets its Maximum to 9 and its starting Value to 2, so the dialog
        /// opens offering two digits.
        /// </summary>
        private ID3renamer.Controls.NonEmptyNumericUpDown udPadding;

        #endregion

        #region Properties

        /// <summary>
        /// Get the wanted count of track digits
        /// </summary>
        public int PaddingCount
        {
            get
            {
                // Value is a decimal, and the cast to int drops any fraction: 2 gives 2.
                return (int)udPadding.Value;
            }
        }

        #endregion

        public TrackPaddingDialog()
        {
            // Builds the controls and sets btnOK and btnCancel as AcceptButton and CancelButton.
            InitializeComponent();
        }

        #region Microsoft generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not components was disposed, so the form and its child controls are
            // always released.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.udPadding = new ID3renamer.Controls.NonEmptyNumericUpDown();
            this.formHeading1 = new ID3renamer.Controls.FormHeading();
            ((System.ComponentModel.ISupportInitialize)(this.udPadding)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(48, 97);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(151, 97);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // udPadding
            // 
            this.udPadding.Location = new System.Drawing.Point(48, 71);
            this.udPadding.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.udPadding.Name = "udPadding";
            this.udPadding.Size = new System.Drawing.Size(35, 20);
            this.udPadding.TabIndex = 0;
            this.udPadding.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // formHeading1
            // 
            this.formHeading1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.formHeading1.ContentText = "Type the count of digits. Track numbers will be padded with leading zeros.";
            this.formHeading1.Dock = System.Windows.Forms.DockStyle.Top;
            this.formHeading1.HeadingText = "Track padding";
            this.formHeading1.Location = new System.Drawing.Point(0, 0);
            this.formHeading1.Name = "formHeading1";
            this.formHeading1.Size = new System.Drawing.Size(292, 65);
            this.formHeading1.TabIndex = 3;
            this.formHeading1.TabStop = false;
            // 
            // TrackPaddingDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 130);
            this.Controls.Add(this.udPadding);
            this.Controls.Add(this.formHeading1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrackPaddingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Track padding";
            ((System.ComponentModel.ISupportInitialize)(this.udPadding)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
