namespace AT1000Configurator
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.rescanComToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.comPortComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadFromFileStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToFileStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.readFromFlashStripButton = new System.Windows.Forms.ToolStripButton();
            this.writeToFlashStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.startToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.firmwareStatusBox = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripButton1 = new Jalterex.Windows.Forms.StatusStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.globalParametersUserControl = new AT1000Configurator.Configuration.UserControls.GlobalParametersUserControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.deviceProfileUserControl1 = new AT1000Configurator.Configuration.DeviceProfileUserControl();
            this.batteryUserControl = new AT1000Configurator.Configuration.BatteryUserControl();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rescanComToolStripButton,
            this.comPortComboBox,
            this.toolStripDropDownButton1,
            this.toolStripSeparator1,
            this.loadFromFileStripButton,
            this.saveToFileStripButton,
            this.toolStripSeparator2,
            this.readFromFlashStripButton,
            this.writeToFlashStripButton,
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.toolStripSeparator4,
            this.startToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(725, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip";
            // 
            // rescanComToolStripButton
            // 
            this.rescanComToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.rescanComToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rescanComToolStripButton.Image = global::AT1000Configurator.Properties.Resources.refresh;
            this.rescanComToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rescanComToolStripButton.Name = "rescanComToolStripButton";
            this.rescanComToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.rescanComToolStripButton.ToolTipText = "Refresh COM ports";
            this.rescanComToolStripButton.Click += new System.EventHandler(this.rescanComToolStripButton_Click);
            // 
            // comPortComboBox
            // 
            this.comPortComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.comPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPortComboBox.DropDownWidth = 120;
            this.comPortComboBox.Name = "comPortComboBox";
            this.comPortComboBox.Size = new System.Drawing.Size(120, 25);
            this.comPortComboBox.SelectedIndexChanged += new System.EventHandler(this.comPortComboBox_SelectedIndexChanged);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(60, 22);
            this.toolStripDropDownButton1.Text = "Defaults";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItem1.Text = "Default 1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItem2.Text = "Default 2";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItem3.Text = "Default 3";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItem4.Text = "Get IMEI";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // loadFromFileStripButton
            // 
            this.loadFromFileStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.loadFromFileStripButton.Image = ((System.Drawing.Image)(resources.GetObject("loadFromFileStripButton.Image")));
            this.loadFromFileStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadFromFileStripButton.Name = "loadFromFileStripButton";
            this.loadFromFileStripButton.Size = new System.Drawing.Size(51, 22);
            this.loadFromFileStripButton.Text = "Load file";
            this.loadFromFileStripButton.Click += new System.EventHandler(this.loadFromFileStripButton_Click);
            // 
            // saveToFileStripButton
            // 
            this.saveToFileStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToFileStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToFileStripButton.Image")));
            this.saveToFileStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToFileStripButton.Name = "saveToFileStripButton";
            this.saveToFileStripButton.Size = new System.Drawing.Size(52, 22);
            this.saveToFileStripButton.Text = "Save file";
            this.saveToFileStripButton.Click += new System.EventHandler(this.saveToFileStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // readFromFlashStripButton
            // 
            this.readFromFlashStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.readFromFlashStripButton.Image = ((System.Drawing.Image)(resources.GetObject("readFromFlashStripButton.Image")));
            this.readFromFlashStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.readFromFlashStripButton.Name = "readFromFlashStripButton";
            this.readFromFlashStripButton.Size = new System.Drawing.Size(87, 22);
            this.readFromFlashStripButton.Text = "Read from flash";
            this.readFromFlashStripButton.Click += new System.EventHandler(this.readFromFlashStripButton_Click);
            // 
            // writeToFlashStripButton
            // 
            this.writeToFlashStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.writeToFlashStripButton.Image = ((System.Drawing.Image)(resources.GetObject("writeToFlashStripButton.Image")));
            this.writeToFlashStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.writeToFlashStripButton.Name = "writeToFlashStripButton";
            this.writeToFlashStripButton.Size = new System.Drawing.Size(76, 22);
            this.writeToFlashStripButton.Text = "Write to flash";
            this.writeToFlashStripButton.Click += new System.EventHandler(this.writeToFlashStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(53, 22);
            this.toolStripButton1.Text = "Get IMEI";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // startToolStripButton
            // 
            this.startToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.startToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("startToolStripButton.Image")));
            this.startToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startToolStripButton.Name = "startToolStripButton";
            this.startToolStripButton.Size = new System.Drawing.Size(81, 22);
            this.startToolStripButton.Text = "Device startup";
            this.startToolStripButton.Click += new System.EventHandler(this.startToolStripButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firmwareStatusBox,
            this.statusBar,
            this.statusStripButton1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 453);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(725, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // firmwareStatusBox
            // 
            this.firmwareStatusBox.Name = "firmwareStatusBox";
            this.firmwareStatusBox.Size = new System.Drawing.Size(63, 17);
            this.firmwareStatusBox.Text = "Firmware: ?";
            // 
            // statusBar
            // 
            this.statusBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(588, 17);
            this.statusBar.Spring = true;
            this.statusBar.Text = "Starting...";
            // 
            // statusStripButton1
            // 
            this.statusStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.statusStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("statusStripButton1.Image")));
            this.statusStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.statusStripButton1.Name = "statusStripButton1";
            this.statusStripButton1.Size = new System.Drawing.Size(28, 20);
            this.statusStripButton1.Text = "Log";
            this.statusStripButton1.Click += new System.EventHandler(this.statusStripButton1_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 25);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.globalParametersUserControl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer.Size = new System.Drawing.Size(725, 428);
            this.splitContainer.SplitterDistance = 361;
            this.splitContainer.SplitterIncrement = 3;
            this.splitContainer.TabIndex = 2;
            // 
            // globalParametersUserControl
            // 
            this.globalParametersUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalParametersUserControl.Location = new System.Drawing.Point(0, 0);
            this.globalParametersUserControl.Name = "globalParametersUserControl";
            this.globalParametersUserControl.Profile = null;
            this.globalParametersUserControl.Size = new System.Drawing.Size(361, 428);
            this.globalParametersUserControl.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.deviceProfileUserControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.batteryUserControl);
            this.splitContainer1.Size = new System.Drawing.Size(360, 428);
            this.splitContainer1.SplitterDistance = 325;
            this.splitContainer1.TabIndex = 1;
            // 
            // deviceProfileUserControl1
            // 
            this.deviceProfileUserControl1.AutoSize = true;
            this.deviceProfileUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceProfileUserControl1.Location = new System.Drawing.Point(0, 0);
            this.deviceProfileUserControl1.Name = "deviceProfileUserControl1";
            this.deviceProfileUserControl1.Profile = null;
            this.deviceProfileUserControl1.Size = new System.Drawing.Size(360, 325);
            this.deviceProfileUserControl1.TabIndex = 0;
            // 
            // batteryUserControl
            // 
            this.batteryUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batteryUserControl.Location = new System.Drawing.Point(0, 0);
            this.batteryUserControl.Name = "batteryUserControl";
            this.batteryUserControl.Size = new System.Drawing.Size(360, 99);
            this.batteryUserControl.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 475);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "MainForm";
            this.Text = "AT1000 Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox comPortComboBox;
        private System.Windows.Forms.ToolStripButton loadFromFileStripButton;
        private System.Windows.Forms.ToolStripButton saveToFileStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton readFromFlashStripButton;
        private System.Windows.Forms.ToolStripButton writeToFlashStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel statusBar;
        private System.Windows.Forms.SplitContainer splitContainer;
        private AT1000Configurator.Configuration.UserControls.GlobalParametersUserControl globalParametersUserControl;
        private System.Windows.Forms.ToolStripStatusLabel firmwareStatusBox;
        private Jalterex.Windows.Forms.StatusStripButton statusStripButton1;
        private AT1000Configurator.Configuration.DeviceProfileUserControl deviceProfileUserControl1;
        private System.Windows.Forms.ToolStripButton rescanComToolStripButton;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private AT1000Configurator.Configuration.BatteryUserControl batteryUserControl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton startToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
