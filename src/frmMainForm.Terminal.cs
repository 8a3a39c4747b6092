/*
 * Backs the trading panel with the values its controls hold. The tab index decides which controls
 * apply: tab 0 has one set, and tab 1 has separate sell (buySell 0) and buy sets. Public getters
 * turn those settings into lot sizes, flags, codes and ';'-joined strings, and partial-close
 * progress is stored in the settings manager. Open orders are kept in step with the order grid in
 * three steps: startSynchronize marks every order in lOrders as closing, actualizeOrder clears the
 * mark for each ticket still reported, and endSynchronize drops the rest. The remaining handlers
 * convert stop-loss and take-profit fields between units and lay out the display panels.
 */
#region Imports
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using X;
using VeltaLor.Tools;
#endregion

namespace VeltaLor {
    public partial class frmMainForm : Form {
        #region admin section

        /// <summary>
        /// Reads the pending (type 0), SL (1) or TP (2) unit box on the current tab and maps its
        /// text to a code: "Price" 1, "Points" 2, "Cash" 3. Any other type, another tab or any
        /// other text leaves checkValue empty or unmatched, which gives -1.
        /// </summary>
        public int checkPriceType(int type) {
            string checkValue = "";

            if (tcMain.SelectedIndex == 0) {
                if (type == 0) {
                    checkValue = cmbPending.SelectedItem.ToString();
                } else if (type == 1) {
                    checkValue = cmbSL.SelectedItem.ToString();
                } else if (type == 2) {
                    checkValue = cmbTP.SelectedItem.ToString();
                }
            } else if (tcMain.SelectedIndex == 1) {
                if (type == 0) {
                    checkValue = cmbPendingTab2.SelectedItem.ToString();
                } else if (type == 1) {
                    checkValue = cmbSLTab2.SelectedItem.ToString();
                } else if (type == 2) {
                    checkValue = cmbTPTab2.SelectedItem.ToString();
                }
            }

            if (checkValue == "Price") {
                return 1;
            } else if (checkValue == "Points") {
                return 2;
            } else if (checkValue == "Cash") return 3;
            else {
                return -1;
            }
        }

