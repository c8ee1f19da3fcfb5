using System;
using System.Drawing;
using System.Windows.Forms;

namespace ID3renamer.Controls
{
    /// <summary>
    /// The small drop-down arrow beside a Go button; a click opens its context menu below it.
    /// </summary>
    internal class Arrow : Button
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = this.Width / 2, y = this.Height / 2;
            pevent.Graphics.FillPolygon(this.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.ContextMenuStrip != null)
            {
                this.ContextMenuStrip.Show(this, 0, this.Height);
            }
        }
    }
}
