/*
 * Lets the user edit the geofence frame border size and the zone table in a dialog. The
 * constructor puts the size in a numeric box and binds the grid to a copy of the zone table. The
 * grid cannot add or delete rows, so the copy keeps the caller's row count. Accept commits pending
 * edits and posts the size and the copy to MainForm.Instance.PostBackGeofencingForm, and Discard
 * closes without posting.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AT1000Configurator
{
    public class GeofencingForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label borderLabel;
        private NumericUpDown borderNumericUpDown;
        private DataGridView zonesDataGridView;
        private Button discardBtn;
        private Button acceptBtn;
        DataTable _zoneTable;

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
            this.borderLabel = new System.Windows.Forms.Label();
            this.borderNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.zonesDataGridView = new System.Windows.Forms.DataGridView();
            this.discardBtn = new System.Windows.Forms.Button();
            this.acceptBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.borderNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zonesDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // borderLabel
            // 
            this.borderLabel.AutoSize = true;
            this.borderLabel.Location = new System.Drawing.Point(4, 9);
            this.borderLabel.Name = "borderLabel";
            this.borderLabel.Text = "Frame border size (m)";
            // 
            // borderNumericUpDown
            // 
            this.borderNumericUpDown.Location = new System.Drawing.Point(130, 6);
            this.borderNumericUpDown.Maximum = uint.MaxValue;
            this.borderNumericUpDown.Name = "borderNumericUpDown";
            this.borderNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.borderNumericUpDown.TabIndex = 0;
            // 
            // zonesDataGridView
            // 
            this.zonesDataGridView.AllowUserToAddRows = false;
            this.zonesDataGridView.AllowUserToDeleteRows = false;
            this.zonesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.zonesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zonesDataGridView.Location = new System.Drawing.Point(4, 32);
            this.zonesDataGridView.MultiSelect = false;
            this.zonesDataGridView.Name = "zonesDataGridView";
            this.zonesDataGridView.Size = new System.Drawing.Size(560, 260);
            this.zonesDataGridView.TabIndex = 1;
            this.zonesDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.zonesDataGridView_DataError);
            // 
            // discardBtn
            // 
            this.discardBtn.Location = new System.Drawing.Point(512, 298);
            this.discardBtn.Name = "discardBtn";
            this.discardBtn.Size = new System.Drawing.Size(52, 25);
            this.discardBtn.TabIndex = 3;
            this.discardBtn.Text = "Discard";
            this.discardBtn.UseVisualStyleBackColor = true;
            this.discardBtn.Click += new System.EventHandler(this.discardBtn_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.Location = new System.Drawing.Point(454, 298);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(52, 25);
            this.acceptBtn.TabIndex = 2;
            this.acceptBtn.Text = "Accept";
            this.acceptBtn.UseVisualStyleBackColor = true;
            this.acceptBtn.Click += new System.EventHandler(this.acceptBtn_Click);
            // 
            // GeofencingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 328);
            this.Controls.Add(this.borderLabel);
            this.Controls.Add(this.borderNumericUpDown);
            this.Controls.Add(this.zonesDataGridView);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.discardBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GeofencingForm";
            this.Text = "Geofencing zones";
            ((System.ComponentModel.ISupportInitialize)(this.borderNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zonesDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public GeofencingForm()
        {
            InitializeComponent();
        }

        public GeofencingForm(uint frameBorderSize, DataTable geofencingZone)
            : this()
        {
            // Any uint fits, because the box runs from its default minimum of 0 up to
            // uint.MaxValue.
            this.borderNumericUpDown.Value = frameBorderSize;
            this._zoneTable = geofencingZone.Copy();
            this.zonesDataGridView.DataSource = this._zoneTable;
        }

        private void zonesDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Text that does not fit the column's type gives the cell its previous value back.
            this.zonesDataGridView.CancelEdit();
        }

        private void discardBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void acceptBtn_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited into the copied table.
            this.zonesDataGridView.EndEdit();
            // This ends the pending edit of the current row through the table's currency manager,
            // before AcceptChanges.
            this.BindingContext[this._zoneTable].EndCurrentEdit();
            this._zoneTable.AcceptChanges();
            MainForm.Instance.PostBackGeofencingForm((uint)this.borderNumericUpDown.Value, this._zoneTable);
            Close();
        }
    }
}
