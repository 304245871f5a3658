using System.Collections;
using System.ComponentModel;

namespace SmartInfraredSystem
{
    /// <summary>
    /// Under Mono, a combo box column with a ValueMember shows the raw value, never marks its cell
    /// dirty, and parses the chosen item's text as the value, so no choice is stored. This shows
    /// the item's DisplayMember and stores its ValueMember as soon as it is picked; .NET does both
    /// itself, so nothing is attached there.
    /// </summary>
    public static class MonoComboColumns
    {
        public static void Mend(DataGridView grid)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;

            grid.CellFormatting += (sender, e) =>
            {
                if (e.RowIndex >= 0 && e.Value != null && grid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn column && column.DataSource is IEnumerable items)
                {
                    var item = items.Cast<object>().FirstOrDefault(x => e.Value.Equals(TypeDescriptor.GetProperties(x)[column.ValueMember].GetValue(x)));
                    e.Value = item == null ? "" : TypeDescriptor.GetProperties(item)[column.DisplayMember].GetValue(item);
                    e.FormattingApplied = true;
                }
            };
            grid.EditingControlShowing += (sender, e) =>
            {
                if (e.Control is ComboBox combo)
                {
                    combo.SelectionChangeCommitted -= Picked;
                    combo.SelectionChangeCommitted += Picked;
                }
            };
            // Leaving a combo cell that was not picked from keeps its value.
            grid.DataError += (sender, e) =>
            {
                if (grid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                    grid.CancelEdit();
            };
        }

        private static void Picked(object sender, EventArgs e)
        {
            var combo = (DataGridViewComboBoxEditingControl)sender;
            var grid = combo.EditingControlDataGridView;
            grid.CurrentCell.Value = combo.SelectedValue;
            grid.CancelEdit();
        }
    }
}
