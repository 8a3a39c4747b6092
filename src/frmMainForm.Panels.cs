/*
 * Manages the main form's trading panels: the unit of the pending, stop-loss and take-profit
 * inputs on the second tab, the lot or risk mode on the first tab, the close and open buttons,
 * keyboard shortcuts, and which panels and controls are shown or enabled. loadPanelSettings builds
 * the panelSettings list that the menu and checkbox handlers later edit; after each edit,
 * initDisplayPanels redraws from that list. The unit handlers read the previous combo index from
 * Index.tab2SLMode, Index.tab2TPMode or Index.mainTabLotMode to convert the current values, and
 * store the new index only at the end. Prices and account figures come from fd (bid, ask, equity)
 * together with point, digits and pointValue.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System;

namespace VeltaLor
{
    public partial class frmMainForm : Form
    {
        #region Action Methods
        
        /// <summary>
        /// Resets both pending inputs to the chosen unit without converting what was there. In
        /// points mode both spinners take whole numbers from -99999 to 99999 and start at 0. In any
        /// other mode they use the symbol's digits and point step with a floor of 0, and both start
        /// at the current bid.
        /// </summary>
        private void cmbPendingTab2_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedItem is compared by its caption text, so the combo item must read exactly
            // "Points" for this branch to run.
            if (cmbPendingTab2.SelectedItem.ToString() == "Points")
            {
                nudPendingSell.DecimalPlaces = 0;
                nudPendingSell.Increment = 1;
                nudPendingSell.Minimum = -99999;
                nudPendingSell.Maximum = 99999;
                nudPendingSell.Value = 0;
                nudPendingBuy.DecimalPlaces = 0;
                nudPendingBuy.Increment = 1;
                nudPendingBuy.Minimum = -99999;
                nudPendingBuy.Maximum = 99999;
                nudPendingBuy.Value = 0;
            }
            else
            {
                // DecimalPlaces and Increment follow the symbol, so a 5-digit quote with point
                // 0.00001 steps by one point per arrow click.
                nudPendingSell.DecimalPlaces = digits;
                nudPendingSell.Increment = (decimal)point;
                nudPendingSell.Minimum = 0;
                nudPendingSell.Value = Convert.ToDecimal(fd.bid);
                nudPendingBuy.DecimalPlaces = digits;
                nudPendingBuy.Increment = (decimal)point;
                nudPendingBuy.Minimum = 0;
                nudPendingBuy.Value = Convert.ToDecimal(fd.bid);
            }
        }

        /// <summary>
        /// Converts both stop-loss inputs from the previously selected unit to the new one.
        /// Index.tab2SLMode holds the old index: 1 is treated as an absolute price, 2 as a money
        /// amount equal to points × pointValue × base-currency ticker × lot, and anything else as
        /// points. The handler also keeps the Percent and Cash lot modes in step with this combo.
        /// They are added back for Points and Price and removed when index 2 is chosen.
        /// </summary>
        private void cmbSLTab2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbSLTab2.SelectedItem.ToString() == "Points")
            {
                // The old value is read before DecimalPlaces drops to 0, so the price conversion
                // below still sees the full-precision value.
                var buyValue = (double)nudSLBuy.Value;
                nudSLBuy.DecimalPlaces = 0;
                nudSLBuy.Increment = 1;
                Log.Write("curr value sell: " + buyValue + ", ask: " + fd.ask + ", bid : " + fd.bid + ", point: " + point.ToString());
                if (Index.tab2SLMode == 1)
                {
                    // From price mode the distance is measured from the ask: ask 1.10250, stop
                    // 1.10000, point 0.00001 gives 0.00250 / 0.00001 = 250. The int cast truncates
                    // before Math.Abs, so the result is a whole number of points on either side of
                    // the ask.
                    nudSLBuy.Value = Math.Abs((int)((fd.ask - buyValue) / point));
                }
                else if(Index.tab2SLMode == 2)
                {
                    // From the amount mode the points are recovered by dividing out the per-point
                    // value and lot. For example, 50 / (1 × 1 × 0.2) = 250 points. A lot of 0 or a
                    // zero point value makes this decimal division throw.
                    nudSLBuy.Value = nudSLBuy.Value/ (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotBuy.Value);
                }
                
                // Percent and Cash lot modes are allowed again once the stop is no longer an
                // amount. The Contains checks keep repeated switches from adding duplicates.
                if (!cmbLotModeBuy.Items.Contains("Percent"))
                    cmbLotModeBuy.Items.Add("Percent");

                if (!cmbLotModeBuy.Items.Contains("Cash"))
                    cmbLotModeBuy.Items.Add("Cash");

                // The sell side repeats the buy conversion with its own spinner and lot.
                var sellValue = (double)nudSLSell.Value;
                nudSLSell.DecimalPlaces = 0;
                nudSLSell.Increment = 1;
                Log.Write("curr value buy: " + sellValue + ", ask: " + fd.ask + ", bid : " + fd.bid + ", point: " + point.ToString());
                if (Index.tab2SLMode == 1)
                {
                    // A sell stop is measured from the bid instead of the ask. With bid 1.10230,
                    // stop 1.10480 and point 0.00001, the result is 250 points.
                    nudSLSell.Value = Math.Abs((int)((sellValue - fd.bid) / point));
                }
                else if(Index.tab2SLMode == 2)
                {
                    nudSLSell.Value = nudSLSell.Value / (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotSell.Value);
                }
                
                if (!cmbLotModeSell.Items.Contains("Percent"))
                    cmbLotModeSell.Items.Add("Percent");

                if (!cmbLotModeSell.Items.Contains("Cash"))
                    cmbLotModeSell.Items.Add("Cash");
            }
            else if (cmbSLTab2.SelectedItem.ToString() == "Price")
            {
                // Price mode does not convert: buy stops reset to the current ask and sell stops
                // to the current bid, both at symbol precision.
                nudSLBuy.DecimalPlaces = digits;
                nudSLBuy.Increment = (decimal)point;
                nudSLBuy.Value = Convert.ToDecimal(fd.ask);
                nudSLSell.DecimalPlaces = digits;
                nudSLSell.Increment = (decimal)point;
                nudSLSell.Value = Convert.ToDecimal(fd.bid);
                if (!cmbLotModeSell.Items.Contains("Percent"))
                    cmbLotModeSell.Items.Add("Percent");

                if (!cmbLotModeSell.Items.Contains("Cash"))
                    cmbLotModeSell.Items.Add("Cash");

                if (!cmbLotModeBuy.Items.Contains("Percent"))
                    cmbLotModeBuy.Items.Add("Percent");

                if (!cmbLotModeBuy.Items.Contains("Cash"))
                    cmbLotModeBuy.Items.Add("Cash");
            }
            else if (cmbSLTab2.SelectedIndex == 2)
            {                 
                // Reselecting index 2 while already in it skips the conversion, so an amount is
                // never multiplied a second time.
                if(Index.tab2SLMode != 2)
                {
                    // First bring the old value to points: convert a price against the ask, or use
                    // a points value as it stands.
                    double buyPoints = 0;
                    var buyValue = (double)nudSLBuy.Value;
                    if (Index.tab2SLMode == 1)
                    {   
                        buyPoints = Math.Abs((int)((fd.ask - buyValue) / point));
                    }
                    else
                    {
                        buyPoints = Convert.ToDouble(nudSLBuy.Value);
                    }
                    // Points become money by multiplying by point value, base-currency ticker and
                    // lot. For example, 250 × 1 × 1 × 0.2 = 50. The spinner keeps whatever
                    // DecimalPlaces the previous mode set.
                    nudSLBuy.Value = Convert.ToDecimal(buyPoints * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotBuy.Value;

                    // Sell side, with the distance from a price measured against the bid.
                    double sellPoints = 0;
                    var sellValue = (double)nudSLSell.Value;
                    if (Index.tab2SLMode == 1)
                    {
                        sellPoints = Math.Abs((int)((sellValue - fd.bid) / point));
                    }
                    else
                    {
                        sellPoints = Convert.ToDouble(nudSLSell.Value);
                    }
                    nudSLSell.Value = Convert.ToDecimal(sellPoints * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotSell.Value;

                    // The Percent and Cash lot modes are withdrawn from both sides while the stop
                    // is an amount, so lot mode and stop unit cannot both be money-based here.
                    if (cmbLotModeBuy.Items.Contains("Percent"))
                        cmbLotModeBuy.Items.Remove("Percent");

                    if (cmbLotModeBuy.Items.Contains("Cash"))
                        cmbLotModeBuy.Items.Remove("Cash");

                    if (cmbLotModeSell.Items.Contains("Percent"))
                        cmbLotModeSell.Items.Remove("Percent");

                    if (cmbLotModeSell.Items.Contains("Cash"))
                        cmbLotModeSell.Items.Remove("Cash");
                }
            }
            // The new index is stored last because every branch above reads the previous one.
            // Moving this line earlier would make each switch convert from the wrong unit.
            Index.tab2SLMode = cmbSLTab2.SelectedIndex;
        }

        /// <summary>
        /// Take-profit counterpart of the stop-loss handler, using Index.tab2TPMode and the same
        /// unit indices, but it leaves the lot-mode combos untouched. A buy target is measured
        /// above the ask and a sell target below the bid.
        /// </summary>
        private void cmbTPTab2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTPTab2.SelectedItem.ToString() == "Points")
            {
                var buyValue = (double)nudTPBuy.Value;
                nudTPBuy.DecimalPlaces = 0;
                nudTPBuy.Increment = 1;
                if (Index.tab2TPMode == 1)
                {
                    // Example: a buy target of 1.10500 with ask 1.10250 and point 0.00001 gives
                    // (0.00250 / 0.00001) = 250 points, truncated toward zero before Math.Abs.
                    nudTPBuy.Value = (decimal)Math.Abs((int)((buyValue - fd.ask) / point));
                }
                else if(Index.tab2TPMode ==2)
                {
                    // From the amount mode: amount / (pointValue × ticker × lot). The decimal
                    // division throws when the lot or point value is zero.
                    nudTPBuy.Value = nudTPBuy.Value / (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotBuy.Value);
                }
                
                var sellValue = (double)nudTPSell.Value;
                nudTPSell.DecimalPlaces = 0;
                nudTPSell.Increment = 1;
                if (Index.tab2TPMode == 1)
                {
                    // Sell target distance is bid minus target. With bid 1.10230 and target
                    // 1.09980 it gives 250 points.
                    nudTPSell.Value = (decimal)Math.Abs((int)((fd.bid - sellValue) / point));
                }
                else if (Index.tab2TPMode == 2)
                {
                    nudTPSell.Value = nudTPSell.Value / (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotSell.Value);
                }
            }
            else if (cmbTPTab2.SelectedItem.ToString() == "Price")
            {
                // Price mode resets both targets to the current bid at symbol precision instead of
                // converting the old values.
                nudTPBuy.DecimalPlaces = digits;
                nudTPBuy.Increment = (decimal)point;
                nudTPBuy.Value = Convert.ToDecimal(fd.bid);
                nudTPSell.DecimalPlaces = digits;
                nudTPSell.Increment = (decimal)point;
                nudTPSell.Value = Convert.ToDecimal(fd.bid);
            }
            else if (cmbTPTab2.SelectedIndex == 2)
            {
                // Skipped when index 2 was already active, so an amount already in place is not
                // scaled again.
                if(Index.tab2TPMode != 2)
                {
                    double sellPoints = 0;
                    var sellValue = (double)nudTPSell.Value;
                    if (Index.tab2TPMode == 1)
                    {
                        sellPoints = Math.Abs((int)((fd.bid - sellValue) / point));
                    }
                    else
                    {
                        sellPoints = Convert.ToDouble(nudTPSell.Value);
                    }
                    // Example: 250 points × pointValue 1 × ticker 1 × lot 0.2 gives an amount of
                    // 50 on the sell side.
                    nudTPSell.Value = Convert.ToDecimal(sellPoints * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotSell.Value;

                    double buyPoints = 0;
                    var buyValue = (double)nudTPBuy.Value;
                    if (Index.tab2TPMode == 1)
                    {
                        buyPoints = Math.Abs((int)((buyValue - fd.ask) / point));
                    }
                    else
                    {
                        buyPoints = Convert.ToDouble(nudTPBuy.Value);
                    }
                    // The buy side uses the same product with the buy lot.
                    nudTPBuy.Value = Convert.ToDecimal(buyPoints * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLotBuy.Value;
                }
            }
            // Stored after the branches so that they compare against the previously selected unit.
            Index.tab2TPMode = cmbTPTab2.SelectedIndex;
        }

        /// <summary>
        /// Opens the options dialog modally and passes the TopMost state on, so it stays in front
        /// when the main form is pinned. The using block disposes it when it closes.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (OptionsForm options = new OptionsForm(this) { TopMost = TopMost }) options.ShowDialog();
        }

        /// <summary>
        /// BeginInvoke posts closeAll to the form's message queue, so it runs after this click
        /// handler has returned rather than inside it. The close handlers below follow the same
        /// pattern.
        /// </summary>
        private void btnCloseAll_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                closeAll();
            });
        }

        /// <summary>
        /// Queued close of open buy positions.
        /// </summary>
        private void btnCloseBuy_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                closeBuys();
            });
        }

        /// <summary>
        /// Queued close of open sell positions.
        /// </summary>
        private void btnCloseSell_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                closeSells();
            });
        }

        /// <summary>
        /// Queued removal of pending buy orders.
        /// </summary>
        private void btnClosePendingBuy_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                closePendingBuys();
            });
        }

        /// <summary>
        /// Queued removal of pending sell orders.
        /// </summary>
        private void btnClosePendingSell_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                closePendingSells();
            });
        }

        /// <summary>
        /// Unlike the close buttons, this runs OpenBuySellOrders directly within the click handler.
        /// </summary>
        private void btnOpenBoth_Click(object sender, EventArgs e)
        {
            OpenBuySellOrders();
        }

        /// <summary>
        /// Opens the presets dialog modally and passes the form's TopMost state on; the using block
        /// disposes it on close.
        /// </summary>
        private void btnPresets_Click(object sender, EventArgs e)
        {
            using (Presets presets = new Presets(this) { TopMost = TopMost }) presets.ShowDialog();
        }

        /// <summary>
        /// Matches the pressed key against the configured shortcuts. Entry 0 of lShortcuts is a
        /// master switch, and entries 1 onward map to actions by their position minus one. Every
        /// enabled entry whose key and modifier requirement match is run, because the loop does not
        /// stop after the first hit.
        /// </summary>
        private void frmMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Digit keys are named D0 to D9, so any name of two or more characters that starts
            // with D loses that letter. For example, D7 becomes 7, which is the form that s.key is
            // compared against.
            string key = e.KeyCode.ToString().Trim();
            if (key.Length > 1 && key.StartsWith("D"))
                key = key.Substring(1);
            // Returning here when shortcuts are off also skips the Return handling at the end.
            if (!lShortcuts[0].useShortcut)
                return;
            for (int i = 1; i < lShortcuts.Count; i++)
            {
                Shortcut s = lShortcuts[i];
                if (!s.useShortcut)
                    continue;

                //Check if wanted key(set in s.key)  is used, if not, there is no need for futher checking, so skip
                if (key != s.key)
                    continue;

                //Every special key the shortcut needs has to be held
                if (s.specialKey != 0)
                {
                    // specialKey 2 needs Control, 3 needs Shift, 4 needs both, and 1 needs Alt.
                    // Modifiers held beyond those required do not block a match.
                    if ((s.specialKey == 2 || s.specialKey == 4) && !e.Control)
                        continue;
                    if ((s.specialKey == 3 || s.specialKey == 4) && !e.Shift)
                        continue;
                    if (s.specialKey == 1 && !e.Alt)
                        continue;
                }

                // Action order by position minus one: 0 buy, 1 sell, 2 close all, 3 close buys, 4
                // close sells, 5 close pending buys, 6 close pending sells, 7 screenshot. These
                // run directly, not queued like the close buttons.
                if (i - 1 == 0)
                    buy();
                else if (i - 1 == 1)
                    sell();
                else if (i - 1 == 2)
                    closeAll();
                else if (i - 1 == 4)
                    closeSells();
                else if (i - 1 == 3)
                    closeBuys();
                else if (i - 1 == 6)
                    closePendingSells();
                else if (i - 1 == 5)
                    closePendingBuys();
                else if (i - 1 == 7)
                    btnScreenshot_Click(this, EventArgs.Empty);
            }
            // Enter clears ActiveControl, so the focused input loses focus.
            if(e.KeyCode == Keys.Return)
            {
                ActiveControl = null;
            }
        }

        /// <summary>
        /// Any edit to a stop-loss or take-profit value recomputes the lot from the current bid,
        /// ask and equity.
        /// </summary>
        private void SLTP_TextChanged(object sender, EventArgs e)
        {
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
        }

        /// <summary>
        /// Settings are reloaded before initDisplayPanels runs, so the redraw uses the restored
        /// panel flags rather than the edited ones.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            LoadSettings(currentSettingsIndex());

            initDisplayPanels();
        }
        #endregion
        #region Other Methods
        #region Panel Settings
        /// <summary>
        /// Builds the default layout and replaces panelSettings with it. Each entry has a position
        /// number within its group, a name, a show flag and its controls with an enabled flag.
        /// tabNumber 0 is the first tab, 1 is the second, and -1 is the group outside the tab
        /// control, which holds tcMain itself. Numbering restarts at 0 in every group, and names
        /// such as SumPL or Preview occur in more than one group, so a name alone does not pick out
        /// one panel. Value inputs start disabled until their checkbox enables them.
        /// </summary>
        public void loadPanelSettings()
        {
            List<DisplayPanel> panels = new List<DisplayPanel>();

            //Tab 1:
            DisplayPanel pSumPL = new DisplayPanel();
            pSumPL.number = 0;
            pSumPL.name = "SumPL";
            pSumPL.show = true;
            pSumPL.controls = new List<controlEnabled>{
                new controlEnabled("lblSumPL",true),
                new controlEnabled("lblSumLots",true)
            };
            pSumPL.tabNumber = 0;
            panels.Add(pSumPL);

            DisplayPanel pPreview = new DisplayPanel();
            pPreview.number = 1;
            pPreview.name = "Preview";
            pPreview.show = true;
            pPreview.controls = new List<controlEnabled>
            {
                new controlEnabled("cbPreview",true)
            };
            pPreview.tabNumber = 0;
            panels.Add(pPreview);

            // The value and unit controls start disabled; cbPending_CheckedChanged enables them
            // when the box is ticked.
            DisplayPanel pPending = new DisplayPanel();
            pPending.number = 2;
            pPending.name = "Pending";
            pPending.show = true;
            pPending.controls = new List<controlEnabled>
            {
                new controlEnabled("cbPending",true),
                new controlEnabled("nudPending",false),
                new controlEnabled("cmbPending",false)
            };
            pPending.tabNumber = 0;
            panels.Add(pPending);

            // nudRisk starts disabled because the lot is entered directly until cmbLotMode picks a
            // risk mode.
            DisplayPanel pLot = new DisplayPanel();
            pLot.number = 3;
            pLot.name = "Lot";
            pLot.show = true;
            pLot.controls = new List<controlEnabled>
            {
                new controlEnabled("lblLot",true),
                new controlEnabled("nudLot",true),
                new controlEnabled("cmbLotMode",true),
                new controlEnabled("nudRisk",false)
            };
            pLot.tabNumber = 0;
            panels.Add(pLot);

            DisplayPanel pSL = new DisplayPanel();
            pSL.number = 4;
            pSL.name = "SL";
            pSL.show = true;
            pSL.controls = new List<controlEnabled>
            {
                new controlEnabled("cbSL",true),
                new controlEnabled("nudSL",false),
                new controlEnabled("cmbSL",false)
            };
            pSL.tabNumber = 0;
            panels.Add(pSL);

            DisplayPanel pTP = new DisplayPanel();
            pTP.number = 5;
            pTP.name = "TP";
            pTP.show = true;
            pTP.controls = new List<controlEnabled>
            {
                new controlEnabled("cbTP",true),
                new controlEnabled("nudTP",false),
                new controlEnabled("cmbTP",false)
            };
            pTP.tabNumber = 0;
            panels.Add(pTP);

            DisplayPanel pSlippage = new DisplayPanel();
            pSlippage.number = 6;
            pSlippage.name = "Slippage";
            pSlippage.show = true;
            pSlippage.controls = new List<controlEnabled>
            {
                new controlEnabled("cbSlippage",true),
                new controlEnabled("nudSlippage",false)
            };
            pSlippage.tabNumber = 0;
            panels.Add(pSlippage);

            DisplayPanel pMaxSpread = new DisplayPanel();
            pMaxSpread.number = 7;
            pMaxSpread.name = "MaxSpread";
            pMaxSpread.show = true;
            pMaxSpread.controls = new List<controlEnabled>
            {
                new controlEnabled("cbMaxSpread",true),
                new controlEnabled("nudMaxSpread",false)
            };
            pMaxSpread.tabNumber = 0;
            panels.Add(pMaxSpread);

            DisplayPanel pComment = new DisplayPanel();
            pComment.number = 8;
            pComment.name = "Comment";
            pComment.show = true;
            pComment.controls = new List<controlEnabled>
            {
                new controlEnabled("cbComment",true),
                new controlEnabled("tbComment",false)
            };
            pComment.tabNumber = 0;
            panels.Add(pComment);
            
            // This group uses tabNumber -1 and numbers 0 to 5 of its own. Close-opened,
            // close-pending and always-on-top start hidden.
            DisplayPanel pTcMain = new DisplayPanel();
            pTcMain.number = 0;
            pTcMain.name = "TcMain";
            pTcMain.show = true;
            pTcMain.controls = new List<controlEnabled>
            {
                new controlEnabled("tcMain",true)
            };
            pTcMain.tabNumber = -1;
            panels.Add(pTcMain);

            DisplayPanel pCloseOpened = new DisplayPanel();
            pCloseOpened.number = 1;
            pCloseOpened.name = "CloseOpened";
            pCloseOpened.show = false;
            pCloseOpened.controls = new List<controlEnabled>
            {
                new controlEnabled("btnCloseBuy",true),
                new controlEnabled("btnCloseSell",true)
            };
            pCloseOpened.tabNumber = -1;
            panels.Add(pCloseOpened);

            DisplayPanel pClosePending = new DisplayPanel();
            pClosePending.number = 2;
            pClosePending.name = "ClosePending";
            pClosePending.show = false;
            pClosePending.controls = new List<controlEnabled>
            {
                new controlEnabled("btnClosePendingBuy",true),
                new controlEnabled("btnClosePendingSell",true)
            };
            pClosePending.tabNumber = -1;
            panels.Add(pClosePending);

            DisplayPanel pCloseAll = new DisplayPanel();
            pCloseAll.number = 3;
            pCloseAll.name = "CloseAll";
            pCloseAll.show = true;
            pCloseAll.controls = new List<controlEnabled>
            {
                new controlEnabled("btnCloseAll",true)
            };
            pCloseAll.tabNumber = -1;
            panels.Add(pCloseAll);

            DisplayPanel pAlwaysOnTop = new DisplayPanel();
            pAlwaysOnTop.number = 4;
            pAlwaysOnTop.name = "AlwaysOnTop";
            pAlwaysOnTop.show = false;
            pAlwaysOnTop.controls = new List<controlEnabled>
            {
                new controlEnabled("cbAlwaysOnTop",true),
                new controlEnabled("cbPin",true),
                new controlEnabled("lblLastTick",true)
            };
            pAlwaysOnTop.tabNumber = -1;
            panels.Add(pAlwaysOnTop);

            DisplayPanel pTesterSpeed = new DisplayPanel();
            pTesterSpeed.number = 5;
            pTesterSpeed.name = "TesterSpeed";
            pTesterSpeed.show = true;
            pTesterSpeed.controls = new List<controlEnabled>
            {
                new controlEnabled("lblSpeed",true),
                new controlEnabled("tbSpeed",true)
            };
            pTesterSpeed.tabNumber = -1;
            panels.Add(pTesterSpeed);

            //Tab 2:
            DisplayPanel pSumPLTab2 = new DisplayPanel();
            pSumPLTab2.number = 0;
            pSumPLTab2.name = "SumPL";
            pSumPLTab2.show = true;
            pSumPLTab2.controls = new List<controlEnabled>{
                new controlEnabled("lblSumPLTab2",true),
                new controlEnabled("lblSumLotsTab2",true)
            };
            pSumPLTab2.tabNumber = 1;
            panels.Add(pSumPLTab2);

            DisplayPanel pPreviewTab2 = new DisplayPanel();
            pPreviewTab2.number = 1;
            pPreviewTab2.name = "Preview";
            pPreviewTab2.show = true;
            pPreviewTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbPreviewBuyTab2",true),
                new controlEnabled("cbPreviewSellTab2",true)
            };
            pPreviewTab2.tabNumber = 1;
            panels.Add(pPreviewTab2);

            DisplayPanel pPendingTab2 = new DisplayPanel();
            pPendingTab2.number = 2;
            pPendingTab2.name = "Pending";
            pPendingTab2.show = true;
            pPendingTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbPendingSell",true),
                new controlEnabled("nudPendingSell",false),
                new controlEnabled("cmbPendingTab2",false),
                new controlEnabled("cbPendingBuy",true),
                new controlEnabled("nudPendingBuy",false)
            };
            pPendingTab2.tabNumber = 1;
            panels.Add(pPendingTab2);

            DisplayPanel pLotTab2 = new DisplayPanel();
            pLotTab2.number = 3;
            pLotTab2.name = "Lot";
            pLotTab2.show = true;
            pLotTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("lblLotSell",true),
                new controlEnabled("nudLotSell",true),
                new controlEnabled("lblLotBuy",true),
                new controlEnabled("nudLotBuy",true)
            };
            pLotTab2.tabNumber = 1;
            panels.Add(pLotTab2);

            // The lot-mode combos start enabled and the risk spinners disabled, as on the first
            // tab.
            DisplayPanel pRiskTab2 = new DisplayPanel();
            pRiskTab2.number = 4;
            pRiskTab2.name = "Risk";
            pRiskTab2.show = true;
            pRiskTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cmbLotModeSell",true),
                new controlEnabled("nudRiskSell",false),
                new controlEnabled("cmbLotModeBuy",true),
                new controlEnabled("nudRiskBuy",false)
            };
            pRiskTab2.tabNumber = 1;
            panels.Add(pRiskTab2);

            DisplayPanel pSLTab2 = new DisplayPanel();
            pSLTab2.number = 5;
            pSLTab2.name = "SL";
            pSLTab2.show = true;
            pSLTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbSLSell",true),
                new controlEnabled("nudSLSell",false),
                new controlEnabled("cmbSLTab2",false),
                new controlEnabled("cbSLBuy",true),
                new controlEnabled("nudSLBuy",false)
            };
            pSLTab2.tabNumber = 1;
            panels.Add(pSLTab2);

            DisplayPanel pTPTab2 = new DisplayPanel();
            pTPTab2.number = 6;
            pTPTab2.name = "TP";
            pTPTab2.show = true;
            pTPTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbTPSell",true),
                new controlEnabled("nudTPSell",false),
                new controlEnabled("cmbTPTab2",false),
                new controlEnabled("cbTPBuy",true),
                new controlEnabled("nudTPBuy",false)
            };
            pTPTab2.tabNumber = 1;
            panels.Add(pTPTab2);

            DisplayPanel pSlippageTab2 = new DisplayPanel();
            pSlippageTab2.number = 7;
            pSlippageTab2.name = "Slippage";
            pSlippageTab2.show = true;
            pSlippageTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbSlippageSell",true),
                new controlEnabled("nudSlippageSell",false),
                new controlEnabled("cbSlippageBuy",true),
                new controlEnabled("nudSlippageBuy",false)
            };
            pSlippageTab2.tabNumber = 1;
            panels.Add(pSlippageTab2);

            DisplayPanel pMaxSpreadTab2 = new DisplayPanel();
            pMaxSpreadTab2.number = 8;
            pMaxSpreadTab2.name = "MaxSpread";
            pMaxSpreadTab2.show = true;
            pMaxSpreadTab2.controls = new List<controlEnabled>
            {
                new controlEnabled("cbMaxSpreadSell",true),
                new controlEnabled("nudMaxSpreadSell",false),
                new controlEnabled("cbMaxSpreadBuy",true),
                new controlEnabled("nudMaxSpreadBuy",false)
            };
            pMaxSpreadTab2.tabNumber = 1;
            panels.Add(pMaxSpreadTab2);

            DisplayPanel pCommentTab2 = new DisplayPanel();
            pCommentTab2.number = 9;
            pCommentTab2.name = "Comment";
            pCommentTab2.show = true;
            pCommentTab2.controls = new List<controlEnabled>()
            {
                new controlEnabled("cbCommentSell",true),
                new controlEnabled("tbCommentSell",false),
                new controlEnabled("cbCommentBuy",true),
                new controlEnabled("tbCommentBuy",false)
            };
            pCommentTab2.tabNumber = 1;
            panels.Add(pCommentTab2);

            // The list is swapped in as a whole, so any show or enabled changes made earlier to
            // panelSettings are discarded.
            panelSettings = panels;
        }
        #endregion
        
        /// <summary>
        /// Every show-toggle handler below follows one pattern: flip the menu check, copy it to the
        /// matching panel's show flag, then redraw with initDisplayPanels. List.Find returns null
        /// when no panel matches the predicate, and the show assignment then throws.
        /// </summary>
        private void showAlwaysOnTopcmsMain_Click(object sender, EventArgs e)
        {
            showAlwaysOnTopcmsMain.Checked = !showAlwaysOnTopcmsMain.Checked;

            panelSettings.Find(isAlwaysOnTopPanel).show = showAlwaysOnTopcmsMain.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// First-tab Preview panel, shown by default.
        /// </summary>
        private void tsmiShowPreview_Click(object sender, EventArgs e)
        {
            tsmiShowPreview.Checked = !tsmiShowPreview.Checked;

            panelSettings.Find(isPreviewPanel).show = tsmiShowPreview.Checked;

            initDisplayPanels();
        }
        /// <summary>
        /// First-tab Pending panel, shown by default.
        /// </summary>
        private void tsmiShowPending_Click(object sender, EventArgs e)
        {
            tsmiShowPending.Checked = !tsmiShowPending.Checked;

            panelSettings.Find(isPendingPanel).show = tsmiShowPending.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// First-tab Lot panel, shown by default.
        /// </summary>
        private void tsmiShowLot_Click(object sender, EventArgs e)
        {
            tsmiShowLot.Checked = !tsmiShowLot.Checked;

            panelSettings.Find(isLotPanel).show = tsmiShowLot.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// First-tab stop-loss panel.
        /// </summary>
        private void tsmiShowSL_Click(object sender, EventArgs e)
        {
            tsmiShowSL.Checked = !tsmiShowSL.Checked;

            panelSettings.Find(isSLPanel).show = tsmiShowSL.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// First-tab take-profit panel.
        /// </summary>
        private void tsmiShowTP_Click(object sender, EventArgs e)
        {
            tsmiShowTP.Checked = !tsmiShowTP.Checked;

            panelSettings.Find(isTPPanel).show = tsmiShowTP.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// First-tab Slippage panel.
        /// </summary>
        private void tsmiShowSlippage_Click(object sender, EventArgs e)
        {
            tsmiShowSlippage.Checked = !tsmiShowSlippage.Checked;

            panelSettings.Find(isSlippagePanel).show = tsmiShowSlippage.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// First-tab MaxSpread panel.
        /// </summary>
        private void tsmiShowMaxSpread_Click(object sender, EventArgs e)
        {
            tsmiShowMaxSpread.Checked = !tsmiShowMaxSpread.Checked;

            panelSettings.Find(isMaxSpreadPanel).show = tsmiShowMaxSpread.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// First-tab Comment panel.
        /// </summary>
        private void tsmiShowComment_Click(object sender, EventArgs e)
        {
            tsmiShowComment.Checked = !tsmiShowComment.Checked;

            panelSettings.Find(isCommentPanel).show = tsmiShowComment.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Close-buy and close-sell buttons outside the tabs, hidden by default.
        /// </summary>
        private void showCloseMarketcmsMain_Click(object sender, EventArgs e)
        {
            showCloseMarketcmsMain.Checked = !showCloseMarketcmsMain.Checked;

            panelSettings.Find(isCloseOpenedPanel).show = showCloseMarketcmsMain.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Close-pending buttons outside the tabs, hidden by default.
        /// </summary>
        private void showClosePendingcmsMain_Click(object sender, EventArgs e)
        {
            showClosePendingcmsMain.Checked = !showClosePendingcmsMain.Checked;

            panelSettings.Find(isClosePendingPanel).show = showClosePendingcmsMain.Checked;

            initDisplayPanels();
        }
        
        /// <summary>
        /// Close-all button outside the tabs, shown by default.
        /// </summary>
        private void showCloseAllcmsMain_Click(object sender, EventArgs e)
        {
            showCloseAllcmsMain.Checked = !showCloseAllcmsMain.Checked;

            panelSettings.Find(isCloseAllPanel).show = showCloseAllcmsMain.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Tester speed label and slider outside the tabs.
        /// </summary>
        private void showTesterSpeedcmsMain_Click(object sender, EventArgs e)
        {
            showTesterSpeedcmsMain.Checked = !showTesterSpeedcmsMain.Checked;

            panelSettings.Find(isTesterSpeedPanel).show = showTesterSpeedcmsMain.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab Preview panel; it uses its own predicate because the first tab has a panel
        /// with the same name.
        /// </summary>
        private void showPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showPreviewToolStripMenuItem.Checked = !showPreviewToolStripMenuItem.Checked;

            panelSettings.Find(isPreviewPanelTab2).show = showPreviewToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab Pending panel.
        /// </summary>
        private void showPendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showPendingToolStripMenuItem.Checked = !showPendingToolStripMenuItem.Checked;

            panelSettings.Find(isPendingPanelTab2).show = showPendingToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab Lot panel.
        /// </summary>
        private void showLotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLotToolStripMenuItem.Checked = !showLotToolStripMenuItem.Checked;

            panelSettings.Find(isLotPanelTab2).show = showLotToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab Risk panel, which exists only on that tab.
        /// </summary>
        private void showRiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showRiskToolStripMenuItem.Checked = !showRiskToolStripMenuItem.Checked;

            panelSettings.Find(isRiskPanelTab2).show = showRiskToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab stop-loss panel.
        /// </summary>
        private void showSLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showSLToolStripMenuItem.Checked = !showSLToolStripMenuItem.Checked;

            panelSettings.Find(isSLPanelTab2).show = showSLToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab take-profit panel.
        /// </summary>
        private void showTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showTPToolStripMenuItem.Checked = !showTPToolStripMenuItem.Checked;

            panelSettings.Find(isTPPanelTab2).show = showTPToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab Slippage panel.
        /// </summary>
        private void showSlippageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showSlippageToolStripMenuItem.Checked = !showSlippageToolStripMenuItem.Checked;

            panelSettings.Find(isSlippagePanelTab2).show = showSlippageToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab MaxSpread panel.
        /// </summary>
        private void showMaxSpreadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showMaxSpreadToolStripMenuItem.Checked = !showMaxSpreadToolStripMenuItem.Checked;

            panelSettings.Find(isMaxSpreadPanelTab2).show = showMaxSpreadToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Second-tab Comment panel.
        /// </summary>
        private void showCommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showCommentToolStripMenuItem.Checked = !showCommentToolStripMenuItem.Checked;

            panelSettings.Find(isCommentPanelTab2).show = showCommentToolStripMenuItem.Checked;

            initDisplayPanels();
        }

        /// <summary>
        /// Switches the first tab between a direct lot (index 0), a percentage of equity (1) and a
        /// money amount (2), converting nudRisk from the previous mode held in
        /// Index.mainTabLotMode. In both risk modes the Cash unit is taken off the SL and TP
        /// combos; it returns only in lot mode.
        /// </summary>
        private void cmbLotMode_SelectedValueChanged(object sender, EventArgs e)
        {
            var lotMode = cmbLotMode.SelectedIndex;
            var riskMode = lotMode != 0;

            if(lotMode == 1)
            {
                if(Index.mainTabLotMode == 2)
                {
                    // Amount to percent: 500 of equity 10000 gives 100 × 500 / 10000 = 5. This
                    // runs while Maximum still holds the old equity bound, and an equity of 0
                    // makes the decimal division throw.
                    nudRisk.Value = 100 * nudRisk.Value / Convert.ToDecimal(fd.equity);
                }
                nudRisk.Maximum = 100;
                nudRisk.DecimalPlaces = 1;
                nudRisk.Increment = Convert.ToDecimal(0.1);
                
                if (cmbSL.Items.Contains("Cash"))
                    cmbSL.Items.Remove("Cash");

                if(cmbTP.Items.Contains("Cash"))
                    cmbTP.Items.Remove("Cash");
            }
            else if(lotMode == 2)
            {
                // The maximum is raised to equity before converting, because the percent mode
                // capped the spinner at 100 and a larger amount would not fit.
                nudRisk.Maximum = Convert.ToDecimal(fd.equity);
                nudRisk.DecimalPlaces = 0;
                nudRisk.Increment = Convert.ToDecimal(10);
                if (Index.mainTabLotMode == 1)
                {
                    // Percent to amount: 5% of equity 10000 gives 5 × 10000 / 100 = 500.
                    nudRisk.Value = nudRisk.Value * Convert.ToDecimal(fd.equity) / 100 ;
                }

                if (cmbSL.Items.Contains("Cash"))
                    cmbSL.Items.Remove("Cash");

                if (cmbTP.Items.Contains("Cash"))
                    cmbTP.Items.Remove("Cash");


            }
            else
            {
               if (!cmbSL.Items.Contains("Cash"))
                    cmbSL.Items.Add("Cash");

                if (!cmbTP.Items.Contains("Cash"))
                    cmbTP.Items.Add("Cash");
            }

            // The enabled flags are written to panelSettings as well as to the live controls, so a
            // later initDisplayPanels keeps this state. Exactly one of nudRisk and nudLot is
            // enabled.
            panelSettings.Find(isLotPanel).controls.Find(isNudRisk).enabled = riskMode;
            panelSettings.Find(isLotPanel).controls.Find(isNudLot).enabled = !riskMode;
            nudRisk.Enabled = riskMode;
            nudLot.Enabled = !riskMode;

            // Recomputed after the unit change so the lot follows the converted risk value.
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);

            // Stored last because both conversions above read the previous mode.
            Index.mainTabLotMode = lotMode;
        }
        /// <summary>
        /// Mirrors the checkbox into the stored enabled flags and the live SL controls, then
        /// recomputes the lot.
        /// </summary>
        private void cbSL_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isSLPanel).controls.Find(isNudSL).enabled = cbSL.Checked;
            panelSettings.Find(isSLPanel).controls.Find(isCmbSL).enabled = cbSL.Checked;

            nudSL.Enabled = cbSL.Checked;
            cmbSL.Enabled = cbSL.Checked;

            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
        }

        /// <summary>
        /// Same mirroring for the pending value and unit controls, followed by a lot recalculation.
        /// </summary>
        private void cbPending_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isPendingPanel).controls.Find(isNudPending).enabled = cbPending.Checked;
            panelSettings.Find(isPendingPanel).controls.Find(isCmbPending).enabled = cbPending.Checked;

            nudPending.Enabled = cbPending.Checked;
            cmbPending.Enabled = cbPending.Checked;

            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
        }
        /// <summary>
        /// Same mirroring for the TP controls. Unlike the SL and pending handlers, this does not
        /// recompute the lot.
        /// </summary>
        private void cbTP_CheckedChanged(object sender, EventArgs e)
        {
            panelSettings.Find(isTPPanel).controls.Find(isNudTP).enabled = cbTP.Checked;
            panelSettings.Find(isTPPanel).controls.Find(isCmbTP).enabled = cbTP.Checked;

            nudTP.Enabled = cbTP.Checked;
            cmbTP.Enabled = cbTP.Checked;
        }
        #endregion
    }
}
