/*
 * Shows a read-only legend table. It builds a DataTable with four text columns, fills it from an
 * XML file in the application's base directory, binds it to a grid and fixes the column widths.
 * All loading happens in the constructor, so a missing or malformed file makes construction throw.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace AT1000Configurator.Configuration
{
    public class PCMatrixLegend: UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView matrixLegendDataGridView;

        public PCMatrixLegend()
        {
            InitializeComponent();

            //create table...
            DataTable dataTable = new DataTable();
            // ReadXml matches rows by this table name and fields by column name, so both must
            // agree with the XML.
            dataTable.TableName = "PCMatrixLegend";
            dataTable.Columns.Add("Abbreviation", typeof(String));
            dataTable.Columns.Add("Full name", typeof(String));
            dataTable.Columns.Add("Possible values", typeof(String));
            dataTable.Columns.Add("Explanation", typeof(String));
            //read the XML file content into it...
            dataTable.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Configuration.Constants.LegendXMLfileName));
            //...and bind it to the Grid control
            matrixLegendDataGridView.DataSource = dataTable;
            // Grid columns are generated from the table in the order added above, so indexes 0 to
            // 3 are Abbreviation, Full name, Possible values and Explanation.
            matrixLegendDataGridView.Columns[0].Width = 70;
            matrixLegendDataGridView.Columns[1].Width = 100;
            matrixLegendDataGridView.Columns[2].Width = 120;
            matrixLegendDataGridView.Columns[3].Width = 340;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer code

        private void InitializeComponent()
        {
            this.matrixLegendDataGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.matrixLegendDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // matrixLegendDataGridView
            // 
            this.matrixLegendDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.matrixLegendDataGridView.Dock = DockStyle.Fill;
            this.matrixLegendDataGridView.Location = new System.Drawing.Point(0, 0);
            this.matrixLegendDataGridView.Name = "matrixLegendDataGridView";
            this.matrixLegendDataGridView.ReadOnly = true;
            this.matrixLegendDataGridView.RowHeadersVisible = false;
            this.matrixLegendDataGridView.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.matrixLegendDataGridView.RowTemplate.Height = 18;
            this.matrixLegendDataGridView.RowTemplate.ReadOnly = true;
            this.matrixLegendDataGridView.RowTemplate.Resizable = DataGridViewTriState.True;
            this.matrixLegendDataGridView.ScrollBars = ScrollBars.Vertical;
            this.matrixLegendDataGridView.Size = new System.Drawing.Size(457, 152);
            this.matrixLegendDataGridView.TabIndex = 0;
            // 
            // PCMatrixLegend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.matrixLegendDataGridView);
            this.Name = "PCMatrixLegend";
            this.Size = new System.Drawing.Size(457, 152);
            ((System.ComponentModel.ISupportInitialize)(this.matrixLegendDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
