/*
 * Drives the trading panel through the same entry points the terminal uses, and checks what the
 * panel shows and what it hands back. Each test opens a panel on a fresh symbol through
 * Terminal.Open. It changes controls on the panel's own thread with Do, reads them back with Get,
 * sends quotes with Tick and reads the panel's answers through Export. A button click records an
 * action per button index, which WaitAction polls for, and tests reset an index with
 * setButtonAction before a later click must register. Disposing a panel waits for its thread to
 * end, so one test's panel is gone before the next opens.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace VeltaLor.Tests
{
    public class PanelTests
    {
        /// <summary>
        /// Encodes the image as PNG and then as Base64, so two renderings can be compared as plain
        /// strings; called inside Get, it reads the image on the panel's thread.
        /// </summary>
        static string Pixels(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// Polls the recorded action of one button index until it equals the value, so an action
        /// recorded after the click returns still counts; after 5 seconds Wait.Until throws
        /// TimeoutException.
        /// </summary>
        static void WaitAction(Panel p, int button, int value)
        {
            Wait.Until(() => (int)p.Export("getButtonAction", button) == value, 5000);
        }

        [Fact]
        public void OpensOnTheDefaultTabWithItsRowsLaidOutWithoutGaps()
        {
            using (Panel p = Terminal.Open())
            {
                TabControl tabs = p.Control<TabControl>("tcMain");
                // The title is the symbol followed by 1, the same second value Terminal.Export
                // puts in front of every call's arguments.
                Assert.Equal(p.symbol + " - 1", p.Get(() => p.form.Text));
                Assert.Equal(0, p.Get(() => tabs.SelectedIndex));
                Assert.Equal("Default|Both sides", p.Get(() => string.Join("|", tabs.TabPages.Cast<TabPage>().Select(t => t.Text))));

                // the Default preset shows Preview, Lot, SL, TP and Max Spread, one under the other
                string[] rows = { "lblSumPL", "cbPreview", "lblLot", "cbSL", "cbTP", "cbMaxSpread" };
                // Starts at 1 so each row is checked against the one above it: it must be visible
                // and start 8 pixels below the previous row's bottom. The first entry, lblSumPL,
                // only anchors the column and its own visibility is not asserted.
                for (int i = 1; i < rows.Length; i++)
                {
                    Control above = p.Control<Control>(rows[i - 1]), row = p.Control<Control>(rows[i]);
                    Assert.True(p.Get(() => row.Visible), rows[i]);
                    Assert.Equal(p.Get(() => above.Bottom + 8), p.Get(() => row.Top));
                }
                // Rows outside the Default preset must stay hidden.
                foreach (string hidden in new[] { "cbPending", "cbSlippage", "cbComment" })
                    Assert.False(p.Get(() => p.Control<Control>(hidden).Visible), hidden);
            }
        }

        [Fact]
        public void TickRedrawsPricesSpreadProfitLotsAndTime()
        {
            using (Panel p = Terminal.Open())
            {
                Button buy = p.Control<Button>("btnBuy");
                // A first quote fixes the picture that the later quote is compared with.
                p.Tick(1.10000, 1.10020);
                string before = p.Get(() => Pixels(buy.Image));
                // Holds the image object the button shows now, so the check after the next quote
                // can tell whether that object was disposed.
                Image replaced = p.Get(() => buy.Image);

                // Bid and ask move by 0.00050 but keep a 0.00020 gap, which shows as spread 20;
                // 12.5 and 125 fill the profit label, and 0.3 and 2 fill the lots label.
                p.Tick(1.10050, 1.10070, 12.5, 125, 0.3, 2, "10:11:12");
                Assert.NotEqual(before, p.Get(() => Pixels(buy.Image)));
                // the image a quote replaces is freed, not left to pile up with every quote
                Assert.Throws<ArgumentException>(() => replaced.Width);
                Assert.Equal("20", p.Get(() => p.Control<Label>("lblSpread").Text));
                Assert.Equal("12.5 (125)", p.Get(() => p.Control<Label>("lblSumPL").Text));
                Assert.Equal(Color.Green, p.Get(() => p.Control<Label>("lblSumPL").ForeColor));
                Assert.Equal("0.3 (2)", p.Get(() => p.Control<Label>("lblSumLots").Text));
                Assert.Equal("10:11:12", p.Get(() => p.Control<Label>("lblLastTick").Text));

                // A negative total turns the profit label red.
                p.Tick(1.10050, 1.10070, -3, -30, 0.3, 2);
                Assert.Equal(Color.Red, p.Get(() => p.Control<Label>("lblSumPL").ForeColor));

                // the visible tab is the one redrawn
                p.Do(() => p.Control<TabControl>("tcMain").SelectedIndex = 1);
                // A gap of 0.00030 shows as 30 on the second tab, while the Default tab's spread
                // label keeps the 20 from the earlier quote.
                p.Tick(1.10100, 1.10130, 1, 10, 0.1, 1);
                Assert.Equal("30", p.Get(() => p.Control<Label>("lblSpreadTab2").Text));
                Assert.Equal("1 (10)", p.Get(() => p.Control<Label>("lblSumPLTab2").Text));
                Assert.NotNull(p.Get(() => p.Control<Button>("btnSellTab2").Image));
                Assert.Equal("20", p.Get(() => p.Control<Label>("lblSpread").Text));
            }
        }

        [Fact]
        public void DefaultTabBuyAndSellHandTheTerminalThePanelsOrder()
        {
            using (Panel p = Terminal.Open())
            {
                // Buy records action 1 at index 1 and leaves Sell's index 0 at 0; Sell then
                // records at index 0.
                p.Click("btnBuy");
                WaitAction(p, 1, 1);
                Assert.Equal(0, p.Export("getButtonAction", 0));
                p.Click("btnSell");
                WaitAction(p, 0, 1);

                // The Default preset's fixed lot is 0.1.
                Assert.Equal(0.1, p.Export("getLotSize", 100, 10000.0, 1.0, 1));
                // Defaults before any edit: stop loss and take profit of 100 in SL mode 0, no
                // pending offset, 9999 for slippage and maximum spread while their boxes are
                // unchecked, and an empty comment.
                Assert.Equal(100.0, p.Export("getSL", 1));
                Assert.Equal(100.0, p.Export("getTP", 0));
                Assert.Equal(0, p.Export("getSLMode"));
                Assert.Equal(0.0, p.Export("checkPending", 1));
                Assert.Equal(9999, p.Export("getSlippage", 1));
                Assert.Equal(9999, p.Export("getMaxSpread", 0));
                Assert.Equal("", p.Export("getComment", 1));

                // Turns on the optional rows and gives them values; unchecking cbSL makes getSL
                // return 0.0 even though the number in nudSL is unchanged.
                p.Do(() =>
                {
                    p.Control<CheckBox>("cbPending").Checked = true;
                    p.Control<NumericUpDown>("nudPending").Value = 30;
                    p.Control<CheckBox>("cbSlippage").Checked = true;
                    p.Control<NumericUpDown>("nudSlippage").Value = 3;
                    p.Control<CheckBox>("cbMaxSpread").Checked = true;
                    p.Control<NumericUpDown>("nudMaxSpread").Value = 25;
                    p.Control<CheckBox>("cbComment").Checked = true;
                    p.Control<TextBox>("tbComment").Text = "scalp";
                    p.Control<CheckBox>("cbSL").Checked = false;
                });
                Assert.Equal(30.0, p.Export("checkPending", 1));
                // With a pending offset set, the price type for index 0 is 2, while a price-mode
                // stop loss gives 1 in StopLossConvertsBetweenPointsPriceAndCash.
                Assert.Equal(2, p.Export("checkPriceType", 0));
                Assert.Equal(3, p.Export("getSlippage", 0));
                Assert.Equal(25, p.Export("getMaxSpread", 1));
                Assert.Equal("scalp", p.Export("getComment", 0));
                Assert.Equal(0.0, p.Export("getSL", 1));

                // preview mode
                p.Export("setButtonAction", 1, 0);
                p.Do(() => p.Control<CheckBox>("cbPreview").Checked = true);
                p.Click("btnBuy");
                // With Preview checked, the same click records -1 instead of 1.
                WaitAction(p, 1, -1);
            }
        }

        [Fact]
        public void RiskLotWithoutStopLossIsRefusedWithTheMessage()
        {
            using (Panel p = Terminal.Open())
            {
                // Lot mode index 1 computes the lot from risk and stop loss.
                p.Do(() => p.Control<ComboBox>("cmbLotMode").SelectedIndex = 1);
                // The watcher starts before the call because getLotSize shows a modal message box
                // and does not return until it is answered; the task then holds the box's text.
                Task<string> message = Dialogs.Answer("Ok");
                // With 0 as the first argument the risk lot cannot be sized, so 0.0 comes back
                // after the message; with 100 the same call returns 1.0.
                Assert.Equal(0.0, p.Export("getLotSize", 0, 10000.0, 1.0, 1));
                Assert.Contains("Please define StopLoss", message.Result);
                Assert.Equal(1.0, p.Export("getLotSize", 100, 10000.0, 1.0, 1));
            }
        }

        [Fact]
        public void BothSidesTabKeepsItsValuesPerSide()
        {
            using (Panel p = Terminal.Open())
            {
                // Each side of the second tab has its own stop loss, lot, comment and pending
                // controls, and the two sides get different values so a mix-up would show.
                p.Do(() =>
                {
                    p.Control<TabControl>("tcMain").SelectedIndex = 1;
                    p.Control<NumericUpDown>("nudSLSell").Value = 50;
                    p.Control<NumericUpDown>("nudSLBuy").Value = 70;
                    p.Control<NumericUpDown>("nudLotSell").Value = 0.2m;
                    p.Control<NumericUpDown>("nudLotBuy").Value = 0.3m;
                    p.Control<CheckBox>("cbCommentSell").Checked = true;
                    p.Control<TextBox>("tbCommentSell").Text = "short";
                    p.Control<CheckBox>("cbPendingBuy").Checked = true;
                    p.Control<NumericUpDown>("nudPendingBuy").Value = 40;
                });
                Assert.Equal(50.0, p.Export("getSL", 0));
                Assert.Equal(70.0, p.Export("getSL", 1));
                // The last argument picks the side, 0 for Sell and 1 for Buy, matching the button
                // indexes.
                Assert.Equal(0.2, p.Export("getLotSize", 50, 10000.0, 1.0, 0));
                Assert.Equal(0.3, p.Export("getLotSize", 70, 10000.0, 1.0, 1));
                Assert.Equal("short", p.Export("getComment", 0));
                Assert.Equal("", p.Export("getComment", 1));
                Assert.Equal(0.0, p.Export("checkPending", 0));
                Assert.Equal(40.0, p.Export("checkPending", 1));

                // The tab-2 buttons record like their Default counterparts; each index is reset
                // between clicks so every wait sees a fresh 1, and Open both records at both
                // indexes.
                p.Click("btnBuyTab2");
                WaitAction(p, 1, 1);
                Assert.Equal(0, p.Export("getButtonAction", 0));
                p.Export("setButtonAction", 1, 0);
                p.Click("btnSellTab2");
                WaitAction(p, 0, 1);
                p.Export("setButtonAction", 0, 0);
                p.Click("btnOpenBoth");
                WaitAction(p, 0, 1);
                WaitAction(p, 1, 1);
            }
        }

        [Fact]
        public void CloseButtonsSetTheirActions()
        {
            using (Panel p = Terminal.Open())
            {
                // their rows are hidden in the Default preset: the View menu shows them
                p.Do(() =>
                {
                    p.form.cmsMain.Items["showCloseMarketcmsMain"].PerformClick();
                    p.form.cmsMain.Items["showClosePendingcmsMain"].PerformClick();
                });
                // Maps each button to action index i + 2, from btnCloseAll at 2 to
                // btnClosePendingBuy at 6. The lambdas read i, but Get and Click finish before the
                // loop moves on.
                string[] buttons = { "btnCloseAll", "btnCloseSell", "btnCloseBuy", "btnClosePendingSell", "btnClosePendingBuy" };
                for (int i = 0; i < buttons.Length; i++)
                {
                    Assert.True(p.Get(() => p.Control<Button>(buttons[i]).Visible), buttons[i]);
                    p.Click(buttons[i]);
                    WaitAction(p, i + 2, 1);
                }
            }
        }

        [Fact]
        public void LotFollowsRiskAndStopLoss()
        {
            using (Panel p = Terminal.Open())
            {
                NumericUpDown lot = p.Control<NumericUpDown>("nudLot"), risk = p.Control<NumericUpDown>("nudRisk"), sl = p.Control<NumericUpDown>("nudSL");
                p.Do(() => { p.Control<ComboBox>("cmbLotMode").SelectedIndex = 1; risk.Value = 2; });
                Assert.Equal(2.0m, p.Get(() => lot.Value));   // 2 % of 10000 over 100 points
                p.Do(() => sl.Value = 200);
                // Doubling the stop loss to 200 points halves the lot, since 200 over 200 points
                // is 1.0; a computed lot cannot be edited.
                Assert.Equal(1.0m, p.Get(() => lot.Value));
                Assert.False(p.Get(() => lot.Enabled));

                p.Do(() => { p.Control<ComboBox>("cmbLotMode").SelectedIndex = 2; });   // Cash: 2 % is 200
                Assert.Equal(200m, p.Get(() => risk.Value));
                // In Cash mode the risk is an amount: 100 over 200 points at 1 per point per lot
                // is 0.5.
                p.Do(() => risk.Value = 100);
                Assert.Equal(0.5m, p.Get(() => lot.Value));

                // quoted in another currency (2 account units to one): each side's lot is converted as the terminal's is
                p.Do(() => p.Export("setData", 1.10000, 1.10020, "12:00:00", 0.0, 0, 0.0, 0, 10000.0, 2.0));
                p.Do(() =>
                {
                    p.Control<TabControl>("tcMain").SelectedIndex = 1;
                    p.Control<ComboBox>("cmbLotModeSell").SelectedIndex = 1;
                    p.Control<ComboBox>("cmbLotModeBuy").SelectedIndex = 1;
                });
                Assert.Equal(1.0, p.Export("getLotSize", 100, 10000.0, 1.0, 0));   // 2 % of 10000 over 100 points at 2
                Assert.Equal(1.0m, p.Get(() => p.Control<NumericUpDown>("nudLotSell").Value));
                Assert.Equal(1.0m, p.Get(() => p.Control<NumericUpDown>("nudLotBuy").Value));

                // a Sell pending order in points with the SL as a price takes the largest Sell lot; the Buy lot still follows its SL
                p.Do(() =>
                {
                    p.Control<ComboBox>("cmbSLTab2").SelectedIndex = 1;
                    p.Control<CheckBox>("cbPendingSell").Checked = true;
                    p.Control<NumericUpDown>("nudSLBuy").Value = 1.09920m;
                });
                // Tick sends the conversion 1.0 again, which brings the Buy lot back to 2.0: the
                // Buy stop loss at 1.09920 is 100 points under the ask of 1.10020.
                p.Tick(1.10000, 1.10020);
                Assert.Equal(100m, p.Get(() => p.Control<NumericUpDown>("nudLotSell").Value));
                Assert.Equal(2.0m, p.Get(() => p.Control<NumericUpDown>("nudLotBuy").Value));   // 2 % of 10000 over 100 points
                p.Do(() => p.Control<ComboBox>("cmbSLTab2").SelectedIndex = 0);   // the SL mode is shared with the next panel
            }
        }

        [Fact]
        public void StopLossConvertsBetweenPointsPriceAndCash()
        {
            using (Panel p = Terminal.Open())
            {
                ComboBox mode = p.Control<ComboBox>("cmbSL");
                NumericUpDown sl = p.Control<NumericUpDown>("nudSL");
                // Switching the mode converts the value in the box instead of keeping the number.
                p.Do(() => mode.SelectedIndex = 1);
                Assert.Equal(1.1m, p.Get(() => sl.Value));   // Price starts at the bid
                Assert.Equal(1, p.Export("checkPriceType", 1));
                // 1.10020 minus 1.09900 is 0.00120, which the box shows as 120.
                p.Do(() => { sl.Value = 1.09900m; mode.SelectedIndex = 0; });
                Assert.Equal(120m, p.Get(() => sl.Value));   // points below the ask
                p.Do(() => mode.SelectedIndex = 2);
                Assert.Equal(12m, p.Get(() => sl.Value));    // 120 points of 0.1 lot at 1 per point
                // While the stop loss is in cash, the lot mode list drops Percent.
                Assert.False(p.Get(() => p.Control<ComboBox>("cmbLotMode").Items.Contains("Percent")));
                p.Do(() => mode.SelectedIndex = 0);
                // Switching back gives the same 120, so the conversions agree both ways.
                Assert.Equal(120m, p.Get(() => sl.Value));
            }
        }

        [Fact]
        public void MenusShowAndHideRowsAndTheFormFollows()
        {
            using (Panel p = Terminal.Open())
            {
                // the menus are the panel's own: its thread draws them and takes their clicks
                foreach (string button in new[] { "btnView", "btnTools", "btnHelp" })
                    p.Click(button);
                // Read on the panel's thread through Get, so none of the menus may need
                // marshalling from there.
                foreach (string menu in new[] { "cmsMain", "cmsTools", "cmsHelp", "cmsTab1", "cmsTab2" })
                    Assert.False(p.Get(() => p.Field<ContextMenuStrip>(menu).InvokeRequired), menu);
                Assert.True(p.Get(() => p.Field<ContextMenuStrip>("cmsHelp").Visible));
                // Closed again so the open Help menu is not in the way of later steps.
                p.Do(() => p.Field<ContextMenuStrip>("cmsHelp").Close());

                Button closeAll = p.Control<Button>("btnCloseAll");
                // Hiding the Close all row must shrink the form, compared with the height measured
                // here.
                int height = p.Get(() => p.form.Height);
                p.Do(() => p.form.cmsMain.Items["showCloseAllcmsMain"].PerformClick());
                Assert.False(p.Get(() => closeAll.Visible));
                Assert.True(p.Get(() => p.form.Height) < height);

                // the tab-0 menu shows the Comment row under Max Spread
                p.Do(() => p.Control<TabPage>("tpDefault").ContextMenuStrip.Items["tsmiShowComment"].PerformClick());
                Assert.True(p.Get(() => p.Control<CheckBox>("cbComment").Visible));
                Assert.Equal(p.Get(() => p.Control<CheckBox>("cbMaxSpread").Bottom + 8), p.Get(() => p.Control<CheckBox>("cbComment").Top));

                // the Both sides menu acts on the Both sides rows only
                p.Do(() => p.form.cmsTab2.Items["showSLToolStripMenuItem"].PerformClick());
                Assert.True(p.Get(() => p.Control<CheckBox>("cbSL").Visible));
                p.Do(() => p.Control<TabControl>("tcMain").SelectedIndex = 1);
                Assert.False(p.Get(() => p.Control<CheckBox>("cbSLSell").Visible));
                Assert.True(p.Get(() => p.Control<CheckBox>("cbTPSell").Visible));

                // Unchecking Always on top clears the form's TopMost.
                p.Do(() => p.Control<CheckBox>("cbAlwaysOnTop").Checked = false);
                Assert.False(p.Get(() => p.form.TopMost));
            }
        }

        [Fact]
        public void TesterSpeedIsOfferedInTheTesterAndPacesItsQuotes()
        {
            // Outside the Strategy Tester the speed item is not offered.
            using (Panel p = Terminal.Open())
                Assert.False(p.Get(() => p.form.cmsMain.Items["showTesterSpeedcmsMain"].Available));

            using (Panel p = Terminal.Open(true))
            {
                TrackBar speed = p.Control<TrackBar>("tbSpeed");
                Assert.True(p.Get(() => p.form.cmsMain.Items["showTesterSpeedcmsMain"].Available));
                Assert.True(p.Get(() => speed.Visible));
                p.Do(() => speed.Value = 10);
                // The track bar value is what testerSpeed reports.
                Assert.Equal(10, p.Export("testerSpeed"));

                // at the highest speed only every 1000th quote is drawn
                p.Tick(1.10000, 1.10020, time: "12:00:01");
                Assert.NotEqual("12:00:01", p.Get(() => p.Control<Label>("lblLastTick").Text));
                // At speed 0 the next quote is drawn at once.
                p.Do(() => speed.Value = 0);
                p.Tick(1.10000, 1.10020, time: "12:00:02");
                Assert.Equal("12:00:02", p.Get(() => p.Control<Label>("lblLastTick").Text));

                // The View menu item hides the speed bar again.
                p.Do(() => p.form.cmsMain.Items["showTesterSpeedcmsMain"].PerformClick());
                Assert.False(p.Get(() => speed.Visible));
            }
        }
    }
}
