/*
 * Lets the user change display colours and fonts held in static fields on Variables. Change, or a
 * double-click on the list, opens a colour or font dialog for the selected entry and writes the
 * result straight into the matching field by reference. Restore Default Fonts copies the kept
 * fonts back, and Done saves everything through MainWorker.SaveColorsAndFonts before closing.
 * Edits take effect in Variables as soon as a dialog returns OK, so closing the window another way
 * leaves them changed but not saved here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The colours and fonts kept in Variables, saved to ColorAndFontSettings.xml. The caller
    /// applies them to the main form when this form closes.
    /// </summary>
    public partial class frmColorSelect : Form
    {
        public frmColorSelect()
        {
            InitializeComponent();
        }

        private void frmColorSelect_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 520, 365, true, true, "");
            // With no selection SelectedIndex is -1, which matches no case in btnChange_Click, so
            // selecting the first item makes Change act at once.
            lstItems.SelectedIndex = 0;
        }

        /// <summary>
        /// The dialog opens on the current value, and on Cancel the referenced field keeps its old
        /// colour.
        /// </summary>
        private void PickColor(ref Color c)
        {
            colorDialog1.Color = c;
            if (colorDialog1.ShowDialog() == DialogResult.OK) c = colorDialog1.Color;
        }

        /// <summary>
        /// Like PickColor, but for fonts: a Cancel leaves the field unchanged.
        /// </summary>
        private void PickFont(ref Font f)
        {
            fontDialog1.Font = f;
            if (fontDialog1.ShowDialog() == DialogResult.OK) f = fontDialog1.Font;
        }

        /// <summary>
        /// The cases follow the order of the items in lstItems.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // Each index must match the item's position in lstItems, for example 5 is "Contact
            // List Font" and goes to MainListFont, so inserting or reordering items means
            // renumbering these cases.
            switch (lstItems.SelectedIndex)
            {
                case 0: PickColor(ref Variables.MultiplierColorWorked); break;
                case 1: PickColor(ref Variables.MultiplierColorRemaining); break;
                case 2: PickColor(ref Variables.MultiplierColorNeededSpot); break;
                case 3: PickColor(ref Variables.MainListForecolor); break;
                case 4: PickColor(ref Variables.MainListBackcolor); break;
                case 5: PickFont(ref Variables.MainListFont); break;
                case 6: PickColor(ref Variables.DXListForecolor); break;
                case 7: PickColor(ref Variables.DXListBackcolor); break;
                case 8: PickFont(ref Variables.DXListFont); break;
                case 9: PickColor(ref Variables.ActiveTextBoxBackColor); break;
                case 10: PickColor(ref Variables.FormColor); break;
                case 11: PickColor(ref Variables.FormForeColor); break;
                case 12: PickFont(ref Variables.FormFont); break;
                case 13: PickColor(ref Variables.LabelForeColor); break;
                case 14: PickColor(ref Variables.LabelBackColor); break;
                case 15: PickFont(ref Variables.LabelFont); break;
                case 16: PickColor(ref Variables.TextBoxForeColor); break;
                case 17: PickColor(ref Variables.TextBoxBackColor); break;
                case 18: PickFont(ref Variables.TextBoxFont); break;
            }
        }

        /// <summary>
        /// The fonts the main form had before any saved fonts were applied, kept by Form1_Load.
        /// </summary>
        private void btnRestoreFonts_Click(object sender, EventArgs e)
        {
            // Only the fonts are restored, and colours stay as they are.
            Variables.TextBoxFont = Variables.RestoreTextBoxFont;
            Variables.FormFont = Variables.RestoreFormFont;
            Variables.MainListFont = Variables.RestoreMainListFont;
            Variables.DXListFont = Variables.RestoreDXListFont;
            Variables.LabelFont = Variables.RestoreLabelFont;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Saving comes before Close so the values are stored before the caller applies them.
            MainWorker.SaveColorsAndFonts();
            Close();
        }
    }
}
