/*
 * Shows an IMEI in a read-only text box with an OK button, which is the accept button and has
 * DialogResult.OK, so Enter or a click closes the dialog when it is shown modally.
 */
using System;
using System.Windows.Forms;

namespace AT1000Configurator
{
    public class IMEIForm : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox imeiTextBox;
        private Button okBtn;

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
            this.imeiTextBox = new System.Windows.Forms.TextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imeiTextBox: read only, so that the IMEI can be selected and copied
            // 
            this.imeiTextBox.Location = new System.Drawing.Point(8, 8);
            this.imeiTextBox.Name = "imeiTextBox";
            this.imeiTextBox.ReadOnly = true;
            this.imeiTextBox.Size = new System.Drawing.Size(160, 20);
            this.imeiTextBox.TabIndex = 1;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(116, 34);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(52, 25);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // IMEIForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(176, 64);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.imeiTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "IMEIForm";
            this.Text = "IMEI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public IMEIForm()
        {
            InitializeComponent();
        }

        public IMEIForm(string imei)
            : this()
        {
            this.imeiTextBox.Text = imei;
        }
    }
}
