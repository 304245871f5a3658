using System.Collections;
using System.ComponentModel;

namespace SmartInfraredSystem
{
    /// <summary>
    /// What a bound grid needs under Mono to do what .NET's does; nothing is attached on .NET.
    /// </summary>
    public static class MonoDataGridView
    {
        public static void Mend(DataGridView grid)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;

            // Once bound, the grid is left editing a blank row that it has removed, whose empty text
            // would be written over a row of the new list. And when the list is replaced, as a child
            // list is when its parent moves, the grid redraws while the position still points into the
            // old list: the position is settled first.
            grid.DataSourceChanged += (sender, e) =>
            {
                grid.CancelEdit();
                if (grid.DataSource != null && grid.BindingContext != null)
                {
                    var manager = (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
                    manager.MetaDataChanged += (s, a) =>
                    {
                        if (manager.Position >= manager.Count)
                            manager.Refresh();
                    };
                }
            };
            // Mono removes the blank row that the user enters before it adds the new item, and then
            // fails: the item is added here first, and the blank row comes back once the grid is done.
            // As in .NET, the item goes again if the user leaves its row empty.
            CurrencyManager addedTo = null;
            object added = null;
            grid.CellEnter += (sender, e) =>
            {
                var manager = grid.DataSource == null ? null : (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
                if (e.RowIndex == grid.NewRowIndex && e.RowIndex == manager?.Count)
                {
                    manager.AddNew();
                    addedTo = manager;
                    added = manager.Current;
                    grid.AllowUserToAddRows = false;
                    grid.BeginInvoke(new Action(() => grid.AllowUserToAddRows = true));
                }
            };
            grid.RowLeave += (sender, e) =>
            {
                if (added == null || !grid.IsHandleCreated)
                    return;
                grid.BeginInvoke(new Action(() =>
                {
                    var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => !x.IsNewRow && x.DataBoundItem == added);
                    if (row == grid.CurrentRow)
                        return;
                    if (row != null && row.Cells.Cast<DataGridViewCell>().All(x => string.IsNullOrEmpty(x.Value?.ToString())))
                        addedTo.List.Remove(added);
                    added = null;
                }));
            };
            // A combo box column with a ValueMember shows the raw value, never marks its cell dirty,
            // and parses the chosen item's text as the value: the item's DisplayMember is shown here,
            // and its ValueMember is committed as soon as it is picked.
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
            // The picked item's value becomes the text that the grid parses, and the edit ends as when
            // the cell is left.
            var combo = (DataGridViewComboBoxEditingControl)sender;
            combo.DisplayMember = combo.ValueMember;
            combo.EditingControlDataGridView.EndEdit();
        }
    }
}
