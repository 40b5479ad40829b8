/*
 * Shows the main form's DX spot list in a separate, larger window and lets a click on a spot fill
 * the main form's entry fields. On load it clones the main list's columns and items, restores the
 * saved window bounds and column layout, and only then subscribes to MainWorker.DXSpotForBigList,
 * so each later spot is cloned onto the top of this list on a background thread. A click copies
 * the spot's call and frequency into the entry controls handed to the constructor, tunes the rig
 * when it is being polled, and sets mode, band and RST values. Column order and width changes only
 * raise flags; the XML files are written on ResizeEnd or on close, and closing also unsubscribes
 * and clears DXFiltering.SeparateDXForm.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class frmDXSpotsLarge : Form
    {
        /// <summary>
        /// The main form's spot list, replaced in the constructor; on load its columns, items,
        /// colors and font are copied from it.
        /// </summary>
        private System.Windows.Forms.ListView LVControlFromMainForm = new ListView();
        /// <summary>
        /// Set by user column reorders and resizes, read by SaveLocationSettings and cleared after
        /// the write; the reset methods also clear them so a deleted layout file is not written
        /// again on close.
        /// </summary>
        private bool NeedToSaveDXColumnOrder = false;
        private bool NeedToSaveDXColumnWidth = false;
        /// <summary>
        /// Stays true until Load ends, so column events raised while saved widths and order are
        /// being restored don't mark the layout as changed.
        /// </summary>
        private bool LoadingForm = true;
        /// <summary>
        /// sortColumn is -1 until the first header click; LastSortOrder is 0 for ascending and 1
        /// for descending.
        /// </summary>
        private int sortColumn = -1;
        private int LastSortOrder = 0;
        /// <summary>
        /// Placeholders, all replaced in the constructor by the main form's entry controls.
        /// </summary>
        TextBox CallField = new TextBox();
        TextBox FrequencyField = new TextBox();
        Control DateTB = new Control();
        Control TimeTB = new Control();
        Control BandTB = new Control();
        Control ModeTB = new Control();
        Control NameTB = new Control();
        Control CommentsTB = new Control();
        Control StateTB = new Control();
        Control CountyTB = new Control();
        Control RstSnt = new Control();
        Control RstRcvd = new Control();

        /// <summary>
        /// The controls are stored before InitializeComponent runs; rr and rs are optional, so
        /// RstRcvd and RstSnt can be null when ClickTryTwo writes RST values.
        /// </summary>
        public frmDXSpotsLarge(ListView l, TextBox c, TextBox f, Control d, Control t, Control b, Control m, Control n, Control com, Control s, Control cou, Control rr = null, Control rs = null)
        {
            CallField = c;
            FrequencyField = f;
            DateTB = d;
            TimeTB = t;
            BandTB = b;
            ModeTB = m;
            NameTB = n;
            CommentsTB = com;
            StateTB = s;
            CountyTB = cou;
            RstRcvd = rr;
            RstSnt = rs;
            LVControlFromMainForm = l;
            InitializeComponent();
        }

        private void frmDXSpotsLarge_Load(object sender, EventArgs e)
        {
            // Each header is cloned, so this list gets its own ColumnHeader objects instead of
            // sharing the main form's.
            lvDXSpotLarge.Columns.Clear();
            for (int i = 0; i < LVControlFromMainForm.Columns.Count; i++)
            {
                ColumnHeader col = new ColumnHeader();
                col = (ColumnHeader)LVControlFromMainForm.Columns[i].Clone();
                lvDXSpotLarge.Columns.Add(col);
            }

            // The settings file is named after the form's Name, so both calls use
            // frmDXSpotsLarge.xml in the user settings folder.
            FormResize.Resize(this, 0, 0, 1904, 553, true, true, MainWorker.userPathSettings + "\\" + this.Name + ".xml");
            FormResize.OpenFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", false, false, false);
            // Widths and order are restored while LoadingForm is still true, so the column events
            // they raise set no save flags.
            LoadColumnWidthDXSpots();
            LoadColumnOrderDXSpots();

            lvDXSpotLarge.BackColor = LVControlFromMainForm.BackColor;
            lvDXSpotLarge.ForeColor = LVControlFromMainForm.ForeColor;
            lvDXSpotLarge.Font = LVControlFromMainForm.Font;
            // Pins the checkbox 35 px in from the bottom-right corner; with the designer's
            // 1904x553 client size and an 89x19 box this gives Top 534 and Left 1780.
            chkStayOnTop.Top = this.ClientSize.Height - chkStayOnTop.Height;
            chkStayOnTop.Left = this.ClientSize.Width - chkStayOnTop.Width - 35;
            // Existing spots are copied before the event is subscribed, and LoadingForm is cleared
            // last.
            LoadItemsOnStart();
            MainWorker.DXSpotForBigList += NewSpot;
            LoadingForm = false;
        }

        /// <summary>
        /// Each spot gets its own lowest-priority thread, so the event's raiser does not wait for
        /// the list update.
        /// </summary>
        private void NewSpot(ListViewItem lv)
        {
           new Thread(() => ProcessData(lv)) { Priority = ThreadPriority.Lowest }.Start();
        }

        private void ProcessData(ListViewItem lv)
        {
            try
            {
                // Passes index 199 to the removal helper once the list holds more than 199 items,
                // then polls every 200 ms until CW.processingCWBuffer is false before adding the
                // clone.
                if (lvDXSpotLarge.Items.Count > 199) FormFunctions.SetRemoveTextListViewItem(this, lvDXSpotLarge, 199);
                while (CW.processingCWBuffer) Thread.Sleep(200);
                // The clone is inserted at index 0 so the newest spot is on top; any exception is
                // swallowed and that spot is dropped.
                ListViewItem v = FormFunctions.SetAddCloneListViewItem(this, lvDXSpotLarge, lv);
                FormFunctions.SetInsertAddTextListViewItem(this, lvDXSpotLarge, v, 0);
            }
            catch
            { }
        }

        private void LoadItemsOnStart()
        {
            try
            {
                // Walks the main list from last to first and inserts each clone at index 0, which
                // keeps the main list's order: for A, B, C, C goes in first, then B above it, then
                // A, giving A, B, C.
                for (int i = LVControlFromMainForm.Items.Count - 1; i > -1; i--)
                {
                    ListViewItem v = FormFunctions.SetAddCloneListViewItem(this, lvDXSpotLarge, LVControlFromMainForm.Items[i]);
                    FormFunctions.SetInsertAddTextListViewItem(this, lvDXSpotLarge, v, 0);
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Unsubscribing comes first so no new spot threads start against this form while it is
        /// being disposed.
        /// </summary>
        private void frmDXSpotsLarge_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainWorker.DXSpotForBigList -= NewSpot;
            SaveLocationSettings();
            DXFiltering.SeparateDXForm = null;
            Dispose();
        }

        private void SaveLocationSettings()
        {
            // Bounds are skipped while minimized, so the restored size is not the minimized one.
            if (this.WindowState != FormWindowState.Minimized) FormResize.SaveFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", false);
            if (NeedToSaveDXColumnOrder == true)
            {
                SaveColumnOrderDXSpots();
                NeedToSaveDXColumnOrder = false;
            }
            if (NeedToSaveDXColumnWidth == true)
            {
                SaveColumnWidthDXSpots();
                NeedToSaveDXColumnWidth = false;
            }
        }

        private void lvDXSpotLarge_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            if (!LoadingForm)
            {
                NeedToSaveDXColumnOrder = true;
                // Focus goes back to the call field after each column drag or resize.
                CallField.Focus();
            }
        }

        private void lvDXSpotLarge_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (!LoadingForm)
            {
                NeedToSaveDXColumnWidth = true;
                CallField.Focus();
            }
        }

        private void lvDXSpotLarge_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void SaveColumnOrderDXSpots()
        {
            ListviewManager.SaveColumnOrder(lvDXSpotLarge, MainWorker.userPathSettings + "\\DXSpotsColumnOrderLarge.xml");
        }

        private void LoadColumnOrderDXSpots()
        {
            ListviewManager.LoadColumnOrder(lvDXSpotLarge, MainWorker.userPathSettings + "\\DXSpotsColumnOrderLarge.xml");
        }

        private void SaveColumnWidthDXSpots()
        {
            ListviewManager.SaveColumnWidth(this,lvDXSpotLarge, MainWorker.userPathSettings + "\\DXSpotsColumnWidthLarge.xml",false);
        }

        private void LoadColumnWidthDXSpots()
        {
            ListviewManager.LoadColumnWidth(lvDXSpotLarge, MainWorker.userPathSettings + "\\DXSpotsColumnWidthLarge.xml");
        }

        /// <summary>
        /// Form.ResizeEnd also fires when a move ends, so moves and resizes both save bounds and
        /// any pending column layout.
        /// </summary>
        private void frmDXSpotsLarge_ResizeEnd(object sender, EventArgs e)
        {
            SaveLocationSettings();
            CallField.Focus();
        }

        private void frmDXSpotsLarge_Resize(object sender, EventArgs e)
        {
            // The list fills the whole client area, and the checkbox is pinned to the corner as in
            // Load.
            lvDXSpotLarge.Width = this.ClientSize.Width;
            lvDXSpotLarge.Height = this.ClientSize.Height;
            chkStayOnTop.Top = this.ClientSize.Height - chkStayOnTop.Height;
            chkStayOnTop.Left = this.ClientSize.Width - chkStayOnTop.Width - 35;

        }

        private void lvDXSpotLarge_Click(object sender, EventArgs e)
        {
          ClickTryTwo();
        }

        /// <summary>
        /// SubItems[1] is taken as the call and SubItems[2] as the frequency. The call is written
        /// to CallField at once, even if the frequency does not parse; all other steps run only
        /// when it does.
        /// </summary>
        private void ClickTryTwo()
        {
            try
            {
            if (lvDXSpotLarge.SelectedItems.Count > 0)
            {
                string call = CallField.Text = lvDXSpotLarge.SelectedItems[0].SubItems[1].Text;
                double frequency = 0;

                if (double.TryParse(lvDXSpotLarge.SelectedItems[0].SubItems[2].Text, out frequency))
                {
                    // The entry fields are cleared, and DoEvents processes pending UI messages
                    // before the call is written back and the caret is moved to its end.
                    CallField.Text = "";
                    DateTB.Text = "";
                    TimeTB.Text = "";
                    BandTB.Text = "";
                    ModeTB.Text = "";
                    NameTB.Text = "";
                    CommentsTB.Text = "";
                    StateTB.Text = "";
                    CountyTB.Text = "";
                    Application.DoEvents();
                    CallField.Text = call;
                    CallField.Focus();
                    CallField.SelectionLength = 0;
                    CallField.SelectionStart = CallField.TextLength;

                    // The rig is tuned only when it is being polled and the frequency is above
                    // zero.
                    if (RigInterface.PollingRig) if (frequency > 0) RigInterface.ChangeFrequency(frequency, true, false);

                    Application.DoEvents();

                    // Any result of DetermineMode other than CW becomes SSB; on the 160 band the
                    // current mode is kept instead, and the result becomes Variables.currentMode.
                    string mode = "SSB";
                    mode = RigInterface.DetermineMode(frequency, mode,false);
                    if (mode != "CW") mode = "SSB";
                    Variables.currentBand = BandSectionStateLookup.BandFromFrequency(frequency.ToString());
                    if (Variables.currentBand == "160") mode = Variables.currentMode;
                    Variables.currentMode = mode;
                    FormFunctions.SetTextToControl(this, ModeTB, mode, 0, true);
                    FormFunctions.SetTextToControl(this, BandTB, Variables.currentBand, 0, true);
                    DXFiltering.OnCompletedClicking();
                    if (mode == "CW")
                    {
                        // The RST fields get the CW or phone default for the chosen mode, then are
                        // blanked again when FillFieldsWhenTabbingFromCall is false.
                        FormFunctions.SetTextToControl(this, RstRcvd, Variables.RSTDefaultCW, 0, true);
                        FormFunctions.SetTextToControl(this, RstSnt, Variables.RSTDefaultCW, 0, true);
                    }
                    else
                    {
                        FormFunctions.SetTextToControl(this, RstRcvd, Variables.RSTDefaultPH, 0, true);
                        FormFunctions.SetTextToControl(this, RstSnt, Variables.RSTDefaultPH, 0, true);
                    }

                    if (Variables.FillFieldsWhenTabbingFromCall == false)
                    {
                        FormFunctions.SetTextToControl(this, RstRcvd, "", 0, true);
                        FormFunctions.SetTextToControl(this, RstSnt, "", 0, true);
                    }

                    // N5 gives five decimals with culture group separators, so 14025.5 shows as
                    // 14,025.50000 under en-US.
                    if(frequency>0)FormFunctions.SetTextToControl(this, FrequencyField, frequency.ToString("N5"), 0, true);

                    Application.DoEvents();
                }
            }
            }
            catch (Exception ex)
            {
                // Any failure while filling the fields is shown to the user in a message box.
                MessageBox.Show(ex.Message);
            }
        }

        private void frmDXSpotsLarge_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With Ctrl held, KeyChar carries the control code, so 15 is Ctrl+O and 23 is Ctrl+W;
            // every Ctrl keypress is swallowed, whether it matches or not.
            if ((ModifierKeys & Keys.Control) != 0)
            {
                if (e.KeyChar == 15)//ctrl + O
                    ResetOrder();
                if (e.KeyChar == 23)//ctrl + W
                    ResetWidths();
                e.KeyChar = '\0';
                e.Handled = true;

            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default, then deletes the saved order file; the
        /// columns on screen keep their order until the form is reopened, and if no file exists no
        /// message appears.
        /// </summary>
        public void ResetOrder()
        {
            DialogResult resx = MessageBox.Show("Are you sure that you want to reset your DX column order to default?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (resx == DialogResult.Yes)
            {
                NeedToSaveDXColumnOrder = false;
                if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\DXSpotsColumnOrderLarge.xml"))
                {
                    ApplicationPath.DeleteFile(MainWorker.userPathSettings + "\\DXSpotsColumnOrderLarge.xml");
                    MessageBox.Show("Please close and reopen this form to complete the default reset.", "Please Close and Reopen this Form", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Same flow as ResetOrder, for the saved column widths file.
        /// </summary>
        public void ResetWidths()
        {
            DialogResult resx = MessageBox.Show("Are you sure that you want to reset your DX Spots column widths to default?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (resx == DialogResult.Yes)
            {
                NeedToSaveDXColumnWidth = false;
                if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\DXSpotsColumnWidthLarge.xml"))
                {
                    ApplicationPath.DeleteFile(MainWorker.userPathSettings + "\\DXSpotsColumnWidthLarge.xml");
                    MessageBox.Show("Please close and reopen this form to complete the default reset.", "Please Close and Reopen this Form", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void chkStayOnTop_CheckedChanged(object sender, EventArgs e)
        {
            TopMost = chkStayOnTop.Checked;
        }

        /// <summary>
        /// Every 3000 ms the timer hides the stay-on-top checkbox, which the designer also starts
        /// hidden.
        /// </summary>
        private void tmrLabelDisplay_Tick(object sender, EventArgs e)
        {
            chkStayOnTop.Visible = false;
        }

        private void lvDXSpotLarge_MouseMove(object sender, MouseEventArgs e)
        {
           
        }

        private void lvDXSpotLarge_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {

                // A new Sorter is built on each click and removed again once the sort is done.
                lvDXSpotLarge.ListViewItemSorter = new Sorter();
                Sorter sorter = (Sorter)lvDXSpotLarge.ListViewItemSorter;
              
                sorter.Column = e.Column;
                
                // Columns 2, 9 and 10 sort as numbers, and any cell there that does not parse as a
                // double is overwritten with "0" in the list itself.
                if (e.Column == 2 || e.Column == 9 || e.Column == 10)
                {
                    int x;
                    double u = 0;
                    string y;
                    for (x = 0; x < lvDXSpotLarge.Items.Count; ++x)
                    {
                        y = lvDXSpotLarge.Items[x].SubItems[e.Column].Text;
                        if (!double.TryParse(y, out u))
                        {
                            lvDXSpotLarge.Items[x].SubItems[e.Column].Text = "0";
                        }
                    }
                    sorter.NumericSort = true;
                }

                // Clicking the same header again flips the direction; a new header starts
                // ascending. For example, header 3 gives ascending, header 3 again gives
                // descending, and then header 5 gives ascending.
                if (e.Column == sortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (LastSortOrder == 0)
                    {
                        sorter.Order = SortOrder.Descending;
                        LastSortOrder = 1;
                    }
                    else
                    {
                        sorter.Order = SortOrder.Ascending;
                        LastSortOrder = 0;
                    }
                }
                else
                {
                    // A newly chosen column is sorted ascending.
                    sorter.Order = SortOrder.Ascending;
                    LastSortOrder = 0;
                }

                // Perform the sort with these new sort options.
                lvDXSpotLarge.Sort();
                sortColumn = sorter.Column;

                // The sorter is detached, so spots inserted later at index 0 stay on top instead
                // of being sorted.
                lvDXSpotLarge.ListViewItemSorter = null;
                sorter = null;
                CallField.Focus();
                }
            catch
            {
                // If sorting fails, focus still goes back to the call field.
                CallField.Focus();
            }
        }
    }
}
