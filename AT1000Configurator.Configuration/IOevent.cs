/*
 * A one-row editor for a single I/O event, with a name label, an enable checkbox and three integer
 * boxes for level, delta and average. The constructor fills the boxes and hides those the caller
 * marks as not applicable. The checkbox enables or disables all three boxes. Each box's
 * TextChanged handler rewrites the text to a clamped integer as the user types. GetDataBack writes
 * the checkbox state and the parsed numbers into a DataRow supplied by the caller.
 */
using System;
using System.Windows.Forms;

namespace AT1000Configurator.Configuration
{
    public partial class IOevent : UserControl
    {
        /// <summary>
        /// Supplied by the caller and only handed back through GetOrderNumber; this control does
        /// not interpret it.
        /// </summary>
        private int _orderNumber;

        public IOevent(string name, int orderNumber, 
            bool enabled, int level, int delta, int average, 
            bool levelEnabled, bool deltaEnabled, bool averageEnabled)
        {
            InitializeComponent();

            this.nameLabel.Text = name;
            this.enableCB.Checked = enabled;
            // Each Text assignment raises TextChanged, so the matching handler normalizes the
            // value straight away.
            this.levelTB.Text = level.ToString();
            this.deltaTB.Text = delta.ToString();
            this.averageTB.Text = average.ToString();
            _orderNumber = orderNumber;
            // Called directly because setting Checked raises CheckedChanged only when the value
            // changes. The designer leaves the box unchecked, so enabled == false would fire no
            // event and the boxes would stay enabled.
            this.enableCB_CheckedChanged(this, EventArgs.Empty);

            // A hidden box keeps its value, and GetDataBack still writes it.
            if (!levelEnabled)
            {
                this.levelTB.Visible = false;
            }

            if (!deltaEnabled)
            {
                this.deltaTB.Visible = false;
            }

            if (!averageEnabled)
            {
                this.averageTB.Visible = false;
            }
        }

        public int GetOrderNumber
        {
            get
            {
                return _orderNumber;
            }
        }

        /// <summary>
        /// Select is written as the string "1" or "0" and the numbers as Int32. The numbers are
        /// read even from boxes that are hidden or disabled.
        /// </summary>
        public void GetDataBack(System.Data.DataRow row)
        {
            if (this.enableCB.Checked)
            {
                row["Select"] = "1";
            }
            else
            {
                row["Select"] = "0";
            }

            Int32 res = 0;
            Int32.TryParse(this.levelTB.Text, out res);
            row["Level"] = res;

            res = 0;
            Int32.TryParse(this.deltaTB.Text, out res);
            row["Delta"] = res;

            // The TextChanged handler keeps this text a parsable integer, so the parse normally
            // succeeds; if it fails, TryParse sets res to 0.
            res = 10;
            Int32.TryParse(this.averageTB.Text, out res);
            row["AvgCounter"] = res;

            //Always zero
            row["Priority"] = 0;
        }

        /// <summary>
        /// Parses as Int64 because MaxLength 11 allows "99999999999", which overflows Int32; that
        /// value becomes "2147483647". Text that is not a number, including "" and a lone "-", is
        /// rewritten to "0". The caret keeps its distance from the end, so digits typed after a
        /// shown "0" follow it.
        /// </summary>
        private void levelTB_TextChanged(object sender, EventArgs e)
        {
            Int64 newValue = 0;
            if(Int64.TryParse(this.levelTB.Text, out newValue)){
                if (newValue > Int32.MaxValue)
                {
                    newValue = Int32.MaxValue;
                }
                else if (newValue < Int32.MinValue)
                {
                    newValue = Int32.MinValue;
                }
            }
            // Example: typing "a" into "1234" after "12" gives "12a34" with the caret at 3, so
            // fromEnd is 2. The parse fails, the text becomes "0", and the caret goes to
            // Math.Max(0, 1 - 2) = 0.
            int fromEnd = this.levelTB.TextLength - this.levelTB.SelectionStart;
            this.levelTB.Text = newValue.ToString();
            this.levelTB.SelectionStart = Math.Max(0, this.levelTB.TextLength - fromEnd);
        }

        /// <summary>
        /// Same normalization and caret handling as levelTB_TextChanged.
        /// </summary>
        private void deltaTB_TextChanged(object sender, EventArgs e)
        {
            Int64 newValue = 0;
            if(Int64.TryParse(this.deltaTB.Text, out newValue)){
                if (newValue > Int32.MaxValue)
                {
                    newValue = Int32.MaxValue;
                }
                else if (newValue < Int32.MinValue)
                {
                    newValue = Int32.MinValue;
                }
            }
            int fromEnd = this.deltaTB.TextLength - this.deltaTB.SelectionStart;
            this.deltaTB.Text = newValue.ToString();
            this.deltaTB.SelectionStart = Math.Max(0, this.deltaTB.TextLength - fromEnd);
        }

        /// <summary>
        /// Same normalization; an emptied box shows "0", not the designer default "10".
        /// </summary>
        private void averageTB_TextChanged(object sender, EventArgs e)
        {
            Int64 newValue = 0;
            if (Int64.TryParse(this.averageTB.Text, out newValue))
            {
                if (newValue > Int32.MaxValue)
                {
                    newValue = Int32.MaxValue;
                }
                else if (newValue < Int32.MinValue)
                {
                    newValue = Int32.MinValue;
                }
            }
            int fromEnd = this.averageTB.TextLength - this.averageTB.SelectionStart;
            this.averageTB.Text = newValue.ToString();
            this.averageTB.SelectionStart = Math.Max(0, this.averageTB.TextLength - fromEnd);
        }

        /// <summary>
        /// Toggles all three boxes, including ones hidden by the constructor.
        /// </summary>
        private void enableCB_CheckedChanged(object sender, EventArgs e)
        {
            if (this.enableCB.Checked)
            {
                this.averageTB.Enabled = true;
                this.deltaTB.Enabled = true;
                this.levelTB.Enabled = true;
            }
            else
            {
                this.averageTB.Enabled = false;
                this.deltaTB.Enabled = false;
                this.levelTB.Enabled = false;
            }
        }
    }
}
