/*
 * Builds a two-column in-memory table and binds it to a grid whose Due column is the library's
 * calendar column. Once the form is first shown, it asks through DetailedMessageBox whether to go
 * on; answering No closes the form, which ends Application.Run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Jalterex.Windows.Forms;

namespace WindowsFormsExample
{
    /// <summary>
    /// Opens a grid whose "Due" column is a calendar column, then a detailed message box over it.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var table = new DataTable();
            table.Columns.Add("Task", typeof(string));
            table.Columns.Add("Due", typeof(DateTime));
            table.Rows.Add("Read the profile", DateTime.Today);
            table.Rows.Add("Write the profile", DateTime.Today.AddDays(7));

            // With AutoGenerateColumns off, only the two columns added below appear, and each
            // finds its table column through DataPropertyName.
            var grid = new DataGridView { AutoGenerateColumns = false, Dock = DockStyle.Fill };
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Task", HeaderText = "Task" });
            grid.Columns.Add(new DataGridViewCalendarColumn { DataPropertyName = "Due", HeaderText = "Due" });
            grid.DataSource = table;

            var form = new Form { Text = "Jalterex.Windows.Forms example" };
            form.Controls.Add(grid);
            // The question is asked in Shown rather than before Run, so the form is already on
            // screen to act as the box's owner.
            form.Shown += (sender, e) =>
            {
                DialogResult result = DetailedMessageBox.Show(form, "Edit the due dates in the grid?", "Click Details to see this text.",
                    "DetailedMessageBox", DetailedMessageBoxButtons.YesNo, DetailedMessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    form.Close();
                }
            };
            Application.Run(form);
        }
    }
}
