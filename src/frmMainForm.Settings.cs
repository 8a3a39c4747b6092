/*
 * Turns a stored settings profile and the state of the trading panel's controls into order
 * parameters for the rest of the main form. LoadSettings reads one entry of
 * settingsManager.AllSettingsList. That entry is a nested ArrayList whose numbered slots hold menu
 * flags, the single-order tab, order-grid columns, SL/TP rules, partial closes, shortcuts, time
 * rules, the separate sell/buy tab and general options, and LoadSettings writes each slot into
 * controls and fields. calculateLotFromRisk later reads those controls back to size lots from a
 * stop-loss distance and a risk figure. The get* accessors and checkPending return values from
 * whichever tab tcMain shows: 0 is the single-order tab and 1 is the sell/buy tab.
 * DrawComponentOnBitmap paints a price onto a button image.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using X;

namespace VeltaLor
{
    public partial class frmMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Recomputes the lot fields from the stop-loss distance and a risk figure, writing into
        /// nudLot on tab 0 or into nudLotSell and nudLotBuy on tab 1. It does nothing unless the
        /// licence level is exactly 1. On any other tab index it also does nothing. The bid and ask
        /// are used only when the stop-loss is given as a price for a market order.
        /// </summary>
        public void calculateLotFromRisk(double bid, double ask, double equity)
        {
            // Same licence gate as checkPending, so neither the risk-based lot nor the pending
            // price works below level 1.
            if (TerminalServer.Licence.getLevel() != 1) return;

            if (tcMain.SelectedIndex == 0)
            {
                // Index 0 leaves the lot as the user typed it. Any higher index switches on risk
                // sizing, and the same test decides which way nudRisk is read further down.
                if (cmbLotMode.SelectedIndex > 0)
                {
                    // Controls[1] of a NumericUpDown is its edit box. Reading Value can parse and
                    // rewrite text the user is still typing, which moves the caret, so the caret
                    // position is saved before the read and put back after it.
                    TextBoxBase stopLossBox = nudSL.Controls[1] as TextBoxBase;
                    int stopLossCaret = stopLossBox.SelectionStart;
                    decimal stopLossValue = nudSL.Value;
                    stopLossBox.SelectionStart = stopLossCaret;
                    // When the stop-loss mode is not 1, the box already holds a distance in
                    // points. Convert.ToInt32 on a decimal rounds to the nearest integer, with
                    // ties going to even, so 12.5 becomes 12.
                    int points = Convert.ToInt32(stopLossValue);

                    // Mode 1 means the box holds an absolute stop-loss price, so the distance has
                    // to be measured from the order's entry price.
                    if (cmbSL.SelectedIndex == 1)
                    {
                        double stopLossPrice = Convert.ToDouble(stopLossValue);
                        if (cbPending.Checked)
                        {
                            // With pending enabled and pending mode 0, there is no entry price to
                            // measure from. The lot is pushed to the control's Maximum and the
                            // method ends without the minimum-lot or risk branches.
                            if (cmbPending.SelectedIndex == 0)
                            {
                                nudLot.Value = nudLot.Maximum;
                                return;
                            }
                            TextBoxBase pendingBox = nudPending.Controls[1] as TextBoxBase;
                            int pendingCaret = pendingBox.SelectionStart;
                            decimal pendingValue = nudPending.Value;
                            pendingBox.SelectionStart = pendingCaret;
                            double pendingPrice = Convert.ToDouble(pendingValue);
                            // Distance from the pending entry price to the stop, in points, with
                            // no regard to side. For a pending price of 1.20000, a stop of 1.19800
                            // and a point of 0.00001, 0.002 / 0.00001 gives 200; the cast
                            // truncates, so a quotient of 199.9999 would give 199.
                            points = (int)Math.Abs((pendingPrice - stopLossPrice) / point);
                        }
                        else
                        {
                            // For a market order the stop's side chooses the reference price. A
                            // stop below ask is measured from ask (ask 1.10050, stop 1.09850 gives
                            // about 200 points); a stop at or above ask is measured up from bid.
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

                    // A disabled stop, a zero distance or a zero pointValue falls back to minLot,
                    // which also keeps the division below from dividing by zero.
                    if (!cbSL.Checked || points == 0 || pointValue == 0.0)
                    {
                        nudLot.Value = Convert.ToDecimal(minLot);
                    }
                    else
                    {
                        TextBoxBase riskBox = nudRisk.Controls[1] as TextBoxBase;
                        int riskCaret = riskBox.SelectionStart;
                        decimal riskValue = nudRisk.Value;
                        riskBox.SelectionStart = riskCaret;
                        // Mode 1 reads nudRisk as a percentage of equity. Any other mode above 0
                        // reads it as an amount and turns that into a percentage: 50 with equity
                        // 10000 gives 100 * 50 / 10000 = 0.5.
                        double riskPercent = cmbLotMode.SelectedIndex == 1 ? Convert.ToDouble(riskValue) : 100.0 * Convert.ToDouble(riskValue) / equity;
                        // Lot = risked money / (ticker factor * points * pointValue), clamped to
                        // the range minLot to Maximum. With equity 10000 at 2 %, factor 1, 200
                        // points and pointValue 1, that is 200 / 200 = 1.0 lot. In amount mode
                        // equity cancels out, leaving amount / (factor * points * pointValue).
                        nudLot.Value = Math.Max(Math.Min(Convert.ToDecimal(equity * riskPercent * 0.01 / (fd.getBaseCurrencyTicker(convertCFD) * points * pointValue)), nudLot.Maximum), Convert.ToDecimal(minLot));
                    }
                    // Written only for tab 0, after the lot has been set, so it records the value
                    // actually shown in nudLot.
                    Log.Write(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt") + "; calculateLotFromRisk: Currency ticker: " + fd.getBaseCurrencyTicker(convertCFD) + ",nudLot.Value" + nudLot.Value + ", current settings: " + currentSettingsName + ", " + convertCFD + ", ticker: " + fd.getTicker());
                }
            }
            else if (tcMain.SelectedIndex == 1)
            {
                // Sell half of tab 1. It runs the same steps as tab 0 on the Sell controls, but
                // shares the stop mode (cmbSLTab2) and the pending mode (cmbPendingTab2) with the
                // buy half.
                if (cmbLotModeSell.SelectedIndex > 0)
                {
                    TextBoxBase stopLossBox = nudSLSell.Controls[1] as TextBoxBase;
                    int stopLossCaret = stopLossBox.SelectionStart;
                    decimal stopLossValue = nudSLSell.Value;
                    stopLossBox.SelectionStart = stopLossCaret;
                    int points = Convert.ToInt32(stopLossValue);

                    if (cmbSLTab2.SelectedIndex == 1)
                    {
                        double stopLossPrice = Convert.ToDouble(stopLossValue);
                        if (cbPendingSell.Checked)
                        {
                            if (cmbPendingTab2.SelectedIndex == 0)
                            {
                                nudLotSell.Value = nudLotSell.Maximum;
                                // Unlike tab 0, this does not return. It jumps straight to the buy
                                // block, so the buy lot is still recomputed after the sell lot has
                                // been set to its maximum.
                                goto buyLot;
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

                    // Same fallback to minLot as on tab 0, judged by the sell stop checkbox.
                    if (!cbSLSell.Checked || points == 0 || pointValue == 0.0)
                    {
                        nudLotSell.Value = Convert.ToDecimal(minLot);
                    }
                    else
                    {
                        TextBoxBase riskBox = nudRiskSell.Controls[1] as TextBoxBase;
                        int riskCaret = riskBox.SelectionStart;
                        decimal riskValue = nudRiskSell.Value;
                        riskBox.SelectionStart = riskCaret;
                        double riskPercent = cmbLotModeSell.SelectedIndex == 1 ? Convert.ToDouble(riskValue) : 100.0 * Convert.ToDouble(riskValue) / equity;
                        // Same formula as tab 0, clamped by nudLotSell's own Maximum.
                        nudLotSell.Value = Math.Max(Math.Min(Convert.ToDecimal(equity * riskPercent * 0.01 / (fd.getBaseCurrencyTicker(convertCFD) * points * pointValue)), nudLotSell.Maximum), Convert.ToDecimal(minLot));
                    }
                }
                // Reached after the sell block finishes, or through the jump above when the sell
                // side has a pending order in mode 0.
                buyLot:
                if (cmbLotModeBuy.SelectedIndex > 0)
                {
                    TextBoxBase stopLossBox = nudSLBuy.Controls[1] as TextBoxBase;
                    int stopLossCaret = stopLossBox.SelectionStart;
                    decimal stopLossValue = nudSLBuy.Value;
                    stopLossBox.SelectionStart = stopLossCaret;
                    int points = Convert.ToInt32(stopLossValue);
                    // The buy side reads the same shared stop-mode combo as the sell side, so both
                    // sides always treat their stop boxes the same way: both as points or both as
                    // prices.
                    if (cmbSLTab2.SelectedIndex == 1)
                    {
                        double stopLossPrice = Convert.ToDouble(stopLossValue);
                        if (cbPendingBuy.Checked)
                        {
                            // The pending mode is shared too. Here it ends the method outright,
                            // since nothing follows the buy block.
                            if (cmbPendingTab2.SelectedIndex == 0)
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

                    // Fallback to minLot for the buy side; the division is skipped when the
                    // distance or pointValue is zero.
                    if (!cbSLBuy.Checked || points == 0 || pointValue == 0.0)
                    {
                        nudLotBuy.Value = Convert.ToDecimal(minLot);
                    }
                    else
                    {
                        TextBoxBase riskBox = nudRiskBuy.Controls[1] as TextBoxBase;
                        int riskCaret = riskBox.SelectionStart;
                        decimal riskValue = nudRiskBuy.Value;
                        riskBox.SelectionStart = riskCaret;
                        double riskPercent = cmbLotModeBuy.SelectedIndex == 1 ? Convert.ToDouble(riskValue) : 100.0 * Convert.ToDouble(riskValue) / equity;
                        // Buy lot is clamped between minLot and nudLotBuy.Maximum.
                        nudLotBuy.Value = Math.Max(Math.Min(Convert.ToDecimal(equity * riskPercent * 0.01 / (fd.getBaseCurrencyTicker(convertCFD) * points * pointValue)), nudLotBuy.Maximum), Convert.ToDecimal(minLot));
                    }
                }
            }
        }

        /// <summary>
        /// Paints a price and a caption onto the given bitmap and returns that same bitmap. For
        /// prices with 5, 4, 3 or 2 digits, the price is split into a leading part drawn small, two
        /// digits drawn large and, for 5 and 3 digits, a final digit drawn small again.
        /// </summary>
        private System.Drawing.Bitmap DrawComponentOnBitmap(System.Drawing.Bitmap bitmap, double price, string caption)
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Only the exact string "Buy" takes btnBuy's background. Every other caption,
                // including "buy" in lower case, takes btnSell's.
                if (caption.Equals("Buy"))
                {
                    graphics.Clear(btnBuy.BackColor);
                }
                else
                {
                    graphics.Clear(btnSell.BackColor);
                }

                string integerPart = "";
                string bigDigits = "";
                string lastDigit = "";
                string label = caption;
                string formatted = "";

                // With 5 digits, 1.23456 formats as "1.23456", which splits into "1.23", "45" and
                // "6". With 3 digits, 123.456 splits into "123", "45" and "6". The split assumes
                // the formatted text has at least three characters, which these formats guarantee.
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

                    // With 4 digits, 1.2345 splits into "1.23" and "45"; there is no trailing
                    // small digit.
                    integerPart = formatted.Substring(0, formatted.Length - 2);
                    bigDigits = formatted.Substring(formatted.Length - 2, 2);
                }
                else
                {
                    // Any other digit count draws the whole price small. "#0.#" drops a zero
                    // fraction, so 12345.0 shows as "12345", while 12345.6 keeps one decimal.
                    formatted = price.ToString("#0.#");
                    integerPart = formatted;
                }

                // The horizontal offset depends on the total character count, so that shorter
                // prices are pushed right. The 1.23456 example has 7 characters and gets offsetX
                // 7; the 1.2345 example has 6 and gets offsetX 8. Counts not listed leave offsetX
                // at 0, unless digits is 0.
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
                // Applies after the length checks, so every 0-digit price is shifted by 15
                // whatever its length.
                if (digits == 0)
                    offsetX = 15;

                int shrink = 0;
                // Prices longer than 6 characters shrink the big font from 22 to 20 points and the
                // small font from 12 to 11, so 7-character prices fit.
                if (length > 6)
                    shrink = 1;

                System.Drawing.Font bigFont = new System.Drawing.Font("Microsoft Sans Serif", 22 - 2 * shrink, FontStyle.Bold);
                System.Drawing.Font smallFont = new System.Drawing.Font("Microsoft Sans Serif", 12 - shrink, FontStyle.Bold);
                System.Drawing.Font labelFont = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
                Rectangle clientRectangle = btnBuy.ClientRectangle;
                // Each piece starts where the measured width of the one before it ends. The small
                // negative adjustments (-1 and -7) pull the pieces closer, because MeasureString
                // includes padding. The large digits sit higher (y 4 rather than 10), so the
                // pieces share a visual baseline.
                SizeF integerSize = graphics.MeasureString(integerPart, smallFont);
                SizeF bigDigitsSize = graphics.MeasureString(bigDigits, bigFont);
                graphics.DrawString(integerPart, smallFont, System.Drawing.Brushes.Black, new Point(2 + offsetX, 10));
                graphics.DrawString(bigDigits, bigFont, System.Drawing.Brushes.Black, new Point((int)integerSize.Width - 1 + offsetX, 4));
                graphics.DrawString(lastDigit, smallFont, System.Drawing.Brushes.Black, new Point((int)(integerSize.Width + bigDigitsSize.Width) - 7 + offsetX, 10));
                // The caption is centred from btnBuy's client rectangle for both captions, about
                // 13 pixels left of the middle and three fifths of the way down.
                graphics.DrawString(label, labelFont, System.Drawing.Brushes.Black, clientRectangle.Width / 2 - 13 + labelOffset, clientRectangle.Height * 3 / 5);
                // These fonts are created on every call, so they are disposed here. The Graphics
                // is released by the using block; the bitmap belongs to the caller.
                bigFont.Dispose();
                smallFont.Dispose();
                labelFont.Dispose();
            }
            return bitmap;
        }

        /// <summary>
        /// Applies settings profile index to the whole form. It fills the controls slot by slot,
        /// marks the profile as active, saves, rebuilds the management objects and finally redraws
        /// the panels. Any exception is caught in one place and shown together with the step
        /// counter, so that a malformed profile reports how far loading got.
        /// </summary>
        public void LoadSettings(int index)
        {
            // The step counter is incremented after each section, and once per shortcut inside the
            // shortcut loop. The error message therefore pinpoints the slot that failed.
            int step = 0;
            try
            {
                ArrayList selectedSettings;
                // An index beyond the list falls back to profile 0. An empty list makes the
                // fallback itself throw, which lands in the catch below.
                if (settingsManager.AllSettingsList.Count > index)
                    selectedSettings = settingsManager.AllSettingsList[index] as ArrayList;
                else
                    selectedSettings = settingsManager.AllSettingsList[0] as ArrayList;

                step++;

                // Slot 1 holds menu flags. Each context-menu check is mirrored into the matching
                // panelSettings entry, so the menu and the panel visibility start out agreeing.
                ArrayList menuList = selectedSettings[1] as ArrayList;
                showClosePendingcmsMain.Checked = Convert.ToBoolean(menuList[0]);
                panelSettings.Find(isClosePendingPanel).show = showClosePendingcmsMain.Checked;
                showCloseMarketcmsMain.Checked = Convert.ToBoolean(menuList[1]);
                panelSettings.Find(isCloseOpenedPanel).show = showCloseMarketcmsMain.Checked;
                showCloseAllcmsMain.Checked = Convert.ToBoolean(menuList[2]);
                panelSettings.Find(isCloseAllPanel).show = showCloseAllcmsMain.Checked;
                showAlwaysOnTopcmsMain.Checked = Convert.ToBoolean(menuList[3]);
                panelSettings.Find(isAlwaysOnTopPanel).show = showAlwaysOnTopcmsMain.Checked;
                cbAlwaysOnTop.Checked = Convert.ToBoolean(menuList[4]);
                // The always-on-top flag takes effect immediately through the form's TopMost
                // property.
                TopMost = cbAlwaysOnTop.Checked;
                showTesterSpeedcmsMain.Checked = Convert.ToBoolean(menuList[5]);
                tbSpeed.Value = Convert.ToInt32(menuList[6]);
                panelSettings.Find(isTesterSpeedPanel).show = showTesterSpeedcmsMain.Checked;
                // Outside testing, the tester-speed menu item and panel are hidden whatever the
                // profile says. The stored speed is still loaded into tbSpeed.
                if (!isTesting)
                {
                    showTesterSpeedcmsMain.Visible = false;
                    panelSettings.Find(isTesterSpeedPanel).show = false;
                }

                step++;

                // Slot 2 is the single-order tab. Its values are read by fixed position, 0 through
                // 21, followed by optional tail entries.
                ArrayList defaultTabList = selectedSettings[2] as ArrayList;
                cbPending.Checked = Convert.ToBoolean(defaultTabList[0]);
                nudPending.Enabled = cbPending.Checked;
                cmbPending.Enabled = cbPending.Checked;
                Log.Write("Convert.ToDecimal(defaultTab1List[1]);" + Convert.ToDecimal(defaultTabList[1]));
                // The pending mode is set and InitNumPending is called before nudPending.Value is
                // assigned, so that the value lands on the control as configured for that mode. A
                // NumericUpDown throws when assigned a value outside Minimum and Maximum.
                cmbPending.SelectedIndex = Convert.ToInt32(defaultTabList[2]);
                InitNumPending();
                nudPending.Value = Convert.ToDecimal(defaultTabList[1]);
                Log.Write("nudPending.Value" + nudPending.Value);
                cmbLotMode.SelectedIndex = Convert.ToInt32(defaultTabList[4]);
                // The risk control's range is adjusted for the lot mode before its value is
                // assigned, for the same range reason.
                changeMaximumLotSize(nudRisk, cmbLotMode);
                nudRisk.Enabled = (cmbLotMode.SelectedIndex > 0);
                nudRisk.Value = Convert.ToDecimal(defaultTabList[5]);
                // The stored lot goes through updateLot, which clamps it into minLot to maxLot
                // instead of assigning it directly.
                updateLot(Convert.ToDecimal(defaultTabList[3]));
                cbSL.Checked = Convert.ToBoolean(defaultTabList[6]);
                nudSL.Enabled = cbSL.Checked;
                cmbSL.Enabled = cbSL.Checked;
                nudSL.Value = Convert.ToDecimal(defaultTabList[7]);
                cmbSL.SelectedIndex = Convert.ToInt32(defaultTabList[8]);
                cbTP.Checked = Convert.ToBoolean(defaultTabList[9]);
                nudTP.Enabled = cbTP.Checked;
                cmbTP.Enabled = cbTP.Checked;
                nudTP.Value = Convert.ToDecimal(defaultTabList[10]);
                cmbTP.SelectedIndex = Convert.ToInt32(defaultTabList[11]);
                cbSlippage.Checked = Convert.ToBoolean(defaultTabList[12]);
                nudSlippage.Enabled = cbSlippage.Checked;
                nudSlippage.Value = Convert.ToDecimal(defaultTabList[13]);
                cbMaxSpread.Checked = Convert.ToBoolean(defaultTabList[14]);
                nudMaxSpread.Enabled = cbMaxSpread.Checked;
                nudMaxSpread.Value = Convert.ToDecimal(defaultTabList[15]);
                panelSettings.Find(isPendingPanel).show = Convert.ToBoolean(defaultTabList[16]);
                tsmiShowPending.Checked = Convert.ToBoolean(defaultTabList[16]);
                panelSettings.Find(isLotPanel).show = Convert.ToBoolean(defaultTabList[17]);
                tsmiShowLot.Checked = Convert.ToBoolean(defaultTabList[17]);
                panelSettings.Find(isSLPanel).show = Convert.ToBoolean(defaultTabList[18]);
                tsmiShowSL.Checked = Convert.ToBoolean(defaultTabList[18]);
                panelSettings.Find(isTPPanel).show = Convert.ToBoolean(defaultTabList[19]);
                tsmiShowTP.Checked = Convert.ToBoolean(defaultTabList[19]);
                panelSettings.Find(isSlippagePanel).show = Convert.ToBoolean(defaultTabList[20]);
                tsmiShowSlippage.Checked = Convert.ToBoolean(defaultTabList[20]);
                panelSettings.Find(isMaxSpreadPanel).show = Convert.ToBoolean(defaultTabList[21]);
                tsmiShowMaxSpread.Checked = Convert.ToBoolean(defaultTabList[21]);
                // Entries 22 and 23 (preview) exist only in longer lists. Shorter profiles get the
                // preview panel shown and preview switched off.
                if (defaultTabList.Count > 22)
                {
                    panelSettings.Find(isPreviewPanel).show = Convert.ToBoolean(defaultTabList[22]);
                    tsmiShowPreview.Checked = Convert.ToBoolean(defaultTabList[22]);
                    cbPreview.Checked = Convert.ToBoolean(defaultTabList[23]);
                }
                else
                {
                    panelSettings.Find(isPreviewPanel).show = true;
                    tsmiShowPreview.Checked = true;
                    cbPreview.Checked = false;
                }
                // Entries 24 to 26 (comment) are optional as well. Without them the comment panel
                // is hidden and the text is cleared.
                if (defaultTabList.Count > 24)
                {
                    panelSettings.Find(isCommentPanel).show = Convert.ToBoolean(defaultTabList[24]);
                    tsmiShowComment.Checked = Convert.ToBoolean(defaultTabList[24]);
                    cbComment.Checked = Convert.ToBoolean(defaultTabList[25]);
                    tbComment.Text = Convert.ToString(defaultTabList[26]);
                }
                else
                {
                    panelSettings.Find(isCommentPanel).show = false;
                    tsmiShowComment.Checked = false;
                    cbComment.Checked = false;
                    tbComment.Text = "";
                }
                // The comment box is enabled by whichever checkbox state the branch above
                // produced.
                tbComment.Enabled = cbComment.Checked;

                step++;

                // Column visibility is applied only when the orders form exists. Otherwise slot 3
                // is not read at all.
                if (frmOrder != null)
                {
                    ArrayList columnList = selectedSettings[3] as ArrayList;
                    // Searches the orders form recursively for the grid. If nothing is found,
                    // indexing the empty result throws and loading stops in the catch.
                    var dgvOrders = frmOrder.Controls.Find("dgvOrders", true)[0] as DataGridView;
                    dgvOrders.Columns["columnTicket"].Visible = Convert.ToBoolean(columnList[0]);
                    dgvOrders.Columns["columnType"].Visible = Convert.ToBoolean(columnList[1]);
                    dgvOrders.Columns["columnLot"].Visible = Convert.ToBoolean(columnList[2]);
                    dgvOrders.Columns["columnEdit"].Visible = Convert.ToBoolean(columnList[3]);
                    // Some flags drive several columns: flag 3 controls edit, stop-loss and
                    // take-profit, flag 4 both break-even columns, and flag 5 both partial-close
                    // columns.
                    dgvOrders.Columns["columnStopLoss"].Visible = Convert.ToBoolean(columnList[3]);
                    dgvOrders.Columns["columnTakeProfit"].Visible = Convert.ToBoolean(columnList[3]);
                    dgvOrders.Columns["columnBreakEven"].Visible = Convert.ToBoolean(columnList[4]);
                    dgvOrders.Columns["columnBreakEvenButton"].Visible = Convert.ToBoolean(columnList[4]);
                    dgvOrders.Columns["columnPartialClosePercent"].Visible = Convert.ToBoolean(columnList[5]);
                    dgvOrders.Columns["columnPartialClose"].Visible = Convert.ToBoolean(columnList[5]);
                    dgvOrders.Columns["columnClose"].Visible = Convert.ToBoolean(columnList[6]);
                    dgvOrders.Columns["columnRev"].Visible = Convert.ToBoolean(columnList[7]);
                    dgvOrders.Columns["columnPrice"].Visible = Convert.ToBoolean(columnList[8]);
                    dgvOrders.Columns["columnOpenPrice"].Visible = Convert.ToBoolean(columnList[9]);
                }
                step++;

                // Slot 4 of every profile is an active marker. Only the profile at index is set to
                // true. If index was out of range and profile 0 was loaded instead, every profile
                // ends up false.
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

                // Called after the markers change, and before the remaining slots are read. A
                // later failure therefore does not undo the new markers.
                settingsManager.Save();

                ArrayList sltpList = selectedSettings[5] as ArrayList;
                // Slot 5 holds eleven positional values for the SL/TP management object, which is
                // replaced entirely rather than updated.
                sltpManagement = new SLTPManagement(Convert.ToBoolean(sltpList[0]), Convert.ToInt32(sltpList[1]), Convert.ToInt32(sltpList[2]), Convert.ToInt32(sltpList[3]), Convert.ToBoolean(sltpList[4]), Convert.ToInt32(sltpList[5]), Convert.ToInt32(sltpList[6]), Convert.ToBoolean(sltpList[7]), Convert.ToDouble(sltpList[8]), Convert.ToBoolean(sltpList[9]), Convert.ToDouble(sltpList[10]));
                // Cleared first so that reloading does not append to the rules of the previous
                // profile.
                lPartialClose.Clear();

                ArrayList partialCloseList = selectedSettings[6] as ArrayList;
                for (int i = 0; i < partialCloseList.Count; i++)
                {
                    ArrayList partialCloseItem = partialCloseList[i] as ArrayList;
                    // Each partial-close rule is an inner list of four entries: a flag, a text and
                    // two numbers.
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
                // Element 0 of slot 7 is a control list whose first entry is the global shortcut
                // switch. It is stored as the first Shortcut, named "useShortcuts".
                ArrayList shortcutControlLst = shortcutList[0] as ArrayList;
                step++;

                lShortcuts.Add(new Shortcut(Convert.ToBoolean(shortcutControlLst[0]), "useShortcuts", 0, ""));
                // Every later element adds one shortcut built from a flag, a number and a text.
                // The action name is always stored as the literal "ActionName".
                for (int k = 1; k < shortcutList.Count; k++)
                {
                    step++;

                    ArrayList shortcutLst = shortcutList[k] as ArrayList;

                    step++;

                    lShortcuts.Add(new Shortcut(Convert.ToBoolean(shortcutLst[0]), "ActionName", Convert.ToInt32(shortcutLst[1]), Convert.ToString(shortcutLst[2])));
                }
                step++;

                ArrayList timeList = selectedSettings[8] as ArrayList;
                // Slot 8 holds three groups, each made of a flag, a time and a text, and they
                // become a new TimeManagement object.
                timeManagement = new TimeManagement(Convert.ToBoolean(timeList[0]), Convert.ToDateTime(timeList[1]), Convert.ToString(timeList[2]), Convert.ToBoolean(timeList[3]), Convert.ToDateTime(timeList[4]), Convert.ToString(timeList[5]), Convert.ToBoolean(timeList[6]), Convert.ToDateTime(timeList[7]), Convert.ToString(timeList[8]));

                step++;

                ArrayList buySellList = selectedSettings[9] as ArrayList;
                // The shared pending mode of tab 1 is set before any of the sell or buy pending
                // values are assigned.
                cmbPendingTab2.SelectedIndex = Convert.ToInt32(buySellList[2]);
                cbPendingSell.Checked = Convert.ToBoolean(buySellList[0]);
                nudPendingSell.Value = Convert.ToDecimal(buySellList[1]);
                cbPendingBuy.Checked = Convert.ToBoolean(buySellList[3]);
                nudPendingBuy.Value = Convert.ToDecimal(buySellList[4]);
                nudLotSell.Value = Convert.ToDecimal(buySellList[5]);
                nudLotBuy.Value = Convert.ToDecimal(buySellList[6]);
                cmbLotModeSell.SelectedIndex = Convert.ToInt32(buySellList[7]);
                nudRiskSell.Value = Convert.ToDecimal(buySellList[8]);
                cmbLotModeBuy.SelectedIndex = Convert.ToInt32(buySellList[9]);
                nudRiskBuy.Value = Convert.ToDecimal(buySellList[10]);
                cbSLSell.Checked = Convert.ToBoolean(buySellList[11]);
                nudSLSell.Value = Convert.ToDecimal(buySellList[12]);
                cmbSLTab2.SelectedIndex = Convert.ToInt32(buySellList[13]);
                cbSLBuy.Checked = Convert.ToBoolean(buySellList[14]);
                nudSLBuy.Value = Convert.ToDecimal(buySellList[15]);
                cbTPSell.Checked = Convert.ToBoolean(buySellList[16]);
                nudTPSell.Value = Convert.ToDecimal(buySellList[17]);
                cmbTPTab2.SelectedIndex = Convert.ToInt32(buySellList[18]);
                cbTPBuy.Checked = Convert.ToBoolean(buySellList[19]);
                nudTPBuy.Value = Convert.ToDecimal(buySellList[20]);
                cbSlippageSell.Checked = Convert.ToBoolean(buySellList[21]);
                nudSlippageSell.Value = Convert.ToDecimal(buySellList[22]);
                cbSlippageBuy.Checked = Convert.ToBoolean(buySellList[23]);
                nudSlippageBuy.Value = Convert.ToDecimal(buySellList[24]);
                cbMaxSpreadSell.Checked = Convert.ToBoolean(buySellList[25]);
                nudMaxSpreadSell.Value = Convert.ToDecimal(buySellList[26]);
                cbMaxSpreadBuy.Checked = Convert.ToBoolean(buySellList[27]);
                nudMaxSpreadBuy.Value = Convert.ToDecimal(buySellList[28]);
                panelSettings.Find(isPendingPanelTab2).show = Convert.ToBoolean(buySellList[29]);
                showPendingToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[29]);
                panelSettings.Find(isLotPanelTab2).show = Convert.ToBoolean(buySellList[30]);
                showLotToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[30]);
                panelSettings.Find(isRiskPanelTab2).show = Convert.ToBoolean(buySellList[31]);
                showRiskToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[31]);
                panelSettings.Find(isSLPanelTab2).show = Convert.ToBoolean(buySellList[32]);
                showSLToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[32]);
                panelSettings.Find(isTPPanelTab2).show = Convert.ToBoolean(buySellList[33]);
                showTPToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[33]);
                panelSettings.Find(isSlippagePanelTab2).show = Convert.ToBoolean(buySellList[34]);
                showSlippageToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[34]);
                panelSettings.Find(isMaxSpreadPanelTab2).show = Convert.ToBoolean(buySellList[35]);
                showMaxSpreadToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[35]);
                // Preview entries 36 to 38 are optional. Entry 37 is the sell preview and 38 the
                // buy preview, the reverse of the order in which they are assigned here.
                if (buySellList.Count > 36)
                {
                    panelSettings.Find(isPreviewPanelTab2).show = Convert.ToBoolean(buySellList[36]);
                    showPreviewToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[36]);
                    cbPreviewBuyTab2.Checked = Convert.ToBoolean(buySellList[38]);
                    cbPreviewSellTab2.Checked = Convert.ToBoolean(buySellList[37]);
                }
                else
                {
                    panelSettings.Find(isPreviewPanelTab2).show = true;
                    showPreviewToolStripMenuItem.Checked = true;
                    cbPreviewBuyTab2.Checked = false;
                    cbPreviewSellTab2.Checked = false;
                }
                // Comment entries 39 to 43 are optional. Entries 40 and 41 hold the sell flag and
                // text; 42 and 43 hold the buy flag and text.
                if (buySellList.Count > 39)
                {
                    panelSettings.Find(isCommentPanelTab2).show = Convert.ToBoolean(buySellList[39]);
                    showCommentToolStripMenuItem.Checked = Convert.ToBoolean(buySellList[39]);
                    cbCommentBuy.Checked = Convert.ToBoolean(buySellList[42]);
                    cbCommentSell.Checked = Convert.ToBoolean(buySellList[40]);
                    tbCommentBuy.Text = Convert.ToString(buySellList[43]);
                    tbCommentSell.Text = Convert.ToString(buySellList[41]);
                }
                else
                {
                    panelSettings.Find(isCommentPanelTab2).show = false;
                    showCommentToolStripMenuItem.Checked = false;
                    cbCommentBuy.Checked = false;
                    cbCommentSell.Checked = false;
                    tbCommentBuy.Text = "";
                    tbCommentSell.Text = "";
                }
                step++;

                // Slot 10 holds general options. Entries 3 to 5 (screenshot) and entry 6
                // (convertCFD) may be missing from older, shorter lists.
                ArrayList generalList = selectedSettings[10] as ArrayList;
                oneClickTrading = Convert.ToBoolean(generalList[0]);
                infoRealization = Convert.ToBoolean(generalList[1]);
                infoError = Convert.ToBoolean(generalList[2]);
                if (generalList.Count > 3)
                {
                    Screenshot.Type = Convert.ToBoolean(generalList[3]);
                    Screenshot.Path = Convert.ToString(generalList[4]);
                    Screenshot.Name = Convert.ToString(generalList[5]);
                }
                else
                {
                    // Without stored screenshot settings, the default folder is a subfolder of the
                    // user's Personal folder, created here if it does not exist yet.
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
                        generalList.Add("");
                    }
                    Screenshot.Name = "FTM";
                }
                // convertCFD defaults to true when entry 6 is missing. It feeds the ticker factor
                // used in the lot formula.
                if (generalList.Count > 6)
                {
                    convertCFD = Convert.ToBoolean(generalList[6]);
                } else convertCFD = true;
                step++;

                // Runs last, after every panel show flag above has been set.
                initDisplayPanels();
                step++;
            }
            catch (Exception exception)
            {
                // Combines the step, the requested index and the exception into one message box.
                // No settings that were applied before the failure are rolled back.
                MessageBox.Show("LoadSettings: " + step + "  " + index + " " + exception);
            }
        }

        /// <summary>
        /// Puts a lot value into nudLot clamped to minLot to maxLot. It then sets the control's
        /// precision and step from minLot, and finally its Minimum and Maximum.
        /// </summary>
        private void updateLot(Decimal lot)
        {
            // The clamp uses minLot and maxLot directly, so the value fits even before the
            // control's own range is updated at the end of the method.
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

            // Only an exact minLot of 0.1, 0.05 or 1.0 changes the format: 1 decimal with step
            // 0.1, 2 decimals with step 0.05, or 0 decimals with step 1. Any other minLot keeps
            // the previous DecimalPlaces and Increment.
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
            // The range is set last, from the same minLot and maxLot used for the clamp above.
            nudLot.Minimum = new decimal(minLot);
            nudLot.Maximum = new decimal(maxLot);
        }

        public void showMyForm()
        {
            // The title shows the instrument and the magic number before the form opens.
            this.Text = instrument + " - " + magic;
            // Opens the form modally, so the call returns only after the form is closed.
            ShowDialog();
        }

        /// <summary>
        /// Returns the pending price for the side in buySell, or 0.0. Zero is returned when pending
        /// is unchecked, when the licence level is not 1, or when a tab other than 0 or 1 is
        /// selected, so callers cannot tell a disabled pending order from a price of zero.
        /// </summary>
        public double checkPending(int buySell)
        {
            if (TerminalServer.Licence.getLevel() == 1)
            {
                if (tcMain.SelectedIndex == 0)
                {
                    if (!cbPending.Checked)
                        return 0.0;

                    return (double)nudPending.Value;
                }
                else if (tcMain.SelectedIndex == 1)
                {
                    // On tab 1, buySell 0 selects the sell controls; any other value selects buy.
                    if (buySell == 0)
                    {
                        if (!cbPendingSell.Checked)
                            return 0.0;

                        return (double)nudPendingSell.Value;
                    }

                    if (!cbPendingBuy.Checked)
                        return 0.0;

                    return (double)nudPendingBuy.Value;
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Same pattern as checkPending, but for the stop-loss value, and gated by isValid instead
        /// of level 1. Whether the number is points or a price depends on getSLMode.
        /// </summary>
        public double getSL(int buySell)
        {
            if (TerminalServer.Licence.isValid())
            {
                if (tcMain.SelectedIndex == 0)
                {
                    if (!cbSL.Checked)
                        return 0.0;

                    return (double)nudSL.Value;
                }
                else if (tcMain.SelectedIndex == 1)
                {
                    if (buySell == 0)
                    {
                        if (!cbSLSell.Checked)
                            return 0.0;

                        return (double)nudSLSell.Value;
                    }

                    if (!cbSLBuy.Checked)
                        return 0.0;

                    return (double)nudSLBuy.Value;
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Take-profit counterpart of getSL: 0.0 when disabled, when the licence is invalid or when
        /// the tab is unknown.
        /// </summary>
        public double getTP(int buySell)
        {
            if (TerminalServer.Licence.isValid())
            {
                if (tcMain.SelectedIndex == 0)
                {
                    if (!cbTP.Checked)
                        return 0.0;

                    return (double)nudTP.Value;
                }
                else if (tcMain.SelectedIndex == 1)
                {
                    if (buySell == 0)
                    {
                        if (!cbTPSell.Checked)
                            return 0.0;

                        return (double)nudTPSell.Value;
                    }
                    if (!cbTPBuy.Checked)
                        return 0.0;

                    return (double)nudTPBuy.Value;
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Tab 0 always uses cmbLotMode. Any other tab index uses the tab-1 combos: Sell, SellLimit
        /// and SellStop map to the sell combo, and every other order type maps to buy.
        /// </summary>
        public int getLotMode(int orderType)
        {
            if (tcMain.SelectedIndex == 0)
            {
                return cmbLotMode.SelectedIndex;
            }
            if (orderType == (int)OrderType.Sell || orderType == (int)OrderType.SellLimit || orderType == (int)OrderType.SellStop)
            {
                return cmbLotModeSell.SelectedIndex;
            }
            return cmbLotModeBuy.SelectedIndex;
        }

        /// <summary>
        /// Tab 1 has one stop-loss mode combo shared by both sides, so this needs no order type.
        /// Any tab other than 0 reads that combo.
        /// </summary>
        public int getSLMode()
        {
            if (tcMain.SelectedIndex == 0)
            {
                return cmbSL.SelectedIndex;
            }
            return cmbSLTab2.SelectedIndex;
        }

        /// <summary>
        /// Like getSLMode, tab 1 has a single take-profit mode combo for both sides.
        /// </summary>
        public int getTPMode()
        {
            if (tcMain.SelectedIndex == 0)
            {
                return cmbTP.SelectedIndex;
            }
            return cmbTPTab2.SelectedIndex;
        }

        /// <summary>
        /// Picks the risk value with the same tab and order-type rule as getLotMode. It is returned
        /// as a double, with no licence check.
        /// </summary>
        public double getRisk(int orderType)
        {
            if (tcMain.SelectedIndex == 0)
            {
                return (double)nudRisk.Value;
            }
            if (orderType == (int)OrderType.Sell || orderType == (int)OrderType.SellLimit || orderType == (int)OrderType.SellStop)
            {
                return (double)nudRiskSell.Value;
            }
            return (double)nudRiskBuy.Value;
        }
    }
}
