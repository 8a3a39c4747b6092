using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace VeltaLor
{
    public partial class frmMainForm : System.Windows.Forms.Form
    {
        public void calculateLotFromRisk(double bid, double ask, double equity)
        {
            if (RuntimeGuard.State() != 1) return;

            if (cbLotMode.SelectedIndex == 0)
            {
                if (cbLot.SelectedIndex > 0)
                {
                    TextBoxBase stopLossBox = nudStopLoss.Controls[1] as TextBoxBase;
                    int stopLossCaret = stopLossBox.SelectionStart;
                    decimal stopLossValue = nudStopLoss.Value;
                    stopLossBox.SelectionStart = stopLossCaret;
                    int points = Convert.ToInt32(stopLossValue);

                    if (cbStopLossMode.SelectedIndex == 1)
                    {
                        double stopLossPrice = Convert.ToDouble(stopLossValue);
                        if (cb1Enable1.Checked)
                        {
                            if (cbPointBTW.SelectedIndex == 0)
                            {
                                nudLot.Value = nudLot.Maximum;
                                return;
                            }
                            TextBoxBase pendingBox = nudPending.Controls[1] as TextBoxBase;
                            int pendingCaret = pendingBox.SelectionStart;
                            decimal pendingValue = nudPending.Value;
                            pendingBox.SelectionStart = pendingCaret;
                            double pendingPrice = Convert.ToDouble(pendingValue);
                            points = (int)Math.Abs((pendingPrice - stopLossPrice) / point);
                        }
                        else
                        {
                            if (stopLossPrice < ask)
                            {
                                points = (int)((ask - stopLossPrice) / point);
                            }
                            else
                            {
                                points = (int)((stopLossPrice - bid) / point);
                            }
                        }
                    }

                    if (!cbEnableSL.Checked || points == 0 || pointValue == 0.0)
                    {
                        nudLot.Value = Convert.ToDecimal(minLot);
                    }
                    else
                    {
                        TextBoxBase riskBox = nudRisk.Controls[1] as TextBoxBase;
                        int riskCaret = riskBox.SelectionStart;
                        decimal riskValue = nudRisk.Value;
                        riskBox.SelectionStart = riskCaret;
                        double riskPercent = cbLot.SelectedIndex == 1 ? Convert.ToDouble(riskValue) : 100.0 * Convert.ToDouble(riskValue) / equity;
                        nudLot.Value = Math.Max(Math.Min(Convert.ToDecimal(equity * riskPercent * 0.01 / (symbolInfo.getBaseCurrencyTicker(convertCFD) * points * pointValue)), nudLot.Maximum), Convert.ToDecimal(minLot));
                    }
                    Log.Write(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt") + "; calculateLotFromRisk: Currency ticker: " + symbolInfo.getBaseCurrencyTicker(convertCFD) + ",nudLot.Value" + nudLot.Value + ", current settings: " + currentSettingsName + ", " + convertCFD + ", ticker: " + symbolInfo.getTicker());
                }
            }
            else if (cbLotMode.SelectedIndex == 1)
            {
                if (cbLotBLL.SelectedIndex > 0)
                {
                    TextBoxBase stopLossBox = nudStopLossBuy.Controls[1] as TextBoxBase;
                    int stopLossCaret = stopLossBox.SelectionStart;
                    decimal stopLossValue = nudStopLossBuy.Value;
                    stopLossBox.SelectionStart = stopLossCaret;
                    int points = Convert.ToInt32(stopLossValue);

                    if (cbStopLossMode2.SelectedIndex == 1)
                    {
                        double stopLossPrice = Convert.ToDouble(stopLossValue);
                        if (cb2Enable1.Checked)
                        {
                            if (cbPointBTW2.SelectedIndex == 0)
                            {
                                nudLotBuy.Value = nudLotBuy.Maximum;
                                return;
                            }
                            TextBoxBase pendingBox = nudPendingBuy.Controls[1] as TextBoxBase;
                            int pendingCaret = pendingBox.SelectionStart;
                            decimal pendingValue = nudPendingBuy.Value;
                            pendingBox.SelectionStart = pendingCaret;
                            double pendingPrice = Convert.ToDouble(pendingValue);
                            points = (int)Math.Abs((pendingPrice - stopLossPrice) / point);
                        }
                        else
                        {
                            if (stopLossPrice < ask)
                            {
                                points = (int)((ask - stopLossPrice) / point);
                            }
                            else
                            {
                                points = (int)((stopLossPrice - bid) / point);
                            }
                        }
                    }

                    if (!cbEnableSLBuy.Checked || points == 0 || pointValue == 0.0)
                    {
                        nudLotBuy.Value = Convert.ToDecimal(minLot);
                    }
                    else
                    {
                        TextBoxBase riskBox = nudRiskBuy.Controls[1] as TextBoxBase;
                        int riskCaret = riskBox.SelectionStart;
                        decimal riskValue = nudRiskBuy.Value;
                        riskBox.SelectionStart = riskCaret;
                        double riskPercent = cbLotBLL.SelectedIndex == 1 ? Convert.ToDouble(riskValue) : 100.0 * Convert.ToDouble(riskValue) / equity;
                        nudLotBuy.Value = Math.Max(Math.Min(Convert.ToDecimal(equity * riskPercent * 0.01 / (points * pointValue)), nudLotBuy.Maximum), Convert.ToDecimal(minLot));
                    }
                }
                if (cbLotBSL.SelectedIndex > 0)
                {
                    TextBoxBase stopLossBox = nudStopLossSell.Controls[1] as TextBoxBase;
                    int stopLossCaret = stopLossBox.SelectionStart;
                    decimal stopLossValue = nudStopLossSell.Value;
                    stopLossBox.SelectionStart = stopLossCaret;
                    int points = Convert.ToInt32(stopLossValue);
                    if (cbStopLossMode2.SelectedIndex == 1)
                    {
                        double stopLossPrice = Convert.ToDouble(stopLossValue);
                        if (cb3Enable1.Checked)
                        {
                            if (cbPointBTW2.SelectedIndex == 0)
                            {
                                nudLotSell.Value = nudLotSell.Maximum;
                                return;
                            }
                            TextBoxBase pendingBox = nudPendingSell.Controls[1] as TextBoxBase;
                            int pendingCaret = pendingBox.SelectionStart;
                            decimal pendingValue = nudPendingSell.Value;
                            pendingBox.SelectionStart = pendingCaret;
                            double pendingPrice = Convert.ToDouble(pendingValue);
                            points = (int)Math.Abs((pendingPrice - stopLossPrice) / point);
                        }
                        else
                        {
                            if (stopLossPrice < ask)
                            {
                                points = (int)((ask - stopLossPrice) / point);
                            }
                            else
                            {
                                points = (int)((stopLossPrice - bid) / point);
                            }
                        }
                    }

                    if (!cbEnableSLSell.Checked || points == 0 || pointValue == 0.0)
                    {
                        nudLotSell.Value = Convert.ToDecimal(minLot);
                    }
                    else
                    {
                        TextBoxBase riskBox = nudRiskSell.Controls[1] as TextBoxBase;
                        int riskCaret = riskBox.SelectionStart;
                        decimal riskValue = nudRiskSell.Value;
                        riskBox.SelectionStart = riskCaret;
                        double riskPercent = cbLotBSL.SelectedIndex == 1 ? Convert.ToDouble(riskValue) : 100.0 * Convert.ToDouble(riskValue) / equity;
                        nudLotSell.Value = Math.Max(Math.Min(Convert.ToDecimal(equity * riskPercent * 0.01 / (points * pointValue)), nudLotSell.Maximum), Convert.ToDecimal(minLot));
                    }
                }
            }
        }

        private System.Drawing.Bitmap DrawComponentOnBitmap(System.Drawing.Bitmap bitmap, double price, string caption)
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                if (caption.Equals("Buy"))
                {
                    graphics.Clear(panelLine.BackColor);
                }
                else
                {
                    graphics.Clear(panel2.BackColor);
                }

                string integerPart = "";
                string bigDigits = "";
                string lastDigit = "";
                string label = caption;
                string formatted = "";

                if (digits == 5 || digits == 3)
                {
                    if (digits == 3)
                        formatted = price.ToString("#0.000");
                    else
                        formatted = price.ToString("#0.00000");

                    integerPart = formatted.Substring(0, formatted.Length - 3);
                    bigDigits = formatted.Substring(formatted.Length - 3, 2);
                    lastDigit = formatted.Substring(formatted.Length - 1, 1);
                }
                else if (digits == 4 || digits == 2)
                {
                    if (digits == 2)
                        formatted = price.ToString("#0.00");
                    else
                        formatted = price.ToString("#0.0000");

                    integerPart = formatted.Substring(0, formatted.Length - 2);
                    bigDigits = formatted.Substring(formatted.Length - 2, 2);
                }
                else
                {
                    formatted = price.ToString("#0.#");
                    integerPart = formatted;
                }

                int length = integerPart.Length + bigDigits.Length + lastDigit.Length;
                int offsetX = 0;
                int labelOffset = 0;
                if (length == 7)
                {
                    labelOffset = 0;
                    offsetX = 7;
                }
                if (length == 6)
                {
                    labelOffset = 0;
                    offsetX = 8;
                }
                if (length == 4)
                {
                    labelOffset = 0;
                    offsetX = 10;
                }
                if (length == 5 && digits > 0)
                {
                    labelOffset = 0;
                    offsetX = 15;
                }
                if (digits == 0)
                    offsetX = 15;

                int shrink = 0;
                if (length > 6)
                    shrink = 1;

                System.Drawing.Font bigFont = new System.Drawing.Font("Microsoft Sans Serif", 22 - 2 * shrink, FontStyle.Bold);
                System.Drawing.Font smallFont = new System.Drawing.Font("Microsoft Sans Serif", 12 - shrink, FontStyle.Bold);
                System.Drawing.Font labelFont = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
                Rectangle clientRectangle = panelLine.ClientRectangle;
                SizeF integerSize = graphics.MeasureString(integerPart, smallFont);
                SizeF bigDigitsSize = graphics.MeasureString(bigDigits, bigFont);
                graphics.DrawString(integerPart, smallFont, System.Drawing.Brushes.Black, new Point(2 + offsetX, 10));
                graphics.DrawString(bigDigits, bigFont, System.Drawing.Brushes.Black, new Point((int)integerSize.Width - 1 + offsetX, 4));
                graphics.DrawString(lastDigit, smallFont, System.Drawing.Brushes.Black, new Point((int)(integerSize.Width + bigDigitsSize.Width) - 7 + offsetX, 10));
                graphics.DrawString(label, labelFont, System.Drawing.Brushes.Black, clientRectangle.Width / 2 - 13 + labelOffset, clientRectangle.Height * 3 / 5);
            }
            return bitmap;
        }

        public void LoadSettings(int index)
        {
            int step = 0;
            try
            {
                ArrayList selectedSettings;
                if (settingsManager.AllSettingsList.Count > index)
                    selectedSettings = settingsManager.AllSettingsList[index] as ArrayList;
                else
                    selectedSettings = settingsManager.AllSettingsList[0] as ArrayList;

                step++;

                ArrayList tab1List = selectedSettings[1] as ArrayList;
                cbTab1PanelLine.Checked = Convert.ToBoolean(tab1List[0]);
                panelSettings.Find(x => x.name == "line").show = cbTab1PanelLine.Checked;
                cbTab1PanelRisk.Checked = Convert.ToBoolean(tab1List[1]);
                panelSettings.Find(x => x.name == "risk").show = cbTab1PanelRisk.Checked;
                cbTab1PanelPnL.Checked = Convert.ToBoolean(tab1List[2]);
                panelSettings.Find(x => x.name == "pnl").show = cbTab1PanelPnL.Checked;
                cbTab1PanelProfit.Checked = Convert.ToBoolean(tab1List[3]);
                panelSettings.Find(x => x.name == "profit").show = cbTab1PanelProfit.Checked;
                checkBox1.Checked = Convert.ToBoolean(tab1List[4]);
                TopMost = checkBox1.Checked;
                cbTab1PanelRatio.Checked = Convert.ToBoolean(tab1List[5]);
                nudRatio.Value = Convert.ToInt32(tab1List[6]);
                panelSettings.Find(x => x.name == "ratio").show = cbTab1PanelRatio.Checked;
                if (!isTesting)
                {
                    cbTab1PanelRatio.Visible = false;
                    panelSettings.Find(x => x.name == "ratio").show = false;
                }

                step++;

                ArrayList tab2List = selectedSettings[2] as ArrayList;
                cb1Enable1.Checked = Convert.ToBoolean(tab2List[0]);
                nudPending.Enabled = cb1Enable1.Checked;
                cbPointBTW.Enabled = cb1Enable1.Checked;
                Log.Write("Convert.ToDecimal(defaultTab1List[1]);" + Convert.ToDecimal(tab2List[1]));
                cbPointBTW.SelectedIndex = Convert.ToInt32(tab2List[2]);
                cbPointBTW_SelectedIndexChanged();
                nudPending.Value = Convert.ToDecimal(tab2List[1]);
                Log.Write("nudPending.Value" + nudPending.Value);
                cbLot.SelectedIndex = Convert.ToInt32(tab2List[4]);
                cbLotChanged(nudRisk, cbLot);
                nudRisk.Enabled = (cbLot.SelectedIndex > 0);
                nudRisk.Value = Convert.ToDecimal(tab2List[5]);
                updateLot(Convert.ToDecimal(tab2List[3]));
                cbEnableSL.Checked = Convert.ToBoolean(tab2List[6]);
                nudStopLoss.Enabled = cbEnableSL.Checked;
                cbStopLossMode.Enabled = cbEnableSL.Checked;
                nudStopLoss.Value = Convert.ToDecimal(tab2List[7]);
                cbStopLossMode.SelectedIndex = Convert.ToInt32(tab2List[8]);
                cbEnableTP.Checked = Convert.ToBoolean(tab2List[9]);
                nudTakeProfit.Enabled = cbEnableTP.Checked;
                cbTakeProfitMode.Enabled = cbEnableTP.Checked;
                nudTakeProfit.Value = Convert.ToDecimal(tab2List[10]);
                cbTakeProfitMode.SelectedIndex = Convert.ToInt32(tab2List[11]);
                cbEnablePL.Checked = Convert.ToBoolean(tab2List[12]);
                nudPL.Enabled = cbEnablePL.Checked;
                nudPL.Value = Convert.ToDecimal(tab2List[13]);
                cbEnableProfit.Checked = Convert.ToBoolean(tab2List[14]);
                nudProfit.Enabled = cbEnableProfit.Checked;
                nudProfit.Value = Convert.ToDecimal(tab2List[15]);
                panelSettings.Find(x => x.name == "linetrade").show = Convert.ToBoolean(tab2List[16]);
                cbTab2PanelLine.Checked = Convert.ToBoolean(tab2List[16]);
                panelSettings.Find(x => x.name == "risktrade").show = Convert.ToBoolean(tab2List[17]);
                cbTab2PanelRisk.Checked = Convert.ToBoolean(tab2List[17]);
                panelSettings.Find(x => x.name == "pnltrade").show = Convert.ToBoolean(tab2List[18]);
                cbTab2PanelPnL.Checked = Convert.ToBoolean(tab2List[18]);
                panelSettings.Find(x => x.name == "profittrade").show = Convert.ToBoolean(tab2List[19]);
                checkBox2.Checked = Convert.ToBoolean(tab2List[19]);
                panelSettings.Find(x => x.name == "ratiotrade").show = Convert.ToBoolean(tab2List[20]);
                checkBox6.Checked = Convert.ToBoolean(tab2List[20]);
                panelSettings.Find(x => x.name == "skewtrade").show = Convert.ToBoolean(tab2List[21]);
                cbTab2PanelSkew.Checked = Convert.ToBoolean(tab2List[21]);
                if (tab2List.Count > 22)
                {
                    panelSettings.Find(x => x.name == "datetrade").show = Convert.ToBoolean(tab2List[22]);
                    cbTab2PanelSkew.Checked = Convert.ToBoolean(tab2List[22]);
                    cbTab2PanelDate.Checked = Convert.ToBoolean(tab2List[23]);
                }
                else
                {
                    panelSettings.Find(x => x.name == "datetrade").show = true;
                    cbTab2PanelSkew.Checked = true;
                    cbTab2PanelDate.Checked = false;
                }
                if (tab2List.Count > 24)
                {
                    panelSettings.Find(x => x.name == "spreadtrade").show = Convert.ToBoolean(tab2List[24]);
                    cbTab2PanelSpread.Checked = Convert.ToBoolean(tab2List[24]);
                    cbTab2PanelInfo.Checked = Convert.ToBoolean(tab2List[25]);
                    TextBox1.Text = Convert.ToString(tab2List[26]);
                }
                else
                {
                    panelSettings.Find(x => x.name == "spreadtrade").show = false;
                    cbTab2PanelSpread.Checked = false;
                    cbTab2PanelInfo.Checked = false;
                    TextBox1.Text = "";
                }
                TextBox1.Enabled = cbTab2PanelInfo.Checked;

                step++;

                if (frmOrder != null)
                {
                    ArrayList tab3List = selectedSettings[3] as ArrayList;
                    var dgvOrders = frmOrder.Controls.Find("dgvOrders", true)[0] as DataGridView;
                    dgvOrders.Columns["columnTicket"].Visible = Convert.ToBoolean(tab3List[0]);
                    dgvOrders.Columns["columnType"].Visible = Convert.ToBoolean(tab3List[1]);
                    dgvOrders.Columns["columnLot"].Visible = Convert.ToBoolean(tab3List[2]);
                    dgvOrders.Columns["columnEdit"].Visible = Convert.ToBoolean(tab3List[3]);
                    dgvOrders.Columns["columnStopLoss"].Visible = Convert.ToBoolean(tab3List[3]);
                    dgvOrders.Columns["columnTakeProfit"].Visible = Convert.ToBoolean(tab3List[3]);
                    dgvOrders.Columns["columnBreakEven"].Visible = Convert.ToBoolean(tab3List[4]);
                    dgvOrders.Columns["columnBreakEvenButton"].Visible = Convert.ToBoolean(tab3List[4]);
                    dgvOrders.Columns["columnPartialClosePercent"].Visible = Convert.ToBoolean(tab3List[5]);
                    dgvOrders.Columns["columnPartialClose"].Visible = Convert.ToBoolean(tab3List[5]);
                    dgvOrders.Columns["columnClose"].Visible = Convert.ToBoolean(tab3List[6]);
                    dgvOrders.Columns["columnRev"].Visible = Convert.ToBoolean(tab3List[7]);
                    dgvOrders.Columns["columnPrice"].Visible = Convert.ToBoolean(tab3List[8]);
                    dgvOrders.Columns["columnOpenPrice"].Visible = Convert.ToBoolean(tab3List[9]);
                }
                step++;

                for (int setting = 0; setting < settingsManager.AllSettingsList.Count; setting++)
                {
                    ArrayList settings = settingsManager.AllSettingsList[setting] as ArrayList;

                    if (setting == index)
                    {
                        settings[4] = true;
                    }
                    else
                    {
                        settings[4] = false;
                    }
                }

                settingsManager.Save();

                ArrayList sltpList = selectedSettings[5] as ArrayList;
                sltpManagement = new SLTPManagement(Convert.ToBoolean(sltpList[0]), Convert.ToInt32(sltpList[1]), Convert.ToInt32(sltpList[2]), Convert.ToInt32(sltpList[3]), Convert.ToBoolean(sltpList[4]), Convert.ToInt32(sltpList[5]), Convert.ToInt32(sltpList[6]), Convert.ToBoolean(sltpList[7]), Convert.ToDouble(sltpList[8]), Convert.ToBoolean(sltpList[9]), Convert.ToDouble(sltpList[10]));
                lPartialClose.Clear();

                ArrayList partialCloseList = selectedSettings[6] as ArrayList;
                for (int i = 0; i < partialCloseList.Count; i++)
                {
                    ArrayList partialCloseItem = partialCloseList[i] as ArrayList;
                    lPartialClose.Add(new PartialClose
                    (
                        Convert.ToBoolean(partialCloseItem[0]),
                        Convert.ToString(partialCloseItem[1]),
                        Convert.ToDouble(partialCloseItem[2]),
                        Convert.ToDouble(partialCloseItem[3])
                    ));
                }
                step++;

                lShortcuts.Clear();
                ArrayList shortcutList = selectedSettings[7] as ArrayList;
                ArrayList shortcutControlLst = shortcutList[0] as ArrayList;
                step++;

                lShortcuts.Add(new Shortcut(Convert.ToBoolean(shortcutControlLst[0]), "useShortcuts", 0, ""));
                for (int k = 1; k < shortcutList.Count; k++)
                {
                    step++;

                    ArrayList shortcutLst = shortcutList[k] as ArrayList;

                    step++;

                    lShortcuts.Add(new Shortcut(Convert.ToBoolean(shortcutLst[0]), "ActionName", Convert.ToInt32(shortcutLst[1]), Convert.ToString(shortcutLst[2])));
                }
                step++;

                ArrayList dailyList = selectedSettings[8] as ArrayList;
                timeManagement = new TimeManagement(Convert.ToBoolean(dailyList[0]), Convert.ToDateTime(dailyList[1]), Convert.ToString(dailyList[2]), Convert.ToBoolean(dailyList[3]), Convert.ToDateTime(dailyList[4]), Convert.ToString(dailyList[5]), Convert.ToBoolean(dailyList[6]), Convert.ToDateTime(dailyList[7]), Convert.ToString(dailyList[8]));

                step++;

                ArrayList buySellList = selectedSettings[9] as ArrayList;
                cbPointBTW2.SelectedIndex = Convert.ToInt32(buySellList[2]);
                cb2Enable1.Checked = Convert.ToBoolean(buySellList[0]);
                nudPendingBuy.Value = Convert.ToDecimal(buySellList[1]);
                cb3Enable1.Checked = Convert.ToBoolean(buySellList[3]);
                nudPendingSell.Value = Convert.ToDecimal(buySellList[4]);
                nudLotBuy.Value = Convert.ToDecimal(buySellList[5]);
                nudLotSell.Value = Convert.ToDecimal(buySellList[6]);
                cbLotBLL.SelectedIndex = Convert.ToInt32(buySellList[7]);
                nudRiskBuy.Value = Convert.ToDecimal(buySellList[8]);
                cbLotBSL.SelectedIndex = Convert.ToInt32(buySellList[9]);
                nudRiskSell.Value = Convert.ToDecimal(buySellList[10]);
                cbEnableSLBuy.Checked = Convert.ToBoolean(buySellList[11]);
                nudStopLossBuy.Value = Convert.ToDecimal(buySellList[12]);
                cbStopLossMode2.SelectedIndex = Convert.ToInt32(buySellList[13]);
                cbEnableSLSell.Checked = Convert.ToBoolean(buySellList[14]);
                nudStopLossSell.Value = Convert.ToDecimal(buySellList[15]);
                cbEnableTPBuy.Checked = Convert.ToBoolean(buySellList[16]);
                nudTakeProfitBuy.Value = Convert.ToDecimal(buySellList[17]);
                cbTakeProfitMode2.SelectedIndex = Convert.ToInt32(buySellList[18]);
                cbEnableTPSell.Checked = Convert.ToBoolean(buySellList[19]);
                nudTakeProfitSell.Value = Convert.ToDecimal(buySellList[20]);
                cbEnablePLBuy.Checked = Convert.ToBoolean(buySellList[21]);
                nudPLBuy.Value = Convert.ToDecimal(buySellList[22]);
                cbEnablePLSell.Checked = Convert.ToBoolean(buySellList[23]);
                nudPLSell.Value = Convert.ToDecimal(buySellList[24]);
                cbEnableProfitBuy.Checked = Convert.ToBoolean(buySellList[25]);
                nudProfitBuy.Value = Convert.ToDecimal(buySellList[26]);
                cbEnableProfitSell.Checked = Convert.ToBoolean(buySellList[27]);
                nudProfitSell.Value = Convert.ToDecimal(buySellList[28]);
                panelSettings.Find(isTab3LinePanel).show = Convert.ToBoolean(buySellList[29]);
                cbTab3PanelLine.Checked = Convert.ToBoolean(buySellList[29]);
                panelSettings.Find(isTab3RiskPanel).show = Convert.ToBoolean(buySellList[30]);
                cbTab3PanelRisk.Checked = Convert.ToBoolean(buySellList[30]);
                panelSettings.Find(isTab3PnLPanel).show = Convert.ToBoolean(buySellList[31]);
                cbTab3PanelPnL.Checked = Convert.ToBoolean(buySellList[31]);
                panelSettings.Find(isTab3ProfitPanel).show = Convert.ToBoolean(buySellList[32]);
                cbTab3PanelProfit.Checked = Convert.ToBoolean(buySellList[32]);
                panelSettings.Find(isTab3RatioPanel).show = Convert.ToBoolean(buySellList[33]);
                cbTab3PanelRatio.Checked = Convert.ToBoolean(buySellList[33]);
                panelSettings.Find(isTab3ExtraPanel).show = Convert.ToBoolean(buySellList[34]);
                cbTab3PanelExtra.Checked = Convert.ToBoolean(buySellList[34]);
                panelSettings.Find(isTab3SkewPanel).show = Convert.ToBoolean(buySellList[35]);
                cbTab3PanelSkew.Checked = Convert.ToBoolean(buySellList[35]);
                if (buySellList.Count > 36)
                {
                    panelSettings.Find(isTab3DatePanel).show = Convert.ToBoolean(buySellList[36]);
                    cbTab3PanelSkew.Checked = Convert.ToBoolean(buySellList[36]);
                    cbTab3PanelOption.Checked = Convert.ToBoolean(buySellList[38]);
                    cbTab3PanelDate.Checked = Convert.ToBoolean(buySellList[37]);
                }
                else
                {
                    panelSettings.Find(isTab3DatePanel).show = true;
                    cbTab3PanelSkew.Checked = true;
                    cbTab3PanelOption.Checked = false;
                    cbTab3PanelDate.Checked = false;
                }
                if (buySellList.Count > 39)
                {
                    panelSettings.Find(isTab3SpreadPanel).show = Convert.ToBoolean(buySellList[39]);
                    cbTab3PanelSpread.Checked = Convert.ToBoolean(buySellList[39]);
                    cbTab3PanelInfo2.Checked = Convert.ToBoolean(buySellList[42]);
                    cbTab3PanelInfo.Checked = Convert.ToBoolean(buySellList[40]);
                    tbTab3Info2.Text = Convert.ToString(buySellList[43]);
                    tbTab3Info.Text = Convert.ToString(buySellList[41]);
                }
                else
                {
                    panelSettings.Find(isTab3SpreadPanel).show = false;
                    cbTab3PanelSpread.Checked = false;
                    cbTab3PanelInfo2.Checked = false;
                    cbTab3PanelInfo.Checked = false;
                    tbTab3Info2.Text = "";
                    tbTab3Info.Text = "";
                }
                step++;

                ArrayList name = selectedSettings[10] as ArrayList;
                oneClickTrading = Convert.ToBoolean(name[0]);
                infoRealization = Convert.ToBoolean(name[1]);
                infoError = Convert.ToBoolean(name[2]);
                if (name.Count > 3)
                {
                    Screenshot.Type = Convert.ToBoolean(name[3]);
                    Screenshot.Path = Convert.ToString(name[4]);
                    Screenshot.Name = Convert.ToString(name[5]);
                }
                else
                {
                    Screenshot.Type = true;
                    try
                    {
                        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        if (!Directory.Exists(folderPath + "\\VeltaLor"))
                            Directory.CreateDirectory(folderPath + "\\VeltaLor");
                        Screenshot.Path = folderPath + "\\VeltaLor";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                        name.Add("");
                    }
                    Screenshot.Name = "FTM";
                }
                if (name.Count > 6)
                {
                    convertCFD = Convert.ToBoolean(name[6]);
                } else convertCFD = true;
                step++;

                applySettings();
                step++;
            }
            catch (Exception ex2)
            {
                MessageBox.Show("LoadSettings: " + step + "  " + index + " " + ex2);
            }
        }

        private void updateLot(Decimal lot)
        {
            if (lot < (Decimal)minLot)
            {
                nudLot.Value = (Decimal)minLot;
            }
            else if (lot > (Decimal)maxLot)
            {
                nudLot.Value = (Decimal)maxLot;
            }
            else
            {
                nudLot.Value = lot;
            }

            if (minLot == 0.1)
            {
                nudLot.DecimalPlaces = 1;
                nudLot.Increment = new decimal(1, 0, 0, false, 1);
            }
            else if (minLot == 0.05)
            {
                nudLot.DecimalPlaces = 2;
                nudLot.Increment = new decimal(5, 0, 0, false, 2);
            }
            else if (minLot == 1.0)
            {
                nudLot.DecimalPlaces = 0;
                nudLot.Increment = new decimal(1);
            }
            nudLot.Minimum = new decimal(minLot);
            nudLot.Maximum = new decimal(maxLot);
        }

        public void showMyForm()
        {
            this.Text = instrument + " - " + magic;
            ShowDialog();
        }

        public double checkPending(int buySell)
        {
            if (RuntimeGuard.State() == 1)
            {
                if (cbLotMode.SelectedIndex == 0)
                {
                    if (!cb1Enable1.Checked)
                        return 0.0;

                    return (double)nudPending.Value;
                }
                else if (cbLotMode.SelectedIndex == 1)
                {
                    if (buySell == 0)
                    {
                        if (!cb2Enable1.Checked)
                            return 0.0;

                        return (double)nudPendingBuy.Value;
                    }

                    if (!cb3Enable1.Checked)
                        return 0.0;

                    return (double)nudPendingSell.Value;
                }
            }
            return 0.0;
        }

        public double getSL(int buySell)
        {
            if (RuntimeGuard.IsReady())
            {
                if (cbLotMode.SelectedIndex == 0)
                {
                    if (!cbEnableSL.Checked)
                        return 0.0;

                    return (double)nudStopLoss.Value;
                }
                else if (cbLotMode.SelectedIndex == 1)
                {
                    if (buySell == 0)
                    {
                        if (!cbEnableSLBuy.Checked)
                            return 0.0;

                        return (double)nudStopLossBuy.Value;
                    }

                    if (!cbEnableSLSell.Checked)
                        return 0.0;

                    return (double)nudStopLossSell.Value;
                }
            }
            return 0.0;
        }

        public double getTP(int buySell)
        {
            if (RuntimeGuard.IsReady())
            {
                if (cbLotMode.SelectedIndex == 0)
                {
                    if (!cbEnableTP.Checked)
                        return 0.0;

                    return (double)nudTakeProfit.Value;
                }
                else if (cbLotMode.SelectedIndex == 1)
                {
                    if (buySell == 0)
                    {
                        if (!cbEnableTPBuy.Checked)
                            return 0.0;

                        return (double)nudTakeProfitBuy.Value;
                    }
                    if (!cbEnableTPSell.Checked)
                        return 0.0;

                    return (double)nudTakeProfitSell.Value;
                }
            }
            return 0.0;
        }

        public int getLotMode(int orderType)
        {
            if (cbLotMode.SelectedIndex == 0)
            {
                return cbLot.SelectedIndex;
            }
            if (orderType == 1 || orderType == 3 || orderType == 5)
            {
                return cbLotBLL.SelectedIndex;
            }
            return cbLotBSL.SelectedIndex;
        }

        public int getSLMode()
        {
            if (cbLotMode.SelectedIndex == 0)
            {
                return cbStopLossMode.SelectedIndex;
            }
            return cbStopLossMode2.SelectedIndex;
        }

        public int getTPMode()
        {
            if (cbLotMode.SelectedIndex == 0)
            {
                return cbTakeProfitMode.SelectedIndex;
            }
            return cbTakeProfitMode2.SelectedIndex;
        }

        public double getRisk(int orderType)
        {
            if (cbLotMode.SelectedIndex == 0)
            {
                return (double)nudRisk.Value;
            }
            if (orderType == 1 || orderType == 3 || orderType == 5)
            {
                return (double)nudRiskBuy.Value;
            }
            return (double)nudRiskSell.Value;
        }
    }
}
