/*
 * Shrinks or restores every control on form f to make room for control c along the bottom. Fonts,
 * heights and tops are scaled by one minus ControlSizeToForm, or divided by it. f and c must be
 * assigned before either method is called. Calling one method and then the other returns sizes to
 * roughly where they were, apart from integer rounding: with 0.12, a height of 100 becomes 88 and
 * then 100 again.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZalleDor
{
    public static class ResizeDXSpotting
    {
        /// <summary>
        /// The share of the form's client height given to c, and also the amount every other
        /// control shrinks by.
        /// </summary>
        public static float ControlSizeToForm = .12f;
        public static Form f;
        public static Control c;

        public static void ResizeForDXSpotting() // DX spotting enabled
        {
            // The form is hidden while controls are rescaled and shown again at the end.
            f.Visible = false;
            foreach (Control control in f.Controls)
            {
                try
                {
                    // A control whose font or size cannot be changed is skipped silently.
                    control.Font = new Font(control.Font.Name, control.Font.Size * (1 - ControlSizeToForm),
                                  control.Font.Style, control.Font.Unit);
                    control.Height = System.Convert.ToInt32(control.Height * (1 - ControlSizeToForm));
                    control.Top = System.Convert.ToInt32(control.Top * (1 - ControlSizeToForm));
                }
                catch
                {
                }
            }
            
            // With a client height of 500, c is 60 high and its top is at 435, leaving a 5-pixel
            // bottom margin.
            c.Height = System.Convert.ToInt32(f.ClientSize.Height * ControlSizeToForm);
            c.Top = f.ClientSize.Height - c.Height - 5;
            // c spans 98.8% of the width, starting 0.6% in from the left edge.
            c.Width = System.Convert.ToInt32(f.ClientSize.Width * .988);
            c.Left = System.Convert.ToInt32(f.ClientSize.Width * .006);
            c.Visible = true;
            f.Visible = true;
        }

        public static void ResizeForNODXSpotting() // Dx Spotting not active
        {
            f.Visible = false;
            foreach (Control control in f.Controls)
            {
                try
                {
                    // Dividing by 0.88 undoes the earlier multiplication, so a height of 88
                    // returns to 100.
                    control.Font = new Font(control.Font.Name, control.Font.Size * (1/(1-ControlSizeToForm)),
                                  control.Font.Style, control.Font.Unit);
                    control.Height = System.Convert.ToInt32(control.Height / (1 - ControlSizeToForm));
                    control.Top = System.Convert.ToInt32(control.Top / (1 - ControlSizeToForm));
                }
                catch
                {
                }
            }
            c.Visible = false;
            f.Visible = true;
        }

    }
}
