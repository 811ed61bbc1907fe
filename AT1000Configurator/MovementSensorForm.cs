/*
 * Edits a movement sensor's enabled flag and three unsigned values: scan timer, timeout and
 * average, kept in this order in the arrays. The four-argument constructor loads them. Accept
 * passes them to MainForm.Instance.PostBackMovementSensorsForm in the same order and closes;
 * Discard only closes.
 */
using System;
using System.Windows.Forms;

namespace AT1000Configurator
{
    public class MovementSensorForm : Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox enabledCheckBox;
        private Label[] valueLabels;
        private NumericUpDown[] valueNumericUpDowns;
        private Button discardBtn;
        private Button acceptBtn;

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
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.valueLabels = new Label[3];
            this.valueNumericUpDowns = new NumericUpDown[3];
            this.discardBtn = new System.Windows.Forms.Button();
            this.acceptBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(8, 8);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.Text = "Enabled";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // valueLabels, valueNumericUpDowns: scan timer, timeout and average, in this order
            // 
            string[] names = new string[] { "Scan timer", "Timeout", "Average" };
            for (int i = 0; i < names.Length; i++)
            {
                this.valueLabels[i] = new System.Windows.Forms.Label();
                this.valueLabels[i].AutoSize = true;
                this.valueLabels[i].Location = new System.Drawing.Point(8, 39 + i * 26);
                this.valueLabels[i].Name = "valueLabel" + i;
                this.valueLabels[i].Text = names[i];
                this.valueNumericUpDowns[i] = new System.Windows.Forms.NumericUpDown();
                ((System.ComponentModel.ISupportInitialize)(this.valueNumericUpDowns[i])).BeginInit();
                this.valueNumericUpDowns[i].Location = new System.Drawing.Point(80, 36 + i * 26);
                this.valueNumericUpDowns[i].Maximum = uint.MaxValue;
                this.valueNumericUpDowns[i].Name = "valueNumericUpDown" + i;
                this.valueNumericUpDowns[i].Size = new System.Drawing.Size(90, 20);
                this.valueNumericUpDowns[i].TabIndex = i + 1;
                ((System.ComponentModel.ISupportInitialize)(this.valueNumericUpDowns[i])).EndInit();
                this.Controls.Add(this.valueLabels[i]);
                this.Controls.Add(this.valueNumericUpDowns[i]);
            }
            // 
            // discardBtn
            // 
            this.discardBtn.Location = new System.Drawing.Point(118, 118);
            this.discardBtn.Name = "discardBtn";
            this.discardBtn.Size = new System.Drawing.Size(52, 25);
            this.discardBtn.TabIndex = 5;
            this.discardBtn.Text = "Discard";
            this.discardBtn.UseVisualStyleBackColor = true;
            this.discardBtn.Click += new System.EventHandler(this.discardBtn_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.Location = new System.Drawing.Point(60, 118);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(52, 25);
            this.acceptBtn.TabIndex = 4;
            this.acceptBtn.Text = "Accept";
            this.acceptBtn.UseVisualStyleBackColor = true;
            this.acceptBtn.Click += new System.EventHandler(this.acceptBtn_Click);
            // 
            // MovementSensorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(178, 148);
            this.Controls.Add(this.enabledCheckBox);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.discardBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MovementSensorForm";
            this.Text = "Movement sensor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MovementSensorForm()
        {
            InitializeComponent();
        }

        public MovementSensorForm(bool enabled, uint scanTimer, uint timeout, uint average)
            : this()
        {
            this.enabledCheckBox.Checked = enabled;
            // Value throws outside Minimum..Maximum; with the default Minimum of 0 and Maximum set
            // to uint.MaxValue, every uint fits.
            this.valueNumericUpDowns[0].Value = scanTimer;
            this.valueNumericUpDowns[1].Value = timeout;
            this.valueNumericUpDowns[2].Value = average;
        }

        private void discardBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void acceptBtn_Click(object sender, EventArgs e)
        {
            // The decimal-to-uint casts cannot overflow, since each box is held to
            // 0..uint.MaxValue; any fraction would be truncated.
            MainForm.Instance.PostBackMovementSensorsForm(this.enabledCheckBox.Checked,
                                                          (uint)this.valueNumericUpDowns[0].Value,
                                                          (uint)this.valueNumericUpDowns[1].Value,
                                                          (uint)this.valueNumericUpDowns[2].Value);
            Close();
        }
    }
}
