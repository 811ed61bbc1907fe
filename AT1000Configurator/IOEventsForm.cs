/*
 * Lets the user edit 15 IO event settings in a dialog. The constructor copies the IOevent table
 * and adds one control per EventNames entry to the top-down panel: an IOeventDouble for the
 * three-name entries and an IOevent for the rest, each given its row index. Accept walks the
 * panel's controls, writes each one back into a row of the copy and posts the table to
 * MainForm.Instance.PostBackIOevents. Discard closes without posting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AT1000Configurator.Configuration;

namespace AT1000Configurator
{
    public class IOEventsForm : Form
    {
        /// <summary>
        /// Names of the 15 IO events, one per IOevent row in wire order. The IO pairs that
        /// IIOeventDataTable documents (voltage IO0 and IO5, IO1 and IO3, ignition IO239 and IO240) get
        /// an IOeventDouble row whose three modes are the first IO, the second IO and both; the
        /// others get an IOevent row.
        /// </summary>
        private static readonly string[][] EventNames = new string[][]
        {
            new string[] { "Voltage IO0", "Voltage IO5", "Both" },
            new string[] { "Voltage IO1", "Voltage IO3", "Both" },
            new string[] { "ACC IO15" },
            new string[] { "Battery level IO9" },
            new string[] { "Battery current IO17" },
            new string[] { "IO239", "IO240", "Both" },
            new string[] { "IO event 7" },
            new string[] { "IO event 8" },
            new string[] { "IO event 9" },
            new string[] { "IO event 10" },
            new string[] { "IO event 11" },
            new string[] { "IO event 12" },
            new string[] { "IO event 13" },
            new string[] { "IO event 14" },
            new string[] { "IO event 15" }
        };

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent fills these five titles from its headers and headerX arrays, so all
        /// three must keep the same length.
        /// </summary>
        private Label[] headerLabels;
        private FlowLayoutPanel eventsPanel;
        private Button discardBtn;
        private Button acceptBtn;
        /// <summary>
        /// The constructor reads this copy's rows by index 0 to 14, so the given table needs at
        /// least one row per EventNames entry.
        /// </summary>
        DataTable _ioTable;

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
            this.headerLabels = new Label[5];
            this.eventsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.discardBtn = new System.Windows.Forms.Button();
            this.acceptBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // headerLabels: titles over the columns of the event rows
            // 
            string[] headers = new string[] { "Event", "On", "Level", "Delta", "Average" };
            int[] headerX = new int[] { 8, 112, 156, 216, 276 };
            for (int i = 0; i < headers.Length; i++)
            {
                this.headerLabels[i] = new System.Windows.Forms.Label();
                this.headerLabels[i].AutoSize = true;
                this.headerLabels[i].Location = new System.Drawing.Point(headerX[i], 5);
                this.headerLabels[i].Name = "headerLabel" + i;
                this.headerLabels[i].Text = headers[i];
                this.Controls.Add(this.headerLabels[i]);
            }
            // 
            // eventsPanel
            // 
            this.eventsPanel.AutoScroll = true;
            this.eventsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.eventsPanel.Location = new System.Drawing.Point(4, 22);
            this.eventsPanel.Name = "eventsPanel";
            this.eventsPanel.Size = new System.Drawing.Size(360, 440);
            this.eventsPanel.TabIndex = 0;
            this.eventsPanel.WrapContents = false;
            // 
            // discardBtn
            // 
            this.discardBtn.Location = new System.Drawing.Point(312, 468);
            this.discardBtn.Name = "discardBtn";
            this.discardBtn.Size = new System.Drawing.Size(52, 25);
            this.discardBtn.TabIndex = 2;
            this.discardBtn.Text = "Discard";
            this.discardBtn.UseVisualStyleBackColor = true;
            this.discardBtn.Click += new System.EventHandler(this.discardBtn_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.Location = new System.Drawing.Point(254, 468);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(52, 25);
            this.acceptBtn.TabIndex = 1;
            this.acceptBtn.Text = "Accept";
            this.acceptBtn.UseVisualStyleBackColor = true;
            this.acceptBtn.Click += new System.EventHandler(this.acceptBtn_Click);
            // 
            // IOEventsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 498);
            this.Controls.Add(this.eventsPanel);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.discardBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "IOEventsForm";
            this.Text = "IO events";
            this.ResumeLayout(false);
        }

        public IOEventsForm()
        {
            InitializeComponent();
        }

        public IOEventsForm(DataTable ioevent)
            : this()
        {
            this._ioTable = ioevent.Copy();
            for (int i = 0; i < EventNames.Length; i++)
            {
                DataRow row = this._ioTable.Rows[i];
                // Every value goes through Convert.ToInt32, so the columns' own numeric types do
                // not matter here.
                int select = Convert.ToInt32(row["Select"]);
                int level = Convert.ToInt32(row["Level"]);
                int delta = Convert.ToInt32(row["Delta"]);
                int average = Convert.ToInt32(row["AvgCounter"]);
                string[] names = EventNames[i];
                // Three names mark an IO pair, which gets the whole Select value as its mode. A
                // single event gets only whether Select is non-zero, so Select 2 becomes true.
                if (names.Length == 3)
                {
                    this.eventsPanel.Controls.Add(new IOeventDouble(names[0], names[1], names[2], i,
                                                  select, level, delta, average, true, true, true));
                }
                else
                {
                    this.eventsPanel.Controls.Add(new IOevent(names[0], i,
                                                  select != 0, level, delta, average, true, true, true));
                }
            }
        }

        private void discardBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void acceptBtn_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.eventsPanel.Controls)
            {
                IOeventDouble eventDouble = control as IOeventDouble;
                if (eventDouble != null)
                {
                    // Rows are found through each control's GetOrderNumber, not through its place
                    // in the panel.
                    DataRow row = this._ioTable.Rows[eventDouble.GetOrderNumber];
                    eventDouble.GetDataBack(row);
                    // GetDataBack writes only on/off; an enabled event keeps its mode, 1 to 3.
                    if (row["Select"].ToString() == "1")
                    {
                        row["Select"] = eventDouble.GetActiveSelection;
                    }
                }
                else
                {
                    // The constructor adds only IOeventDouble and IOevent controls to the panel,
                    // so a control that is not an IOeventDouble is an IOevent and the cast holds.
                    IOevent ioEvent = (IOevent)control;
                    ioEvent.GetDataBack(this._ioTable.Rows[ioEvent.GetOrderNumber]);
                }
            }
            // AcceptChanges clears the row states of the edited copy before it is posted back.
            this._ioTable.AcceptChanges();
            MainForm.Instance.PostBackIOevents(this._ioTable);
            Close();
        }
    }
}
