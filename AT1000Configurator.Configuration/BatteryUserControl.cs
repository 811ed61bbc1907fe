namespace AT1000Configurator.Configuration
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using AT1000Configurator.Configuration.Properties;

    /// <summary>
    /// Содержит компоненты управления параметрами батареи
    /// </summary>
    public partial class BatteryUserControl : UserControl
    {
        /// <summary>
        /// Уровень остатка заряда батареи в процентах от 0 до 100 %
        /// </summary>
        private int _batteryLevel;

        /// <summary>
        /// Обработчик события нажатия кнопки обновления данных
        /// </summary>
        private event EventHandler _refreshButtonClick;
        /// <summary>
        /// Обработчик события нажатия кнопки сброса счетчика
        /// </summary>
        private event EventHandler _resetButtonClick;

        /// <summary>
        /// Обработчик события нажатия кнопки обновления данных
        /// </summary>
        public event EventHandler RefreshButtonClick
        {
            add { _refreshButtonClick += value; }
            remove { _refreshButtonClick -= value; }
        }
        /// <summary>
        /// Обработчик события нажатия кнопки сброса счетчика
        /// </summary>
        public event EventHandler ResetButtonClick
        {
            add { _resetButtonClick += value; }
            remove { _resetButtonClick -= value; }
        }

        /// <summary>
        /// Создает экземпляр объекта параметров батареи
        /// </summary>
        public BatteryUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Устанавливает уровень остатка заряда батареи 
        /// в процентах от 0 до 100 %
        /// </summary>
        public int BatteryLevel
        {
            set
            {
                // The level is clamped to 0..100 so it stays inside the progress bar's range. For
                // example, 130 is stored as 100 and -5 as 0.
                if (value > 100)
                {
                    _batteryLevel = 100;
                }
                else if (value < 0)
                {
                    _batteryLevel = 0;
                }
                else
                {
                    _batteryLevel = value;
                }
                // Передаем уровень в гадет 
                SetLevelToBar();
            }
        }

        /// <summary>
        /// Задает значение гадета в соответствии с величиной остатка заряда
        /// </summary>
        private void SetLevelToBar()
        {
            // This is always within 0..100 because the BatteryLevel setter clamps it.
            batteryBar.Value = _batteryLevel;

            // The bands are: 50 and above is green, 30 to 49 is yellow, 15 to 29 is orange, and
            // below 15 is red. For example, 42 shows yellow and 15 shows orange.
            if (_batteryLevel < 50 && _batteryLevel >= 30)
            {
                batteryBar.ForeColor = Color.Yellow;
            }
            else if (_batteryLevel < 30 && _batteryLevel >= 15)
            {
                batteryBar.ForeColor = Color.Orange;
            }
            else if (_batteryLevel < 15)
            {
                batteryBar.ForeColor = Color.Red;
            }
            else
            {
                batteryBar.ForeColor = Color.Green;
            }

            // This forces a repaint so the new colour appears at once.
            batteryBar.Refresh();

            // The label shows the clamped value. For example, a set of 130 displays "100%".
            levelLabel.Text = string.Format("{0}%", _batteryLevel.ToString());
        }

        /// <summary>
        /// Нажатие на кнопку обновления данных
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            OnRefreshButtonClick();
        }

        /// <summary>
        /// Обрабатывает нажатие на кнопку обновить
        /// </summary>
        protected void OnRefreshButtonClick()
        {
            _refreshButtonClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Нажатие на кнопку сброса счетчика
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The reset is sent only after the user confirms. Any answer other than Yes does
            // nothing.
            DialogResult result = MessageBox.Show(Resources.BatteryResetQuestion, "",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                OnResetButtonClick();
            }
        }

        /// <summary>
        /// Обрабатывает нажатие на кнопку сброса
        /// </summary>
        protected void OnResetButtonClick()
        {
            _resetButtonClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
