using System;
using System.Windows.Forms;
using System.Drawing;
using VeltaLor.Tools;

namespace VeltaLor
{
    partial class frmMainForm
    {
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cbSlippage_CheckedChanged(object sender, EventArgs e)
        {
            //Check if checkbox and input control on current display mode are enabled and toggle their disabled status.
            panelSettings.Find(isSlippagePanel).controls.Find(isNudSlippage).enabled = cbSlippage.Checked;
            nudSlippage.Enabled = cbSlippage.Checked;
        }

        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cbMaxSpread_CheckedChanged(object sender, EventArgs e)
        {
            //Check if checkbox and input control on current display mode are enabled and toggle their disabled status.
            panelSettings.Find(isMaxSpreadPanel).controls.Find(isNudMaxSpread).enabled = cbMaxSpread.Checked;
            nudMaxSpread.Enabled = cbMaxSpread.Checked;
        }

        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cbComment_CheckedChanged(object sender, EventArgs e)
        {
            //Check if checkbox and input control on current display mode are enabled and toggle their disabled status.
            panelSettings.Find(isCommentPanel).controls.Find(isTbComment).enabled = cbComment.Checked;
            tbComment.Enabled = cbComment.Checked;
        }

        /// <summary>
        /// Toggles the "On Top?" checkbox functionality.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cbAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            //Toggles top window of the main user interface control.
            TopMost = cbAlwaysOnTop.Checked;

            // frmOrder can be null when the order form has not been created, so only the main form
            // is updated then.
            if (frmOrder != null) frmOrder.TopMost = cbAlwaysOnTop.Checked;
            
        }

        private void cbPendingSell_CheckedChanged(object sender, EventArgs e)
        {

            // The stored enabled flag in panelSettings is kept in step with the control's Enabled
            // property on every toggle.
            panelSettings.Find(isPendingPanelTab2).controls.Find(isNudPendingSell).enabled = cbPendingSell.Checked;
            // The pending combo is shared by both sides, so it stays enabled while either side is
            // checked.
            panelSettings.Find(isPendingPanelTab2).controls.Find(isCmbPendingTab2).enabled = cbPendingSell.Checked || cbPendingBuy.Checked;

            nudPendingSell.Enabled = cbPendingSell.Checked;
            cmbPendingTab2.Enabled = cbPendingSell.Checked || cbPendingBuy.Checked;
            
        }

        private void cbPendingBuy_CheckedChanged(object sender, EventArgs e)
        {

            panelSettings.Find(isPendingPanelTab2).controls.Find(isNudPendingBuy).enabled = cbPendingBuy.Checked;
            panelSettings.Find(isPendingPanelTab2).controls.Find(isCmbPendingTab2).enabled = cbPendingSell.Checked || cbPendingBuy.Checked;

            nudPendingBuy.Enabled = cbPendingBuy.Checked;
            cmbPendingTab2.Enabled = cbPendingSell.Checked || cbPendingBuy.Checked;
           
        }

