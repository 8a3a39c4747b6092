/*
 * Tests that settings made in the Trade Options dialog reach the terminal through the panel's
 * exported getters and change how the panel reacts. Each test opens a panel and drives the dialog
 * through Options. Options registers a handler for the dialog, opens it from the Tools menu and
 * waits until the dialog is disposed. The test then checks exports, or the panel's response to
 * clicks and keys.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace VeltaLor.Tests
{
    public class OptionsTests
    {
        /// <summary>Opens Tools > Trade Options, acts in it and saves</summary>
        internal static void Options(Panel p, Action<OptionsForm> act)
        {
            // The handler is registered before the menu click so it catches the dialog. It presses
            // Save after the caller's changes, and the wait below expects that press to close the
            // dialog.
            Task<Form> dialog = Dialogs.On<OptionsForm>(f =>
            {
                act(f);
                Find.In<Button>(f, "btnSave").PerformClick();
            });
            p.Menu(p.form.cmsTools, "tradeOptionsToolStripMenuItem");
            // dialog.Result blocks until the handler has run; the condition then holds once the
            // form is disposed.
            Wait.Until(() => dialog.Result.IsDisposed);
        }

        [Fact]
        public void TradeOptionsReachTheTerminal()
        {
            using (Panel p = Terminal.Open())
            {
                string badHour = null;
                bool badHourAccepted = true;
                Options(p, f =>
                {
                    TabControl tabs = Find.In<TabControl>(f, "tbOptions");
                    // Each tab page is selected in turn and must become visible when selected.
                    for (int i = 0; i < tabs.TabCount; i++)
                    {
                        tabs.SelectedIndex = i;
                        Assert.True(tabs.TabPages[i].Visible);
                    }
                    // The trailing start shows 100 before any change is made.
                    Assert.Equal(100m, Find.In<NumericUpDown>(f, "nudTrailingStart").Value);

                    Find.In<CheckBox>(f, "cbTrailingStop").Checked = true;
                    Find.In<NumericUpDown>(f, "nudTrailingStart").Value = 150;
                    Find.In<NumericUpDown>(f, "nudTrailingDistance").Value = 100;
                    Find.In<NumericUpDown>(f, "nudTrailingStep").Value = 10;
                    Find.In<CheckBox>(f, "cbBreakEven").Checked = true;
                    Find.In<NumericUpDown>(f, "nudBreakEvenStart").Value = 50;
                    Find.In<NumericUpDown>(f, "nudBreakEvenDistance").Value = 5;
                    Find.In<CheckBox>(f, "cbGlobalSL").Checked = true;
                    Find.In<NumericUpDown>(f, "nudGlobalSL").Value = -200;

                    tabs.SelectedIndex = 1;
                    DataGridView grid = Find.In<DataGridView>(f, "dgvPartialClose");
                    // The first row of the partial-close grid is enabled, and its points are typed
                    // through the NumericUpDown editor, which must carry the column's bounds of
                    // -9999 to 9999.
                    grid.Rows[0].Cells["use"].Value = true;
                    grid.CurrentCell = grid.Rows[0].Cells["points"];
                    grid.BeginEdit(true);
                    NumericUpDown editor = (NumericUpDown)grid.EditingControl;
                    Assert.Equal(-9999m, editor.Minimum);
                    Assert.Equal(9999m, editor.Maximum);
                    // Setting Value marks the cell dirty, so EndEdit commits 200 to the cell.
                    editor.Value = 200;
                    grid.EndEdit();
                    grid.Rows[0].Cells["percent"].Value = 50;

                    Find.In<CheckBox>(f, "cbCloseOrders").Checked = true;
                    // The picker is given a time of day with milliseconds. Only its date may be
                    // kept, combined with the hour typed in the masked box, as the asserts after
                    // the dialog check.
                    Find.In<DateTimePicker>(f, "dtpCloseOrdersDay").Value = new DateTime(2027, 1, 15, 9, 45, 10, 250);
                    Find.In<MaskedTextBox>(f, "mtbCloseOrdersHour").Text = "12:30:00";

                    MaskedTextBox openBuyHour = Find.In<MaskedTextBox>(f, "mtbOpenBuyHour");
                    // An hour of 25 and minutes of 99 are out of range, so validation must fail
                    // and show a message, which Dialogs.Answer captures and answers with Ok.
                    openBuyHour.Text = "25:99:00";
                    Task<string> refused = Dialogs.Answer("Ok");
                    badHourAccepted = f.ValidateChildren();
                    badHour = refused.Result;
                    // A valid hour is restored before the handler presses Save, so the save is not
                    // blocked by validation.
                    openBuyHour.Text = "12:00:00";
                });
                Assert.False(badHourAccepted);
                Assert.Contains("Not a valid time format", badHour);

                // Index 0 of each getter reports its checkbox as 1 when ticked, and the later
                // indexes hold the numbers set above in order. The global SL values come back as
                // doubles.
                Assert.Equal(new object[] { 1, 150, 100, 10 }, new[] { 0, 1, 2, 3 }.Select(i => p.Export("getTSValue", i)));
                Assert.Equal(new object[] { 1, 50, 5 }, new[] { 0, 1, 2 }.Select(i => p.Export("getBEValue", i)));
                Assert.Equal(new object[] { 1.0, -200.0 }, new[] { 0, 1 }.Select(i => p.Export("getGlobalSLValue", i)));
                // Each partial-close entry is points and percent joined by a colon, so 200 and 50
                // give "200:50".
                Assert.Equal("200:50", p.Export("getPartialCloseList"));
                Assert.Equal("2027.01.15 12:30:00", p.Export("getTimeToCloseBuySell", 0));
                Assert.Equal(new DateTime(2027, 1, 15), p.form.timeManagement.closeOrdersDay);   // the day alone, to the tick
                // Index 1 gives an empty string because only the day-and-hour close was set.
                Assert.Equal("", p.Export("getTimeToCloseBuySell", 1));
            }
        }

        [Fact]
        public void WithOneClickTradingOffBuyAsksFirst()
        {
            using (Panel p = Terminal.Open())
            {
                // With one-click trading off, Buy must ask first. Answering No leaves button
                // action 1 at 0, and answering Yes sets it to 1.
                Options(p, f => Find.In<CheckBox>(f, "cbOneClick").Checked = false);

                Task<string> no = Dialogs.Answer("No");
                p.Click("btnBuy");
                Assert.Contains("BUY order at market", no.Result);
                // The pause gives a wrongly queued action time to appear before the check that it
                // is still 0.
                Thread.Sleep(300);
                Assert.Equal(0, p.Export("getButtonAction", 1));

                Task<string> yes = Dialogs.Answer("Yes");
                p.Click("btnBuy");
                yes.Wait();
                Wait.Until(() => (int)p.Export("getButtonAction", 1) == 1);
            }
        }

        [Fact]
        public void ExecutionInfoShowsOnlyWhenSwitchedOn()
        {
            using (Panel p = Terminal.Open())
            {
                Options(p, f => Find.In<CheckBox>(f, "cbExecutionInfo").Checked = true);
                Task<string> shown = Dialogs.Answer("Ok");
                // With execution info on, showInfo opens a message that the Ok handler captures.
                // With it off, no dialog comes within 3000, so reading Result throws.
                p.Export("showInfo", "Order #7 opened", "Execution", false);
                Assert.Equal("Order #7 opened", shown.Result);

                Options(p, f => Find.In<CheckBox>(f, "cbExecutionInfo").Checked = false);
                Task<string> hidden = Dialogs.Answer("Ok", 3000);
                p.Export("showInfo", "Order #8 opened", "Execution", false);
                Assert.Throws<AggregateException>(() => hidden.Result);
            }
        }

        [Fact]
        public void ShortcutsWorkAsOptionsSetThem()
        {
            using (Panel p = Terminal.Open())
            {
                p.Key(Keys.Alt | Keys.D1);
                Assert.Equal(0, p.Export("getButtonAction", 1));   // shortcuts are off by default

                Options(p, f =>
                {
                    Find.In<CheckBox>(f, "cbUseShortcuts").Checked = true;
                    Find.In<ComboBox>(f, "cmbOpenSell").SelectedIndex = 4;   // CTRL+SHIFT
                });
                // A bare digit without a modifier does nothing. Alt+1 then sets button action 1
                // and leaves action 0 at 0.
                p.Key(Keys.D1);
                Assert.Equal(0, p.Export("getButtonAction", 1));
                p.Key(Keys.Alt | Keys.D1);
                Assert.Equal(1, p.Export("getButtonAction", 1));
                Assert.Equal(0, p.Export("getButtonAction", 0));

                // Sell's shortcut was moved to Ctrl+Shift in the combo, so Alt+2 no longer
                // triggers it and Ctrl+Shift+2 does.
                p.Key(Keys.Alt | Keys.D2);
                Assert.Equal(0, p.Export("getButtonAction", 0));
                p.Key(Keys.Control | Keys.Shift | Keys.D2);
                Assert.Equal(1, p.Export("getButtonAction", 0));

                p.Key(Keys.Alt | Keys.D5);   // Close longs: its shortcut is not in use
                Assert.Equal(0, p.Export("getButtonAction", 4));
                p.Key(Keys.Alt | Keys.D4);   // Close all
                // Action 2 is polled rather than read once, because it is not set at once after
                // the key.
                Wait.Until(() => (int)p.Export("getButtonAction", 2) == 1);
            }
        }
    }
}
