namespace AT1000Configurator.Configuration
{
    partial class DeviceProfileUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private AT1000Configurator.Configuration.ProfileSwitcherUserControl profileSwitcherUserControl1;
        private AT1000Configurator.Configuration.DeviceProfileDataUserControl deviceProfileDataUserControl1;
        private System.Windows.Forms.GroupBox groupBox1;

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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.profileSwitcherUserControl1 = new AT1000Configurator.Configuration.ProfileSwitcherUserControl();
            this.deviceProfileDataUserControl1 = new AT1000Configurator.Configuration.DeviceProfileDataUserControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.profileSwitcherUserControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.deviceProfileDataUserControl1);
            this.splitContainer1.Size = new System.Drawing.Size(290, 402);
            this.splitContainer1.SplitterDistance = 39;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // profileSwitcherUserControl1
            // 
            this.profileSwitcherUserControl1.Location = new System.Drawing.Point(0, 0);
            this.profileSwitcherUserControl1.Name = "profileSwitcherUserControl1";
            this.profileSwitcherUserControl1.Size = new System.Drawing.Size(36, 237);
            this.profileSwitcherUserControl1.TabIndex = 0;
            // 
            // deviceProfileDataUserControl1
            // 
            this.deviceProfileDataUserControl1.cellID = false;
            this.deviceProfileDataUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceProfileDataUserControl1.GprsEnable = false;
            this.deviceProfileDataUserControl1.GPSenable = false;
            this.deviceProfileDataUserControl1.Location = new System.Drawing.Point(0, 0);
            this.deviceProfileDataUserControl1.MinPac = ((byte)(0));
            this.deviceProfileDataUserControl1.MinPeriod = ((uint)(0u));
            this.deviceProfileDataUserControl1.Name = "deviceProfileDataUserControl1";
            this.deviceProfileDataUserControl1.SendPeriod = ((uint)(0u));
            this.deviceProfileDataUserControl1.Size = new System.Drawing.Size(250, 402);
            this.deviceProfileDataUserControl1.Sleep = false;
            this.deviceProfileDataUserControl1.Sms24 = false;
            this.deviceProfileDataUserControl1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 421);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Profiles parameters";
            // 
            // DeviceProfileUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DeviceProfileUserControl";
            this.Size = new System.Drawing.Size(296, 421);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
