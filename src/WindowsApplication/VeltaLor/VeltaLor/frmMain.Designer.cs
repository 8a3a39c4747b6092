using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace VeltaLor
{
    partial class frmMainForm
    {
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void chkTab1EmailAlert_CheckedChanged(object sender, EventArgs e)
        {
            //Check if checkbox and input control on current display mode are enabled and toggle their disabled status.
            panelSettings.Find(XH).controls.Find(Xc).enabled = on.Checked;
            ob.Enabled = on.Checked;
        }

        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void chkTab1SoundAlert_CheckedChanged(object sender, EventArgs e)
        {
            //Check if checkbox and input control on current display mode are enabled and toggle their disabled status.
            panelSettings.Find(XY).controls.Find(XG).enabled = oA.Checked;
            oY.Enabled = oA.Checked;
        }

        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void chkTab2EmailAlert_CheckedChanged(object sender, EventArgs e)
        {
            //Check if checkbox and input control on current display mode are enabled and toggle their disabled status.
            panelSettings.Find(Xb).controls.Find(XA).enabled = h4.Checked;
            hk.Enabled = h4.Checked;
        }

        /// <summary>
        /// Toggles the "On Top?" checkbox functionality.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void chkTab3Ontop_CheckedChanged(object sender, EventArgs e)
        {
            //Toggles top window of the main user interface control.
            TopMost = fB.Checked;

            if (frmOrder != null) frmOrder.TopMost = fB.Checked;
            
        }

        private void chkTab2StopLoss_CheckedChanged(object sender, EventArgs e)
        {

            panelSettings.Find(Xz).controls.Find(Xn).enabled = fc.Checked;
            panelSettings.Find(oC).controls.Find(oE).enabled = fc.Checked || fy.Checked;

            fP.Enabled = fc.Checked;
            fg.Enabled = fc.Checked || fy.Checked;
            
        }

        private void chkTab1StopLoss_CheckedChanged(object sender, EventArgs e)
        {

            panelSettings.Find(oo).controls.Find(oX).enabled = fy.Checked;
            panelSettings.Find(oh).controls.Find(of).enabled = fc.Checked || fy.Checked;

            f3.Enabled = fy.Checked;
            fg.Enabled = fc.Checked || fy.Checked;
           
        }

        private void chkTab2TakeProfit_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(oF).controls.Find(oJ).enabled = fx.Checked;
            panelSettings.Find(ol).controls.Find(o1).enabled = fx.Checked || fI.Checked;

            fN.Enabled = fx.Checked;
            bp.Enabled = fx.Checked || fI.Checked;

            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
        }

        private void chkTab1TakeProfit_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(ov).controls.Find(oO).enabled = fI.Checked;
            panelSettings.Find(oB).controls.Find(oZ).enabled = fx.Checked || fI.Checked;
            
            fD.Enabled = fI.Checked;
            bp.Enabled = fx.Checked || fI.Checked;

            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
            
        }

        private void chkTab2Trail_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(o8).controls.Find(oT).enabled = f5.Checked;
            panelSettings.Find(o6).controls.Find(o2).enabled = f5.Checked || ft.Checked;

            fU.Enabled = f5.Checked;
            fW.Enabled = f5.Checked || ft.Checked;
            
        }

        private void chkTab1Trail_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(oq).controls.Find(oa).enabled = ft.Checked;
            panelSettings.Find(@or).controls.Find(oR).enabled = f5.Checked || ft.Checked;

            fK.Enabled = ft.Checked;
            fW.Enabled = f5.Checked || ft.Checked;
        }

        private void chkTab2MoveToBE_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(oe).controls.Find(op).enabled = f7.Checked;
            fL.Enabled = f7.Checked;
        }

        private void chkTab2TrailStart_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(oV).controls.Find(oQ).enabled = fi.Checked;
            f4.Enabled = fi.Checked;
            
        }

        private void chkTab1TrailStart_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(os).controls.Find(o9).enabled = fu.Checked;
            fj.Enabled = fu.Checked;
           
        }

        private void chkTab2Partial_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(o4).controls.Find(ok).enabled = fk.Checked;
            fs.Enabled = fk.Checked;
        }

        private void chkTab2TradeComment_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(oK).controls.Find(oi).enabled = ht.Checked;
            hK.Enabled = ht.Checked;
        }

        private void chkTab1TradeComment_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(oD).controls.Find(ot).enabled = hD.Checked;
            hi.Enabled = hD.Checked;
        }

        /// <summary>
        /// Setting focus to null, so you can use hotkeys with numeric up and down
        /// controls.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void EvTab1PriceLimitSet(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Setting focus to null, so you can use hotkeys with numeric up and down
        /// controls.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void EvTab1PriceStopSet(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Setting focus to null, so you can use hotkeys with numeric up and down
        /// controls.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void EvTab1VolumeSet(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// This is a simple event, 
        /// Shows About Dialog.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemAbout_Click(object sender, EventArgs e)
        {
            new AboutForm() { TopMost = TopMost }.ShowDialog();
        }

        /// <summary>
        /// Method that handles the "Open user manual" option of the menu.
        /// Opens the Polish PDF manual when the current culture is Polish, otherwise the English one.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemUserManual_Click(object sender, EventArgs e)
        {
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
        private void MenuItemVideo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://youtu.be/PSAv9V55MmE");
        }

        /// <summary>
        /// Method that captures a bitmap image from provided chart and saves it to provided location.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btnCaptureScreen_Click(object sender, EventArgs e)
        {
            try
            {
                Rectangle r;
                Point p = new Point();

                //Check if full-screen capture is enabled.
                if (Screenshot.Type == true)
                {
                    r = Screen.GetBounds(Point.Empty);
                    
                }
                else 
                {
                    //Get client rectangle from chart handle pointer, as well as window title string.
                    r = Win32Functions.GetClientRect((IntPtr)ChartHandle);
                    var chartTitle = Win32Functions.GetWindowTitle((IntPtr)ChartHandle);
                    
                    //Translate point p to screen coordinates
                    Win32Functions.ClientToScreen((IntPtr)ChartHandle, ref p);

                    
                }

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
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Simple method that shows the menu with options below the attached button.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btnAction_Click(object sender, EventArgs e)
        {
            //Converts the client location of the button to it's screen coordinates,
            //adds the button height to calculate it's exact coordinates.
            
            
            cmsMain.Show(new Point(hv.PointToScreen(Point.Empty).X, hv.PointToScreen(Point.Empty).Y + hv.Height));
        }

        /// <summary>
        /// Simple method that shows the menu with options below the attached button.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            //Converts the client location of the button to it's screen coordinates,
            //adds the button height to calculate it's exact coordinates.
            cmsTools.Show(new Point(hZ.PointToScreen(Point.Empty).X, hZ.PointToScreen(Point.Empty).Y + hZ.Height));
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
            h6.Show(new Point(hB.PointToScreen(Point.Empty).X, hB.PointToScreen(Point.Empty).Y + hB.Height));
        }

        /// <summary>
        /// Queues one of two actions on the form, depending on the checked state of the menu item.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemHotkeyBehaviour_Click(object sender, EventArgs e)
        {
            if (hT.Checked == false)
            {
                
                this.BeginInvoke(new MethodInvoker(oI));
            }
            else
            {
                
                this.BeginInvoke(new MethodInvoker(ow));
            }
        }

        /// <summary>
        /// Opens OptionsForm Dialog.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemOptions_Click(object sender, EventArgs e)
        {

            new OptionsForm(this) { TopMost = TopMost }.ShowDialog();
        }

        /// <summary>
        /// This method is used to open up the preset manager dialog from the menu on the interface.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemPresetManager_Click(object sender, EventArgs e)
        {
            
                new Presets(this) { TopMost = TopMost }.ShowDialog();
            
        }
       
        /// <summary>
        /// Opens the users manual using CultureInfo built in class
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void MenuItemToolsUserManual_Click(object sender, EventArgs e)
        {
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
            new AboutForm() { TopMost = TopMost }.ShowDialog();
        }

        /// <summary>
        /// Simple method that toggles the PIN to chart mode.
        /// </summary> 
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void chkPinToChart_CheckedChanged(object sender, EventArgs e)
        {
            if (hr.Checked)
            {
                PinWindowClass.PinWindows(this, frmOrder, ChartHandle);
               
            }
            else
            {
                PinWindowClass.UnPinWindows(this, frmOrder);
                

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
        private void cbTab1LotModeSell_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            int select = hy.SelectedIndex;
            int selectIndex;
            if (select == 0)
                selectIndex = 0;
            else selectIndex = 1;

            bool showLotSize = selectIndex == 0 ? false : true;

            if (select == 1)
            {
                if (Index.tab2LotModeSell == 2)
                {
                    decimal calculation = (new decimal(100) * fM.Value) / Convert.ToDecimal(fd.equity);
                    fM.Value = calculation;
                }

                fM.Maximum = new decimal(100);
                fM.DecimalPlaces = 1;
                fM.Increment = Convert.ToDecimal(0.1);

                if (bp.Items.Contains("Cash")) bp.Items.Remove("Cash");
                if (fW.Items.Contains("Cash")) fW.Items.Remove("Cash");
            }
            else if (select == 2)
            {
                fM.Maximum = Convert.ToDecimal(fd.equity);
                fM.DecimalPlaces = 0;
                fM.Increment = Convert.ToDecimal(10);

                
                if (Index.tab2LotModeSell == 1)
                {
                    
                    fM.Value = (fM.Value * Convert.ToDecimal(fd.equity) ) /  new decimal(100);

                }

                if (bp.Items.Contains("Cash")) bp.Items.Remove("Cash");
                if (fW.Items.Contains("Cash")) fW.Items.Remove("Cash");
            }
            else
            {

                if (!bp.Items.Contains("Cash") && h3.SelectedIndex == 0) bp.Items.Add("Cash");

                if (!fW.Items.Contains("Cash") && h3.SelectedIndex == 0) fW.Items.Add("Cash");
              
            }
            
            panelSettings.Find(oy).controls.Find(o3).enabled = showLotSize;
            panelSettings.Find(oW).controls.Find(o0).enabled = !showLotSize;

            fM.Enabled = showLotSize;
            fm.Enabled = !showLotSize;
            
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);

            //Store previous value for Percent equity calculation conversion purposes.
            Index.tab2LotModeSell = select;


            
        }

        /// <summary>
        /// Toggles percentage and $ amount options around the input controls on BUY button
        /// frontend.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs e.</param>
        private void cbTab1LotModeBuy_SelectedIndexChanged(object sender, EventArgs e)
        {
            int select = h3.SelectedIndex;
            int selectIndex;
            if (select == 0)
                selectIndex = 0;
            else selectIndex = 1;

            bool showLotSize = selectIndex == 0 ? false : true;

            if (select == 1)
            {
                if (Index.tab2LotModeBuy == 2)
                {
                    decimal calculation = (new decimal(100) * f9.Value) / Convert.ToDecimal(fd.equity);
                    f9.Value = calculation;
                }

                f9.Maximum = new decimal(100);
                f9.DecimalPlaces = 1;
                f9.Increment = Convert.ToDecimal(0.1);

                if (bp.Items.Contains("Cash")) bp.Items.Remove("Cash");
                if (fW.Items.Contains("Cash")) fW.Items.Remove("Cash");
            }
            else if (select == 2)
            {
                f9.Maximum = Convert.ToDecimal(fd.equity);
                f9.DecimalPlaces = 0;
                f9.Increment = Convert.ToDecimal(10);

                
                if (Index.tab2LotModeBuy == 1)
                {

                    f9.Value = (f9.Value * Convert.ToDecimal(fd.equity)) / new decimal(100);

                }
                if (bp.Items.Contains("Cash")) bp.Items.Remove("Cash");
                if (fW.Items.Contains("Cash")) fW.Items.Remove("Cash");
            }
            else
            {

                if (!bp.Items.Contains("Cash") && hy.SelectedIndex == 0) bp.Items.Add("Cash");

                if (!fW.Items.Contains("Cash") && hy.SelectedIndex == 0) fW.Items.Add("Cash");
            }
            
            panelSettings.Find(og).controls.Find(od).enabled = showLotSize;
            panelSettings.Find(oM).controls.Find(oS).enabled = !showLotSize;
            f9.Enabled = showLotSize;
            fw.Enabled = !showLotSize;
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);

            //Store previous value for Percent equity calculation conversion purposes.
            Index.tab2LotModeBuy = select;
        }

        //Changes lot max limit, should it be defined as percent or £/$
        private void changeMaximumLotSize(NumericUpDown nudValue, ComboBox cbValue)
        {
            if (cbValue.SelectedIndex < 2)
                nudValue.Maximum = new decimal(100);
            else
            {
                nudValue.Maximum = Convert.ToDecimal(fd.equity);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ou != null)
            {
                ou.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