        /// <summary>
        /// Returns the fixed lot when the lot mode box is at index 0. Otherwise the lot is risk
        /// money divided by (base-currency factor × SL points × pv). Example: AccEquity 10000 at 2%
        /// gives 200; with factor 1, SL 50 and pv 0.1 the divisor is 5, so the lot is 40. Returns 0
        /// without a valid licence, with a negative SL, with SL or pv at 0, or on an unknown tab.
        /// </summary>
        public double getLotSize(int SLinPoint, double AccEquity, double pv, int buySell) {
            if(!TerminalServer.Licence.isValid()) return 0;
            
            double percentRisk = 0.0;
            // A negative stop is rejected with a warning before any mode is checked.
            if (SLinPoint < 0) {
                MessageBox.Show(this, "Stop loss cannot be less than 0!", "Stop loss error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            if (tcMain.SelectedIndex == 0) {
                if (cmbLotMode.SelectedIndex > 0) {
                    // A zero SL gets a warning. A zero pv returns 0 silently, which also keeps the
                    // division below from dividing by zero.
                    if (SLinPoint == 0 || pv == 0) {
                        if (SLinPoint == 0) {
                            MessageBox.Show(this, "Please define StopLoss or use fixed Lot size. \nTo calculate Lot size from Risk there is needed to set SL.", "Stop loss not set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return 0;
                    } else {
                        // Index 1 reads nudRisk as a percent. Other indexes read it as a cash
                        // amount and turn it into a percent of fd.equity, so the amount is
                        // rescaled when AccEquity differs from fd.equity.
                        if (cmbLotMode.SelectedIndex == 1) {
                            percentRisk = (double)nudRisk.Value;
                        } else {
                            percentRisk = (100 * (double)nudRisk.Value / fd.equity);
                        }
                        return AccEquity * percentRisk * 0.01 / (fd.getBaseCurrencyTicker(convertCFD) * SLinPoint * pv);
                    }
                } else return (double)nudLot.Value;
            } else if (tcMain.SelectedIndex == 1) {
                // On the second tab the sell controls serve buySell 0 and the buy controls serve
                // any other value. Each side repeats the tab-0 calculation.
                if (buySell == 0) {
                    if (cmbLotModeSell.SelectedIndex > 0) {
                        if (SLinPoint == 0 || pv == 0) {
                            if (SLinPoint == 0) {
                                MessageBox.Show(this, "Please define StopLoss or use fixed Lot size. \nTo calculate Lot size from Risk there is needed to set SL.", "Stop loss not set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            return 0;
                        } else {
                            
                            if (cmbLotModeSell.SelectedIndex == 1) {
                                percentRisk = (double)nudRiskSell.Value;
                            } else {
                                percentRisk = 100 * (double)nudRiskSell.Value / fd.equity;
                            }
                            return AccEquity * percentRisk * 0.01 / (fd.getBaseCurrencyTicker(convertCFD) * SLinPoint * pv);
                        }
                    } else return (double)nudLotSell.Value;
                } else {
                    if (cmbLotModeBuy.SelectedIndex > 0) {
                        if (SLinPoint == 0 || pv == 0) {
                            if (SLinPoint == 0) {
                                MessageBox.Show(this, "Please define StopLoss or use fixed Lot size. \nTo calculate Lot size from Risk there is needed to set SL.", "Stop loss not set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            return 0;
                        } else {
                            
                            if (cmbLotModeBuy.SelectedIndex == 1) {
                                percentRisk = (double)nudRiskBuy.Value;
                            } else {
                                percentRisk = 100 * (double)nudRiskBuy.Value / fd.equity;
                            }
                            return AccEquity * percentRisk * 0.01 / (fd.getBaseCurrencyTicker(convertCFD) * SLinPoint * pv);
                        }
                    } else return (double)nudLotBuy.Value;
                }
            } else return 0;
        }

        /// <summary>
        /// Returns the slippage from the numeric box when its check box is ticked and 9999 when it
        /// is not. The second tab picks the sell or buy pair by buySell, and any other tab gives 0.
        /// </summary>
        public int getSlippage(int buySell) {
            if (tcMain.SelectedIndex == 0) {
                if (!cbSlippage.Checked) return 9999;
                else return (int)nudSlippage.Value;
            } else if (tcMain.SelectedIndex == 1) {
                if (buySell == 0) {
                    if (!cbSlippageSell.Checked) return 9999;
                    else return (int)nudSlippageSell.Value;
                } else {
                    if (!cbSlippageBuy.Checked) return 9999;
                    else return (int)nudSlippageBuy.Value;
                }
            } else return 0;
        }

        /// <summary>
        /// Follows the same pattern as getSlippage, but first returns 0 unless the licence level is
        /// exactly 1.
        /// </summary>
        public int getMaxSpread(int buySell) {
            if (TerminalServer.Licence.getLevel() != 1) return 0;
            if (tcMain.SelectedIndex == 0) {
                if (!cbMaxSpread.Checked) return 9999;
                else return (int)nudMaxSpread.Value;
            } else if (tcMain.SelectedIndex == 1) {
                if (buySell == 0) {
                    if (!cbMaxSpreadSell.Checked) return 9999;
                    else return (int)nudMaxSpreadSell.Value;
                } else {
                    if (!cbMaxSpreadBuy.Checked) return 9999;
                    else return (int)nudMaxSpreadBuy.Value;
                }
            } else return 0;
        }

        /// <summary>
        /// Returns the comment text only when its check box is ticked and the licence level is 1.
        /// Otherwise it returns an empty string.
        /// </summary>
        public string getComment(int buySell) {
            if (TerminalServer.Licence.getLevel() != 1) return "";
            if (tcMain.SelectedIndex == 0) {
                if (!cbComment.Checked) return "";
                else return tbComment.Text;
            } else if (tcMain.SelectedIndex == 1) {
                if (buySell == 0) {
                    if (!cbCommentSell.Checked) return "";
                    else return tbCommentSell.Text;
                } else {
                    if (!cbCommentBuy.Checked) return "";
                    else return tbCommentBuy.Text;
                }
            } else return "";
        }

        /// <summary>
        /// Open order window - control values
        /// </summary>
        public void actualizeOrder(int ticket, int type, double lot, double openPrice, double stopLoss, double takeProfit, double profit, int profitPips) {
            // Finds the grid row with this ticket and writes each changed value into it. If no row
            // matches, a new row is posted to the grid.
            int rowTicket;

            if(TerminalServer.Licence.getLevel() != 1) return;
            try {
                OrderValues orderValues = new OrderValues();
                NewOrderRow newRow;
                orderValues.ticket = ticket;
                orderValues.lot = lot;
                orderValues.openPrice = openPrice;
                orderValues.stopLoss = stopLoss;
                orderValues.takeProfit = takeProfit;
                orderValues.profit = profit;
                orderValues.profitPips = profitPips;
                orderValues.form = this;
                // Returns quietly if the order window is missing or has no handle yet. The
                // BeginInvoke below needs that handle.
                if (frmOrder == null || !frmOrder.IsHandleCreated) return;
                newRow = new NewOrderRow();
                newRow.orderData = orderValues;
                newRow.Type = (OrderType)type;
                // Controls.Find returns an empty array if the grid is missing, and indexing it
                // throws the IndexOutOfRangeException caught below.
                newRow.dgv = (DataGridView)frmOrder.Controls.Find("dgvOrders", true)[0];
                foreach (DataGridViewRow dgvr in newRow.dgv.Rows) {
                    rowTicket = Convert.ToInt32(dgvr.Cells[newRow.dgv.Columns["columnTicket"].Index].Value);
                    if (rowTicket.Equals(orderValues.ticket)) {
                        // Clears the closing mark set by startSynchronize, so endSynchronize keeps
                        // this order.
                        foreach (Order o in lOrders) {
                            if (o.Ticket == rowTicket) {
                                o.isClose = false;
                                break;
                            }
                        }

                        if (((OrderType)dgvr.Cells[newRow.dgv.Columns["columnType"].Index].Value) != newRow.Type)
                            dgvr.Cells[newRow.dgv.Columns["columnType"].Index].Value = newRow.Type;

                        // The price column shows the current market side for this order type,
                        // chosen by price().
                        double marketPrice = price(newRow.Type);

                        // Each cell is assigned only when its value differs, so unchanged cells
                        // are left alone.
                        if (Convert.ToDouble(dgvr.Cells[newRow.dgv.Columns["columnPrice"].Index].Value) != marketPrice)
                            dgvr.Cells[newRow.dgv.Columns["columnPrice"].Index].Value = marketPrice;

                        if (Convert.ToDouble(dgvr.Cells[newRow.dgv.Columns["columnClose"].Index].Value) != orderValues.profit)
                            dgvr.Cells[newRow.dgv.Columns["columnClose"].Index].Value = orderValues.profit;

                        if (Convert.ToInt32(dgvr.Cells[newRow.dgv.Columns["columnPartialClose"].Index].Value) != orderValues.profitPips)
                            dgvr.Cells[newRow.dgv.Columns["columnPartialClose"].Index].Value = orderValues.profitPips;

                        // While the row's edit cell reads "Confirm", SL, TP and open price are not
                        // overwritten, so values typed into the row survive updates.
                        if (Convert.ToString(dgvr.Cells["columnEdit"].Value) != "Confirm") {
                            if (Convert.ToDouble(dgvr.Cells[newRow.dgv.Columns["columnStopLoss"].Index].Value) != orderValues.stopLoss)
                                dgvr.Cells[newRow.dgv.Columns["columnStopLoss"].Index].Value = Convert.ToDecimal(orderValues.stopLoss);

                            if (Convert.ToDouble(dgvr.Cells[newRow.dgv.Columns["columnTakeProfit"].Index].Value) != orderValues.takeProfit)
                                dgvr.Cells[newRow.dgv.Columns["columnTakeProfit"].Index].Value = orderValues.takeProfit;

                            if (Convert.ToDouble(dgvr.Cells[newRow.dgv.Columns["columnOpenPrice"].Index].Value) != orderValues.openPrice)
                                dgvr.Cells[newRow.dgv.Columns["columnOpenPrice"].Index].Value = orderValues.openPrice;
                        }
                        // A matching row ends the call, so the add below only runs for tickets not
                        // yet in the grid.
                        return;
                    }
                }
                // addOrderRow runs through BeginInvoke on the thread that owns the grid, and this
                // call does not wait for it.
                newRow.dgv.BeginInvoke(new MethodInvoker(newRow.addOrderRow));
            } catch (IndexOutOfRangeException e) {
                MessageBox.Show("IndexOutOfRangeException: "+e);
            }
        }        
        /// <summary>
        /// Buy, SellStop and SellLimit are priced at bid. Every other type is priced at ask.
        /// </summary>
        public double price(OrderType type) {
            if (new[] { OrderType.Buy, OrderType.SellStop, OrderType.SellLimit }.Contains(type))
                return fd.bid;
            else return fd.ask;
        }
        
        /// <summary>
        /// lOrderActions works as a queue. This returns the oldest action as a string, or an empty
        /// string when none is queued, and leaves it in place until deleteAction removes it.
        /// </summary>
        public string getAction() {
            if (lOrderActions.Count > 0) {
                return lOrderActions[0].actionsToString();
            } else return "";
        }

        /// <summary>
        /// Removes the oldest queued action, the one getAction just returned. Does nothing on an
        /// empty list.
        /// </summary>
        public void deleteAction() {
            if (lOrderActions.Count > 0) {
                lOrderActions.RemoveAt(0);
            }
        }

        /// <summary>
        /// Marks every known order as closing. Each actualizeOrder call that follows unmarks a
        /// ticket that is still open.
        /// </summary>
        public void startSynchronize() {
            foreach (Order o in lOrders) {
                o.isClose = true;
            }
        }
        

        /// <summary>
        /// Removes every order still marked after synchronizing, both from lOrders and from the
        /// grid.
        /// </summary>
        public void endSynchronize() {
            try {
                int rowTicket;
                if (frmOrder == null || !frmOrder.IsHandleCreated) return;

                OrderGrid grid = new OrderGrid();
                grid.dgv = (DataGridView)frmOrder.Controls.Find("dgvOrders", true)[0];
                for (int i = 0; i < lOrders.Count; i++) {
                    // Disabling the order window here also serves as a flag that at least one
                    // order was removed.
                    if (lOrders[i].isClose) {
                        frmOrder.Enabled = false;
                        foreach (DataGridViewRow dgvr in grid.dgv.Rows) {
                            ClosedOrderRow closedRow = new ClosedOrderRow();
                            closedRow.gridHolder = grid;
                            closedRow.dgvr = dgvr;
                            rowTicket = Convert.ToInt32(closedRow.dgvr.Cells[grid.dgv.Columns["columnTicket"].Index].Value);
                            if (rowTicket == lOrders[i].Ticket) {
                                // Only the first row with a matching ticket is removed, and the
                                // removal runs later on the grid's thread.
                                grid.dgv.BeginInvoke(new MethodInvoker(closedRow.removeRow));
                                break;
                            }
                        }
                        lOrders.RemoveAt(i);
                        // Steps back after RemoveAt so the element that moved into index i is not
                        // skipped.
                        i--;
                    }
                }
                // Waits 50 ms so the posted row removals can run, then re-enables the window and
                // repaints the grid.
                if (!frmOrder.Enabled) {
                    Thread.Sleep(50);
                    frmOrder.Enabled = true;
                    grid.dgv.Refresh();
                }
            } catch (Exception e) {
                MessageBox.Show("endSynchro: " + e);
            }
            
        }

        public void closeWindow() {
            this.Close();
        }

        /// <summary>
        /// Returns the current position of the speed track bar.
        /// </summary>
        public int testerSpeed() {
            return tbSpeed.Value;
        }

        /// <summary>
        /// Code 0 returns the trailing-stop on/off flag as 1 or 0, and codes 1–3 return its start,
        /// distance and step. Any other code returns 0.
        /// </summary>
        public int getTSValue(int type) {
            if (type == 0) {
                if (sltpManagement.TSon) return 1;
                else return 0;
            } else if (type == 1) {
                return sltpManagement.TSStart;
            } else if (type == 2) {
                return sltpManagement.TSDistance;
            } else if (type == 3) {
                return sltpManagement.TSStep;
            } else return 0;
        }

        /// <summary>
        /// Code 0 returns the break-even flag as 1 or 0, and codes 1–2 return its start and
        /// distance. Any other code returns 0.
        /// </summary>
        public int getBEValue(int type) {
            if (type == 0) {
                if (sltpManagement.BEon) return 1;
                else return 0;
            } else if (type == 1) {
                return sltpManagement.BEStart;
            } else if (type == 2) {
                return sltpManagement.BEDistance;
            } else return 0;
        }

        /// <summary>
        /// Code 0 returns the global SL flag as 1 or 0, code 1 returns its value, and any other
        /// code returns 0.
        /// </summary>
        public double getGlobalSLValue(int type) {
            if (type == 0) {
                if (sltpManagement.GlobalSLon) return 1;
                else return 0;
            } else if (type == 1) {
                return sltpManagement.GlobalSLValue;
            } else return 0;
        }

        /// <summary>
        /// Code 0 returns the global TP flag as 1 or 0, code 1 returns its value, and any other
        /// code returns 0.
        /// </summary>
        public double getGlobalTPValue(int type) {
            if (type == 0) {
                if (sltpManagement.GlobalTPon) return 1;
                else return 0;
            } else if (type == 1) {
                return sltpManagement.GlobalTPValue;
            } else return 0;
        }

        /// <summary>
        /// Code 0 is the close-orders time, 1 the buy-open time and 2 the sell-open time. Each is
        /// the stored day plus the parsed hour string, so hour "14:30" adds 14 h 30 min. Returns an
        /// empty string when that feature is off or the code is unknown.
        /// </summary>
        public string getTimeToCloseBuySell(int type) {
            if (type == 0) {
                if (timeManagement.closeOrdersOn) {
                    return timeManagement.closeOrdersDay.Add(TimeSpan.Parse(timeManagement.closeOrdersHour)).ToString("yyyy.MM.dd HH:mm:ss");
                }
            } else if (type == 1) {
                if (timeManagement.openBuyOn) {
                    return timeManagement.openBuyDay.Add(TimeSpan.Parse(timeManagement.openBuyHour)).ToString("yyyy.MM.dd HH:mm:ss");
                }
            } else if (type == 2) {
                if (timeManagement.openSellOn) {
                    return timeManagement.openSellDay.Add(TimeSpan.Parse(timeManagement.openSellHour)).ToString("yyyy.MM.dd HH:mm:ss");
                }
            }
            return "";
        }

        /// <summary>
        /// Joins the string form of each partial-close entry with ';'. Empty parts add neither text
        /// nor a separator, so "a", "", "b" gives "a;b".
        /// </summary>
        public string getPartialCloseList() {
            string str = "";
            string mt4Format;
            foreach (PartialClose pc in lPartialClose) {
                mt4Format = pc.getMt4StringFormat();
                if (str != "" && mt4Format != "") str += ";";
                str += mt4Format;
            }
            return str;
        }

        /// <summary>
        /// Each entry in TicketPartialCloseList is an ArrayList whose element 0 is a ticket and
        /// whose other elements are completed levels. A matching entry takes newTicket as its
        /// ticket and, if addLevel is set, gains the level. Example: [100, 1] with (100, 105, 2,
        /// true) becomes [105, 1, 2].
        /// </summary>
        public void addCompletedPartialClose(int ticket, int newTicket, int level, bool addLevel) {
            ArrayList ticketList = settingsManager.TicketPartialCloseList;
            for (int i = 0; i < ticketList.Count; i++) {
                ArrayList ticketLevels = (ArrayList)ticketList[i];
                if ((int)ticketLevels[0] == ticket) {
                    ticketLevels[0] = newTicket;
                    if (addLevel) ticketLevels.Add(level);
                    settingsManager.Save();
                    return;
                }
            }
            //add
            ArrayList newTicketLevels = new ArrayList();
            newTicketLevels.Add(newTicket);
            if (addLevel) newTicketLevels.Add(level);
            ticketList.Add(newTicketLevels);
            settingsManager.TicketPartialCloseList = ticketList;
            settingsManager.Save();
        }

        /// <summary>
        /// completed partial close levels of the ticket
        /// </summary>
        public string getCompletedPartialCloseList(int ticket) {
            // Joins the levels after element 0 with ';'. Example: [105, 1, 2] gives "1;2". Returns
            // an empty string when the ticket has no entry or no levels.
            string str = "";
            ArrayList ticketList = settingsManager.TicketPartialCloseList;
            for (int i = 0; i < ticketList.Count; i++) {
                ArrayList ticketLevels = (ArrayList)ticketList[i];
                if ((int)ticketLevels[0] == ticket) {
                    for (int j = 1; j < ticketLevels.Count; j++) {
                        if (str != "") str += ";";
                        str += ticketLevels[j];
                    }
                    return str;
                }
            }
            return str;
        }

        /// <summary>
        /// Joins element 0 of every entry, that is, every tracked ticket, with ';'.
        /// </summary>
        public string getPartialCloseTicketsList() {
            string str = "";
            ArrayList ticketList = settingsManager.TicketPartialCloseList;
            for (int i = 0; i < ticketList.Count; i++) {
                ArrayList ticketLevels = (ArrayList)ticketList[i];
                if (str != "") str += ";";
                str += ticketLevels[0];
            }
            return str;
        }

        /// <summary>
        /// Removes the first entry for the ticket and saves. Settings are not saved when nothing
        /// matches.
        /// </summary>
        public void removeTicketFromPartialCloseList(int ticket) {
            ArrayList ticketList = settingsManager.TicketPartialCloseList;
            for (int i = 0; i < ticketList.Count; i++) {
                ArrayList ticketLevels = (ArrayList)ticketList[i];
                if ((int)ticketLevels[0] == ticket) {
                    ticketList.RemoveAt(i);
                    settingsManager.Save();
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the flag that also gates non-error messages in showInfo.
        /// </summary>
        public bool getInfoRealization() {
            return infoRealization;
        }
        #endregion
        
        #region Events
        private void cmbPending_SelectedValueChanged(object sender, EventArgs e) {
            InitNumPending();
        }

        /// <summary>
        /// Points mode uses whole numbers from -99999 to 99999 starting at 0. Price mode uses the
        /// symbol's digits and point step, with a minimum of 0, and starts at the current bid.
        /// Range and step are set before Value because NumericUpDown rejects a value outside
        /// Minimum and Maximum.
        /// </summary>
        private void InitNumPending() {
            if (cmbPending.SelectedItem.ToString() == "Points") {
                nudPending.DecimalPlaces = 0;
                nudPending.Increment = 1;
                nudPending.Minimum = -99999;
                nudPending.Maximum = 99999;
                nudPending.Value = 0;
                Log.Write("cmbPending_SelectedValueChanged");
            } else {
                nudPending.DecimalPlaces = digits;
                nudPending.Increment = (decimal)point;
                nudPending.Minimum = 0;
                nudPending.Maximum = 99999;
                nudPending.Value = Convert.ToDecimal(fd.bid);
            }
        }
        
        /// <summary>
        /// Converts the SL field from the unit of the previous selection, stored in
        /// Index.mainTabSLMode, to the new one. The code treats index 1 as Price and index 2 as
        /// Cash.
        /// </summary>
        private void cmbSL_SelectedValueChanged(object sender, EventArgs e) {
            double value;
            if (cmbSL.SelectedItem.ToString() == "Points") {
                value = (double)nudSL.Value;
                nudSL.DecimalPlaces = 0;
                nudSL.Increment = 1;
                // From Price, a level below ask is measured from ask and any other level from bid.
                // Example: ask 1.10020, SL 1.09520 and point 0.00001 give 500 points.
                if (Index.mainTabSLMode == 1) {
                    if (value < fd.ask) {
                        nudSL.Value = (int)((fd.ask - value) / point);
                    } else {
                        nudSL.Value = (int)((value - fd.bid) / point);
                    }
                } else if (Index.mainTabSLMode == 2) {
                    // From Cash, points = cash / (pointValue × base factor × lot).
                    nudSL.Value = nudSL.Value / (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLot.Value);
                }
                // Restores the Percent and Cash lot modes, which the Cash SL branch removes.
                if (!cmbLotMode.Items.Contains("Percent")) cmbLotMode.Items.Add("Percent");
                if (!cmbLotMode.Items.Contains("Cash")) cmbLotMode.Items.Add("Cash");
            } else if (cmbSL.SelectedItem.ToString() == "Price") {
                nudSL.DecimalPlaces = digits;
                nudSL.Increment = (decimal)point;
                nudSL.Value = Convert.ToDecimal(fd.bid);
                if (!cmbLotMode.Items.Contains("Percent")) cmbLotMode.Items.Add("Percent");
                if (!cmbLotMode.Items.Contains("Cash")) cmbLotMode.Items.Add("Cash");
            } else if (cmbSL.SelectedIndex == 2 && Index.mainTabSLMode != 2) {
                double slPoints = 0;
                value = (double)nudSL.Value;
                if (Index.mainTabSLMode == 1) {
                    if (value < fd.ask) {
                        slPoints = (int)((fd.ask - value) / point);
                    } else {
                        slPoints = (int)((value - fd.bid) / point);
                    }
                } else {
                    slPoints = Convert.ToDouble(nudSL.Value);
                }
                nudSL.Value = Convert.ToDecimal(slPoints * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLot.Value;
                // While SL is in Cash, only lot modes other than Percent and Cash stay available.
                if (cmbLotMode.Items.Contains("Percent")) cmbLotMode.Items.Remove("Percent");
                if (cmbLotMode.Items.Contains("Cash")) cmbLotMode.Items.Remove("Cash");
            }
            // Records the new index so the next switch knows which unit the field holds.
            Index.mainTabSLMode = cmbSL.SelectedIndex;
        }

        /// <summary>
        /// Works like the SL handler, but a Price target above ask is measured from ask and any
        /// other target from bid. The lot-mode list is not changed.
        /// </summary>
        private void cmbTP_SelectedValueChanged(object sender, EventArgs e) {
            double value;
            if (cmbTP.SelectedItem.ToString() == "Points") {
                value = (double)nudTP.Value;
                nudTP.DecimalPlaces = 0;
                nudTP.Increment = 1;
                if (Index.mainTabTPMode == 1) {
                    if (value > fd.ask) {
                        nudTP.Value = (int)((value - fd.ask) / point);
                    } else {
                        nudTP.Value = (int)((fd.bid - value) / point);
                    }
                } else if (Index.mainTabTPMode == 2) {
                    nudTP.Value = nudTP.Value / (Convert.ToDecimal(pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLot.Value);
                }
            } else if (cmbTP.SelectedItem.ToString() == "Price") {
                nudTP.DecimalPlaces = digits;
                nudTP.Increment = (decimal)point;
                nudTP.Value = Convert.ToDecimal(fd.bid);
            } else if (cmbTP.SelectedIndex == 2 && Index.mainTabTPMode != 2) {
                double tpPoints = 0;
                value = (double)nudTP.Value;
                if (Index.mainTabTPMode == 1) {
                    if (value > fd.ask) {
                        tpPoints = (int)((value - fd.ask) / point);
                    } else {
                        tpPoints = (int)((fd.bid - value) / point);
                    }
                } else {
                    tpPoints = Convert.ToDouble(nudTP.Value);
                }
                nudTP.Value = Convert.ToDecimal(tpPoints * pointValue * fd.getBaseCurrencyTicker(convertCFD)) * nudLot.Value;
            }
            Index.mainTabTPMode = cmbTP.SelectedIndex;
        }

        /// <summary>
        /// Flags this terminal's entry, keyed by instrument and magic, as closed. It then waits 700
        /// ms before clearing orders and disposing the order window.
        /// </summary>
        private void frmMainForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (TerminalServer.terminals.ContainsKey(instrument + magic)) {
                TerminalServer.terminals[instrument + magic].isClosed = true;
            }
            System.Threading.Thread.Sleep(700);
            lOrders.Clear();
            if(frmOrder != null) frmOrder.Dispose();
        }

        /// <summary>
        /// Lays out the panels before the window is pinned to the chart, when pinning is ticked.
        /// </summary>
        private void frmMainForm_Load(object sender, EventArgs e) {
            initDisplayPanels();
            if (cbPin.Checked) {
                PinWindowClass.PinWindows(this, frmOrder, ChartHandle);
            }
        }

        /// <summary>
        /// Switching tabs changes which controls apply, so the layout and the risk-based lot are
        /// both recalculated.
        /// </summary>
        private void tcMain_SelectedIndexChanged(object sender, EventArgs e) {
            initDisplayPanels();
            calculateLotFromRisk(fd.bid, fd.ask, fd.equity);
        }

        private void btnBuy_Click(object sender, EventArgs e) {
            openBuyMarket();
        }

        private void btnSell_Click(object sender, EventArgs e) {
            openSellMarket();
        }

        private void btnBuyTab2_Click(object sender, EventArgs e) {
            openBuyMarket();
        }

        private void btnSellTab2_Click(object sender, EventArgs e) {
            openSellMarket();
        }

        /// <summary>
        /// Runs buy on a new thread so the click handler returns at once. Requires licence level 1.
        /// </summary>
        private void openBuyMarket() {
            if(TerminalServer.Licence.getLevel() != 1) return;
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(buy));
            thr.Start();
        }

        /// <summary>
        /// Runs sell on a new thread, gated by licence validity.
        /// </summary>
        private void openSellMarket() {
            if(!TerminalServer.Licence.isValid()) return;
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(sell));
            thr.Start();
        }
        #endregion


        /// <summary>
        /// With one-click trading on, returns true without asking. Otherwise it returns false only
        /// when the user answers No.
        /// </summary>
        public bool oneClickConfirmationBox(string text, string title) {
            if (!oneClickTrading) {
                if (MessageBox.Show(this, text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
            }
            return true;
        }

        /// <summary>
        /// Non-error messages are shown only when infoRealization is set, and error messages only
        /// when infoError is set. Each box runs on its own thread, so the caller does not wait.
        /// </summary>
        public void showInfo(string text, string title, bool error) {
            if (!infoRealization && !error) return;
            if (!infoError && error) return;
            Thread msg = new Thread(new ThreadStart(delegate () { MessageBox.Show(this, text,title); }));
            msg.Start();
        }

        /// <summary>
        /// Walks back from the panel before dp (or from dp itself when current is true) to number
        /// 0. It returns 8 pixels below the first control of the first panel that is shown, or -1
        /// if none is shown or an exception is caught. Example: panel 2 hidden and panel 1's
        /// control at Y 40 with height 20 give 68 for dp number 3.
        /// </summary>
        public int locationOfPreviousPanelInList(List<DisplayPanel> list, DisplayPanel dp, bool current = false) {
            // Starts at -9 so the error message can show where the walk stopped, or -9 if it never
            // started.
            int i = -9;

            try {
                int up = 1;
                if (current) up = 0;

                for (i = dp.number - up; i >= 0; i--) {
                    //find displaypanel
                    DisplayPanel panel = list.Find(x => x.number == i);
                    if (panel.show) {
                        Control c = this.Controls.Find(panel.controls[0].name, true)[0];
                        return c.Location.Y + c.Size.Height + 8;
                    }
                }
                return -1;
            } catch (Exception e) {
                MessageBox.Show(e.ToString()+", "+i.ToString());
                return -1;
            }
        }
        
        /// <summary>
        /// Sets each tab header to an equal share of the control width. It then stacks panels top
        /// to bottom and sizes the tab control and the form to fit them. Both filtered lists must
        /// hold at least one panel, because their last elements are read.
        /// </summary>
        private void initDisplayPanels() {
            tcMain.ItemSize = new Size(tcMain.Width / tcMain.TabCount, tcMain.Font.Height + 5);
            DisplayPanelComparer dpc = new DisplayPanelComparer();
            panelSettings.Sort(dpc);

            List<DisplayPanel> lPanels = panelSettings.FindAll(visibleTab);
            lPanels.Sort(dpc);

            List<DisplayPanel> lTcMain = panelSettings.FindAll(invisibleTab);
            lTcMain.Sort(dpc);

            // Starts at 1 so the first panel keeps its position. Later panels move below the
            // nearest shown panel before them, and those with no shown predecessor (result -1) are
            // not moved.
            for (int i = 1; i < lPanels.Count; i++) {
                int loc = locationOfPreviousPanelInList(lPanels, lPanels[i]);
                if(loc > 0) {
                    List<string> lNames = new List<string>();
                    lPanels[i].controls.ForEach(y => lNames.Add(y.name));
                    foreach (String name in lNames) {
                        Control control = this.Controls.Find(name, true)[0];
                        control.Location = new Point(control.Location.X, loc);
                        control.Visible = lPanels[i].show;
                        // Each control's enabled state comes from its own entry in the panel
                        // settings, not from the panel.
                        control.Enabled =
                            lPanels[i].controls.Find(x => x.name == name).enabled;
                    }
                }
            }

            for (int i = 0; i < lTcMain.Count; i++) {
                // The entry named "TcMain" resizes the tab control to end 30 pixels below its last
                // panel's bottom, as computed with current set to true. The other entries are
                // stacked like the tab panels.
                if (lTcMain[i].name == "TcMain") {
                    tcMain.Size = new Size(tcMain.Size.Width, locationOfPreviousPanelInList(lPanels, lPanels[lPanels.Count - 1], true) + 30);
                } else {
                    int loc = locationOfPreviousPanelInList(lTcMain, lTcMain[i]);
                    if (loc > 0) {
                        List<string> lNames = new List<string>();
                        lTcMain[i].controls.ForEach(y => lNames.Add(y.name));
                        foreach (String name in lNames) {
                            Control control = this.Controls.Find(name, true)[0];
                            control.Location = new Point(control.Location.X, loc);
                            control.Visible = lTcMain[i].show;
                            control.Enabled = lTcMain[i].controls.Find(x => x.name == name).enabled;
                        }
                    }
                }
            }
            // The form height follows the last outer panel's bottom plus 30 pixels.
            Size = new Size(Size.Width, locationOfPreviousPanelInList(lTcMain, lTcMain[lTcMain.Count - 1], true) + 30);

            Refresh();
        }
    }
}
