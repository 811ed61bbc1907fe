/*
 * Shows one labelled text box per entry of Fields, plus a row of buttons that raise this control's
 * events so the host can open the matching dialogs. SetDataBindings copies the first row of each
 * named table into the boxes by index, and CollectData parses the boxes back into that row, so
 * _boxes and Fields must stay in the same order. InitializeComponent creates the boxes from
 * Fields, so it must run before either method.
 */
namespace AT1000Configurator.Configuration.UserControls
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Jalterex.ModuleConfiguration.AT1000;

    /// <summary>
    /// Base profile settings that no dialog covers (Gprs, Gps, Sms password, GPS acquisition
    /// timeout), and the buttons that open the dialogs for the rest.
    /// </summary>
    public class GlobalParametersUserControl : ConfigurationPanelUserControl, IConfigurationControl
    {
        /// <summary>
        /// Table, column and label of each text box, in display order.
        /// </summary>
        private static readonly string[][] Fields = new string[][]
        {
            new string[] { "Gprs", "TcpUdp", "GPRS protocol (1 TCP, 2 UDP)" },
            new string[] { "Gprs", "Apn", "GPRS APN" },
            new string[] { "Gprs", "UserName", "GPRS user name" },
            new string[] { "Gprs", "Password", "GPRS password" },
            new string[] { "Gprs", "Ip", "GPRS server IP" },
            new string[] { "Gprs", "Port", "GPRS server port" },
            new string[] { "Gprs", "AttachTimeOut", "GPRS attach timeout, s" },
            new string[] { "Gprs", "SendTimeOut", "GPRS send timeout, s" },
            new string[] { "Gprs", "FWConfigRequestInterval", "Config request interval, s" },
            new string[] { "Gps", "Ip", "GPS server IP" },
            new string[] { "Gps", "Port", "GPS server port" },
            new string[] { "Gps", "UpdatePeriod", "GPS update period, s" },
            new string[] { "Sms", "Password", "SMS password" },
            new string[] { "GPSAqTimeout", "Timeout", "GPS acquisition timeout, s" },
        };

        /// <summary>
        /// _boxes[i] edits column Fields[i][1] of table Fields[i][0]; the array is created in
        /// InitializeComponent.
        /// </summary>
        private TextBox[] _boxes;
        private TableLayoutPanel fieldsTableLayoutPanel;
        private FlowLayoutPanel buttonsFlowLayoutPanel;
        private GroupBox groupBox1;

        public event EventHandler OPButtonClic;
        public event EventHandler ProfileButtonClick;
        public event EventHandler IOButtonClick;
        public event EventHandler GeoZoneButtonClick;
        public event EventHandler MSButtonClick;
        public event EventHandler AuthPhoneButtonClick;

        public GlobalParametersUserControl()
        {
            this.InitializeComponent();
        }

        #region ConfigurationPanelUserControl Members

        /// <summary>
        /// Copies the values into the boxes; the profile may be refilled later on a worker thread,
        /// so nothing is bound live.
        /// </summary>
        protected override void SetDataBindings()
        {
            for (int i = 0; i < Fields.Length; i++)
            {
                DataTable table = this._profile.Tables[Fields[i][0]];
                // A table without rows leaves its box as it is, so text from an earlier profile
                // stays unless ClearControlls ran first.
                if (table.Rows.Count > 0)
                {
                    // Formats with the same provider that CollectData parses with, so a value
                    // shown here reads back unchanged.
                    _boxes[i].Text = Convert.ToString(table.Rows[0][Fields[i][1]], Globalization.FormatProvider);
                }
            }
        }

        /// <summary>
        /// Writes the boxes into the first row of each table. A value that doesn't fit its
        /// column's type leaves the stored value as it was.
        /// </summary>
        public override void CollectData(ProfileSet profile)
        {
            for (int i = 0; i < Fields.Length; i++)
            {
                DataTable table = profile.Tables[Fields[i][0]];
                if (table.Rows.Count > 0)
                {
                    try
                    {
                        // ChangeType turns the trimmed text into the column's type. For example, "
                        // 60 " becomes 60 in a numeric column, while empty text in a numeric
                        // column throws FormatException and is skipped. A string column stores the
                        // trimmed text, even when it is empty. Exceptions other than the two
                        // caught below reach the caller.
                        table.Rows[0][Fields[i][1]] = Convert.ChangeType(_boxes[i].Text.Trim(),
                            table.Columns[Fields[i][1]].DataType, Globalization.FormatProvider);
                    }
                    catch (FormatException)
                    {
                    }
                    catch (OverflowException)
                    {
                    }
                }
            }
        }

        public override void ClearControlls()
        {
            foreach (TextBox box in _boxes)
            {
                box.Text = "";
            }
        }

        #endregion

        /// <summary>
        /// handler is called when the button is clicked, not when it is added, so subscribers
        /// attached after InitializeComponent still get the click; with none attached the click
        /// does nothing.
        /// </summary>
        private void AddButton(string name, string text, Func<EventHandler> handler)
        {
            Button button = new Button();
            button.Name = name;
            button.Size = new Size(110, 25);
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += (sender, e) =>
            {
                EventHandler click = handler();
                if (click != null)
                {
                    click(this, EventArgs.Empty);
                }
            };
            this.buttonsFlowLayoutPanel.Controls.Add(button);
        }

        private void InitializeComponent()
        {
            this.fieldsTableLayoutPanel = new TableLayoutPanel();
            this.buttonsFlowLayoutPanel = new FlowLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fieldsTableLayoutPanel
            // 
            this.fieldsTableLayoutPanel.AutoScroll = true;
            this.fieldsTableLayoutPanel.ColumnCount = 2;
            this.fieldsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.fieldsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.fieldsTableLayoutPanel.Dock = DockStyle.Fill;
            this.fieldsTableLayoutPanel.Name = "fieldsTableLayoutPanel";
            _boxes = new TextBox[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                Label label = new Label();
                label.Anchor = AnchorStyles.Left;
                label.AutoSize = true;
                label.Text = Fields[i][2];
                _boxes[i] = new TextBox();
                _boxes[i].Dock = DockStyle.Fill;
                _boxes[i].Name = Fields[i][0] + Fields[i][1];
                this.fieldsTableLayoutPanel.Controls.Add(label, 0, i);
                this.fieldsTableLayoutPanel.Controls.Add(_boxes[i], 1, i);
            }
            // 
            // buttonsFlowLayoutPanel
            // 
            this.buttonsFlowLayoutPanel.AutoSize = true;
            this.buttonsFlowLayoutPanel.Dock = DockStyle.Bottom;
            this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            AddButton("opButton", "GPRS operators", () => OPButtonClic);
            AddButton("profileButton", "PC matrix", () => ProfileButtonClick);
            AddButton("ioButton", "IO events", () => IOButtonClick);
            AddButton("geoZoneButton", "Geofencing", () => GeoZoneButtonClick);
            AddButton("msButton", "Movement sensor", () => MSButtonClick);
            AddButton("authPhoneButton", "Authorized phones", () => AuthPhoneButtonClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fieldsTableLayoutPanel);
            this.groupBox1.Controls.Add(this.buttonsFlowLayoutPanel);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Global parameters";
            // 
            // GlobalParametersUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.groupBox1);
            this.Name = "GlobalParametersUserControl";
            this.Size = new Size(361, 428);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
