using System.Windows.Forms;

namespace ID3renamer
{
    /// <summary>
    /// Standard ID3renamer form. Mostly all (modeless) forms are derived from this.
    /// </summary>
    internal class ID3renamerStandardForm : Form
    {
        private System.ComponentModel.IContainer components;

        public ID3renamerStandardForm()
        {
            InitializeComponent();

            // The icon is assigned after InitializeComponent so that it overrides whatever the
            // designer code sets.
            Icon = Properties.Resources.Icon_16_32; // enable changing icon at the same place
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not from a finalizer, following
            // the standard dispose pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "ID3renamerStandardForm";
        }
    }
}
