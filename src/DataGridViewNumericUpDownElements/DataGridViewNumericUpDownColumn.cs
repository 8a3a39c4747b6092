/*
 * Supplies a grid column whose cells display as text but are edited with a NumericUpDown. The
 * column holds the bounds. When editing starts, the cell copies those bounds into the grid's
 * editing control and seeds its value from the cell's text, clamped to the bounds. The editing
 * control tells the grid about each value change, so the cell is marked dirty and the value is
 * committed back as a string.
 */
using System;
using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
    /// <summary>
    /// Grid column whose cells are edited with a NumericUpDown bounded by Minimum and Maximum
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn() : base(new DataGridViewNumericUpDownCell())
        {
        }

        public decimal Minimum { get; set; } = 0;

        public decimal Maximum { get; set; } = 100;
    }

    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewNumericUpDownEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // not the text box cell's own initialization: Mono's puts a text box in place of the editing control
            NumericUpDown control = (NumericUpDown)DataGridView.EditingControl;
            DataGridViewNumericUpDownColumn column = (DataGridViewNumericUpDownColumn)OwningColumn;
            // The bounds are set before Value because the NumericUpDown Value setter throws when
            // the value lies outside Minimum and Maximum.
            control.Minimum = column.Minimum;
            control.Maximum = column.Maximum;
            decimal value;
            // Null, empty or non-numeric text starts the editor at 0, which is then clamped. With
            // bounds 10 to 100, 0 becomes 10 and 250 becomes 100.
            if (!decimal.TryParse(Convert.ToString(initialFormattedValue), out value)) value = 0;
            control.Value = Math.Max(column.Minimum, Math.Min(column.Maximum, value));
        }
    }

    public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString(); }
            // Convert.ToDecimal throws on text that is not a number, and the Value setter throws
            // on a number outside the bounds.
            set { Value = Convert.ToDecimal(value); }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Arrow, Home and End keys stay with the spinner for stepping and moving the caret.
            // Any other key goes to the grid whenever the grid wants it.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // Marking the current cell dirty lets the grid commit the new value on EndEdit. The
            // null check covers value changes made while the control is not attached to a grid.
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(e);
        }
    }
}
