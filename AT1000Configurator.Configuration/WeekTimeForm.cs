/*
 * A modal dialog that edits a week schedule held as a comma-separated byte string. The constructor
 * passes the first value and the next eighteen to WeeklyParamsConverter.Bytes2WeekTime. Accept
 * converts the schedule back, joins the bytes with commas, appends a trailing 0 and hands the
 * result to DeviceProfileUserControl.Instance before closing. Discard closes without posting
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AT1000Configurator.Common;

namespace AT1000Configurator.Configuration
{
    public partial class WeekTimeForm : Form
    {
        private bool _sendMode;
        private string _output;

        public WeekTimeForm()
        {
            this.InitializeComponent();
        }

        public WeekTimeForm(bool send, string data)
        {
            this.InitializeComponent();

            _sendMode = send;
            if (send)
            {
                Text = Properties.Resources.SendWeekTimeFormCaption;
            }
            else
            {
                Text = Properties.Resources.SaveWeekTimeFormCaption;
            }

            // Needs at least 19 fields, each from 0 to 255. Fewer fields throw
            // IndexOutOfRangeException, and a bad field makes Convert.ToByte throw, so the form is
            // never built. Extra fields are ignored.
            string[] inputData = data.Split(',');
            byte tb = Convert.ToByte(inputData[0]);
            List<byte> dx = new List<byte>();
            for (int i = 1; i <= 18; i++)
            {
                dx.Add(Convert.ToByte(inputData[i]));
            }
            // series of bytes converting to week time user control
            this.weekTimeUserControl.WeekTime = WeeklyParamsConverter.Bytes2WeekTime(tb, dx.ToArray());
        }

        private void discardButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void acceptButton_Click(object sender, EventArgs e)
        {
            this.Focus();
            // week time user control converting to series of bytes
            byte[] tmp = WeeklyParamsConverter.WeekTime2Bytes(this.weekTimeUserControl.WeekTime);
            StringBuilder finalData = new StringBuilder();
            foreach (byte b in tmp)
            {
                finalData.Append(b.ToString());
                finalData.Append(',');
            }
            // Every byte is followed by a comma, so the final 0 closes the list; bytes {3, 7}
            // become "3,7,0".
            finalData.Append("0");
            DeviceProfileUserControl.Instance.PostBackWeekTime(_sendMode, finalData.ToString());
            Close();
        }
    }
}
