/*
 * Edits one row of I/O event settings: a name label and radio button for each of three modes, an
 * enable check box, and level, delta and average text boxes. The constructor loads the starting
 * values and decides which boxes may show. The text handlers keep each box holding an in-range
 * integer, and the radio handlers show or hide boxes by mode. GetDataBack then copies the state
 * into a DataRow with Select, Level, Delta, AvgCounter and Priority columns, while GetOrderNumber
 * and GetActiveSelection report the order number and the chosen mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AT1000Configurator.Configuration
{
    public class IOeventDouble : UserControl
    {
        /// <summary>
        /// Set by the constructor and read only through GetOrderNumber.
        /// </summary>
        private int _orderNumber;
        /// <summary>
        /// Kept so the mode handler can restore the level and delta boxes for this row. The average
        /// flag is not stored, because nothing in this class shows that box again.
        /// </summary>
        private bool _levelEnabled;
        private bool _deltaEnabled;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox enableCB;
        private TextBox levelTB;
        private TextBox deltaTB;
        private TextBox averageTB;
        private TableLayoutPanel tableLayoutPanel2;
        private Label nameLabel1;
        private Label nameLabel2;
        private RadioButton firstRB;
        private RadioButton secondRB;
        private RadioButton thirdRB;
        private Label nameLabel3;

        public IOeventDouble(string name, string secondName, string thirdName, int orderNumber, 
                             int selected, int level, int delta, int average, 
                             bool levelEnabled, bool deltaEnabled, bool averageEnabled)
        {
            InitializeComponent();
            _levelEnabled = levelEnabled;
            _deltaEnabled = deltaEnabled;
            nameLabel1.Text = name;
            nameLabel2.Text = secondName;
            nameLabel3.Text = thirdName;
            if (selected >= 1 && selected <= 3)
            {
                // Checking the box here runs enableCB_CheckedChanged, which may tick the first
                // button before the switch below picks the wanted one.
                enableCB.Checked = true;
            }
            levelTB.Text = level.ToString();
            deltaTB.Text = delta.ToString();
            averageTB.Text = average.ToString();
            _orderNumber = orderNumber;
            // A selected value outside 1 to 3 still picks the first mode but leaves the row
            // disabled. For 0, the enable box stays unchecked and the first button is ticked. The
            // explicit handler call below then disables all three boxes, which no CheckedChanged
            // event would do, because the box never changed.
            switch (selected)
            {
                case 1:
                    firstRB.Checked = true;
                    break;

                case 2:
                    secondRB.Checked = true;
                    break;

                case 3:
                    thirdRB.Checked = true;
                    break;

                default:
                    firstRB.Checked = true;
                    break;
            }

            //ensure proper enable/disable behavior
            enableCB_CheckedChanged(this, EventArgs.Empty);

            //update interface visibility
            if (!levelEnabled)
            {
                // Hiding runs after the mode is chosen; the radio handlers keep a hidden level or
                // delta box hidden on every later mode change.
                levelTB.Visible = false;
            }
            if (!deltaEnabled)
            {
                deltaTB.Visible = false;                
            }
            if (!averageEnabled)
            {
                averageTB.Visible = false;                
            }
        }
        
        /// <summary>
        /// Returns the order number given to the constructor, unchanged.
        /// </summary>
        public int GetOrderNumber
        {
            get { return _orderNumber; }
        }

        /// <summary>
        /// Maps the checked button back to 1, 2 or 3, and any state other than the first two counts
        /// as 3. Selected 2 reads back as 2, while an out-of-range 7 reads back as 1 because the
        /// constructor ticked the first button.
        /// </summary>
        public int GetActiveSelection
        {
            get 
            {
                if (firstRB.Checked)
                {
                    return 1;
                }
                else if (secondRB.Checked)
                {
                    return 2;
                }
                else
                {
                    return 3;
                }
            }
        }

        /// <summary>
        /// Select is written as the string "1" or "0", not a number, and Priority is always 0.
        /// Values are read from the boxes even when they are disabled or hidden.
        /// </summary>
        public void GetDataBack(DataRow row)
        {
            if (enableCB.Checked)
            {
                row["Select"] = "1";
            }
            else
            {
                row["Select"] = "0";
            }
            int level = 0;
            // The TextChanged handlers rewrite each box to an in-range integer, so these parses
            // succeed on text they have handled.
            Int32.TryParse(levelTB.Text, out level);
            row["Level"] = level;
            int delta = 0;
            Int32.TryParse(deltaTB.Text, out delta);
            row["Delta"] = delta;
            int avg = 10;
            Int32.TryParse(averageTB.Text, out avg);
            row["AvgCounter"] = avg;

            row["Priority"] = 0;
        }

        private void levelTB_TextChanged(object sender, EventArgs e)
        {
            // Parsing as long lets values beyond int be clamped instead of rejected, and MaxLength
            // 11 fits "-2147483648". For example, "99999999999" becomes "2147483647", and empty or
            // non-numeric text becomes "0". The rewritten text is in range, so the nested
            // TextChanged it raises leaves it unchanged. The caret keeps its distance from the
            // end, so digits typed after a shown "0" follow it.
            long value = 0;
            if (Int64.TryParse(levelTB.Text, out value))
            {
                if (value > Int32.MaxValue)
                {
                    value = Int32.MaxValue;
                }
                else if (value < Int32.MinValue)
                {
                    value = Int32.MinValue;
                }
            }
            int fromEnd = levelTB.TextLength - levelTB.SelectionStart;
            levelTB.Text = value.ToString();
            levelTB.SelectionStart = Math.Max(0, levelTB.TextLength - fromEnd);
        }

        private void deltaTB_TextChanged(object sender, EventArgs e)
        {
            // Same clamping and caret handling as the level box, applied to the delta text.
            long value = 0;
            if (Int64.TryParse(deltaTB.Text, out value))
            {
                if (value > Int32.MaxValue)
                {
                    value = Int32.MaxValue;
                }
                else if (value < Int32.MinValue)
                {
                    value = Int32.MinValue;
                }
            }
            int fromEnd = deltaTB.TextLength - deltaTB.SelectionStart;
            deltaTB.Text = value.ToString();
            deltaTB.SelectionStart = Math.Max(0, deltaTB.TextLength - fromEnd);
        }

        private void averageTB_TextChanged(object sender, EventArgs e)
        {
            // Clamps like the level box. For example, "3000000000" becomes "2147483647", and empty
            // text becomes "0".
            long value = 0;
            if (Int64.TryParse(averageTB.Text, out value))
            {
                if (value > Int32.MaxValue)
                {
                    value = Int32.MaxValue;
                }
                else if (value < Int32.MinValue)
                {
                    value = Int32.MinValue;
                }
            }
            averageTB.Text = value.ToString();
        }

        private void enableCB_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling also makes sure one mode is ticked. Disabling only greys out the boxes and
            // leaves their text and the chosen mode as they are.
            if (enableCB.Checked)
            {
                averageTB.Enabled = true;
                deltaTB.Enabled = true;
                levelTB.Enabled = true;
                if (!firstRB.Checked && !secondRB.Checked && !thirdRB.Checked)
                {
                    firstRB.Checked = true;
                }
            }
            else
            {
                averageTB.Enabled = false;
                deltaTB.Enabled = false;
                levelTB.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by the first and second mode buttons and raised on both check and uncheck. A
        /// box the constructor hid stays hidden.
        /// </summary>
        private void firstRB_CheckedChanged(object sender, EventArgs e)
        {
            deltaTB.Visible = _deltaEnabled;
            levelTB.Visible = _levelEnabled;
        }

        /// <summary>
        /// Wired only to the third mode button and run on both check and uncheck, hiding all three
        /// boxes each time. No code in this class makes the average box visible; it starts hidden
        /// from the designer.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            averageTB.Visible = false;
            deltaTB.Visible = false;
            levelTB.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here creates no container, so components stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.levelTB = new TextBox();
            this.deltaTB = new TextBox();
            this.averageTB = new TextBox();
            this.enableCB = new CheckBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.nameLabel1 = new Label();
            this.nameLabel2 = new Label();
            this.firstRB = new RadioButton();
            this.secondRB = new RadioButton();
            this.thirdRB = new RadioButton();
            this.nameLabel3 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.levelTB, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.deltaTB, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.averageTB, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.enableCB, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(100, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(226, 58);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // levelTB
            // 
            this.levelTB.Anchor = AnchorStyles.None;
            this.levelTB.Location = new System.Drawing.Point(43, 19);
            this.levelTB.MaxLength = 11;
            this.levelTB.Name = "levelTB";
            this.levelTB.Size = new System.Drawing.Size(54, 20);
            this.levelTB.TabIndex = 2;
            this.levelTB.Text = "0";
            this.levelTB.TextAlign = HorizontalAlignment.Center;
            this.levelTB.TextChanged += new EventHandler(this.levelTB_TextChanged);
            // 
            // deltaTB
            // 
            this.deltaTB.Anchor = AnchorStyles.None;
            this.deltaTB.Location = new System.Drawing.Point(103, 19);
            this.deltaTB.MaxLength = 11;
            this.deltaTB.Name = "deltaTB";
            this.deltaTB.Size = new System.Drawing.Size(54, 20);
            this.deltaTB.TabIndex = 3;
            this.deltaTB.Text = "0";
            this.deltaTB.TextAlign = HorizontalAlignment.Center;
            this.deltaTB.TextChanged += new EventHandler(this.deltaTB_TextChanged);
            // 
            // averageTB
            // 
            this.averageTB.Anchor = AnchorStyles.None;
            this.averageTB.Location = new System.Drawing.Point(164, 19);
            this.averageTB.MaxLength = 11;
            this.averageTB.Name = "averageTB";
            this.averageTB.Size = new System.Drawing.Size(57, 20);
            this.averageTB.TabIndex = 4;
            this.averageTB.Text = "10";
            this.averageTB.TextAlign = HorizontalAlignment.Center;
            this.averageTB.Visible = false;
            this.averageTB.TextChanged += new EventHandler(this.averageTB_TextChanged);
            // 
            // enableCB
            // 
            this.enableCB.Anchor = AnchorStyles.None;
            this.enableCB.AutoSize = true;
            this.enableCB.Location = new System.Drawing.Point(12, 22);
            this.enableCB.Name = "enableCB";
            this.enableCB.Size = new System.Drawing.Size(15, 14);
            this.enableCB.TabIndex = 1;
            this.enableCB.UseVisualStyleBackColor = true;
            this.enableCB.CheckedChanged += new EventHandler(this.enableCB_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Controls.Add(this.nameLabel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.nameLabel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.firstRB, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.secondRB, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.thirdRB, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.nameLabel3, 0, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(97, 58);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // nameLabel1
            // 
            this.nameLabel1.Anchor = AnchorStyles.Left;
            this.nameLabel1.AutoSize = true;
            this.nameLabel1.Location = new System.Drawing.Point(3, 3);
            this.nameLabel1.Name = "nameLabel1";
            this.nameLabel1.Size = new System.Drawing.Size(35, 13);
            this.nameLabel1.TabIndex = 0;
            this.nameLabel1.Text = "label1";
            // 
            // nameLabel2
            // 
            this.nameLabel2.Anchor = AnchorStyles.Left;
            this.nameLabel2.AutoSize = true;
            this.nameLabel2.Location = new System.Drawing.Point(3, 22);
            this.nameLabel2.Name = "nameLabel2";
            this.nameLabel2.Size = new System.Drawing.Size(35, 13);
            this.nameLabel2.TabIndex = 1;
            this.nameLabel2.Text = "label2";
            // 
            // firstRB
            // 
            this.firstRB.Anchor = AnchorStyles.None;
            this.firstRB.AutoSize = true;
            this.firstRB.Location = new System.Drawing.Point(78, 3);
            this.firstRB.Name = "firstRB";
            this.firstRB.Size = new System.Drawing.Size(19, 13);
            this.firstRB.TabIndex = 2;
            this.firstRB.TabStop = true;
            this.firstRB.Text = "radioButton1";
            this.firstRB.UseVisualStyleBackColor = true;
            this.firstRB.CheckedChanged += new EventHandler(this.firstRB_CheckedChanged);
            // 
            // secondRB
            // 
            this.secondRB.Anchor = AnchorStyles.None;
            this.secondRB.AutoSize = true;
            this.secondRB.Location = new System.Drawing.Point(78, 22);
            this.secondRB.Name = "secondRB";
            this.secondRB.Size = new System.Drawing.Size(19, 13);
            this.secondRB.TabIndex = 3;
            this.secondRB.TabStop = true;
            this.secondRB.Text = "radioButton2";
            this.secondRB.UseVisualStyleBackColor = true;
            this.secondRB.CheckedChanged += new EventHandler(this.firstRB_CheckedChanged);
            // 
            // thirdRB
            // 
            this.thirdRB.Anchor = AnchorStyles.None;
            this.thirdRB.AutoSize = true;
            this.thirdRB.Location = new System.Drawing.Point(78, 41);
            this.thirdRB.Name = "thirdRB";
            this.thirdRB.Size = new System.Drawing.Size(19, 14);
            this.thirdRB.TabIndex = 5;
            this.thirdRB.TabStop = true;
            this.thirdRB.Text = "radioButton2";
            this.thirdRB.UseVisualStyleBackColor = true;
            this.thirdRB.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // nameLabel3
            // 
            this.nameLabel3.Anchor = AnchorStyles.Left;
            this.nameLabel3.AutoSize = true;
            this.nameLabel3.Location = new System.Drawing.Point(3, 41);
            this.nameLabel3.Name = "nameLabel3";
            this.nameLabel3.Size = new System.Drawing.Size(35, 13);
            this.nameLabel3.TabIndex = 4;
            this.nameLabel3.Text = "label2";
            // 
            // IOeventDouble
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IOeventDouble";
            this.Size = new System.Drawing.Size(326, 58);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
