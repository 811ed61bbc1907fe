using System;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
	/// <summary>
	/// The DateTimePicker that a DataGridViewCalendarCell edits its date with. Its value is handed
	/// to the grid as a short date string, which the cell parses back into a DateTime.
	/// </summary>
	public class DataGridViewCalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
	{
		private DataGridView dataGridView;
		private bool valueChanged = false;
		private int rowIndex;

		public DataGridViewCalendarEditingControl()
		{
			this.Format = DateTimePickerFormat.Short;
		}

		public object EditingControlFormattedValue
		{
			get
			{
				return this.Value.ToShortDateString();
			}
			set
			{
				// Text that does not parse, such as the empty text of a null cell, gives the current
				// time, as DataGridViewCalendarCell does.
				string text = value as string;
				DateTime date;
				if (text != null)
				{
					this.Value = DateTime.TryParse(text, out date) ? date : DateTime.Now;
				}
			}
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return EditingControlFormattedValue;
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			this.Font = dataGridViewCellStyle.Font;
			this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
			this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
		}

		public int EditingControlRowIndex
		{
			get { return rowIndex; }
			set { rowIndex = value; }
		}

		/// <summary>
		/// The picker keeps the keys it moves through its date parts with; the grid gets the rest.
		/// </summary>
		public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
		{
			switch (key & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Down:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
				case Keys.PageDown:
				case Keys.PageUp:
					return true;
				default:
					return !dataGridViewWantsInputKey;
			}
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{
		}

		public bool RepositionEditingControlOnValueChange
		{
			get { return false; }
		}

		public DataGridView EditingControlDataGridView
		{
			get { return dataGridView; }
			set { dataGridView = value; }
		}

		public bool EditingControlValueChanged
		{
			get { return valueChanged; }
			set { valueChanged = value; }
		}

		public Cursor EditingPanelCursor
		{
			get { return base.Cursor; }
		}

		/// <summary>
		/// Tells the grid that the cell is dirty, so the new date is committed when editing ends.
		/// </summary>
		protected override void OnValueChanged(EventArgs eventargs)
		{
			valueChanged = true;
			if (dataGridView != null)
			{
				dataGridView.NotifyCurrentCellDirty(true);
			}
			base.OnValueChanged(eventargs);
		}
	}
}
