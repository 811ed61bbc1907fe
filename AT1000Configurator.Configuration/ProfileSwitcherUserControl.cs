/*
 * Shows five stacked buttons, P1 to P5, for picking one of profiles 1 to 5. Each click goes
 * through SwitchButton, which stores the number, restyles the buttons and raises SwitchChange with
 * that number. The designer starts button 1 as flat and disabled, matching the default of 1, but
 * no event fires until the user clicks.
 */
using System;
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Configuration
{
    using System.Windows.Forms;

    public class ProfileSwitcherUserControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Defaults to 1 to match the initial look of prof1Btn. OnSwitchChange treats 0 as no
        /// selection and raises nothing.
        /// </summary>
        private int _selectedSwitch = 1;
        private System.Windows.Forms.Button prof1Btn;
        private System.Windows.Forms.Button prof2Btn;
        private System.Windows.Forms.Button prof3Btn;
        private System.Windows.Forms.Button prof4Btn;
        private System.Windows.Forms.Button prof5Btn;
        private System.Windows.Forms.Label dummyLabel;

        public ProfileSwitcherUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Subscribers attach through SwitchChange, but only this class can invoke the event,
        /// through OnSwitchChange.
        /// </summary>
        private event EventHandler<DeviceProfileSwitcherEventArgs> _switchChange;

        public event EventHandler<DeviceProfileSwitcherEventArgs> SwitchChange
        {
            add { this._switchChange += value; }
            remove { this._switchChange -= value; }
        }

        /// <summary>
        /// All five buttons are reset first, so at most one is flat and disabled afterwards.
        /// Example: a click on P3 re-enables P1, then disables P3. A number outside 1–5 leaves
        /// every button enabled, but it is still stored and raised.
        /// </summary>
        private void SwitchButton(int btnNum)
        {
            this._selectedSwitch = btnNum;
            this.prof1Btn.FlatStyle = FlatStyle.Standard;
            this.prof1Btn.Enabled = true;
            this.prof2Btn.FlatStyle = FlatStyle.Standard;
            this.prof2Btn.Enabled = true;
            this.prof3Btn.FlatStyle = FlatStyle.Standard;
            this.prof3Btn.Enabled = true;
            this.prof4Btn.FlatStyle = FlatStyle.Standard;
            this.prof4Btn.Enabled = true;
            this.prof5Btn.FlatStyle = FlatStyle.Standard;
            this.prof5Btn.Enabled = true;
            switch (btnNum)
            {
                case 1:
                    this.prof1Btn.FlatStyle = FlatStyle.Flat;
                    this.prof1Btn.Enabled = false;
                    break;
                case 2:
                    this.prof2Btn.FlatStyle = FlatStyle.Flat;
                    this.prof2Btn.Enabled = false;
                    break;
                case 3:
                    this.prof3Btn.FlatStyle = FlatStyle.Flat;
                    this.prof3Btn.Enabled = false;
                    break;
                case 4:
                    this.prof4Btn.FlatStyle = FlatStyle.Flat;
                    this.prof4Btn.Enabled = false;
                    break;
                case 5:
                    this.prof5Btn.FlatStyle = FlatStyle.Flat;
                    this.prof5Btn.Enabled = false;
                    break;
            }
            // The clicked button has just been disabled, so focus moves to the empty label
            // instead.
            this.dummyLabel.Focus();
            this.OnSwitchChange();
        }

        protected void OnSwitchChange()
        {
            // The event is skipped when nothing is selected or there are no subscribers.
            if (this._selectedSwitch != 0 && this._switchChange != null)
            {
                this._switchChange(this, new DeviceProfileSwitcherEventArgs(this._selectedSwitch));
            }
        }

        private void prof1Btn_Click(object sender, EventArgs e)
        {
            this.SwitchButton(1);
        }

        private void prof2Btn_Click(object sender, EventArgs e)
        {
            this.SwitchButton(2);
        }

        /// <summary>
        /// InitializeComponent wires this handler to prof3Btn. The same applies to button4_Click
        /// and prof4Btn.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.SwitchButton(3);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.SwitchButton(4);
        }

        private void prof5Btn_Click(object sender, EventArgs e)
        {
            this.SwitchButton(5);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.prof1Btn = new System.Windows.Forms.Button();
            this.prof2Btn = new System.Windows.Forms.Button();
            this.prof3Btn = new System.Windows.Forms.Button();
            this.prof4Btn = new System.Windows.Forms.Button();
            this.prof5Btn = new System.Windows.Forms.Button();
            this.dummyLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // prof1Btn
            //
            this.prof1Btn.Enabled = false;
            this.prof1Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.prof1Btn.Location = new System.Drawing.Point(4, 4);
            this.prof1Btn.Name = "prof1Btn";
            this.prof1Btn.Size = new System.Drawing.Size(30, 30);
            this.prof1Btn.TabIndex = 0;
            this.prof1Btn.Text = "P1";
            this.prof1Btn.UseVisualStyleBackColor = true;
            this.prof1Btn.Click += new System.EventHandler(this.prof1Btn_Click);
            //
            // prof2Btn
            //
            this.prof2Btn.Location = new System.Drawing.Point(4, 33);
            this.prof2Btn.Name = "prof2Btn";
            this.prof2Btn.Size = new System.Drawing.Size(30, 30);
            this.prof2Btn.TabIndex = 1;
            this.prof2Btn.Text = "P2";
            this.prof2Btn.UseVisualStyleBackColor = true;
            this.prof2Btn.Click += new System.EventHandler(this.prof2Btn_Click);
            //
            // prof3Btn
            //
            this.prof3Btn.Location = new System.Drawing.Point(4, 62);
            this.prof3Btn.Name = "prof3Btn";
            this.prof3Btn.Size = new System.Drawing.Size(30, 30);
            this.prof3Btn.TabIndex = 2;
            this.prof3Btn.Text = "P3";
            this.prof3Btn.UseVisualStyleBackColor = true;
            this.prof3Btn.Click += new System.EventHandler(this.button3_Click);
            //
            // prof4Btn
            //
            this.prof4Btn.Location = new System.Drawing.Point(4, 91);
            this.prof4Btn.Name = "prof4Btn";
            this.prof4Btn.Size = new System.Drawing.Size(30, 30);
            this.prof4Btn.TabIndex = 3;
            this.prof4Btn.Text = "P4";
            this.prof4Btn.UseVisualStyleBackColor = true;
            this.prof4Btn.Click += new System.EventHandler(this.button4_Click);
            //
            // prof5Btn
            //
            this.prof5Btn.Location = new System.Drawing.Point(4, 120);
            this.prof5Btn.Name = "prof5Btn";
            this.prof5Btn.Size = new System.Drawing.Size(30, 30);
            this.prof5Btn.TabIndex = 4;
            this.prof5Btn.Text = "P5";
            this.prof5Btn.UseVisualStyleBackColor = true;
            this.prof5Btn.Click += new System.EventHandler(this.prof5Btn_Click);
            //
            // dummyLabel
            //
            this.dummyLabel.AutoSize = true;
            this.dummyLabel.Location = new System.Drawing.Point(10, 168);
            this.dummyLabel.Name = "dummyLabel";
            this.dummyLabel.Size = new System.Drawing.Size(0, 13);
            this.dummyLabel.TabIndex = 5;
            //
            // ProfileSwitcherUserControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dummyLabel);
            this.Controls.Add(this.prof5Btn);
            this.Controls.Add(this.prof4Btn);
            this.Controls.Add(this.prof3Btn);
            this.Controls.Add(this.prof2Btn);
            this.Controls.Add(this.prof1Btn);
            this.Name = "ProfileSwitcherUserControl";
            this.Size = new System.Drawing.Size(38, 237);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
