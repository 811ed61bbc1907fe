/*
 * Runs a calendar column inside a real, shown grid on a UiThread message loop to check that
 * editing reads from and writes to the bound DataTable column, and checks the column's template
 * type rule on its own.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Jalterex.Windows.Forms;
using Xunit;

namespace AT1000Configurator.Tests.WindowsForms
{
    public class DataGridViewCalendarColumnTests
    {
        /// <summary>
        /// A subclass with no members, showing that CellTemplate accepts cells derived from the
        /// calendar cell and not only the calendar cell itself.
        /// </summary>
        private class OwnCalendarCell : DataGridViewCalendarCell
        {
        }

        /// <summary>
        /// Puts the table in a calendar column on a shown form and starts editing the first row's
        /// cell; edit gets the editing control.
        /// </summary>
        private static void EditFirstCell(DataTable table, Action<DataGridView, DataGridViewCalendarEditingControl> edit)
        {
            UiThread.Run(() =>
            {
                var grid = new DataGridView { AutoGenerateColumns = false, Dock = DockStyle.Fill };
                grid.Columns.Add(new DataGridViewCalendarColumn { DataPropertyName = "Due" });
                var form = new Form();
                form.Controls.Add(grid);
                grid.DataSource = table;
                // The form is shown and the first cell made current before editing starts;
                // BeginEdit must return true for an editing control to exist.
                form.Show();
                grid.CurrentCell = grid[0, 0];
                Assert.True(grid.BeginEdit(true));
                edit(grid, (DataGridViewCalendarEditingControl)grid.EditingControl);
            });
        }

        private static DataTable DueTable(object due)
        {
            var table = new DataTable();
            table.Columns.Add("Due", typeof(DateTime));
            table.Rows.Add(due);
            return table;
        }

        [Fact]
        public void EditedDateIsCommittedToTheBoundRow()
        {
            var table = DueTable(new DateTime(2024, 1, 15));
            DateTime opened = default(DateTime);
            EditFirstCell(table, (grid, picker) =>
            {
                // The picker's opening value is kept to check afterwards that it came from the
                // row.
                opened = picker.Value;
                picker.Value = new DateTime(2024, 2, 29);
                Assert.True(grid.EndEdit());
            });
            // Only the date part of the opening value is compared, while the stored value must
            // equal the picked DateTime exactly.
            Assert.Equal(new DateTime(2024, 1, 15), opened.Date);
            Assert.Equal(new DateTime(2024, 2, 29), table.Rows[0]["Due"]);
        }

        [Fact]
        public void EmptyCellOpensTheEditorAtToday()
        {
            DateTime opened = default(DateTime);
            EditFirstCell(DueTable(DBNull.Value), (grid, picker) => opened = picker.Value);
            Assert.Equal(DateTime.Today, opened.Date);
        }

        [Fact]
        public void CellTemplateTakesCalendarCellsOnly()
        {
            var column = new DataGridViewCalendarColumn();
            column.CellTemplate = new OwnCalendarCell();
            Assert.IsType<OwnCalendarCell>(column.CellTemplate);
            // Any cell that is not a calendar cell is refused with InvalidCastException.
            Assert.Throws<InvalidCastException>(() => column.CellTemplate = new DataGridViewTextBoxCell());
        }
    }
}
