/*
 * Shows the panel's open orders in a grid built in code and turns button clicks in its rows into
 * queued order actions. Each click builds an OrderAction keyed by the row's ticket and appends it
 * to the owning panel's lOrderActions. The terminal collects the queued actions from there. A
 * row's SL and TP cells stay locked until its SL/TP button switches the row to Confirm; a second
 * press sends both values and locks them again. Number cells are parsed before anything is sent,
 * and text that is not a number sends nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeltaLor
{
    /// <summary>
    /// Order table: the open orders of the panel, with their edit, break-even, partial close, close and reverse buttons
    /// </summary>
    public class frmOrderForm : Form
    {
        /// <summary>
        /// The panel whose action queue receives every click. Its instrument, magic number and
        /// TopMost are read only once, in the constructor.
        /// </summary>
        private readonly frmMainForm owner;
        private DataGridView dgvOrders;

        public frmOrderForm(frmMainForm owner)
        {
            this.owner = owner;

            dgvOrders = new DataGridView();
            dgvOrders.Name = "dgvOrders";
            dgvOrders.Dock = DockStyle.Fill;
            dgvOrders.AllowUserToAddRows = false;
            dgvOrders.AllowUserToDeleteRows = false;
            dgvOrders.RowHeadersVisible = false;
            dgvOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The click and formatting handlers look columns up by Name, so a renamed column must
            // be renamed there too. The readOnly flag locks whole columns, while SL and TP are
            // locked per cell as rows are added.
            dgvOrders.Columns.AddRange(new DataGridViewColumn[] {
                textColumn("columnTicket", "Ticket", true),
                textColumn("columnType", "Type", true),
                buttonColumn("columnRev", "Rev"),
                textColumn("columnLot", "Lot", true),
                textColumn("columnPrice", "Price", true),
                buttonColumn("columnEdit", "SL/TP"),
                textColumn("columnOpenPrice", "Open price", true),
                textColumn("columnStopLoss", "SL", false),
                textColumn("columnTakeProfit", "TP", false),
                textColumn("columnBreakEven", "BE points", false),
                buttonColumn("columnBreakEvenButton", "BE"),
                textColumn("columnPartialClosePercent", "Close %", false),
                buttonColumn("columnPartialClose", "Partial close"),
                buttonColumn("columnClose", "Close")});
            dgvOrders.CellContentClick += new DataGridViewCellEventHandler(dgvOrders_CellContentClick);
            dgvOrders.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvOrders_CellFormatting);
            dgvOrders.RowsAdded += new DataGridViewRowsAddedEventHandler(dgvOrders_RowsAdded);

            ClientSize = new Size(760, 160);
            ControlBox = false;
            Controls.Add(dgvOrders);
            Name = "frmOrderForm";
            ShowInTaskbar = false;
            Text = owner.instrument + " - " + owner.magic + " orders";
            // TopMost is copied once, so a later change on the panel does not reach this form.
            TopMost = owner.TopMost;
        }

        private static DataGridViewColumn textColumn(string name, string header, bool readOnly)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.HeaderText = header;
            column.ReadOnly = readOnly;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            return column;
        }

        private static DataGridViewColumn buttonColumn(string name, string header)
        {
            DataGridViewButtonColumn column = new DataGridViewButtonColumn();
            column.Name = name;
            column.HeaderText = header;
            return column;
        }

        /// <summary>
        /// Only the displayed text changes: the stored value stays empty, which the click handler
        /// reads as a row that is not being edited.
        /// </summary>
        private void dgvOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //an order that is not being edited shows Edit on its button
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvOrders.Columns["columnEdit"].Index && Convert.ToString(e.Value) == "")
                e.Value = "Edit";
        }

        private void dgvOrders_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            //SL and TP take typed values only between Edit and Confirm (Mono keeps a cell of a read-only column read-only)
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                // Every added row is locked, including rows added by later refreshes, so a new
                // order never starts with editable SL or TP.
                dgvOrders.Rows[i].Cells["columnStopLoss"].ReadOnly = true;
                dgvOrders.Rows[i].Cells["columnTakeProfit"].ReadOnly = true;
            }
        }

        private void dgvOrders_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // EndEdit first commits any value still in an open editor, so a number typed into SL,
            // TP, BE points or Close % and not yet left counts for this click.
            dgvOrders.EndEdit();
            DataGridViewRow row = dgvOrders.Rows[e.RowIndex];
            // Break-even and partial close send the number in their own row and do nothing when it
            // does not parse. Close and Rev send 0 as their value.
            string column = dgvOrders.Columns[e.ColumnIndex].Name;

            if (column == "columnEdit")
            {
                // The button's stored value is the row's edit state: "Confirm" means the row's SL
                // and TP are open for typing.
                bool editing = Convert.ToString(row.Cells["columnEdit"].Value) == "Confirm";
                if (editing)
                {
                    //a typed SL or TP that is not a number is not sent: the row stays in Confirm until it is corrected
                    double stopLoss, takeProfit;
                    if (!cellNumber(row, "columnStopLoss", out stopLoss) || !cellNumber(row, "columnTakeProfit", out takeProfit)) return;
                    // Both values go into one queued action for the ticket, sl first and then tp.
                    OrderAction modify = queueAction(row, "sl", stopLoss);
                    modify.actions.Add("tp", takeProfit);
                }
                // The toggle works both ways. After a confirm, the button empties (displayed as
                // Edit) and the cells lock. After an Edit press, it shows Confirm and the cells
                // unlock.
                row.Cells["columnEdit"].Value = editing ? "" : "Confirm";
                row.Cells["columnStopLoss"].ReadOnly = editing;
                row.Cells["columnTakeProfit"].ReadOnly = editing;
            }
            else if (column == "columnBreakEvenButton" && cellNumber(row, "columnBreakEven", out double points))
                queueAction(row, "breakeven", points);
            else if (column == "columnPartialClose" && cellNumber(row, "columnPartialClosePercent", out double percent))
                queueAction(row, "partialclose", percent);
            else if (column == "columnClose")
                queueAction(row, "close", 0);
            else if (column == "columnRev")
                queueAction(row, "reverse", 0);
        }

        /// <summary>
        /// The number in a cell of the row; false when its text is not a number
        /// </summary>
        private static bool cellNumber(DataGridViewRow row, string column, out double number)
        {
            // Convert.ToString turns a null cell into an empty string, which fails to parse.
            // Parsing uses the current culture, so the decimal separator follows system settings.
            return double.TryParse(Convert.ToString(row.Cells[column].Value), out number);
        }

        /// <summary>
        /// Queue an action on the order of the row for the terminal (getAction)
        /// </summary>
        private OrderAction queueAction(DataGridViewRow row, string action, double value)
        {
            OrderAction orderAction = new OrderAction();
            orderAction.ticket = Convert.ToInt32(row.Cells["columnTicket"].Value);
            orderAction.actions.Add(action, value);
            // Actions are appended in click order.
            owner.lOrderActions.Add(orderAction);
            // The returned action is already in the queue, so entries the caller adds to it
            // afterwards, such as tp, are sent with it.
            return orderAction;
        }
    }
}
