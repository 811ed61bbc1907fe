/*
 * Lets the user edit a list of GPRS operator codes in a grid, then either drop the edits or send
 * them back. The DataTable constructor keeps one copy of the caller's table in _opTable and binds
 * the grid to a second copy. Discard only closes the form. Accept clears _opTable, refills it from
 * the grid's first column and posts it to MainForm.Instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace AT1000Configurator
{
    public class OPlist : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView opListDataGridView;
        private Button discardBtn;
        private Button acceptBtn;
        /// <summary>
        /// Rebuilt from the grid's rows on Accept; it is not the table the grid is bound to.
        /// </summary>
        DataTable _opTable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.opListDataGridView = new System.Windows.Forms.DataGridView();
            this.discardBtn = new System.Windows.Forms.Button();
            this.acceptBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.opListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // opListDataGridView
            // 
            this.opListDataGridView.AllowUserToAddRows = false;
            this.opListDataGridView.AllowUserToDeleteRows = false;
            this.opListDataGridView.AllowUserToOrderColumns = true;
            this.opListDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.opListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.opListDataGridView.ColumnHeadersVisible = false;
            this.opListDataGridView.Location = new System.Drawing.Point(4, 3);
            this.opListDataGridView.MultiSelect = false;
            this.opListDataGridView.Name = "opListDataGridView";
            this.opListDataGridView.RowHeadersVisible = false;
            this.opListDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.opListDataGridView.Size = new System.Drawing.Size(140, 437);
            this.opListDataGridView.TabIndex = 0;
            this.opListDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.opListDataGridView_DataError_1);
            // 
            // discardBtn
            // 
            this.discardBtn.Location = new System.Drawing.Point(92, 447);
            this.discardBtn.Name = "discardBtn";
            this.discardBtn.Size = new System.Drawing.Size(52, 25);
            this.discardBtn.TabIndex = 1;
            this.discardBtn.Text = "Discard";
            this.discardBtn.UseVisualStyleBackColor = true;
            this.discardBtn.Click += new System.EventHandler(this.discardBtn_Click);

            // 
            // acceptBtn
            // 
            this.acceptBtn.Location = new System.Drawing.Point(34, 447);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(52, 25);
            this.acceptBtn.TabIndex = 2;
            this.acceptBtn.Text = "Accept";
            this.acceptBtn.UseVisualStyleBackColor = true;
            this.acceptBtn.Click += new System.EventHandler(this.acceptBtn_Click);

            // 

            // OPlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(147, 476);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.discardBtn);
            this.Controls.Add(this.opListDataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OPlist";
            this.Text = "Valid GPRS Operator list";
            ((System.ComponentModel.ISupportInitialize)(this.opListDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        public OPlist()
        {
            InitializeComponent();
        }
        /// <summary>
        /// opTable must not be null, since Copy is called on it directly.
        /// </summary>
        public OPlist(DataTable opTable)
            : this()
        {
            this._opTable = opTable.Copy();
            // The grid edits a copy, so that Discard leaves the profile's table as it was.
            this.opListDataGridView.DataSource = opTable.Copy();
            // The bound stops at Count - 1, so every column except the last gets NotSortable.
            for (int i = 0; i < this.opListDataGridView.Columns.Count - 1; i++)
            {
                this.opListDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void discardBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void opListDataGridView_DataError_1(object sender, DataGridViewDataErrorEventArgs e)
        {
            int n;
            // Typed text that does not parse as an integer is reset to 0.
            if (!int.TryParse(this.opListDataGridView[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString(), out n))
            {
                this.opListDataGridView[e.ColumnIndex, e.RowIndex].Value = 0; //set to 0
                this.opListDataGridView.RefreshEdit();
                return;
            }
            // Codes below 0 or above 99999999 are reset to 0.
            if (n < 0 ||
               n > 99999999) //max code number
            {
                this.opListDataGridView[e.ColumnIndex, e.RowIndex].Value = 0; //set to 0
                this.opListDataGridView.RefreshEdit();
            }
        }

        private void acceptBtn_Click(object sender, EventArgs e)
        {
            this._opTable.Clear();
            //create new OP table
            for (int i = 0; i < this.opListDataGridView.Rows.Count; i++)
            {
                // The unboxing cast needs each cell value to be a boxed uint, or it throws
                // InvalidCastException.
                _opTable.Rows.Add((uint)this.opListDataGridView[0, i].Value);
            }
            // Marks the refilled rows as unchanged before the table is handed to the main form.
            _opTable.AcceptChanges();
            MainForm.Instance.PostBackOPTable(_opTable);
            Close();
        }

        
    }
}
