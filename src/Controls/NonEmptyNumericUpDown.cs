/*
 * Sets a cleared box to Minimum before validation runs, so validation never ends with the field
 * blank.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ID3renamer.Controls
{
    public class NonEmptyNumericUpDown : NumericUpDown
    {
        protected override void OnValidating(CancelEventArgs e)
        {
            if (base.Text == string.Empty)
            {
                Value = Minimum;
            }
            base.OnValidating(e);
        }
    }
}
