/*
 * Labels drawn over the month calendar of MZCalendar so that it reads in the program's language:
 * CalendarLabel shows the month and year (its Text) centred, and CalendarDaysLabel shows the seven
 * short day names, Sunday first, in equal columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.Controls
{
	public class CalendarLabel : Control
	{
		public CalendarLabel()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}
	}

	public class CalendarDaysLabel : Control
	{
		public CalendarDaysLabel()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// 4 January 1970 was a Sunday.
			DateTime day = new DateTime(1970, 1, 4);
			float width = this.ClientSize.Width / 7f;

			for (int i = 0; i < 7; i++, day = day.AddDays(1))
			{
				string name = Lang.GetShortDay(day);
				if (name.Length == 0)
					name = day.ToString("ddd");

				Rectangle rc = new Rectangle((int)(i * width), 0, (int)width, this.ClientSize.Height);
				TextRenderer.DrawText(e.Graphics, name, this.Font, rc, this.ForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}
	}
}
