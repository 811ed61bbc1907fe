/*
 * Edits the four text entries of a PC matrix in a fixed tool window. The constructors fill the
 * boxes from a table and can mark entries that were not confirmed. Commas are stripped as the user
 * types. Accept hands the four texts, in box order, to MainForm.Instance.PostBackMatrixForm and
 * closes; Discard only closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AT1000Configurator.Configuration;

namespace AT1000Configurator
{
    public class MatrixForm : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Parallel four-element arrays: index i holds the label and text box of entry i + 1.
        /// </summary>
        private Label[] matrixLabels;
        private TextBox[] matrixTextBoxes;
        private PCMatrixLegend pcMatrixLegend;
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
            this.matrixLabels = new Label[4];
            this.matrixTextBoxes = new TextBox[4];
            this.pcMatrixLegend = new AT1000Configurator.Configuration.PCMatrixLegend();
            this.discardBtn = new System.Windows.Forms.Button();
            this.acceptBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // matrixLabels, matrixTextBoxes: one line per PC matrix entry
            // 
            for (int i = 0; i < 4; i++)
            {
                this.matrixLabels[i] = new System.Windows.Forms.Label();
                this.matrixLabels[i].AutoSize = true;
                this.matrixLabels[i].Location = new System.Drawing.Point(8, 13 + i * 26);
                this.matrixLabels[i].Name = "matrixLabel" + (i + 1);
                this.matrixLabels[i].Text = "Matrix " + (i + 1);
                this.matrixTextBoxes[i] = new System.Windows.Forms.TextBox();
                this.matrixTextBoxes[i].Location = new System.Drawing.Point(70, 10 + i * 26);
                // The device takes at most 50 characters per entry.
                this.matrixTextBoxes[i].MaxLength = 50;
                this.matrixTextBoxes[i].Name = "matrixTextBox" + (i + 1);
                this.matrixTextBoxes[i].Size = new System.Drawing.Size(395, 20);
                this.matrixTextBoxes[i].TabIndex = i;
                this.matrixTextBoxes[i].TextChanged += new System.EventHandler(this.matrixTextBox_TextChanged);
                this.Controls.Add(this.matrixLabels[i]);
                this.Controls.Add(this.matrixTextBoxes[i]);
            }
            // 
            // pcMatrixLegend
            // 
            this.pcMatrixLegend.Location = new System.Drawing.Point(8, 114);
            this.pcMatrixLegend.Name = "pcMatrixLegend";
            this.pcMatrixLegend.Size = new System.Drawing.Size(457, 152);
            this.pcMatrixLegend.TabIndex = 4;
            // 
            // discardBtn
            // 
            this.discardBtn.Location = new System.Drawing.Point(413, 272);
            this.discardBtn.Name = "discardBtn";
            this.discardBtn.Size = new System.Drawing.Size(52, 25);
            this.discardBtn.TabIndex = 6;
            this.discardBtn.Text = "Discard";
            this.discardBtn.UseVisualStyleBackColor = true;
            this.discardBtn.Click += new System.EventHandler(this.discardBtn_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.Location = new System.Drawing.Point(355, 272);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(52, 25);
            this.acceptBtn.TabIndex = 5;
            this.acceptBtn.Text = "Accept";
            this.acceptBtn.UseVisualStyleBackColor = true;
            this.acceptBtn.Click += new System.EventHandler(this.acceptBtn_Click);
            // 
            // MatrixForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 303);
            this.Controls.Add(this.pcMatrixLegend);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.discardBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MatrixForm";
            this.Text = "PC matrix";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MatrixForm()
        {
            InitializeComponent();
        }

        public MatrixForm(DataTable pcMatrix)
            : this()
        {
            // The entries are edited in the text boxes; the table itself is only read.
            for (int i = 0; i < this.matrixTextBoxes.Length; i++)
            {
                // The table needs at least four rows, or Rows[i] throws; a DBNull cell becomes an
                // empty string.
                this.matrixTextBoxes[i].Text = pcMatrix.Rows[i][0].ToString();
            }
        }

        /// <summary>
        /// Marks the entries whose confirmation is false, those the device did not confirm.
        /// </summary>
        public MatrixForm(DataTable pcMatrix, bool[] confirms)
            : this(pcMatrix)
        {
            // Bounded by both lengths, so a short confirms array leaves later entries unmarked.
            // Example: { true, false } marks only Matrix 2.
            for (int i = 0; i < this.matrixTextBoxes.Length && i < confirms.Length; i++)
            {
                if (!confirms[i])
                {
                    this.matrixTextBoxes[i].BackColor = Color.LightSalmon;
                    this.matrixLabels[i].Text += " (!)";
                }
            }
            // The title changes even when every entry is confirmed.
            this.Text = "PC matrix: entries marked (!) were not confirmed by the device";
        }

        private void matrixTextBox_TextChanged(object sender, EventArgs e)
        {
            // The entries travel comma separated, so an entry holds no comma.
            TextBox textBox = (TextBox)sender;
            if (textBox.Text.Contains(","))
            {
                // Setting Text raises TextChanged again; that second pass finds no comma and
                // stops.
                textBox.Text = textBox.Text.Replace(",", string.Empty);
            }
        }

        private void discardBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void acceptBtn_Click(object sender, EventArgs e)
        {
            // Only the box texts are passed back; the table given to the constructor is never
            // written.
            MainForm.Instance.PostBackMatrixForm(this.matrixTextBoxes[0].Text, this.matrixTextBoxes[1].Text,
                                                 this.matrixTextBoxes[2].Text, this.matrixTextBoxes[3].Text);
            Close();
        }
    }
}
