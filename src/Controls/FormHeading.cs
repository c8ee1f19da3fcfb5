/*
 * Draws a dialog heading band by hand: the heading in bold at a fixed spot, the content text
 * word-wrapped below it, and a dark line along the bottom edge. Setting either text only
 * invalidates the control, so the new text shows on the next paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ID3renamer.Controls
{
    /// <summary>
    /// The heading band at the top of a dialog: a bold heading over a line of explanation.
    /// </summary>
    internal class FormHeading : Control
    {
        private string _headingText;
        private string _contentText;

        public FormHeading()
        {
            // ResizeRedraw repaints the control on every resize, so the wrap width and the bottom
            // line follow the new size.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string HeadingText
        {
            get { return _headingText; }
            set { _headingText = value; Invalidate(); }
        }

        public string ContentText
        {
            get { return _contentText; }
            set { _contentText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var bold = new Font(this.Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, _headingText, bold, new Point(12, 10), this.ForeColor);
            }
            // The box starts 24 px in and 30 px down, and ends 12 px short of the right edge and 2
            // px above the bottom.
            TextRenderer.DrawText(e.Graphics, _contentText, this.Font, new Rectangle(24, 30, this.Width - 36, this.Height - 32),
                this.ForeColor, TextFormatFlags.WordBreak);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, this.Height - 1, this.Width, this.Height - 1);
        }
    }
}
