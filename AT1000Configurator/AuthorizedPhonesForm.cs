/*
 * Lets the user edit the list of authorized phone numbers in a dialog. The constructor copies the
 * given table and fills an unbound one-column grid from it. Accept rebuilds the copy from the grid
 * and hands it to MainForm.Instance.PostBackPhoneNumberForm. Discard closes without passing
 * anything back, and the caller's table is only read.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AT1000Configurator
{
    public class AuthorizedPhonesForm : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView phonesDataGridView;
        private Button discardBtn;
        private Button acceptBtn;
        DataTable _phoneTable;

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
            this.phonesDataGridView = new System.Windows.Forms.DataGridView();
            this.discardBtn = new System.Windows.Forms.Button();
            this.acceptBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.phonesDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // phonesDataGridView: one authorized phone number a row; rows can be added and deleted
            // 
            this.phonesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.phonesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.phonesDataGridView.Location = new System.Drawing.Point(4, 3);
            this.phonesDataGridView.MultiSelect = false;
            this.phonesDataGridView.Name = "phonesDataGridView";
            this.phonesDataGridView.Size = new System.Drawing.Size(200, 220);
            this.phonesDataGridView.TabIndex = 0;
            // 
            // discardBtn
            // 
            this.discardBtn.Location = new System.Drawing.Point(152, 229);
            this.discardBtn.Name = "discardBtn";
            this.discardBtn.Size = new System.Drawing.Size(52, 25);
            this.discardBtn.TabIndex = 2;
            this.discardBtn.Text = "Discard";
            this.discardBtn.UseVisualStyleBackColor = true;
            this.discardBtn.Click += new System.EventHandler(this.discardBtn_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.Location = new System.Drawing.Point(94, 229);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(52, 25);
            this.acceptBtn.TabIndex = 1;
            this.acceptBtn.Text = "Accept";
            this.acceptBtn.UseVisualStyleBackColor = true;
            this.acceptBtn.Click += new System.EventHandler(this.acceptBtn_Click);
            // 
            // AuthorizedPhonesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 258);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.discardBtn);
            this.Controls.Add(this.phonesDataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AuthorizedPhonesForm";
            this.Text = "Authorized phones";
            ((System.ComponentModel.ISupportInitialize)(this.phonesDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        public AuthorizedPhonesForm()
        {
            InitializeComponent();
        }

        public AuthorizedPhonesForm(DataTable phoneNumber)
            : this()
        {
            // The copy keeps the caller's columns, so Accept can refill it with the same schema.
            this._phoneTable = phoneNumber.Copy();
            // Unbound: under Mono a grid bound to a DataTable loses, or throws on, the numbers typed
            // into its new row.
            this.phonesDataGridView.Columns.Add("PhoneNo", "PhoneNo");
            foreach (DataRow row in phoneNumber.Rows)
            {
                this.phonesDataGridView.Rows.Add(row["PhoneNo"]);
            }
        }

        private void discardBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void acceptBtn_Click(object sender, EventArgs e)
        {
            // EndEdit commits a number still being typed, so the cell values read below include
            // it.
            this.phonesDataGridView.EndEdit();
            // The table is rebuilt from the grid's rows, leaving out the empty ones (the row for a
            // new number among them).
            this._phoneTable.Clear();
            foreach (DataGridViewRow row in this.phonesDataGridView.Rows)
            {
                // Convert.ToString turns a null cell, such as the grid's new-number row, into an
                // empty string, which the length check then skips.
                string phoneNo = Convert.ToString(row.Cells["PhoneNo"].Value);
                if (phoneNo.Length > 0)
                {
                    this._phoneTable.Rows.Add(phoneNo);
                }
            }
            this._phoneTable.AcceptChanges();
            MainForm.Instance.PostBackPhoneNumberForm(this._phoneTable);
            Close();
        }
    }
}
