/*
 * Shows port history lines in a read-only, scrollable, unwrapped box. The Close button carries
 * DialogResult OK and is the AcceptButton, so Enter or a click ends a modally shown form.
 */
using System;
using System.Windows.Forms;

namespace AT1000Configurator
{
    public class PortLogForm : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox historyTextBox;
        private Button closeBtn;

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
            this.historyTextBox = new System.Windows.Forms.TextBox();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // historyTextBox: the port traffic, one line an entry
            // 
            this.historyTextBox.Location = new System.Drawing.Point(4, 3);
            this.historyTextBox.Multiline = true;
            this.historyTextBox.Name = "historyTextBox";
            this.historyTextBox.ReadOnly = true;
            this.historyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.historyTextBox.Size = new System.Drawing.Size(560, 300);
            this.historyTextBox.TabIndex = 1;
            this.historyTextBox.WordWrap = false;
            // 
            // closeBtn
            // 
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeBtn.Location = new System.Drawing.Point(512, 309);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(52, 25);
            this.closeBtn.TabIndex = 0;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // PortLogForm
            // 
            this.AcceptButton = this.closeBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 338);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.historyTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PortLogForm";
            this.Text = "Port log";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public PortLogForm()
        {
            InitializeComponent();
        }

        public PortLogForm(string[] history)
            : this()
        {
            // Each array element becomes one line.
            this.historyTextBox.Lines = history;
        }
    }
}
