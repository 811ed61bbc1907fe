/*
 * Edits a WeekTime object. Seven day check boxes mirror its WeekDays flags, and a grid shows its
 * TimeDataTable with a check box on each time row. Assigning WeekTime copies the object's state
 * into the controls. After that, day clicks go back through SetWeekDay, the grid edits the bound
 * table directly, and Check All and Clear All set every row's check box at once.
 */
using System;
using System.Windows.Forms;
using AT1000Configurator.Common;

namespace AT1000Configurator.Configuration.ControlsEx
{
    public class WeekTimeUserControl : UserControl
    {
        private WeekTime _weekTime;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private CheckedListBox daysCheckedListBox;
        private Label label2;
        private DataGridView timeGridView;
        private DataGridViewCheckBoxColumn Bit;
        private DataGridViewTextBoxColumn Time;
        private TableLayoutPanel tableLayoutPanel2;
        private LinkLabel checkAllLinkLabel;
        private LinkLabel clearAllLinkLabel;

        public WeekTimeUserControl()
        {
            InitializeComponent();
            // Set before any DataSource is assigned, so the grid shows only the designer's Bit and
            // Time columns, bound by DataPropertyName, instead of one column per table field.
            timeGridView.AutoGenerateColumns = false;
        }

        public WeekTime WeekTime
        {
            get { return _weekTime; }
            set
            {
                _weekTime = value;
                if (_weekTime != null)
                {
                    // _weekTime is already assigned at this point, so each SetItemChecked raises
                    // ItemCheck, which writes the same flag back through SetWeekDay. Item i is day
                    // i, from M at 0 to Su at 6.
                    for (int i = 0; i < 7; i++)
                    {
                        daysCheckedListBox.SetItemChecked(i, _weekTime.WeekDays[i]);
                    }
                    timeGridView.DataSource = _weekTime.TimeDataTable;
                }
                else
                {
                    // The day check boxes keep whatever state they last had.
                    timeGridView.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Lets a caller commit a pending cell edit before reading the table, and passes on the
        /// grid's success flag.
        /// </summary>
        public bool EndEdit()
        {
            return timeGridView.EndEdit();
        }

        private void daysCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_weekTime != null)
            {
                // ItemCheck fires before the box changes, so NewValue is the state being applied,
                // not the current one.
                _weekTime.SetWeekDay(e.Index, e.NewValue == CheckState.Checked);
            }
        }

        private void CheckAll(bool check)
        {
            foreach (DataGridViewRow row in timeGridView.Rows)
            {
                // Column 0 is the Bit check box column. Only cells whose value differs are
                // written, so rows already in the wanted state are left untouched.
                DataGridViewCheckBoxCell cell = row.Cells[0] as DataGridViewCheckBoxCell;
                if (cell != null && (bool)cell.Value != check)
                {
                    cell.Value = check;
                    timeGridView.EndEdit();
                }
            }
        }

        private void checkAllLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CheckAll(true);
        }

        private void clearAllLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CheckAll(false);
        }

        #region Component Designer code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.daysCheckedListBox = new CheckedListBox();
            this.label2 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.timeGridView = new DataGridView();
            this.Bit = new DataGridViewCheckBoxColumn();
            this.Time = new DataGridViewTextBoxColumn();
            this.checkAllLinkLabel = new LinkLabel();
            this.clearAllLinkLabel = new LinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.daysCheckedListBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(287, 232);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Week days";
            // 
            // daysCheckedListBox
            // 
            this.daysCheckedListBox.CheckOnClick = true;
            this.daysCheckedListBox.ColumnWidth = 40;
            this.daysCheckedListBox.FormattingEnabled = true;
            this.daysCheckedListBox.Items.AddRange(new object[] {
            "M",
            "T",
            "W",
            "T",
            "F",
            "Sa",
            "Su"});
            this.daysCheckedListBox.Location = new System.Drawing.Point(4, 18);
            this.daysCheckedListBox.Name = "daysCheckedListBox";
            this.daysCheckedListBox.ScrollAlwaysVisible = true;
            this.daysCheckedListBox.Size = new System.Drawing.Size(62, 109);
            this.daysCheckedListBox.TabIndex = 1;
            this.daysCheckedListBox.ItemCheck += new ItemCheckEventHandler(this.daysCheckedListBox_ItemCheck);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(73, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Time of day";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tableLayoutPanel2.Controls.Add(this.timeGridView, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkAllLinkLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.clearAllLinkLabel, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(73, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(210, 210);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // timeGridView
            // 
            this.timeGridView.AllowUserToAddRows = false;
            this.timeGridView.AllowUserToDeleteRows = false;
            this.timeGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.timeGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.Bit,
            this.Time});
            this.tableLayoutPanel2.SetColumnSpan(this.timeGridView, 2);
            this.timeGridView.Dock = DockStyle.Fill;
            this.timeGridView.Location = new System.Drawing.Point(3, 16);
            this.timeGridView.Name = "timeGridView";
            this.timeGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.timeGridView.Size = new System.Drawing.Size(204, 191);
            this.timeGridView.TabIndex = 2;
            // 
            // Bit
            // 
            this.Bit.DataPropertyName = "Bit";
            this.Bit.Frozen = true;
            this.Bit.HeaderText = "";
            this.Bit.Name = "Bit";
            this.Bit.Resizable = DataGridViewTriState.True;
            this.Bit.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Bit.Width = 30;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Time.DataPropertyName = "Time";
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // checkAllLinkLabel
            // 
            this.checkAllLinkLabel.Anchor = AnchorStyles.Left;
            this.checkAllLinkLabel.AutoSize = true;
            this.checkAllLinkLabel.Location = new System.Drawing.Point(3, 0);
            this.checkAllLinkLabel.Name = "checkAllLinkLabel";
            this.checkAllLinkLabel.Size = new System.Drawing.Size(52, 13);
            this.checkAllLinkLabel.TabIndex = 3;
            this.checkAllLinkLabel.TabStop = true;
            this.checkAllLinkLabel.Text = "Check All";
            this.checkAllLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.checkAllLinkLabel_LinkClicked);
            // 
            // clearAllLinkLabel
            // 
            this.clearAllLinkLabel.Anchor = AnchorStyles.Left;
            this.clearAllLinkLabel.AutoSize = true;
            this.clearAllLinkLabel.Location = new System.Drawing.Point(73, 0);
            this.clearAllLinkLabel.Name = "clearAllLinkLabel";
            this.clearAllLinkLabel.Size = new System.Drawing.Size(45, 13);
            this.clearAllLinkLabel.TabIndex = 4;
            this.clearAllLinkLabel.TabStop = true;
            this.clearAllLinkLabel.Text = "Clear All";
            this.clearAllLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.clearAllLinkLabel_LinkClicked);
            // 
            // WeekTimeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WeekTimeUserControl";
            this.Size = new System.Drawing.Size(287, 232);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
