/*
 * Defines a grid column whose cell template is a DataGridViewCalendarCell and rejects, with
 * InvalidCastException, any template that is not null and not that type or a subclass.
 */
using System;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
	public class DataGridViewCalendarColumn : DataGridViewColumn
	{
		public DataGridViewCalendarColumn() : base(new DataGridViewCalendarCell())
		{
		}

		public override DataGridViewCell CellTemplate
		{
			get
			{ 
				return base.CellTemplate;
			}
			set
			{
				if (value != null && !typeof(DataGridViewCalendarCell).IsAssignableFrom(value.GetType()))
				{
					throw new InvalidCastException(Properties.Resources.DataGridViewCalendarColumnMustBeACalendarCell);
				}
				base.CellTemplate = value;
			}
		}
	}
}
