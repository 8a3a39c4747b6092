/*
 * Loads the owning main form's trading settings into a tabbed dialog when it is built, and lets
 * the user edit them. Check boxes switch their related inputs on or off. Ok writes freshly built
 * settings objects and flags back into the owner, then asks it to recompute the lot size from the
 * current bid, ask and equity. Cancel writes nothing back, apart from the dates that loading may
 * have already moved forward. Shortcut entries are matched to controls purely by list position, so
 * loading and saving must keep the same nine-slot order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace VeltaLor
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Main form whose fields serve as both the source of every loaded value and the target of
        /// every saved one; the dialog keeps no settings of its own.
        /// </summary>
        frmMainForm owner;

        public OptionsForm(frmMainForm frmMainForm)
        {
            // Must run before anything else here, because the load methods below touch controls
            // that only exist after it.
            InitializeComponent();

            this.owner = frmMainForm;   //get access to main Form
            // Spreads the tabs evenly across the control. Integer division on the designer width
            // gives 318 / 5 = 63 pixels per tab. The height is the font height plus 5 so captions
            // fit.
            tbOptions.ItemSize = new Size(tbOptions.Width / tbOptions.TabCount, tbOptions.Font.Height + 5);

            this.loadSLTPManagement(); //load the values from main Form
            loadPartialClose();
            loadShortcuts();
            loadTimeManagement();
            loadScreenshot();
            loadInfo();

        }

        /// <summary>
        /// Setting a NumericUpDown Value outside its Minimum/Maximum throws. That lands in the
        /// catch, and every field after the failing one keeps its designer default; for example, a
        /// negative TSStep fails because the step box has the default minimum of 0.
        /// </summary>
        private void loadSLTPManagement() 
        {
            try
            {
                cbTrailingStop.Checked = Convert.ToBoolean(this.owner.sltpManagement.TSon);
                nudTrailingStart.Value = Convert.ToDecimal(this.owner.sltpManagement.TSStart);
                // Setting Checked already fires the CheckedChanged handler, but only when the
                // value changes. Stored false matches the designer default, so Enabled is set
                // explicitly here as well.
                nudTrailingStart.Enabled = cbTrailingStop.Checked;
                nudTrailingDistance.Value = Convert.ToDecimal(this.owner.sltpManagement.TSDistance);
                nudTrailingDistance.Enabled = cbTrailingStop.Checked;
                nudTrailingStep.Value = Convert.ToDecimal(this.owner.sltpManagement.TSStep);
                nudTrailingStep.Enabled = cbTrailingStop.Checked;

                cbBreakEven.Checked = Convert.ToBoolean(this.owner.sltpManagement.BEon);
                nudBreakEvenStart.Value = Convert.ToDecimal(this.owner.sltpManagement.BEStart);
                nudBreakEvenStart.Enabled = cbBreakEven.Checked;
                nudBreakEvenDistance.Value = Convert.ToDecimal(this.owner.sltpManagement.BEDistance);
                nudBreakEvenDistance.Enabled = cbBreakEven.Checked;

                cbGlobalSL.Checked = Convert.ToBoolean(this.owner.sltpManagement.GlobalSLon);
                nudGlobalSL.Value = Convert.ToDecimal(this.owner.sltpManagement.GlobalSLValue);
                nudGlobalSL.Enabled = cbGlobalSL.Checked;

                cbGlobalTP.Checked = Convert.ToBoolean(this.owner.sltpManagement.GlobalTPon);
                nudGlobalTP.Value = Convert.ToDecimal(this.owner.sltpManagement.GlobalTPValue);
                nudGlobalTP.Enabled = cbGlobalTP.Checked;

            }
            catch(Exception d)
            {
                MessageBox.Show(d.ToString());
            }
        }     

        private void loadInfo()
        {

            try
            {
                // Plain flag copies from the owner; each one is written back unchanged in
                // btnSave_Click.
                cbOneClick.Checked = this.owner.oneClickTrading;
                cbExecutionInfo.Checked = this.owner.infoRealization;
                cbErrorInfo.Checked = this.owner.infoError;
                cbConvertCFD.Checked = this.owner.convertCFD;

            }
            catch (Exception d)
            {
                MessageBox.Show("loadInfo:" + d);
            }
        }

        private void loadScreenshot()
        {
            try
            {
                // A true Type selects the whole-window capture and false selects the chart
                // capture, matching how btnSave_Click rebuilds Type from the radio buttons.
                if (this.owner.Screenshot.Type)
                    rbScreenshotWindow.Checked = true;
                else
                    rbScreenshotChart.Checked = true;

                tbScreenshotFolderName.Text = this.owner.Screenshot.Path;
                tbScreenshotName.Text = this.owner.Screenshot.Name;
            }
            catch(Exception d)
            {
                System.Windows.Forms.MessageBox.Show(d.ToString());
            }
        }

        private void loadPartialClose()
        {
            try
            {
                // Clears first so the grid holds exactly the owner's list. Cell order (use,
                // points, percent, SL/TP) must match the designer column order.
                this.dgvPartialClose.Rows.Clear();
                foreach (PartialClose pc in this.owner.lPartialClose)
                {
                    // Adding a row with a points value raises CellValueChanged, which recomputes
                    // the SL/TP text from the sign of points.
                    this.dgvPartialClose.Rows.Add(new object[] { pc.isUsed, pc.pips, pc.percent, pc.SLTP });                    
                }
            }
            catch (Exception d)
            {
                MessageBox.Show("Load Partial Close: " + d.ToString());
            }

        }

        private void loadShortcuts()
        {
            try
            { 
                // Slot 0 holds only the master on/off switch; slots 1 to 8 hold one action each.
                // The list must have at least nine entries or indexing throws and the remaining
                // controls stay unloaded.
                cbUseShortcuts.Checked = this.owner.lShortcuts[0].useShortcut;
                // Repeats the CheckedChanged logic because assigning an unchanged Checked value
                // raises no event, and the designer leaves every control on this tab enabled.
                foreach (Control c in tpShortcuts.Controls)
                {
                    if (c.Name != cbUseShortcuts.Name)
                    {
                        c.Enabled = cbUseShortcuts.Checked;
                    }
                }

                cbOpenBuy.Checked = this.owner.lShortcuts[1].useShortcut;
                // specialKey is used directly as a combo index, so it must be -1 (no selection) or
                // 0 to 4 for the five modifier entries; any other value throws here.
                cmbOpenBuy.SelectedIndex = this.owner.lShortcuts[1].specialKey;
                tbOpenBuy.Text = this.owner.lShortcuts[1].key;

                cbOpenSell.Checked = this.owner.lShortcuts[2].useShortcut;
                cmbOpenSell.SelectedIndex = this.owner.lShortcuts[2].specialKey;
                tbOpenSell.Text = this.owner.lShortcuts[2].key;

                cbCloseAll.Checked = this.owner.lShortcuts[3].useShortcut;
                cmbCloseAll.SelectedIndex = this.owner.lShortcuts[3].specialKey;
                tbCloseAll.Text = this.owner.lShortcuts[3].key;

                cbCloseOpenBuy.Checked = this.owner.lShortcuts[4].useShortcut;
                cmbCloseOpenBuy.SelectedIndex = this.owner.lShortcuts[4].specialKey;
                tbCloseOpenBuy.Text = this.owner.lShortcuts[4].key;

                cbCloseOpenSell.Checked = this.owner.lShortcuts[5].useShortcut;
                cmbCloseOpenSell.SelectedIndex = this.owner.lShortcuts[5].specialKey;
                tbCloseOpenSell.Text = this.owner.lShortcuts[5].key;

                cbClosePendingBuy.Checked = this.owner.lShortcuts[6].useShortcut;
                cmbClosePendingBuy.SelectedIndex = this.owner.lShortcuts[6].specialKey;
                tbClosePendingBuy.Text = this.owner.lShortcuts[6].key;

                cbClosePendingSell.Checked = this.owner.lShortcuts[7].useShortcut;
                cmbClosePendingSell.SelectedIndex = this.owner.lShortcuts[7].specialKey;
                tbClosePendingSell.Text = this.owner.lShortcuts[7].key;

                cbScreenshot.Checked = this.owner.lShortcuts[8].useShortcut;
                cmbScreenshot.SelectedIndex = this.owner.lShortcuts[8].specialKey;
                tbScreenshot.Text = this.owner.lShortcuts[8].key;

            }
            catch (Exception d)
            {
                MessageBox.Show("Load shortcuts: " +d.ToString());
            }
        }

        private void loadTimeManagement()
        {
            try
            {
                cbCloseOrders.Checked = this.owner.timeManagement.closeOrdersOn;
                // Any stored day earlier than exactly 24 hours ago is pulled up to that moment.
                // The new value is written into the owner's object, not just the picker, so it
                // stays even if the dialog is cancelled.
                if (this.owner.timeManagement.closeOrdersDay < DateTime.Now.AddDays(-1))
                    this.owner.timeManagement.closeOrdersDay = DateTime.Now.AddDays(-1);
                dtpCloseOrdersDay.Value = this.owner.timeManagement.closeOrdersDay;
                // The hour is kept as the raw masked text, for example "09:30:00", and saved back
                // the same way.
                mtbCloseOrdersHour.Text = this.owner.timeManagement.closeOrdersHour;

                
                cbTimeOpenBuy.Checked = this.owner.timeManagement.openBuyOn;
                if (this.owner.timeManagement.openBuyDay < DateTime.Now.AddDays(-1))
                    this.owner.timeManagement.openBuyDay = DateTime.Now.AddDays(-1);
                dtpOpenBuyDay.Value = this.owner.timeManagement.openBuyDay;
                mtbOpenBuyHour.Text = this.owner.timeManagement.openBuyHour;

                
                cbTimeOpenSell.Checked = this.owner.timeManagement.openSellOn;
                if (this.owner.timeManagement.openSellDay < DateTime.Now.AddDays(-1))
                    this.owner.timeManagement.openSellDay = DateTime.Now.AddDays(-1);
                dtpOpenSellDay.Value = this.owner.timeManagement.openSellDay;
                mtbOpenSellHour.Text = this.owner.timeManagement.openSellHour;

            }
            catch (Exception d)
            {
                MessageBox.Show("loadTimeManagement:"+d);
            }

        
        
        }

        /// <summary>
        /// Keeps the three trailing inputs editable only while trailing is switched on; their
        /// values are saved either way.
        /// </summary>
        private void cbTrailingStop_CheckedChanged(object sender, EventArgs e)
        {
            nudTrailingStart.Enabled = cbTrailingStop.Checked;
            nudTrailingDistance.Enabled = cbTrailingStop.Checked;
            nudTrailingStep.Enabled = cbTrailingStop.Checked;
        }

        private void cbBreakEven_CheckedChanged(object sender, EventArgs e)
        {
            nudBreakEvenStart.Enabled = cbBreakEven.Checked;
            nudBreakEvenDistance.Enabled = cbBreakEven.Checked;
        }

        /// <summary>
        /// Strips hours, minutes, seconds and sub-second ticks in turn, leaving the same date at
        /// 00:00:00. Example: 14:35:20.5 loses 14 h, 35 min, 20 s and 5,000,000 ticks, giving
        /// 00:00:00.0 on that date.
        /// </summary>
        public DateTime dateTimeSetMidnight(DateTime dt)
        {
            DateTime newDateTime = dt.AddHours(-dt.Hour);
            newDateTime = newDateTime.AddMinutes(-dt.Minute);
            return newDateTime.AddSeconds(-dt.Second).AddTicks(-(dt.Ticks % TimeSpan.TicksPerSecond));
        }

        /// <summary>
        /// Each section replaces the owner's objects or lists instead of editing them in place, so
        /// anything holding the old instances does not see the change.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //SLTP Management
            this.owner.sltpManagement = new SLTPManagement(cbTrailingStop.Checked, Convert.ToInt32(nudTrailingStart.Value),
                                                 Convert.ToInt32(nudTrailingDistance.Value), Convert.ToInt32(nudTrailingStep.Value),
                                                 cbBreakEven.Checked, Convert.ToInt32(nudBreakEvenStart.Value), Convert.ToInt32(nudBreakEvenDistance.Value),
                                                 cbGlobalSL.Checked, Convert.ToDouble(nudGlobalSL.Value), cbGlobalTP.Checked, Convert.ToDouble(nudGlobalTP.Value));

            //Partial Close
            this.owner.lPartialClose.Clear();
            // Stops one short of RowCount so the grid's empty new-row placeholder at the bottom is
            // skipped.
            for (int i = 0; i < dgvPartialClose.RowCount - 1; i++)
            {
                // Convert treats an empty cell as false, "" or 0, so a partly filled row is still
                // saved with those defaults.
                this.owner.lPartialClose.Add(new PartialClose(Convert.ToBoolean(this.dgvPartialClose.Rows[i].Cells["use"].Value),
                    Convert.ToString(this.dgvPartialClose.Rows[i].Cells["SLTP"].Value),
                    Convert.ToDouble(this.dgvPartialClose.Rows[i].Cells["points"].Value), Convert.ToDouble(this.dgvPartialClose.Rows[i].Cells["percent"].Value)));
            }
           
            //Shortcuts
            this.owner.lShortcuts.Clear();
            // The rebuild order here defines the slot indices that loadShortcuts reads. Slot 0
            // carries only the master flag, with index 0 and an empty key.
            this.owner.lShortcuts.Add(new Shortcut(this.cbUseShortcuts.Checked, "useShortcuts", 0, ""));
            this.owner.lShortcuts.Add(new Shortcut(this.cbOpenBuy.Checked, "OpenBuy", cmbOpenBuy.SelectedIndex,this.tbOpenBuy.Text));
            this.owner.lShortcuts.Add(new Shortcut(this.cbOpenSell.Checked, "OpenSell", cmbOpenSell.SelectedIndex, this.tbOpenSell.Text));
            this.owner.lShortcuts.Add(new Shortcut(this.cbCloseAll.Checked, "CloseAll", cmbCloseAll.SelectedIndex, this.tbCloseAll.Text));
            this.owner.lShortcuts.Add(new Shortcut(this.cbCloseOpenBuy.Checked, "CloseOpenBuy", cmbCloseOpenBuy.SelectedIndex, this.tbCloseOpenBuy.Text));
            this.owner.lShortcuts.Add(new Shortcut(this.cbCloseOpenSell.Checked, "CloseOpenSell", cmbCloseOpenSell.SelectedIndex, this.tbCloseOpenSell.Text));
            this.owner.lShortcuts.Add(new Shortcut(this.cbClosePendingBuy.Checked, "ClosePendingBuy", cmbClosePendingBuy.SelectedIndex, this.tbClosePendingBuy.Text));
            this.owner.lShortcuts.Add(new Shortcut(this.cbClosePendingSell.Checked, "ClosePendingSell", cmbClosePendingSell.SelectedIndex, this.tbClosePendingSell.Text));
            this.owner.lShortcuts.Add(new Shortcut(this.cbScreenshot.Checked, "Screenshot", cmbScreenshot.SelectedIndex, this.tbScreenshot.Text));

            //Time Management
            this.owner.timeManagement = new TimeManagement(this.cbCloseOrders.Checked, dateTimeSetMidnight(this.dtpCloseOrdersDay.Value), 
                this.mtbCloseOrdersHour.Text, this.cbTimeOpenBuy.Checked,dateTimeSetMidnight(this.dtpOpenBuyDay.Value), this.mtbOpenBuyHour.Text,
                this.cbTimeOpenSell.Checked, dateTimeSetMidnight(this.dtpOpenSellDay.Value), this.mtbOpenSellHour.Text);
           
            //Info
            this.owner.oneClickTrading = this.cbOneClick.Checked;
            // Flags copied straight back to the owner; see loadInfo for the reverse path.
            this.owner.infoRealization = this.cbExecutionInfo.Checked;
            this.owner.infoError = this.cbErrorInfo.Checked;
            this.owner.convertCFD = this.cbConvertCFD.Checked;

            //Screenshot
            bool type = false;
            // Window radio checked maps to true, and anything else maps to false (chart).
            if (rbScreenshotWindow.Checked)
                type = true;
            this.owner.Screenshot = new ScreenshotManagement(type,this.tbScreenshotFolderName.Text,this.tbScreenshotName.Text);

            // Runs after every setting above is stored, so the lot calculation sees the new
            // values.
            this.owner.calculateLotFromRisk(this.owner.fd.bid, this.owner.fd.ask, this.owner.fd.equity);
            this.Close();
        }

        //Option EXIT
        private void btnCancel_Click(object sender, EventArgs e)
        {
           
            // Leaves all owner settings as they were, except day clamping already done in
            // loadTimeManagement.
            this.Close();

            
        }

        private void cbUseShortcuts_CheckedChanged(object sender, EventArgs e)
        {
            bool use = this.cbUseShortcuts.Checked;
            
            // Walks only the tab's direct children and skips the master check box itself, so
            // turning it off cannot leave it disabled.
            foreach (Control c in tpShortcuts.Controls)
            {
                if (c.Name != cbUseShortcuts.Name)
                {
                    c.Enabled = use;
                }
            }
        }

        private void dgvPartialClose_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 means the header row, which holds no points value.
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == dgvPartialClose.Columns["points"].Index)
                    {
                        // Only the sign matters: 30 gives "TP", while -20 or 0 gives "SL". The
                        // points column limits values to -9999 through 9999.
                        int num = Convert.ToInt32(dgvPartialClose.Rows[e.RowIndex].Cells["points"].Value);
                        if (num > 0)
                            dgvPartialClose.Rows[e.RowIndex].Cells["SLTP"].Value = "TP";
                        else
                            dgvPartialClose.Rows[e.RowIndex].Cells["SLTP"].Value = "SL";
                    }

                }   
                
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("dgvPartialClose_CellValueChanged: " + ex);
            }
        }

        private void dgvPartialClose_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // e.Row is the fresh placeholder row, so Index - 1 is the row the user just began
            // typing in. It gets defaults of SL, 0 points and 50 percent. Setting points to 0 also
            // triggers CellValueChanged, which writes "SL" again.
            dgvPartialClose.Rows[e.Row.Index - 1].Cells["SLTP"].Value = "SL";
            dgvPartialClose.Rows[e.Row.Index - 1].Cells["points"].Value = 0;
            dgvPartialClose.Rows[e.Row.Index - 1].Cells["percent"].Value = 50;
        }

        private void cbCloseOrders_CheckedChanged(object sender, EventArgs e)
        {

            // The day and hour inputs follow this check box; the designer starts them disabled.
            dtpCloseOrdersDay.Enabled = cbCloseOrders.Checked;
            mtbCloseOrdersHour.Enabled = cbCloseOrders.Checked;
        }

        private void cbTimeOpenBuy_CheckedChanged(object sender, EventArgs e)
        {

            // Same enable rule as the close-orders pair, applied to the buy-time inputs.
            dtpOpenBuyDay.Enabled = cbTimeOpenBuy.Checked;
            mtbOpenBuyHour.Enabled = cbTimeOpenBuy.Checked;
        }

        private void cbTimeOpenSell_CheckedChanged(object sender, EventArgs e)
        {

            // Same enable rule as the close-orders pair, applied to the sell-time inputs.
            dtpOpenSellDay.Enabled = cbTimeOpenSell.Checked;
            mtbOpenSellHour.Enabled = cbTimeOpenSell.Checked;
        }

        /// <summary>
        /// Time format validation.
        /// </summary>
        private void mtbOpenSellHour_Validating(object sender, CancelEventArgs e)
        {
            MaskedTextBox txt = sender as MaskedTextBox;
            // Accepts ss, mm:ss or hh:mm:ss with hours 0-23 and minutes and seconds 0-59, each
            // with an optional leading digit. "23:59:59" matches; "24:00:00" and "12:60:00" do
            // not.
            string strRegex = @"^(?:(?:([01]?\d|2[0-3]):)?([0-5]?\d):)?([0-5]?\d)$"; ;
            if (txt != null)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(txt.Text, strRegex, System.Text.RegularExpressions.RegexOptions.CultureInvariant))
                {
                    MessageBox.Show("Not a valid time format ('hh:mm:ss').");
                    // Cancelling keeps focus in the box, so the user cannot leave it until the
                    // text matches.
                    e.Cancel = true;
                    txt.Select(0, txt.Text.Length);
                }
            }
        }

        /// <summary>
        /// Time format validation.
        /// </summary>       

        private void mtbOpenBuyHour_Validating(object sender, CancelEventArgs e)
        {
            MaskedTextBox txt = sender as MaskedTextBox;

            // Same pattern as the sell-hour check; see there for accepted forms and examples.
            string strRegex = @"^(?:(?:([01]?\d|2[0-3]):)?([0-5]?\d):)?([0-5]?\d)$"; ;
           
            if (txt != null)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(txt.Text, strRegex, System.Text.RegularExpressions.RegexOptions.CultureInvariant))
                {
                    MessageBox.Show("Not a valid time format ('hh:mm:ss').");
                    e.Cancel = true;
                    txt.Select(0, txt.Text.Length);
                }
            }
        }

        /// <summary>
        /// Time format validation.
        /// </summary>       
        private void mtbCloseOrdersHour_Validating(object sender, CancelEventArgs e)
        {
            MaskedTextBox txt = sender as MaskedTextBox;

            // Same pattern and behaviour as the other two hour validators.
            string strRegex = @"^(?:(?:([01]?\d|2[0-3]):)?([0-5]?\d):)?([0-5]?\d)$"; ;
            if (txt != null)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(txt.Text, strRegex, System.Text.RegularExpressions.RegexOptions.CultureInvariant))
                {
                    MessageBox.Show("Not a valid time format ('hh:mm:ss').");
                    e.Cancel = true;
                    txt.Select(0, txt.Text.Length);
                }
            }
        }
  
           
        //Global SL Check
        private void cbGlobalSL_CheckedChanged(object sender, EventArgs e)
        {
            // Only toggles editability; the value is saved whether or not the box is checked.
            nudGlobalSL.Enabled = cbGlobalSL.Checked;          
        }

        //Global TP Check
        private void cbGlobalTP_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the global stop loss toggle, applied to take profit.
            nudGlobalTP.Enabled = cbGlobalTP.Checked;
        }

        //Choose Screenshot Folder
        private void btnChooseScreenshotFolder_Click(object sender, EventArgs e)
        {

            // The dialog runs on its own thread, which is marked as a background thread so it does
            // not keep the process alive on exit.
            Thread t = new Thread(FolderSelectDialog);
            t.IsBackground = true;
            // The folder browser is a shell dialog that needs a single-threaded apartment, and
            // this must be set before Start.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        private void FolderSelectDialog()
        {
            // A new dialog is built on this thread. The designer's folderBrowserDialog1 is not
            // used, and no owner window is passed to ShowDialog.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();            
            DialogResult result = folderDialog.ShowDialog();

            // Controls belong to the UI thread, so the chosen path is marshalled there with
            // BeginInvoke. The handle check skips the update if the form's window no longer
            // exists.
            if (result == DialogResult.OK && this.IsHandleCreated)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.tbScreenshotFolderName.Text = folderDialog.SelectedPath;
                });
            }
        }
    }
}
