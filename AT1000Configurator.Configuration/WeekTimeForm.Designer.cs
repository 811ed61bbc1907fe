namespace AT1000Configurator.Configuration
{
    partial class WeekTimeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AT1000Configurator.Configuration.ControlsEx.WeekTimeUserControl weekTimeUserControl;
        private System.Windows.Forms.Button acceptButton;
        private System.Windows.Forms.Button discardButton;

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
            this.acceptButton = new System.Windows.Forms.Button();
            this.discardButton = new System.Windows.Forms.Button();
            this.weekTimeUserControl = new AT1000Configurator.Configuration.ControlsEx.WeekTimeUserControl();
            this.SuspendLayout();
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(135, 242);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(75, 23);
            this.acceptButton.TabIndex = 1;
            this.acceptButton.Text = "Accept";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // discardButton
            // 
            this.discardButton.Location = new System.Drawing.Point(216, 242);
            this.discardButton.Name = "discardButton";
            this.discardButton.Size = new System.Drawing.Size(75, 23);
            this.discardButton.TabIndex = 2;
            this.discardButton.Text = "Discard";
            this.discardButton.UseVisualStyleBackColor = true;
            this.discardButton.Click += new System.EventHandler(this.discardButton_Click);
            // 
            // weekTimeUserControl
            // 
            this.weekTimeUserControl.Location = new System.Drawing.Point(4, 4);
            this.weekTimeUserControl.Name = "weekTimeUserControl";
            this.weekTimeUserControl.Size = new System.Drawing.Size(287, 232);
            this.weekTimeUserControl.TabIndex = 0;
            this.weekTimeUserControl.WeekTime = null;
            // 
            // WeekTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 268);
            this.Controls.Add(this.discardButton);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.weekTimeUserControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WeekTimeForm";
            this.Text = "WeekTimeForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
