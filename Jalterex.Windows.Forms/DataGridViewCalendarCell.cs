using System;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;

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
            // Mono's DataGridViewTextBoxCell swaps in its own text box as the grid's editing control
            // and so disposes the calendar control; a new one is set through the grid's internal setter.
            if (!(DataGridView.EditingControl is DataGridViewCalendarEditingControl))
            {
                typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(DataGridView, new DataGridViewCalendarEditingControl());
            }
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
