/*
 * Shows a shortened path only while painting; every other read of Text returns the full value.
 */
using System.Windows.Forms;

namespace ID3renamer.Controls
{
    internal class PathToolStripButton : ToolStripButton
    {
        private bool _painting;

        protected override void OnPaint(PaintEventArgs e)
        {
            // The flag limits MinimizePath to Text reads made during base painting.
            this._painting = true;
            base.OnPaint(e);
            this._painting = false;
        }

        public override string Text
        {
            get
            {
                if (!this._painting)
                {
                    return base.Text;
                }
                return base.Text.MinimizePath(this.Font, this.Height);
            }
            set
            {
                base.Text = value;
            }
        }
    }
}
