/*
 * Exposes a device profile editor as a WinForms user control whose typed properties read and write
 * the child controls directly, so the controls hold all the state and nothing is cached. Callers
 * fill the form through the property setters and read it back through the getters, and the Save
 * and Send buttons reach them only as the public SaveButtonClick and SendButtonClick events. The
 * two visible period text boxes are normalised on every text change to a non-negative integer
 * string that their getters can parse. The constructor has to finish building the controls before
 * any property is touched.
 */
namespace AT1000Configurator.Configuration
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Данные профиля устройства
    /// </summary>
    public class DeviceProfileDataUserControl : UserControl
    {
        /// <summary>
        /// Обработчик события нажатия кнопки сохранения
        /// </summary>
        private event EventHandler _saveButtonClick;
        /// <summary>
        /// Обработчик события нажатия кнопки отправки
        /// </summary>
        private event EventHandler _sendButtonClick;
        /// <summary>
        /// Обработчик события нажатия кнопки сохранения
        /// </summary>
        public event EventHandler SaveButtonClick
        {
            // Subscribers are stored in the private event, so a click reaches them only through
            // OnSaveButtonClick.
            add { _saveButtonClick += value; }
            remove { _saveButtonClick -= value; }
        }
        /// <summary>
        /// Обработчик события нажатия кнопки отправки
        /// </summary>
        public event EventHandler SendButtonClick
        {
            // Same routing as SaveButtonClick, via the private event raised by OnSendButtonClick.
            add { _sendButtonClick += value; }
            remove { _sendButtonClick -= value; }
        }

        /// <summary>
        /// Обрабатывает нажатие на кнопку сохранения
        /// </summary>
        protected void OnSaveButtonClick()
        {
            // The null-conditional call makes a click with no subscribers do nothing.
            _saveButtonClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Обрабатывает нажатие на кнопку отправки
        /// </summary>
        protected void OnSendButtonClick()
        {
            _sendButtonClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Создает экземпляр объекта профиля устройства
        /// </summary>
        public DeviceProfileDataUserControl()
        {
            // Every property dereferences controls created here, so no property may be used before
            // this call completes.
            InitializeComponent();
        }

        #region Устройство

        /// <summary>
        /// Флаг режима сна (второй пункт списка режимов GSM)
        /// </summary>
        public bool Sleep
        {
            get
            {
                // Only index 1 ("GSM online") yields true; index 0 and no selection (-1) both
                // yield false.
                return sleepComboBox.SelectedIndex == 1 ? true : false;
            }
            set
            {
                // After any assignment the list has a selection, so the getter no longer sees -1.
                if (value)
                    sleepComboBox.SelectedIndex = 1;
                else
                    sleepComboBox.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// Флаг чтения сигналов GPS
        /// </summary>
        public bool GPSenable
        {
            get { return GPScheckBox.Checked; }
            set { GPScheckBox.Checked = value; }
        }

        /// <summary>
        /// Флаг чтения сигналов от базовых станций GSM
        /// </summary>
        public bool cellID
        {
            // The backing check box and its label are hidden, but the value is still stored and
            // returned.
            get { return cellIDcheckBox.Checked; }
            set { cellIDcheckBox.Checked = value; }
        }
        
        /// <summary>
        /// Минимальный период записи данных
        /// </summary>
        public uint MinPeriod
        {
            get
            {
                uint result;
                // TryParse sets result to 0 on failure, so empty text, letters, or a number above
                // uint.MaxValue all read as 0.
                uint.TryParse(minPeriodTextBox.Text, out result);
                return result;
            }
            set
            {
                minPeriodTextBox.Text = value.ToString();
            }
        }

        /// <summary>
        /// Флаг использования пакетного GPRS сервера
        /// </summary>
        public bool GprsEnable
        {
            get { return gprsEnable.Checked; }
            set { gprsEnable.Checked = value; }
        }
        
        /// <summary>
        /// Период отправки данных в GPRS сервер
        /// </summary>
        public uint SendPeriod
        {
            get
            {
                uint result;
                // Same fallback as MinPeriod: text that does not parse as uint reads as 0.
                uint.TryParse(sendPeriodTextBox.Text, out result);
                return result;
            }
            set
            {
                sendPeriodTextBox.Text = value.ToString();
            }
        }

        /// <summary>
        /// Пороговое значение накопленных пакетов в минимальный режим отправки
        /// </summary>
        public byte MinPac
        {
            // The control's Maximum is 255 and its Minimum keeps the default 0, so the decimal
            // value always fits a byte.
            get { return Convert.ToByte(minPacNumericUpDown.Value); }
            // A byte widens to decimal implicitly and always lies within 0..255, the control's
            // allowed range.
            set { minPacNumericUpDown.Value = value; }
        }

        /// <summary>
        /// Флаг использования обработки SMS команд
        /// </summary>
        public bool Sms24
        {
            get { return sms24CheckBox.Checked; }
            set { sms24CheckBox.Checked = value; }
        }

        /// <summary>
        /// Обрабатывает нажатие на кнопку сохранения
        /// </summary>
        /// <param name="sender">объект, вызвавший событие</param>
        /// <param name="e">аргументы события</param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // The control re-raises the button click as its own event so the button stays private.
            OnSaveButtonClick();
        }

        /// <summary>
        /// Обрабатывает нажатие на кнопку отправки
        /// </summary>
        /// <param name="sender">объект, вызвавший событие</param>
        /// <param name="e">аргументы события</param>
        private void sendButton_Click(object sender, EventArgs e)
        {
            // Same pattern as saveButton_Click, for the send button.
            OnSendButtonClick();
        }

        /// <summary>
        /// Ограничивает введенное значение диапазоном uint
        /// </summary>
        private void minPeriodTextBox_TextChanged(object sender, EventArgs e)
        {
            ulong value = 0;

            // A minus sign or any non-digit fails ulong parsing, leaving value at 0; "-5"
            // therefore becomes "0".
            if (ulong.TryParse(minPeriodTextBox.Text, out value))
            {
                // Text that parses as ulong but exceeds uint is clamped: "5000000000" becomes
                // 4294967295.
                if (value > uint.MaxValue)
                    value = uint.MaxValue;
                else if (value< uint.MinValue)
                    value = uint.MinValue;
            }
            // The text is always written back. Anything that failed to parse, including an empty
            // box, is replaced with "0". The caret keeps its distance from the end, so a digit
            // typed after that "0" follows it: "0" then 4 and 5 reads "45".
            int fromEnd = minPeriodTextBox.TextLength - minPeriodTextBox.SelectionStart;
            // Rewriting also drops leading zeros, so "007" is shown as "7".
            minPeriodTextBox.Text = value.ToString();
            // Math.Max keeps the caret from going negative when the text shrinks: "abc" with the
            // caret at 0 gives fromEnd 3, the new text "0" has length 1, and 1 - 3 = -2 becomes 0.
            minPeriodTextBox.SelectionStart = Math.Max(0, minPeriodTextBox.TextLength - fromEnd);
        }

        /// <summary>
        /// Ограничивает введенное значение диапазоном uint
        /// </summary>
        private void sendPeriodTextBox_TextChanged(object sender, EventArgs e)
        {
            ulong value = 0;

            // Parsing and clamping follow the same rules as minPeriodTextBox_TextChanged, so "-1"
            // or "x" ends up as "0".
            if (ulong.TryParse(sendPeriodTextBox.Text, out value))
            {
                if (value > uint.MaxValue)
                    value = uint.MaxValue;
                else if (value < uint.MinValue)
                    value = uint.MinValue;
            }
            // Unparseable or empty text is rewritten as "0". An over-range value is rewritten as
            // 4294967295, so SendPeriod always parses. The caret keeps its distance from the end.
            int fromEnd = sendPeriodTextBox.TextLength - sendPeriodTextBox.SelectionStart;
            sendPeriodTextBox.Text = value.ToString();
            // The Math.Max guard works as in the min-period handler when the rewritten text is
            // shorter than the caret's old distance from the end.
            sendPeriodTextBox.SelectionStart = Math.Max(0, sendPeriodTextBox.TextLength - fromEnd);
        }

        /// <summary>
        /// Ограничивает введенное значение диапазоном uint
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            ulong value = 0;

            // Same parse-and-clamp rule as the two handlers above, applied to the hidden textBox3.
            if (ulong.TryParse(textBox3.Text, out value))
            {
                if (value > uint.MaxValue)
                    value = uint.MaxValue;
                else if (value < uint.MinValue)
                    value = uint.MinValue;
            }
            // Unlike the other two handlers, the caret position is not saved and restored around
            // this rewrite.
            textBox3.Text = value.ToString();
        }

        #endregion

        #region Компоненты

        /// <summary>
        /// Dispose releases this container only when it has been assigned.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label3;
        private Label label6;
        private Label label4;
        private ComboBox sleepComboBox;
        private Button saveButton;
        private Label label5;
        private CheckBox GPScheckBox;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label11;
        private Label label10;
        private Label label12;
        private CheckBox gprsEnable;
        private CheckBox sms24CheckBox;
        private TextBox sendPeriodTextBox;
        private TextBox textBox3;
        private NumericUpDown minPacNumericUpDown;
        private Button sendButton;
        private GroupBox groupBox1;
        private TextBox minPeriodTextBox;
        private CheckBox cellIDcheckBox;

        /// <summary>
        /// Освобождает используемые ресурсы
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы должны быть освобождены</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not from a finalizer,
            // matching the standard disposing pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls, including groupBox1 and
            // everything inside it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Создает и размещает компоненты формы
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.sleepComboBox = new ComboBox();
            this.label5 = new Label();
            this.GPScheckBox = new CheckBox();
            this.saveButton = new Button();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label12 = new Label();
            this.gprsEnable = new CheckBox();
            this.sms24CheckBox = new CheckBox();
            this.sendPeriodTextBox = new TextBox();
            this.textBox3 = new TextBox();
            this.minPacNumericUpDown = new NumericUpDown();
            this.sendButton = new Button();
            this.groupBox1 = new GroupBox();
            this.minPeriodTextBox = new TextBox();
            this.cellIDcheckBox = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.minPacNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.sleepComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.minPeriodTextBox, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.GPScheckBox, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cellIDcheckBox, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.saveButton, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label10, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.label12, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.gprsEnable, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.sms24CheckBox, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.sendPeriodTextBox, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBox3, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.minPacNumericUpDown, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.sendButton, 1, 9);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(244, 385);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(68, 65);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 2);
            this.label6.TabIndex = 6;
            this.label6.Text = "GSM Cell ID";
            this.label6.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(68, 45);
            this.label4.Name = "label4";
            this.label4.Size = new Size(64, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "GPS enable";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Sleep:";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 45);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Data save:";
            // 
            // sleepComboBox
            // 
            this.sleepComboBox.Dock = DockStyle.Fill;
            this.sleepComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sleepComboBox.FormattingEnabled = true;
            this.sleepComboBox.Items.AddRange(new object[] {
            "GSM offline",
            "GSM online"});
            this.sleepComboBox.Location = new Point(68, 3);
            this.sleepComboBox.Name = "sleepComboBox";
            this.sleepComboBox.Size = new Size(114, 21);
            this.sleepComboBox.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(68, 72);
            this.label5.Name = "label5";
            this.label5.Size = new Size(85, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Min. period (sec)";
            // 
            // GPScheckBox
            // 
            this.GPScheckBox.AutoSize = true;
            this.GPScheckBox.Dock = DockStyle.Fill;
            this.GPScheckBox.Location = new Point(188, 42);
            this.GPScheckBox.Name = "GPScheckBox";
            this.GPScheckBox.Size = new Size(54, 20);
            this.GPScheckBox.TabIndex = 2;
            this.GPScheckBox.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            this.saveButton.Dock = DockStyle.Fill;
            this.saveButton.Location = new Point(68, 93);
            this.saveButton.Margin = new Padding(3, 2, 3, 2);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(114, 20);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = "Save week time";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(3, 155);
            this.label7.Name = "label7";
            this.label7.Size = new Size(59, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Data send:";
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(68, 155);
            this.label8.Name = "label8";
            this.label8.Size = new Size(72, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "GPRS enable";
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(68, 181);
            this.label9.Name = "label9";
            this.label9.Size = new Size(90, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Send period (sec)";
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(68, 233);
            this.label11.Name = "label11";
            this.label11.Size = new Size(97, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Min. saved records";
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(68, 259);
            this.label10.Name = "label10";
            this.label10.Size = new Size(77, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "SMS24 enable";
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(68, 285);
            this.label12.Name = "label12";
            this.label12.Size = new Size(64, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Link timeout";
            this.label12.Visible = false;
            // 
            // gprsEnable
            // 
            this.gprsEnable.AutoSize = true;
            this.gprsEnable.Dock = DockStyle.Fill;
            this.gprsEnable.Location = new Point(188, 152);
            this.gprsEnable.Name = "gprsEnable";
            this.gprsEnable.Size = new Size(54, 20);
            this.gprsEnable.TabIndex = 6;
            this.gprsEnable.UseVisualStyleBackColor = true;
            // 
            // sms24CheckBox
            // 
            this.sms24CheckBox.AutoSize = true;
            this.sms24CheckBox.Dock = DockStyle.Fill;
            this.sms24CheckBox.Location = new Point(188, 256);
            this.sms24CheckBox.Name = "sms24CheckBox";
            this.sms24CheckBox.Size = new Size(54, 20);
            this.sms24CheckBox.TabIndex = 10;
            this.sms24CheckBox.UseVisualStyleBackColor = true;
            // 
            // sendPeriodTextBox
            // 
            this.sendPeriodTextBox.Dock = DockStyle.Fill;
            this.sendPeriodTextBox.Location = new Point(188, 178);
            this.sendPeriodTextBox.Name = "sendPeriodTextBox";
            this.sendPeriodTextBox.Size = new Size(54, 20);
            this.sendPeriodTextBox.TabIndex = 7;
            this.sendPeriodTextBox.TextChanged += new EventHandler(this.sendPeriodTextBox_TextChanged);
            // 
            // textBox3
            // 
            this.textBox3.Dock = DockStyle.Fill;
            this.textBox3.Location = new Point(188, 282);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(54, 20);
            this.textBox3.TabIndex = 11;
            this.textBox3.Visible = false;
            this.textBox3.TextChanged += new EventHandler(this.textBox3_TextChanged);
            // 
            // minPacNumericUpDown
            // 
            this.minPacNumericUpDown.Dock = DockStyle.Fill;
            this.minPacNumericUpDown.Location = new Point(188, 230);
            this.minPacNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.minPacNumericUpDown.Name = "minPacNumericUpDown";
            this.minPacNumericUpDown.Size = new Size(54, 20);
            this.minPacNumericUpDown.TabIndex = 9;
            // 
            // sendButton
            // 
            this.sendButton.Dock = DockStyle.Fill;
            this.sendButton.Location = new Point(68, 204);
            this.sendButton.Margin = new Padding(3, 2, 3, 2);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new Size(114, 20);
            this.sendButton.TabIndex = 8;
            this.sendButton.Text = "Send week time";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(250, 404);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // minPeriodTextBox
            // 
            this.minPeriodTextBox.Dock = DockStyle.Fill;
            this.minPeriodTextBox.Location = new Point(188, 70);
            this.minPeriodTextBox.Name = "minPeriodTextBox";
            this.minPeriodTextBox.Size = new Size(54, 20);
            this.minPeriodTextBox.TabIndex = 4;
            this.minPeriodTextBox.TextChanged += new EventHandler(this.minPeriodTextBox_TextChanged);
            // 
            // cellIDcheckBox
            // 
            this.cellIDcheckBox.AutoSize = true;
            this.cellIDcheckBox.Dock = DockStyle.Fill;
            this.cellIDcheckBox.Location = new Point(188, 68);
            this.cellIDcheckBox.Name = "cellIDcheckBox";
            this.cellIDcheckBox.Size = new Size(54, 1);
            this.cellIDcheckBox.TabIndex = 3;
            this.cellIDcheckBox.UseVisualStyleBackColor = true;
            this.cellIDcheckBox.Visible = false;
            // 
            // DeviceProfileDataUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DeviceProfileDataUserControl";
            this.Size = new Size(250, 404);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.minPacNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
