#region Imports
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Linq;
using System.Reflection;
#endregion

namespace VeltaLor {
    public partial class frmMainForm : Form {
        #region admin section

        public int checkPriceType(int type) {
            string checkValue = "";

            if (TcMain.SelectedIndex == 0) {
                if (type == 0) {
                    checkValue = cmbPending.SelectedItem.ToString();
                } else if (type == 1) {
                    checkValue = cmbSL.SelectedItem.ToString();
                } else if (type == 2) {
                    checkValue = cmbTP.SelectedItem.ToString();
                }
            } else if (TcMain.SelectedIndex == 1) {
                if (type == 0) {
                    checkValue = cmbPendingGraph.SelectedItem.ToString();
                } else if (type == 1) {
                    checkValue = cmbSLGraph.SelectedItem.ToString();
                } else if (type == 2) {
                    checkValue = cmbTPGraph.SelectedItem.ToString();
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

        public double getLotSize(int SLinPoint, double AccEquity, double pv, int buySell) {
            if(!TerminalServer.Licence.isValid()) return 0;
            
            double percentRisk = 0.0;
            if (SLinPoint < 0) {
                MessageBox.Show(this, "Stop loss cannot be less than 0!", "Stop loss error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            if (TcMain.SelectedIndex == 0) {
                if (cmbTradeSizeType.SelectedIndex > 0) {
                    if (SLinPoint == 0 || pv == 0) {
                        if (SLinPoint == 0) {
                            MessageBox.Show(this, "Please define StopLoss or use fixed Lot size. \nTo calculate Lot size from Risk there is needed to set SL.", "Stop loss not set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return 0;
                    } else {
                        if (cmbTradeSizeType.SelectedIndex == 1) {
                            percentRisk = (double)numTradeSizePercent.Value;
                        } else {
                            percentRisk = (100 * (double)numTradeSizePercent.Value / marketInfo.equity);
                        }
                        return AccEquity * percentRisk * 0.01 / (marketInfo.getBaseCurrencyTicker(convertCFD) * SLinPoint * pv);
                    }
                } else return (double)numLot.Value;
            } else if (TcMain.SelectedIndex == 1) {
                if (buySell == 0) {
                    if (cmbTradeSizeTypeBuyGraph.SelectedIndex > 0) {
                        if (SLinPoint == 0 || pv == 0) {
                            if (SLinPoint == 0) {
                                MessageBox.Show(this, "Please define StopLoss or use fixed Lot size. \nTo calculate Lot size from Risk there is needed to set SL.", "Stop loss not set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            return 0;
                        } else {
                            
                            if (cmbTradeSizeTypeBuyGraph.SelectedIndex == 1) {
                                percentRisk = (double)numTradeSizePercentBuyGraph.Value;
                            } else {
                                percentRisk = 100 * (double)numTradeSizePercentBuyGraph.Value / marketInfo.equity;
                            }
                            return AccEquity * percentRisk * 0.01 / (marketInfo.getBaseCurrencyTicker(convertCFD) * SLinPoint * pv);
                        }
                    } else return (double)numLotBuyGraph.Value;
                } else {
                    if (cmbTradeSizeTypeSellGraph.SelectedIndex > 0) {
                        if (SLinPoint == 0 || pv == 0) {
                            if (SLinPoint == 0) {
                                MessageBox.Show(this, "Please define StopLoss or use fixed Lot size. \nTo calculate Lot size from Risk there is needed to set SL.", "Stop loss not set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            return 0;
                        } else {
                            
                            if (cmbTradeSizeTypeSellGraph.SelectedIndex == 1) {
                                percentRisk = (double)numTradeSizePercentSellGraph.Value;
                            } else {
                                percentRisk = 100 * (double)numTradeSizePercentSellGraph.Value / marketInfo.equity;
                            }
                            return AccEquity * percentRisk * 0.01 / (marketInfo.getBaseCurrencyTicker(convertCFD) * SLinPoint * pv);
                        }
                    } else return (double)numLotSellGraph.Value;
                }
            } else return 0;
        }

        public int getSlippage(int buySell) {
            if (TcMain.SelectedIndex == 0) {
                if (!chkSlippage.Checked) return 9999;
                else return (int)numSlippage.Value;
            } else if (TcMain.SelectedIndex == 1) {
                if (buySell == 0) {
                    if (!chkSlippageBuyGraph.Checked) return 9999;
                    else return (int)numSlippageBuyGraph.Value;
                } else {
                    if (!chkSlippageSellGraph.Checked) return 9999;
                    else return (int)numSlippageSellGraph.Value;
                }
            } else return 0;
        }

        public int getMaxSpread(int buySell) {
            if (TerminalServer.Licence.getLevel() != 1) return 0;
            if (TcMain.SelectedIndex == 0) {
                if (!chkMaxSpread.Checked) return 9999;
                else return (int)numMaxSpread.Value;
            } else if (TcMain.SelectedIndex == 1) {
                if (buySell == 0) {
                    if (!chkMaxSpreadBuyGraph.Checked) return 9999;
                    else return (int)numMaxSpreadBuyGraph.Value;
                } else {
                    if (!chkMaxSpreadSellGraph.Checked) return 9999;
                    else return (int)numMaxSpreadSellGraph.Value;
                }
            } else return 0;
        }

        public string getComment(int buySell) {
            if (TerminalServer.Licence.getLevel() != 1) return "";
            if (TcMain.SelectedIndex == 0) {
                if (!chkCommentMarket.Checked) return "";
                else return txtCommentMarket.Text;
            } else if (TcMain.SelectedIndex == 1) {
                if (buySell == 0) {
                    if (!chkCommentBuyGraph.Checked) return "";
                    else return txtCommentBuyGraph.Text;
                } else {
                    if (!chkCommentSellGraph.Checked) return "";
                    else return txtCommentSellGraph.Text;
                }
            } else return "";
        }

        /// <summary>
        /// Open order window - control values
        /// </summary>
        public void actualizeOrder(int ticket, int type, double lot, double openPrice, double stopLoss, double takeProfit, double profit, int profitPips) {
            int th;

            if(TerminalServer.Licence.getLevel() != 1) return;
            try {
                actParametres ap = new actParametres();
                actParametres ap2;
                ap.ticket = ticket;
                ap.lot = lot;
                ap.openPrice = openPrice;
                ap.stopLoss = stopLoss;
                ap.takeProfit = takeProfit;
                ap.profit = profit;
                ap.profitPips = profitPips;
                ap.form = this;
                if (frmOrder == null || !frmOrder.IsHandleCreated) return;
                ap2 = new actParametres();
                ap2.values = ap;
                ap2.Type = (OrderType)type;
                ap2.dgv = (DataGridView)frmOrder.Controls.Find("dgvOrders", true)[0];
                foreach (DataGridViewRow dgvr in ap2.dgv.Rows) {
                    th = Convert.ToInt32(dgvr.Cells[ap2.dgv.Columns["columnTicket"].Index].Value);
                    if (th.Equals(ap.ticket)) {
                        foreach (Order o in lOrders) {
                            if (o.Ticket == th) {
                                o.isClose = false;
                                break;
                            }
                        }

                        if (((OrderType)dgvr.Cells[ap2.dgv.Columns["columnType"].Index].Value) != ap2.Type)
                            dgvr.Cells[ap2.dgv.Columns["columnType"].Index].Value = ap2.Type;

                        double op = price(ap2.Type);

                        if (Convert.ToDouble(dgvr.Cells[ap2.dgv.Columns["columnPrice"].Index].Value) != op)
                            dgvr.Cells[ap2.dgv.Columns["columnPrice"].Index].Value = op;

                        if (Convert.ToDouble(dgvr.Cells[ap2.dgv.Columns["columnClose"].Index].Value) != ap.profit)
                            dgvr.Cells[ap2.dgv.Columns["columnClose"].Index].Value = ap.profit;

                        if (Convert.ToInt32(dgvr.Cells[ap2.dgv.Columns["columnPartialClose"].Index].Value) != ap.profitPips)
                            dgvr.Cells[ap2.dgv.Columns["columnPartialClose"].Index].Value = ap.profitPips;

                        if (Convert.ToString(dgvr.Cells["columnEdit"].Value) != "Confirm") {
                            if (Convert.ToDouble(dgvr.Cells[ap2.dgv.Columns["columnStopLoss"].Index].Value) != ap.stopLoss)
                                dgvr.Cells[ap2.dgv.Columns["columnStopLoss"].Index].Value = Convert.ToDecimal(ap.stopLoss);

                            if (Convert.ToDouble(dgvr.Cells[ap2.dgv.Columns["columnTakeProfit"].Index].Value) != ap.takeProfit)
                                dgvr.Cells[ap2.dgv.Columns["columnTakeProfit"].Index].Value = ap.takeProfit;

                            if (Convert.ToDouble(dgvr.Cells[ap2.dgv.Columns["columnOpenPrice"].Index].Value) != ap.openPrice)
                                dgvr.Cells[ap2.dgv.Columns["columnOpenPrice"].Index].Value = ap.openPrice;
                        }
                        return;
                    }
                }
                ap2.dgv.BeginInvoke(new MethodInvoker(ap2.addRow));
            } catch (IndexOutOfRangeException e) {
                MessageBox.Show("IndexOutOfRangeException: "+e);
            }
        }        
        public double price(OrderType type) {
            if (new[] { OrderType.Buy, OrderType.SellStop, OrderType.SellLimit }.Contains(type))
                return marketInfo.bid;
            else return marketInfo.ask;
        }
        
        public string getAction() {
            if (lOrderActions.Count > 0) {
                return lOrderActions[0].actionsToString();
            } else return "";
        }

        public void deleteAction() {
            if (lOrderActions.Count > 0) {
                lOrderActions.RemoveAt(0);
            }
        }

        public void startSynchronize() {
            foreach (Order o in lOrders) {
                o.isClose = true;
            }
        }
        

        public void endSynchronize() {
            try {
                int om;
                if (frmOrder == null || !frmOrder.IsHandleCreated) return;

                esParametres ep = new esParametres();
                ep.dgv = (DataGridView)frmOrder.Controls.Find("dgvOrders", true)[0];
                for (int i = 0; i < lOrders.Count; i++) {
                    if (lOrders[i].isClose) {
                        frmOrder.Enabled = false;
                        foreach (DataGridViewRow dgvr in ep.dgv.Rows) {
                            esParametres ep2 = new esParametres();
                            ep2.parent = ep;
                            ep2.dgvr = dgvr;
                            om = Convert.ToInt32(ep2.dgvr.Cells[ep.dgv.Columns["columnTicket"].Index].Value);
                            if (om == lOrders[i].Ticket) {
                                ep.dgv.BeginInvoke(new MethodInvoker(ep2.removeRow));
                                break;
                            }
                        }
                        lOrders.RemoveAt(i);
                        i--;
                    }
                }
                if (!frmOrder.Enabled) {
                    Thread.Sleep(50);
                    frmOrder.Enabled = true;
                    ep.dgv.Refresh();
                }
            } catch (Exception e) {
                MessageBox.Show("endSynchro: " + e);
            }
            
        }

        public void closeWindow() {
            this.Close();
        }

        public int testerSpeed() {
            return tbTesterSpeed.Value;
        }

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

        public double getGlobalSLValue(int type) {
            if (type == 0) {
                if (sltpManagement.GlobalSLon) return 1;
                else return 0;
            } else if (type == 1) {
                return sltpManagement.GlobalSLValue;
            } else return 0;
        }

        public double getGlobalTPValue(int type) {
            if (type == 0) {
                if (sltpManagement.GlobalTPon) return 1;
                else return 0;
            } else if (type == 1) {
                return sltpManagement.GlobalTPValue;
            } else return 0;
        }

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

        public string getPartialCloseList() {
            string str = "";
            string ppc;
            foreach (PartialClose pc in lPartialClose) {
                ppc = pc.getMt4StringFormat();
                if (str != "" && ppc != "") str += ";";
                str += ppc;
            }
            return str;
        }

        public void addCompletedPartialClose(int ticket, int newTicket, int level, bool addLevel) {
            ArrayList ptcl = settingsManager.TicketPartialCloseList;
            for (int i = 0; i < ptcl.Count; i++) {
                ArrayList al = (ArrayList)ptcl[i];
                if ((int)al[0] == ticket) {
                    al[0] = newTicket;
                    if (addLevel) al.Add(level);
                    settingsManager.Save();
                    return;
                }
            }
            //add
            ArrayList al2 = new ArrayList();
            al2.Add(newTicket);
            if (addLevel) al2.Add(level);
            ptcl.Add(al2);
            settingsManager.Save();
        }

        /// <summary>
        /// komplect list of PC level for ticket
        /// </summary>
        public string getCompletedPartialCloseList(int ticket) {
            string str = "";
            ArrayList ptcl = settingsManager.TicketPartialCloseList;
            for (int i = 0; i < ptcl.Count; i++) {
                ArrayList al = (ArrayList)ptcl[i];
                if ((int)al[0] == ticket) {
                    for (int j = 1; j < al.Count; j++) {
                        if (str != "") str += ";";
                        str += al[j];
                    }
                    return str;
                }
            }
            return str;
        }

        public string getPartialCloseTicketsList() {
            string str = "";
            ArrayList ptcl = settingsManager.TicketPartialCloseList;
            for (int i = 0; i < ptcl.Count; i++) {
                ArrayList al = (ArrayList)ptcl[i];
                if (str != "") str += ";";
                str += al[0];
            }
            return str;
        }

        public void removeTicketFromPartialCloseList(int ticket) {
            ArrayList ptcl = settingsManager.TicketPartialCloseList;
            for (int i = 0; i < ptcl.Count; i++) {
                ArrayList al = (ArrayList)ptcl[i];
                if ((int)al[0] == ticket) {
                    ptcl.RemoveAt(i);
                    settingsManager.Save();
                    return;
                }
            }
        }

        public bool getInfoRealization() {
            return infoRealization;
        }
        #endregion
        
        #region Events
        private void cmbPending_SelectedValueChanged(object sender, EventArgs e) {
            InitNumPending();
        }

        private void InitNumPending() {
            if (cmbPending.SelectedItem.ToString() == "Points") {
                numPending.DecimalPlaces = 0;
                numPending.Increment = 1;
                numPending.Minimum = -99999;
                numPending.Maximum = 99999;
                numPending.Value = 0;
                Log.Write("cmbPending_SelectedValueChanged");
            } else {
                numPending.DecimalPlaces = digits;
                numPending.Increment = (decimal)point;
                numPending.Minimum = 0;
                numPending.Maximum = 99999;
                numPending.Value = Convert.ToDecimal(marketInfo.bid);
            }
        }
        
        private void cmbSL_SelectedValueChanged(object sender, EventArgs e) {
            double value;
            if (cmbSL.SelectedItem.ToString() == "Points") {
                value = (double)numSL.Value;
                numSL.DecimalPlaces = 0;
                numSL.Increment = 1;
                if (Index.mainTabSLMode == 1) {
                    if (value < marketInfo.ask) {
                        numSL.Value = (int)((marketInfo.ask - value) / point);
                    } else {
                        numSL.Value = (int)((value - marketInfo.bid) / point);
                    }
                } else if (Index.mainTabSLMode == 2) {
                    numSL.Value = numSL.Value / (Convert.ToDecimal(pointValue * marketInfo.getBaseCurrencyTicker(convertCFD)) * numLot.Value);
                }
                if (!cmbTradeSizeType.Items.Contains("Percent")) cmbTradeSizeType.Items.Add("Percent");
                if (!cmbTradeSizeType.Items.Contains("Cash")) cmbTradeSizeType.Items.Add("Cash");
            } else if (cmbSL.SelectedItem.ToString() == "Price") {
                numSL.DecimalPlaces = digits;
                numSL.Increment = (decimal)point;
                numSL.Value = Convert.ToDecimal(marketInfo.bid);
                if (!cmbTradeSizeType.Items.Contains("Percent")) cmbTradeSizeType.Items.Add("Percent");
                if (!cmbTradeSizeType.Items.Contains("Cash")) cmbTradeSizeType.Items.Add("Cash");
            } else if (cmbSL.SelectedIndex == 2 && Index.mainTabSLMode != 2) {
                double slPoints = 0;
                value = (double)numSL.Value;
                if (Index.mainTabSLMode == 1) {
                    if (value < marketInfo.ask) {
                        slPoints = (int)((marketInfo.ask - value) / point);
                    } else {
                        slPoints = (int)((value - marketInfo.bid) / point);
                    }
                } else {
                    slPoints = Convert.ToDouble(numSL.Value);
                }
                numSL.Value = Convert.ToDecimal(slPoints * pointValue * marketInfo.getBaseCurrencyTicker(convertCFD)) * numLot.Value;
                if (cmbTradeSizeType.Items.Contains("Percent")) cmbTradeSizeType.Items.Remove("Percent");
                if (cmbTradeSizeType.Items.Contains("Cash")) cmbTradeSizeType.Items.Remove("Cash");
            }
            Index.mainTabSLMode = cmbSL.SelectedIndex;
        }

        private void cmbTP_SelectedValueChanged(object sender, EventArgs e) {
            double value;
            if (cmbTP.SelectedItem.ToString() == "Points") {
                value = (double)numTP.Value;
                numTP.DecimalPlaces = 0;
                numTP.Increment = 1;
                if (Index.mainTabTPMode == 1) {
                    if (value > marketInfo.ask) {
                        numTP.Value = (int)((value - marketInfo.ask) / point);
                    } else {
                        numTP.Value = (int)((marketInfo.bid - value) / point);
                    }
                } else if (Index.mainTabTPMode == 2) {
                    numTP.Value = numTP.Value / (Convert.ToDecimal(pointValue * marketInfo.getBaseCurrencyTicker(convertCFD)) * numLot.Value);
                }
            } else if (cmbTP.SelectedItem.ToString() == "Price") {
                numTP.DecimalPlaces = digits;
                numTP.Increment = (decimal)point;
                numTP.Value = Convert.ToDecimal(marketInfo.bid);
            } else if (cmbTP.SelectedIndex == 2 && Index.mainTabTPMode != 2) {
                double tpPoints = 0;
                value = (double)numTP.Value;
                if (Index.mainTabTPMode == 1) {
                    if (value > marketInfo.ask) {
                        tpPoints = (int)((value - marketInfo.ask) / point);
                    } else {
                        tpPoints = (int)((marketInfo.bid - value) / point);
                    }
                } else {
                    tpPoints = Convert.ToDouble(numTP.Value);
                }
                numTP.Value = Convert.ToDecimal(tpPoints * pointValue * marketInfo.getBaseCurrencyTicker(convertCFD)) * numLot.Value;
            }
            Index.mainTabTPMode = cmbTP.SelectedIndex;
        }

        private void frmMainForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (TerminalServer.terminals.ContainsKey(instrument + magic)) {
                TerminalServer.terminals[instrument + magic].isClosed = true;
            }
            System.Threading.Thread.Sleep(700);
            lOrders.Clear();
            if(frmOrder != null) frmOrder.Dispose();
        }

        private void btnOpenBuyMarket_Click(object sender, EventArgs e) {
            openBuyMarket();
        }

        private void btnOpenSellMarket_Click(object sender, EventArgs e) {
            openSellMarket();
        }

        private void btnBuyStopPending_Click(object sender, EventArgs e) {
            openBuyStopPending();
        }

        private void btnSellStopPending_Click(object sender, EventArgs e) {
            openSellStopPending();
        }

        private void btnBuyLimitPending_Click(object sender, EventArgs e) {
            openBuyLimitPending();
        }

        private void btnSellLimitPending_Click(object sender, EventArgs e) {
            openSellLimitPending();
        }

        private void btnOpenTime_Click(object sender, EventArgs e) {
            openTime();
        }

        private void btnOpenBuyGraph_Click(object sender, EventArgs e) {
            openBuyMarket();
        }

        private void btnOpenSellGraph_Click(object sender, EventArgs e) {
            openSellMarket();
        }

        private void btnClosePartial_Click(object sender, EventArgs e) {
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(actClosePartial));
            thr.Start();
        }

        private void openBuyMarket() {
            if(TerminalServer.Licence.getLevel() != 1) return;
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(actOpenBuyMarket));
            thr.Start();
        }

        private void openSellMarket() {
            if(!TerminalServer.Licence.isValid()) return;
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(actOpenSellMarket));
            thr.Start();
        }

        private void openBuyStopPending() {
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(actOpenBuyStopPending));
            thr.Start();
        }

        private void openSellStopPending() {
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(actOpenSellStopPending));
            thr.Start();
        }

        private void openBuyLimitPending() {
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(actOpenBuyLimitPending));
            thr.Start();
        }

        private void openSellLimitPending() {
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(actOpenSellLimitPending));
            thr.Start();
        }

        private void openTime() {
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(actOpenTime));
            thr.Start();
        }
        #endregion


        public bool oneClickConfirmationBox(string text, string title) {
            if (!oneClickTrading) {
                if (MessageBox.Show(this, text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
            }
            return true;
        }

        public void showInfo(string text, string title, bool error) {
            if (!infoRealization && !error) return;
            if (!infoError && error) return;
            Thread msg = new Thread(new ThreadStart(delegate () { MessageBox.Show(this, text,title); }));
            msg.Start();
        }

        public int locationOfPreviousPanelInList(List<DisplayPanel> list, DisplayPanel dp, bool current = false) {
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
        
        private void initDisplayPanels() {
            TcMain.ItemSize = new Size(TcMain.Width / TcMain.TabCount, 0);
            DisplayPanelComparer dpc = new DisplayPanelComparer();
            panelSettings.Sort(dpc);

            List<DisplayPanel> lPanels = panelSettings.FindAll(x => x.name != "TcMain");
            lPanels.Sort(dpc);

            List<DisplayPanel> lTcMain = panelSettings.FindAll(x => x.name == "TcMain");
            lTcMain.Sort(dpc);

            for (int i = 1; i < lPanels.Count; i++) {
                int loc = locationOfPreviousPanelInList(lPanels, lPanels[i]);
                if(loc > 0) {
                    List<string> lNames = new List<string>();
                    lPanels[i].controls.ForEach(y => lNames.Add(y.name));
                    foreach (String name in lNames) {
                        Control control = this.Controls.Find(name, true)[0];
                        control.Location = new Point(control.Location.X, loc);
                        control.Visible = lPanels[i].show;
                        control.Enabled =
                            lPanels[i].controls.Find(x => x.name == name).enabled;
                    }
                }
            }

            for (int i = 0; i < lTcMain.Count; i++) {
                if (lTcMain[i].name == "TcMain") {
                    TcMain.Size = new Size(TcMain.Size.Width, locationOfPreviousPanelInList(lPanels, lPanels[lPanels.Count - 1], true) + 30);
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
            var size = Size.Width - TcMain.Width;
            var width = 2*TcMain.Location.X + gbTP.Location.X + gbTP.Width + gbSL.Location.X + size;
            if (TcMain.SelectedIndex == 1) width = 2 * TcMain.Location.X + gbElementsBE.Location.X + gbElementsBE.Width + gbSLGraph.Location.X + size;

            TcMain.Size = new System.Drawing.Size(width - 3*TcMain.Location.X, TcMain.Height);
            Size = new Size(width, locationOfPreviousPanelInList(lTcMain, lTcMain[lTcMain.Count - 1], true) + 30);                        

            if (TcMain.SelectedIndex == 0) {
                gbPartialPriceCurve.Size = new Size(gbSL.Width, gbPartialPriceCurve.Height);
                gbPartialPriceCurve.Location = new Point(gbSL.Location.X + TcMain.Location.X, gbPartialPriceCurve.Location.Y);
                gbTSBE.Size = new Size(gbTP.Width, gbTSBE.Height);
                gbTSBE.Location = new Point(gbTP.Location.X + TcMain.Location.X, gbTSBE.Location.Y);
                gbPartialTicket.Size = new Size(gbSL.Width, gbPartialTicket.Height);
                gbPartialTicket.Location = new Point(gbSL.Location.X + TcMain.Location.X, gbPartialTicket.Location.Y);
                gbTSBETicket.Size = new Size(gbTP.Width, gbTSBETicket.Height);
                gbTSBETicket.Location = new Point(gbTP.Location.X + TcMain.Location.X, gbTSBETicket.Location.Y);
                gbTime.Size = new Size(gbSL.Width + gbSL.Width + 5, gbTime.Height);
                gbTime.Location = new Point(gbSL.Location.X + TcMain.Location.X, gbTime.Location.Y);
                btnOpenTime.Location = new Point(gbSL.Location.X + TcMain.Location.X, btnOpenTime.Location.Y);
                lblClosePartial.Location = new Point(gbTP.Location.X + gbTP.Width + TcMain.Location.X - lblClosePartial.Width, lblClosePartial.Location.Y);
                btnClosePartial.Location = new Point(gbSL.Location.X + TcMain.Location.X, btnClosePartial.Location.Y);
            } else {
                gbPartialPriceCurve.Size = new Size(gbSLGraph.Width, gbPartialPriceCurve.Height);
                gbPartialPriceCurve.Location = new Point(gbSLGraph.Location.X + TcMain.Location.X, gbPartialPriceCurve.Location.Y);
                gbTSBE.Size = new Size(gbElementsBE.Width, gbTSBE.Height);
                gbTSBE.Location = new Point(gbElementsBE.Location.X + TcMain.Location.X, gbTSBE.Location.Y);
                gbPartialTicket.Size = new Size(gbSLGraph.Width, gbPartialTicket.Height);
                gbPartialTicket.Location = new Point(gbSLGraph.Location.X + TcMain.Location.X, gbPartialTicket.Location.Y);
                gbTSBETicket.Size = new Size(gbElementsBE.Width, gbTSBETicket.Height);
                gbTSBETicket.Location = new Point(gbElementsBE.Location.X + TcMain.Location.X, gbTSBETicket.Location.Y);
                gbTime.Size = new Size(gbElementsBE.Location.X + gbElementsBE.Width - gbSLGraph.Location.X, gbTime.Height);
                gbTime.Location = new Point(gbSLGraph.Location.X + TcMain.Location.X, gbTime.Location.Y);
                btnOpenTime.Location = new Point(gbSLGraph.Location.X + TcMain.Location.X, btnOpenTime.Location.Y);
                lblClosePartial.Location = new Point(gbElementsBE.Location.X + gbElementsBE.Width + TcMain.Location.X - lblClosePartial.Width, lblClosePartial.Location.Y);
                btnClosePartial.Location = new Point(gbSLGraph.Location.X + TcMain.Location.X, btnClosePartial.Location.Y);
            }
            Refresh();
        }
    }
}