        private void cbSLSell_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isSLPanelTab2).controls.Find(isNudSLSell).enabled = cbSLSell.Checked;
            // The SL combo is shared by both sides and stays enabled while either side is checked.
            panelSettings.Find(isSLPanelTab2).controls.Find(isCmbSLTab2).enabled = cbSLSell.Checked || cbSLBuy.Checked;

            nudSLSell.Enabled = cbSLSell.Checked;
            cmbSLTab2.Enabled = cbSLSell.Checked || cbSLBuy.Checked;

            // Only the SL toggles recompute the lot from risk. The TP toggles do not.
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
        }

        private void cbSLBuy_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isSLPanelTab2).controls.Find(isNudSLBuy).enabled = cbSLBuy.Checked;
            panelSettings.Find(isSLPanelTab2).controls.Find(isCmbSLTab2).enabled = cbSLSell.Checked || cbSLBuy.Checked;
            
            nudSLBuy.Enabled = cbSLBuy.Checked;
            cmbSLTab2.Enabled = cbSLSell.Checked || cbSLBuy.Checked;

            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
            
        }

        private void cbTPSell_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isTPPanelTab2).controls.Find(isNudTPSell).enabled = cbTPSell.Checked;
            // The TP combo is shared by both sides, so it stays enabled while either side is
            // checked.
            panelSettings.Find(isTPPanelTab2).controls.Find(isCmbTPTab2).enabled = cbTPSell.Checked || cbTPBuy.Checked;

            nudTPSell.Enabled = cbTPSell.Checked;
            cmbTPTab2.Enabled = cbTPSell.Checked || cbTPBuy.Checked;
            
        }

        private void cbTPBuy_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isTPPanelTab2).controls.Find(isNudTPBuy).enabled = cbTPBuy.Checked;
            panelSettings.Find(isTPPanelTab2).controls.Find(isCmbTPTab2).enabled = cbTPSell.Checked || cbTPBuy.Checked;

            nudTPBuy.Enabled = cbTPBuy.Checked;
            cmbTPTab2.Enabled = cbTPSell.Checked || cbTPBuy.Checked;
        }

        private void cbSlippageSell_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isSlippagePanelTab2).controls.Find(isNudSlippageSell).enabled = cbSlippageSell.Checked;
            nudSlippageSell.Enabled = cbSlippageSell.Checked;
        }

        private void cbSlippageBuy_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isSlippagePanelTab2).controls.Find(isNudSlippageBuy).enabled = cbSlippageBuy.Checked;
            nudSlippageBuy.Enabled = cbSlippageBuy.Checked;
            
        }

        private void cbMaxSpreadSell_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isMaxSpreadPanelTab2).controls.Find(isNudMaxSpreadSell).enabled = cbMaxSpreadSell.Checked;
            nudMaxSpreadSell.Enabled = cbMaxSpreadSell.Checked;
           
        }

        private void cbMaxSpreadBuy_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isMaxSpreadPanelTab2).controls.Find(isNudMaxSpreadBuy).enabled = cbMaxSpreadBuy.Checked;
            nudMaxSpreadBuy.Enabled = cbMaxSpreadBuy.Checked;
        }

        private void cbCommentSell_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isCommentPanelTab2).controls.Find(isTbCommentSell).enabled = cbCommentSell.Checked;
            tbCommentSell.Enabled = cbCommentSell.Checked;
        }

        private void cbCommentBuy_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isCommentPanelTab2).controls.Find(isTbCommentBuy).enabled = cbCommentBuy.Checked;
            tbCommentBuy.Enabled = cbCommentBuy.Checked;
        }

        /// <summary>
        /// Setting focus to null, so you can use hotkeys with numeric up and down
        /// controls.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void tpDefault_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Setting focus to null, so you can use hotkeys with numeric up and down
        /// controls.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void tpBothSides_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Setting focus to null, so you can use hotkeys with numeric up and down
        /// controls.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void frmMainForm_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// This is a simple event, 
        /// Shows About Dialog.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the main form's TopMost value so the dialog is not hidden behind an
            // always-on-top window. The using block disposes the dialog after it closes.
            using (AboutForm about = new AboutForm() { TopMost = TopMost }) about.ShowDialog();
        }

        /// <summary>
        /// Method that handles the "Open user manual" option of the menu.
        /// Opens the Polish PDF manual when the current culture is Polish, otherwise the English one.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the exact culture names "pl" and "pl-PL" select the Polish manual. Every other
            // culture gets the English one.
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "pl" ||
                System.Globalization.CultureInfo.CurrentCulture.Name == "pl-PL")
            {
                System.Diagnostics.Process.Start("http://tradetools.example/UserManuals/VeltaLorInstrukcja.pdf");
            }
            else
            {
                System.Diagnostics.Process.Start("http://tradetools.example/UserManuals/VeltaLorUserManual.pdf");
            }
        }

        /// <summary>
        /// Simple method that opens a defined link with software presentation.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void sampleVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://youtu.be/PSAv9V55MmE");
        }

        /// <summary>
        /// Method that captures a bitmap image from provided chart and saves it to provided location.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btnScreenshot_Click(object sender, EventArgs e)
        {
            try
            {
                Rectangle r;
                Point p = new Point();

                //Check if full-screen capture is enabled.
                if (Screenshot.Type == true)
                {
                    // Uses the bounds of the screen that contains the point (0,0). A second
                    // monitor is not captured.
                    r = Screen.GetBounds(Point.Empty);
                    
                }
                else 
                {
                    //Get client rectangle from chart handle pointer, as well as window title string.
                    r = Win32Functions.GetClientRect((IntPtr)ChartHandle);
                    // This title is read but not used below.
                    var chartTitle = Win32Functions.GetWindowTitle((IntPtr)ChartHandle);
                    
                    //Translate point p to screen coordinates
                    Win32Functions.ClientToScreen((IntPtr)ChartHandle, ref p);

                    
                }

                // A zero width or height, as with a minimized chart, makes the Bitmap constructor
                // throw. The catch below reports that.
                using (Bitmap bitmap = new Bitmap(r.Width, r.Height))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        if (Screenshot.Type == true)
                        {
                            g.CopyFromScreen(Point.Empty, Point.Empty, r.Size);

                        }
                        else
                            //Copy the real screen to graphical device context of the bitmap image.
                            g.CopyFromScreen(p.X + r.Left, p.Y + r.Top, 0, 0, r.Size);

                        
                    }
                    //Save image to the location specified in the options - filename and chart symbol.
                    bitmap.Save(Screenshot.Path + "\\" + Screenshot.Name + "_" + instrument + "_" + 
                        DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad path or a capture error, is shown in full to the user
                // instead of being rethrown.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Simple method that shows the menu with options below the attached button.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btnView_Click(object sender, EventArgs e)
        {
            //Converts the client location of the button to it's screen coordinates,
            //adds the button height to calculate it's exact coordinates.
            
            
            cmsMain.Show(new Point(btnView.PointToScreen(Point.Empty).X, btnView.PointToScreen(Point.Empty).Y + btnView.Height));
        }

        /// <summary>
        /// Simple method that shows the menu with options below the attached button.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btnTools_Click(object sender, EventArgs e)
        {
            //Converts the client location of the button to it's screen coordinates,
            //adds the button height to calculate it's exact coordinates.
            cmsTools.Show(new Point(btnTools.PointToScreen(Point.Empty).X, btnTools.PointToScreen(Point.Empty).Y + btnTools.Height));
        }

        /// <summary>
        /// Simple method that shows the menu with options below the attached button.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            //Converts the client location of the button to it's screen coordinates,
            //adds the button height to calculate it's exact coordinates.
            cmsHelp.Show(new Point(btnHelp.PointToScreen(Point.Empty).X, btnHelp.PointToScreen(Point.Empty).Y + btnHelp.Height));
        }

        /// <summary>
        /// Queues one of two actions on the form, depending on the checked state of the menu item.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void orderTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item's Checked state decides the action. Unchecked means the order form is
            // shown, checked means it is hidden.
            if (orderTableToolStripMenuItem.Checked == false)
            {
                
                // BeginInvoke queues the call on the UI thread, so it runs after this click
                // handler returns.
                this.BeginInvoke(new MethodInvoker(showOrderForm));
            }
            else
            {
                
                this.BeginInvoke(new MethodInvoker(hideOrderForm));
            }
        }

        /// <summary>
        /// Opens OptionsForm Dialog.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void tradeOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The options dialog gets this form and inherits its TopMost state. It is disposed
            // once closed.
            using (OptionsForm options = new OptionsForm(this) { TopMost = TopMost }) options.ShowDialog();
        }

        /// <summary>
        /// This method is used to open up the preset manager dialog from the menu on the interface.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void presetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
                // The preset dialog gets this form and inherits its TopMost state. It is disposed
                // when closed.
                using (Presets presets = new Presets(this) { TopMost = TopMost }) presets.ShowDialog();
            
        }
       
        /// <summary>
        /// Opens the users manual using CultureInfo built in class
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemToolsUserManual_Click(object sender, EventArgs e)
        {
            // Same culture test as the View menu's manual item. Keep the two in step.
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "pl" ||
               System.Globalization.CultureInfo.CurrentCulture.Name == "pl-PL")
            {
                System.Diagnostics.Process.Start("http://tradetools.example/UserManuals/VeltaLorInstrukcja.pdf");
            }
            else
            {
                System.Diagnostics.Process.Start("http://tradetools.example/UserManuals/VeltaLorUserManual.pdf");
            }
        }

        /// <summary>
        /// Opens a link to the software presentation.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemToolsVideo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://youtu.be/PSAv9V55MmE");
        }

        /// <summary>
        /// Very simple method that shows the AboutDialog. See above.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemToolsAbout_Click(object sender, EventArgs e)
        {
            using (AboutForm about = new AboutForm() { TopMost = TopMost }) about.ShowDialog();
        }

        /// <summary>
        /// Simple method that toggles the PIN to chart mode.
        /// </summary> 
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cbPin_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPin.Checked)
            {
                // Pins both this form and frmOrder to the chart window given by ChartHandle.
                PinWindowClass.PinWindows(this, frmOrder, ChartHandle);
               
            }
            else
            {
                PinWindowClass.UnPinWindows(this, frmOrder);
                

                // Blocks the UI thread for 100 ms after unpinning and before the form repaints.
                System.Threading.Thread.Sleep(100);
                this.Refresh();
            }
        }

        /// <summary>
        /// Pins the windows to the chart.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemNewOrderWindow_Click(object sender, EventArgs e)
        {
            // Always pins, whatever the state of cbPin, so the checkbox can show unpinned while
            // the windows are pinned.
            PinWindowClass.PinWindows(this, frmOrder, ChartHandle);
        }

        public string getCurrentSettingsName()
        {
            return currentSettingsName;
        }

        /// <summary>
        /// Toggles percentage and $ amount options around the input controls on SELL button
        /// frontend.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cmbLotModeSell_SelectedValueChanged(object sender, EventArgs e)
        {
            
            // Index 0 is lot entry, index 1 is percent of equity and index 2 is a cash amount, as
            // the conversions below show. Any other index, including -1, takes the lot branch.
            int lotMode = cmbLotModeSell.SelectedIndex;
            bool riskMode = lotMode != 0;

            if (lotMode == 1)
            {
                if (Index.tab2LotModeSell == 2)
                {
                    // Converts a cash amount back to percent of equity before Maximum drops to
                    // 100. For example, 250 at equity 5000 becomes 5. Setting Maximum first would
                    // leave 250 above the limit. An equity of zero throws DivideByZeroException
                    // here.
                    nudRiskSell.Value = (new decimal(100) * nudRiskSell.Value) / Convert.ToDecimal(fd.equity);
                }

                nudRiskSell.Maximum = new decimal(100);
                nudRiskSell.DecimalPlaces = 1;
                nudRiskSell.Increment = Convert.ToDecimal(0.1);

                // The SL and TP combos are shared by both sides. "Cash" is offered only while both
                // sides are in lot mode.
                if (cmbSLTab2.Items.Contains("Cash")) cmbSLTab2.Items.Remove("Cash");
                if (cmbTPTab2.Items.Contains("Cash")) cmbTPTab2.Items.Remove("Cash");
            }
            else if (lotMode == 2)
            {
                // Maximum is raised to equity before the percent value is converted. Otherwise the
                // cash result, such as 5% of 5000 = 250, could exceed the old limit of 100.
                nudRiskSell.Maximum = Convert.ToDecimal(fd.equity);
                nudRiskSell.DecimalPlaces = 0;
                nudRiskSell.Increment = Convert.ToDecimal(10);

                
                if (Index.tab2LotModeSell == 1)
                {
                    
                    // Converts percent to a cash amount only when the previous mode was percent.
                    // For example, 5 at equity 5000 becomes 250. Switching from lots keeps the raw
                    // value.
                    nudRiskSell.Value = (nudRiskSell.Value * Convert.ToDecimal(fd.equity) ) /  new decimal(100);

                }

                if (cmbSLTab2.Items.Contains("Cash")) cmbSLTab2.Items.Remove("Cash");
                if (cmbTPTab2.Items.Contains("Cash")) cmbTPTab2.Items.Remove("Cash");
            }
            else
            {

                // "Cash" is re-added only if the BUY side is also in lot mode. The Contains check
                // stops it being added twice.
                if (!cmbSLTab2.Items.Contains("Cash") && cmbLotModeBuy.SelectedIndex == 0) cmbSLTab2.Items.Add("Cash");

                if (!cmbTPTab2.Items.Contains("Cash") && cmbLotModeBuy.SelectedIndex == 0) cmbTPTab2.Items.Add("Cash");
              
            }
            
            panelSettings.Find(isRiskPanelTab2).controls.Find(isNudRiskSell).enabled = riskMode;
            panelSettings.Find(isLotPanelTab2).controls.Find(isNudLotSell).enabled = !riskMode;

            nudRiskSell.Enabled = riskMode;
            nudLotSell.Enabled = !riskMode;
            
            // Recomputed after the enabled states change, using the current bid, ask and equity.
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);

            //Store previous value for Percent equity calculation conversion purposes.
            Index.tab2LotModeSell = lotMode;


            
        }

        /// <summary>
        /// Toggles percentage and $ amount options around the input controls on BUY button
        /// frontend.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cmbLotModeBuy_SelectedValueChanged(object sender, EventArgs e)
        {
            int lotMode = cmbLotModeBuy.SelectedIndex;
            bool riskMode = lotMode != 0;

            if (lotMode == 1)
            {
                if (Index.tab2LotModeBuy == 2)
                {
                    // Same conversion as the SELL side: a cash amount becomes a percent of equity
                    // before Maximum is set to 100. An equity of zero throws here.
                    nudRiskBuy.Value = (new decimal(100) * nudRiskBuy.Value) / Convert.ToDecimal(fd.equity);
                }

                nudRiskBuy.Maximum = new decimal(100);
                nudRiskBuy.DecimalPlaces = 1;
                nudRiskBuy.Increment = Convert.ToDecimal(0.1);

                if (cmbSLTab2.Items.Contains("Cash")) cmbSLTab2.Items.Remove("Cash");
                if (cmbTPTab2.Items.Contains("Cash")) cmbTPTab2.Items.Remove("Cash");
            }
            else if (lotMode == 2)
            {
                // Maximum is raised to equity before converting, so the cash value fits the new
                // range.
                nudRiskBuy.Maximum = Convert.ToDecimal(fd.equity);
                nudRiskBuy.DecimalPlaces = 0;
                nudRiskBuy.Increment = Convert.ToDecimal(10);

                
                if (Index.tab2LotModeBuy == 1)
                {

                    nudRiskBuy.Value = (nudRiskBuy.Value * Convert.ToDecimal(fd.equity)) / new decimal(100);

                }
                if (cmbSLTab2.Items.Contains("Cash")) cmbSLTab2.Items.Remove("Cash");
                if (cmbTPTab2.Items.Contains("Cash")) cmbTPTab2.Items.Remove("Cash");
            }
            else
            {

                // "Cash" is re-added only when the SELL side is also in lot mode, since both sides
                // share these combos.
                if (!cmbSLTab2.Items.Contains("Cash") && cmbLotModeSell.SelectedIndex == 0) cmbSLTab2.Items.Add("Cash");

                if (!cmbTPTab2.Items.Contains("Cash") && cmbLotModeSell.SelectedIndex == 0) cmbTPTab2.Items.Add("Cash");
            }
            
            panelSettings.Find(isRiskPanelTab2).controls.Find(isNudRiskBuy).enabled = riskMode;
            panelSettings.Find(isLotPanelTab2).controls.Find(isNudLotBuy).enabled = !riskMode;
            nudRiskBuy.Enabled = riskMode;
            nudLotBuy.Enabled = !riskMode;
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);

            //Store previous value for Percent equity calculation conversion purposes.
            Index.tab2LotModeBuy = lotMode;
        }

        //Changes lot max limit, should it be defined as percent or £/$
        private void changeMaximumLotSize(NumericUpDown nudValue, ComboBox cbValue)
        {
            // Both index 0 and index 1 get a limit of 100, and so does -1 when nothing is
            // selected. Only index 2 and above use equity.
            if (cbValue.SelectedIndex < 2)
                nudValue.Maximum = new decimal(100);
            else
            {
                nudValue.Maximum = Convert.ToDecimal(fd.equity);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
