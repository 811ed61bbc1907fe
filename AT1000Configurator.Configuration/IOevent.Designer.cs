namespace AT1000Configurator.Configuration
{
    partial class IOevent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.CheckBox enableCB;
        private System.Windows.Forms.TextBox levelTB;
        private System.Windows.Forms.TextBox deltaTB;
        private System.Windows.Forms.TextBox averageTB;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nameLabel = new System.Windows.Forms.Label();
            this.enableCB = new System.Windows.Forms.CheckBox();
            this.levelTB = new System.Windows.Forms.TextBox();
            this.deltaTB = new System.Windows.Forms.TextBox();
            this.averageTB = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.Controls.Add(this.nameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.enableCB, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.levelTB, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.deltaTB, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.averageTB, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(323, 26);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(3, 6);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(35, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "label1";
            // 
            // enableCB
            // 
            this.enableCB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.enableCB.AutoSize = true;
            this.enableCB.Location = new System.Drawing.Point(112, 6);
            this.enableCB.Name = "enableCB";
            this.enableCB.Size = new System.Drawing.Size(15, 14);
            this.enableCB.TabIndex = 1;
            this.enableCB.UseVisualStyleBackColor = true;
            this.enableCB.CheckedChanged += new System.EventHandler(this.enableCB_CheckedChanged);
            // 
            // levelTB
            // 
            this.levelTB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.levelTB.Location = new System.Drawing.Point(143, 3);
            this.levelTB.MaxLength = 11;
            this.levelTB.Name = "levelTB";
            this.levelTB.Size = new System.Drawing.Size(54, 20);
            this.levelTB.TabIndex = 2;
            this.levelTB.Text = "0";
            this.levelTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.levelTB.TextChanged += new System.EventHandler(this.levelTB_TextChanged);
            // 
            // deltaTB
            // 
            this.deltaTB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.deltaTB.Location = new System.Drawing.Point(203, 3);
            this.deltaTB.MaxLength = 11;
            this.deltaTB.Name = "deltaTB";
            this.deltaTB.Size = new System.Drawing.Size(54, 20);
            this.deltaTB.TabIndex = 3;
            this.deltaTB.Text = "0";
            this.deltaTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.deltaTB.TextChanged += new System.EventHandler(this.deltaTB_TextChanged);
            // 
            // averageTB
            // 
            this.averageTB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.averageTB.Location = new System.Drawing.Point(263, 3);
            this.averageTB.MaxLength = 11;
            this.averageTB.Name = "averageTB";
            this.averageTB.Size = new System.Drawing.Size(57, 20);
            this.averageTB.TabIndex = 4;
            this.averageTB.Text = "10";
            this.averageTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.averageTB.TextChanged += new System.EventHandler(this.averageTB_TextChanged);
            // 
            // IOevent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IOevent";
            this.Size = new System.Drawing.Size(323, 28);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
