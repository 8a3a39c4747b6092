/*
 * Drives the order table end to end. Orders are fed in through the startSynchronize,
 * actualizeOrder and endSynchronize exports, and the grid cells are read back. Row buttons are
 * pressed by raising the grid's click event, and the queued actions are read back through
 * getAction and deleteAction. The tests also check that an SL typed during an edit survives a
 * resync, that non-numeric input queues nothing, and that a preset restores column visibility.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace VeltaLor.Tests
{
    public class OrderTableTests
    {
        /// <summary>The terminal feeds its open orders back: ticket, type, lot, open price, SL, TP, profit, profit points</summary>
        static void Sync(Panel p, params object[][] orders)
        {
            // All three exports go through one p.Do, so the start marker, the orders and the end
            // marker run together as one refresh.
            p.Do(() =>
            {
                p.Export("startSynchronize");
                foreach (object[] o in orders) p.Export("actualizeOrder", o);
                p.Export("endSynchronize");
            });
        }

        static void Press(Panel p, DataGridView grid, int row, string column)
        {
            // The grid's protected OnCellContentClick is invoked by reflection. It raises
            // CellContentClick for the named column and row, as a click on the button would.
            p.Do(() => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) }));
        }

        /// <summary>A user's F2 on the cell: makes it the current cell and opens its editor</summary>
        static bool BeginEdit(DataGridView grid, int row, string column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit returns false on a read-only cell, which is how the test checks the SL
            // lock.
            return grid.BeginEdit(true);
        }

        static object Cell(Panel p, DataGridView grid, int row, string column)
        {
            return p.Get(() => grid.Rows[row].Cells[column].Value);
        }

        static string TakeAction(Panel p)
        {
            // deleteAction removes the action that getAction reported, so the next call sees what
            // is left, or an empty string when the queue is empty.
            string action = (string)p.Export("getAction");
            p.Export("deleteAction");
            return action;
        }

        [Fact]
        public void OrdersAreListedEditedAndClosedFromTheTable()
        {
            using (Panel p = Terminal.Open())
            {
                p.Menu(p.form.cmsTools, "orderTableToolStripMenuItem");
                Wait.Until(() => p.form.frmOrder != null);
                Wait.Shown(p.form.frmOrder);
                DataGridView grid = Find.In<DataGridView>(p.form.frmOrder, "dgvOrders");

                // Each array follows Sync's layout. Ticket 1 is type 0, shown as Buy: 0.1 lot at
                // 1.10020 with SL 1.09920, TP 1.10120 and profit 2.5. Ticket 2 is type 1, shown as
                // Sell.
                object[] buy = { 1, 0, 0.1, 1.10020, 1.09920, 1.10120, 2.5, 25 };
                object[] sell = { 2, 1, 0.2, 1.10000, 1.10100, 1.09900, -1.0, -5 };
                Sync(p, buy, sell);
                Wait.Until(() => p.Get(() => grid.Rows.Count) == 2);
                Assert.Equal(1, Convert.ToInt32(Cell(p, grid, 0, "columnTicket")));
                Assert.Equal(OrderType.Buy, Cell(p, grid, 0, "columnType"));
                Assert.Equal(0.1, Convert.ToDouble(Cell(p, grid, 0, "columnLot")));
                // The current price is the opening feed's bid for the buy (1.1) and its ask for
                // the sell (1.1002), and the Close button shows the order's profit.
                Assert.Equal(1.1, Convert.ToDouble(Cell(p, grid, 0, "columnPrice")));
                Assert.Equal(1.1002, Convert.ToDouble(Cell(p, grid, 0, "columnOpenPrice")));
                Assert.Equal(1.0992, Convert.ToDouble(Cell(p, grid, 0, "columnStopLoss")));
                Assert.Equal(1.1012, Convert.ToDouble(Cell(p, grid, 0, "columnTakeProfit")));
                Assert.Equal(2.5, Convert.ToDouble(Cell(p, grid, 0, "columnClose")));
                Assert.Equal(OrderType.Sell, Cell(p, grid, 1, "columnType"));
                Assert.Equal(1.1002, Convert.ToDouble(Cell(p, grid, 1, "columnPrice")));

                // After a new tick and a profit of 8.0, a resync updates the buy row's price to
                // the new bid and its Close button text.
                p.Tick(1.10100, 1.10120);
                buy[6] = 8.0;
                Sync(p, buy, sell);
                Assert.Equal(1.101, Convert.ToDouble(Cell(p, grid, 0, "columnPrice")));
                Assert.Equal(8.0, Convert.ToDouble(Cell(p, grid, 0, "columnClose")));

                // Edit: SL and TP take typed values, and are left alone by the terminal, until Confirm
                Assert.False(p.Get(() => BeginEdit(grid, 1, "columnStopLoss")));
                // Pressing SL/TP switches the row to Confirm and unlocks SL and TP, so BeginEdit
                // now succeeds.
                Press(p, grid, 1, "columnEdit");
                Assert.Equal("Confirm", Cell(p, grid, 1, "columnEdit"));
                p.Do(() =>
                {
                    Assert.True(BeginEdit(grid, 1, "columnStopLoss"));
                    grid.EditingControl.Text = "1.10050";
                    Assert.True(grid.EndEdit());
                });
                // While the row is in Confirm, a resync must keep the typed 1.1005 rather than the
                // terminal's 1.10100.
                Sync(p, buy, sell);
                Assert.Equal(1.1005, Convert.ToDouble(Cell(p, grid, 1, "columnStopLoss")));
                Press(p, grid, 1, "columnEdit");
                // Confirm queues ticket 2 with the typed SL and the unchanged TP of 1.099.
                Assert.Equal("2;sl;1.1005;tp;1.099", TakeAction(p));
                // The terminal now reports the new SL, so the value also holds after the edit has
                // ended.
                sell[4] = 1.10050;
                Sync(p, buy, sell);
                Assert.Equal(1.1005, Convert.ToDouble(Cell(p, grid, 1, "columnStopLoss")));

                // A break-even of 10 points queues "2;breakeven;10" for ticket 2.
                p.Do(() => grid.Rows[1].Cells["columnBreakEven"].Value = 10);
                Press(p, grid, 1, "columnBreakEvenButton");
                Assert.Equal("2;breakeven;10", TakeAction(p));

                // typed text that is not a number is not sent, and an SL/TP edit stays open to be corrected
                p.Do(() => grid.Rows[1].Cells["columnBreakEven"].Value = "ten");
                // The press with "ten" queues nothing. Edit followed by Confirm with an emptied TP
                // also queues nothing, and the row stays in Confirm.
                Press(p, grid, 1, "columnBreakEvenButton");
                Press(p, grid, 1, "columnEdit");
                p.Do(() => grid.Rows[1].Cells["columnTakeProfit"].Value = "");
                Press(p, grid, 1, "columnEdit");
                Assert.Equal("", p.Export("getAction"));
                Assert.Equal("Confirm", Cell(p, grid, 1, "columnEdit"));
                p.Do(() => grid.Rows[1].Cells["columnTakeProfit"].Value = "1.09900");
                Press(p, grid, 1, "columnEdit");
                Assert.Equal("2;sl;1.1005;tp;1.099", TakeAction(p));
                // The row's Close % cell already holds 50, which partial close sends.
                Press(p, grid, 1, "columnPartialClose");
                Assert.Equal("2;partialclose;50", TakeAction(p));
                Press(p, grid, 1, "columnRev");
                Assert.Equal("2;reverse;0", TakeAction(p));

                // Closing ticket 1 queues one action, after which the queue is empty. Leaving that
                // order out of the next sync removes its row.
                Press(p, grid, 0, "columnClose");
                Assert.Equal("1;close;0", TakeAction(p));
                Assert.Equal("", p.Export("getAction"));
                Sync(p, sell);
                Wait.Until(() => p.Get(() => grid.Rows.Count) == 1);
                Assert.Equal(2, Convert.ToInt32(Cell(p, grid, 0, "columnTicket")));

                // the column visibility saved in a preset is applied to the open table
                p.Do(() => grid.Columns["columnRev"].Visible = false);
                // A preset is saved with Rev hidden, Rev is shown again, and then the preset is
                // loaded: Rev must be hidden once more, and loading Default shows it.
                PresetsTests.Presets(p, f => PresetsTests.Save(f, "NoRev"));
                p.Do(() => grid.Columns["columnRev"].Visible = true);
                PresetsTests.Presets(p, f => PresetsTests.Load(f, "NoRev"));
                Assert.False(p.Get(() => grid.Columns["columnRev"].Visible));
                PresetsTests.Presets(p, f => PresetsTests.Load(f, "Default"));
                Assert.True(p.Get(() => grid.Columns["columnRev"].Visible));
            }
        }
    }
}
