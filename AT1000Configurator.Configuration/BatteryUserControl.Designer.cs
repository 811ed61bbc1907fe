namespace AT1000Configurator.Configuration
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class BatteryUserControl
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private Button button2;
        private Button button1;
        private Label levelLabel;
        private ProgressBar batteryBar;

        /// <summary>
        /// Освобождает используемые ресурсы
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы должны быть освобождены</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Создает и размещает компоненты формы
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.batteryBar = new ProgressBar();
            this.levelLabel = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.levelLabel);
            this.groupBox1.Controls.Add(this.batteryBar);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(330, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Battery parameters";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Battery level";
            // 
            // batteryBar
            // 
            this.batteryBar.Location = new Point(79, 20);
            this.batteryBar.Name = "batteryBar";
            this.batteryBar.Size = new Size(185, 23);
            this.batteryBar.Step = 100;
            this.batteryBar.TabIndex = 1;
            this.batteryBar.Value = 100;
            // 
            // levelLabel
            // 
            this.levelLabel.AutoSize = true;
            this.levelLabel.Location = new Point(264, 25);
            this.levelLabel.Name = "levelLabel";
            this.levelLabel.Size = new Size(21, 13);
            this.levelLabel.TabIndex = 2;
            this.levelLabel.Text = "0%";
            // 
            // button1
            // 
            this.button1.Location = new Point(209, 49);
            this.button1.Name = "button1";
            this.button1.Size = new Size(86, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Reset counter";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(9, 49);
            this.button2.Name = "button2";
            this.button2.Size = new Size(86, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Refresh data";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // BatteryUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "BatteryUserControl";
            this.Size = new Size(330, 90);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
