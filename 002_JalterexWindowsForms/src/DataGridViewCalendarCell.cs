using System;
using System.Windows.Forms;
using System.Globalization;

namespace Jalterex.Windows.Forms
{
	public class DataGridViewCalendarCell : DataGridViewTextBoxCell
	{
		public DataGridViewCalendarCell()
		{
			// "d" is the current culture's short date pattern.
			this.Style.Format = "d";
		}

		public override void InitializeEditingControl(int rowIndex, object
        initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewCalendarEditingControl ctl = DataGridView.EditingControl as DataGridViewCalendarEditingControl;
			
			DateTime dt = System.DateTime.Now;

			// A value that is null or fails to parse in the current culture opens the editor at
			// the current time.
			if (RowIndex >= 0 && RowIndex < DataGridView.Rows.Count)
			{
				if (Value == null || !DateTime.TryParse(Value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
				{
					dt = System.DateTime.Now;
				}
			}

			ctl.Value = dt;
		}

		public override Type EditType
		{
			get
			{
				// Return the type of the editing contol that CalendarCell uses.
				return typeof(DataGridViewCalendarEditingControl);
			}
		}

		public override Type ValueType
		{
			get
			{
				// Return the type of the value that CalendarCell contains.
				return typeof(System.DateTime);
			}
		}

		/// <summary>
		/// New rows start at the current date and time.
		/// </summary>
		public override object DefaultNewRowValue
		{
			get
			{
				return System.DateTime.Now;
			}
		}
	}
}
