/*
 * Wraps a MonthCalendar in a user control and passes its selection, range and today settings
 * straight through. On Windows CE it centres the calendar and lays two custom labels over it, a
 * month-year title and a day-names row. On other platforms it hides both labels and shrinks the
 * calendar font instead. Each date change waits for the touch delay, rewrites the title from the
 * selection start and then raises this control's own DateChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex;

namespace GarsaRex.Controls
{
	public class MZCalendar : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Milliseconds passed to Thread.Sleep on every date change, so this blocks the thread that
		/// handles the change for that long.
		/// </summary>
		private int m_TouchDelay;

		public MZCalendar(int touchDelay)
		{
			m_TouchDelay = touchDelay;
			// InitializeComponent must run first, because UpdateLang reads monthCalendar and both
			// labels, which are null until they are created.
			InitializeComponent();
			UpdateLang();
		}

		public event DateRangeEventHandler DateChanged;

		#region property members
		public DateTime SelectionStart
		{
			get { return monthCalendar.SelectionStart; }
			set { monthCalendar.SelectionStart = value; }
		}
		public DateTime SelectionEnd
		{
			get { return monthCalendar.SelectionEnd; }
			set { monthCalendar.SelectionEnd = value; }
		}
		public DateTime MaxDate
		{
			get { return monthCalendar.MaxDate; }
			set { monthCalendar.MaxDate = value; }
		}
		public DateTime MinDate
		{
			get { return monthCalendar.MinDate; }
			set { monthCalendar.MinDate = value; }
		}
		public int MaxSelectionCount
		{
			get { return monthCalendar.MaxSelectionCount; }
			set { monthCalendar.MaxSelectionCount = value; }
		}
		public bool ShowToday
		{
			get { return monthCalendar.ShowToday; }
			set { monthCalendar.ShowToday = value; }
		}
		public bool ShowTodayCircle
		{
			get { return monthCalendar.ShowTodayCircle; }
			set { monthCalendar.ShowTodayCircle = value; }
		}
		public DateTime TodayDate
		{
			get { return monthCalendar.TodayDate; }
			set { monthCalendar.TodayDate = value; }
		}
		#endregion
		private MonthCalendar monthCalendar;
		private CalendarLabel lblMonth;
		private CalendarDaysLabel lblDays;

		protected override void OnResize(EventArgs e)
		{
            if (GlobalMethods.IsWinCE())
            {
                // Integer centring: a 300-wide control and a 283-wide calendar give (300 - 283) /
                // 2 = 8.
                monthCalendar.Left = (this.Width - monthCalendar.Width) / 2;
                monthCalendar.Top = (this.Height - monthCalendar.Height) / 2;

                this.lblMonth.Top = (this.monthCalendar.Top + 8);
                // Insets the title by 10% on each side, truncated by the int casts: for 283, the
                // left is +28 (28.3) and the width is 283 - 56 = 227.
                this.lblMonth.Left = this.monthCalendar.Left + (int)(this.monthCalendar.Width * 0.1f);
                this.lblMonth.Width = this.monthCalendar.Width - (int)(this.monthCalendar.Width * 0.2f);

                // Places the day-names row 45 pixels below the calendar top, 1 pixel in from each
                // side.
                this.lblDays.Top = (this.monthCalendar.Top + 45);
                this.lblDays.Left = this.monthCalendar.Left + 1;
                this.lblDays.Width = this.monthCalendar.Width - 2;
            }
            else
            {
                lblDays.Visible = false;
                lblMonth.Visible = false;
                monthCalendar.Font = new Font("Tahoma", 13F);
            }

			base.OnResize(e);
		}

		private void OnMonthMouseDown(object sender, MouseEventArgs e)
		{
		}

		private void OnDateChanged(object sender, DateRangeEventArgs e)
		{
			// The wait comes before the label update and the event, so subscribers are notified
			// only after the delay.
			System.Threading.Thread.Sleep(m_TouchDelay);
			UpdateLang();
			// The sender passed on is the inner MonthCalendar, not this control.
			if (DateChanged != null) DateChanged(sender, e);
		}

		void UpdateLang()
		{
			DateTime dt = monthCalendar.SelectionStart;
			// The title follows SelectionStart, so a multi-day selection shows the month of its
			// first day.
			this.lblMonth.Text = Lang.GetMonthYearString(dt);
			this.lblMonth.Invalidate();

            this.lblDays.Refresh();
		}

		#region Designer Code
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.monthCalendar = new System.Windows.Forms.MonthCalendar();
			this.lblDays = new GarsaRex.Controls.CalendarDaysLabel();
			this.lblMonth = new GarsaRex.Controls.CalendarLabel();
			this.SuspendLayout();
			//
			// monthCalendar
			//
			this.monthCalendar.Font = new System.Drawing.Font("Tahoma", 14F);
			this.monthCalendar.Location = new System.Drawing.Point(0, 0);
			this.monthCalendar.Name = "monthCalendar";
			this.monthCalendar.ShowToday = false;
			this.monthCalendar.Size = new System.Drawing.Size(283, 255);
			this.monthCalendar.TabIndex = 0;
			this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.OnDateChanged);
			//
			// lblDays
			//
			this.lblDays.Font = new System.Drawing.Font("Tahoma", 14F);
			this.lblDays.Location = new System.Drawing.Point(1, 51);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(281, 24);
			this.lblDays.TabIndex = 2;
			this.lblDays.Text = "calendarDaysLabel1";
			//
			// lblMonth
			//
			this.lblMonth.Font = new System.Drawing.Font("Tahoma", 13F);
			this.lblMonth.Location = new System.Drawing.Point(30, 9);
			this.lblMonth.Name = "lblMonth";
			this.lblMonth.Size = new System.Drawing.Size(222, 33);
			this.lblMonth.TabIndex = 1;
			this.lblMonth.Text = "November, 2008";
			this.lblMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMonthMouseDown);
			//
			// MZCalendar
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.Controls.Add(this.lblDays);
			this.Controls.Add(this.lblMonth);
			this.Controls.Add(this.monthCalendar);
			this.Name = "MZCalendar";
			this.Size = new System.Drawing.Size(283, 233);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
