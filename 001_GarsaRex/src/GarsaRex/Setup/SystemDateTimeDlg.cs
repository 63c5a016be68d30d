/*
 * A dialog that shows the current local date and time in six text boxes and writes user-entered
 * values back to the system clock. A 100 ms timer refreshes each field from DateTime.Now until the
 * user changes one. Touching a box opens a numeric input for that field, with a range per field.
 * OK builds a SYSTEMTIME from all six boxes, checks it through the DateTime constructor and sets
 * the local time. On failure it shows an error and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace GarsaRex.Setup
{
	public class SystemDateTimeDlg : System.Windows.Forms.Form
	{		
		/// <summary>
		/// The text box whose input is in progress; a second GotFocus from the same box is ignored
		/// while this is set.
		/// </summary>
		object m_LastFocusControl;
		/// <summary>
		/// Set once any numeric input is accepted; from then on UpdateTime stops refreshing, so
		/// typed values are not overwritten by the clock.
		/// </summary>
		bool m_bChangedTime;
		/// <summary>
		/// Each editing flag is true only for the duration of its field's GetNumericInput call, so
		/// UpdateTime skips that one box.
		/// </summary>
		bool m_bEditingHours;
		bool m_bEditingMinutes;
		bool m_bEditingSeconds;
		bool m_bEditingMonth;
		bool m_bEditingDay;
		bool m_bEditingYear;
		private System.ComponentModel.IContainer components;
		JalreRo.Config m_JalreRo;

		private System.Windows.Forms.Label lblCurrentTime;
		private System.Windows.Forms.Label lblColon2;
		private System.Windows.Forms.Label lblColon1;
		private System.Windows.Forms.Label lblCurrentDate;
		private System.Windows.Forms.Label lblDash1;
		private System.Windows.Forms.Label lblDash2;
		private System.Windows.Forms.Label lblMonth;
		private System.Windows.Forms.Label lblDay;
		private System.Windows.Forms.Label lblYear;
		private System.Windows.Forms.Label lblHours;
		private System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Label lblSeconds;
		private System.Windows.Forms.TextBox textSeconds;
		private System.Windows.Forms.TextBox textMinutes;
		private System.Windows.Forms.TextBox textHours;
		private System.Windows.Forms.TextBox textMonth;
		private System.Windows.Forms.TextBox textDay;
		private System.Windows.Forms.TextBox textYear;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer tmrUpdate;


		public SystemDateTimeDlg(JalreRo.Config ram, int touchDelay)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent(touchDelay);
			m_JalreRo = ram;
		}

		void InitLayout()
		{
			// Only the width and height of rThisForm are used, so mapping it through the main
			// form's coordinates does not change the result.
			Rectangle rTopMost = Program.GetMainForm().RectangleToScreen(
				Program.GetMainForm().ClientRectangle);
			Rectangle rThisForm = Program.GetMainForm().RectangleToScreen(
				this.ClientRectangle);
			// Centres the dialog over the main form's client area, e.g. a left edge of 0 and a
			// width of 640 with a 304-wide dialog gives a left of (640 - 304) / 2 = 168.
			this.Left = rTopMost.Left + (rTopMost.Width - rThisForm.Width) / 2;
			this.Top = rTopMost.Top + (rTopMost.Height - rThisForm.Height) / 2;
		}

		void GotFocus_Seconds(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if (tb.ReadOnly == true)
				return;			
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				tb.Parent.Focus(); // So event is not repeatedly fired.
				m_bEditingSeconds = true;
				if (UserInput.Input.GetNumericInput(0, 59, 0, (Control)sender, m_JalreRo))
				{
					m_bChangedTime = true;
				}
				m_bEditingSeconds = false;
				m_LastFocusControl = null;								
			}
		}

		void GotFocus_Minutes(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if (tb.ReadOnly == true)
				return; 
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				tb.Parent.Focus(); // So event is not repeatedly fired.
				m_bEditingMinutes = true;
				if (UserInput.Input.GetNumericInput(0, 59, 0, (Control)sender, m_JalreRo))
				{
					m_bChangedTime = true;
				}
				m_bEditingMinutes = false;
				m_LastFocusControl = null;								
			}
		}

		void GotFocus_Hours(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if (tb.ReadOnly == true)
				return; 
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				tb.Parent.Focus(); // So event is not repeatedly fired.
				m_bEditingHours = true;
				if (UserInput.Input.GetNumericInput(0, 23, 0, (Control)sender, m_JalreRo))
				{
					m_bChangedTime = true;
				}
				m_bEditingHours = false;
				m_LastFocusControl = null;								
			}
		}

		void GotFocus_Month(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if (tb.ReadOnly == true)
				return; 
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				tb.Parent.Focus(); // So event is not repeatedly fired.
				m_bEditingMonth = true;
				// The day range below is 1 to 31 whatever the month; impossible dates such as 31
				// April are rejected only when OK is pressed.
				if (UserInput.Input.GetNumericInput(1, 12, 0, (Control)sender, m_JalreRo))
				{
					m_bChangedTime = true;
				}
				m_bEditingMonth = false;
				m_LastFocusControl = null;								
			}
		}

		void GotFocus_Year(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if (tb.ReadOnly == true)
				return; 
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				tb.Parent.Focus(); // So event is not repeatedly fired.
				m_bEditingYear = true;
				// The year is entered as two digits and OnClick_OK adds 2000 to it.
				if (UserInput.Input.GetNumericInput(0, 99, 0, (Control)sender, m_JalreRo))
				{
					m_bChangedTime = true;
				}
				m_bEditingYear = false;
				m_LastFocusControl = null;								
			}
		}

		void GotFocus_Day(object sender, System.EventArgs e)
		{	
			TextBox tb = (TextBox)sender;
			if (tb.ReadOnly == true)
				return; 
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				tb.Parent.Focus(); // So event is not repeatedly fired.
				m_bEditingDay = true;
				if (UserInput.Input.GetNumericInput(1, 31, 0, (Control)sender, m_JalreRo))
				{
					m_bChangedTime = true;
				}
				m_bEditingDay = false;
				m_LastFocusControl = null;								
			}
		}

		void OnTimer_Update(object sender, System.EventArgs e)
		{			
			UpdateTime();
		}

		/// <summary>
		/// Refreshes every box not being edited, but only until m_bChangedTime is set.
		/// </summary>
		void UpdateTime()
		{		
			if (m_bChangedTime == true)
				return;
			if (m_bEditingHours == false)
				textHours.Text = DateTime.Now.Hour.ToString("00");
			if (m_bEditingMinutes == false)
				textMinutes.Text = DateTime.Now.Minute.ToString("00");
			if (m_bEditingSeconds == false)
				textSeconds.Text = DateTime.Now.Second.ToString("00");
			if (m_bEditingMonth == false)
				textMonth.Text = DateTime.Now.Month.ToString("00");
			if (m_bEditingDay == false)
				textDay.Text = DateTime.Now.Day.ToString("00");
			if (m_bEditingYear == false)
				textYear.Text = DateTime.Now.Year.ToString("00").Substring(2);
		}

		void OnClick_OK(object sender, System.EventArgs e)
		{			
			tmrUpdate.Enabled = false;

			// GetLocalTime fills the struct first, so any field not set below keeps its current
			// value.
			SYSTEMTIME systemTime;
			GlobalMethods.GetLocalTime(out systemTime);
			for (int i = 0; i < 10; i++)
			{
				try
				{
					// Convert.ToUInt16 throws on empty or non-numeric text, which lands in the
					// catch below, e.g. "24" becomes 2000 + 24 = 2024.
					systemTime.wYear = (ushort)(2000 +
						Convert.ToUInt16(textYear.Text));
					systemTime.wMonth = Convert.ToUInt16(textMonth.Text);
					systemTime.wDay = Convert.ToUInt16(textDay.Text);
					systemTime.wHour = Convert.ToUInt16(textHours.Text);
					systemTime.wMinute = Convert.ToUInt16(textMinutes.Text);
					systemTime.wSecond = Convert.ToUInt16(textSeconds.Text);
					systemTime.wMilliseconds = 0;
					// Only validates the fields. It throws on a date that does not exist, such as
					// 30 February, before SetLocalTime is reached.
					new DateTime(systemTime.wYear, systemTime.wMonth, systemTime.wDay,
						systemTime.wHour, systemTime.wMinute, systemTime.wSecond);
					GlobalMethods.SetLocalTime(ref systemTime);
				}
				catch (System.Exception ex)
				{
					GlobalMethods.LogException(ex);
					MsgBox.Show(GarsaRex.Globalization.Lang.GetString("IDS_INVALID_DATE"));
					// Clearing DialogResult keeps the form open despite btnOK's DialogResult.OK,
					// and the timer is restarted so the boxes can refresh again.
					this.DialogResult = DialogResult.None;
					tmrUpdate.Enabled = true;
					return;
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Stops the refresh timer; the button's DialogResult.Cancel closes the dialog.
			tmrUpdate.Enabled = false;
		}

		private void SystemDateTimeDlg_Load(object sender, System.EventArgs e)
		{
			// Filling the boxes here means they show values before the first timer tick.
			InitLayout();
			UpdateTime();
		}
		#region Designer Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(int touchDelay)
		{
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.lblColon2 = new System.Windows.Forms.Label();
            this.lblColon1 = new System.Windows.Forms.Label();
            this.lblCurrentDate = new System.Windows.Forms.Label();
            this.lblDash1 = new System.Windows.Forms.Label();
            this.lblDash2 = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblHours = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.textSeconds = new System.Windows.Forms.TextBox();
            this.textMinutes = new System.Windows.Forms.TextBox();
            this.textHours = new System.Windows.Forms.TextBox();
            this.textMonth = new System.Windows.Forms.TextBox();
            this.textDay = new System.Windows.Forms.TextBox();
            this.textYear = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrUpdate = new System.Windows.Forms.Timer();

            this.SuspendLayout();
            // 
            // Dialog
            // 
            this.TopMost = true;
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCurrentTime.Location = new System.Drawing.Point(90, 109);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(100, 20);
            this.lblCurrentTime.Text = "Current Time";
            // 
            // lblColon2
            // 
            this.lblColon2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblColon2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblColon2.Location = new System.Drawing.Point(166, 153);
            this.lblColon2.Name = "lblColon2";
            this.lblColon2.Size = new System.Drawing.Size(16, 35);
            this.lblColon2.Text = ":";
            this.lblColon2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblColon1
            // 
            this.lblColon1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblColon1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblColon1.Location = new System.Drawing.Point(102, 153);
            this.lblColon1.Name = "lblColon1";
            this.lblColon1.Size = new System.Drawing.Size(16, 35);
            this.lblColon1.Text = ":";
            this.lblColon1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurrentDate
            // 
            this.lblCurrentDate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCurrentDate.Location = new System.Drawing.Point(90, 9);
            this.lblCurrentDate.Name = "lblCurrentDate";
            this.lblCurrentDate.Size = new System.Drawing.Size(100, 20);
            this.lblCurrentDate.Text = "Current Date";
            // 
            // lblDash1
            // 
            this.lblDash1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblDash1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDash1.Location = new System.Drawing.Point(100, 53);
            this.lblDash1.Name = "lblDash1";
            this.lblDash1.Size = new System.Drawing.Size(16, 20);
            this.lblDash1.Text = "-";
            this.lblDash1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDash2
            // 
            this.lblDash2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblDash2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDash2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDash2.Location = new System.Drawing.Point(164, 53);
            this.lblDash2.Name = "lblDash2";
            this.lblDash2.Size = new System.Drawing.Size(16, 20);
            this.lblDash2.Text = "-";
            this.lblDash2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMonth
            // 
            this.lblMonth.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMonth.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMonth.Location = new System.Drawing.Point(60, 31);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(44, 20);
            this.lblMonth.Text = GarsaRex.Globalization.Lang.GetString("Month");
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblDay
            // 
            this.lblDay.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDay.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDay.Location = new System.Drawing.Point(120, 31);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(44, 20);
            this.lblDay.Text = GarsaRex.Globalization.Lang.GetString("Day");
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblYear
            // 
            this.lblYear.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblYear.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblYear.Location = new System.Drawing.Point(184, 31);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(44, 20);
            this.lblYear.Text = GarsaRex.Globalization.Lang.GetString("Year");
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblHours
            // 
            this.lblHours.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHours.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHours.Location = new System.Drawing.Point(60, 129);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(44, 20);
            this.lblHours.Text = GarsaRex.Globalization.Lang.GetString("HOURS");
            this.lblHours.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblMinutes
            // 
            this.lblMinutes.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMinutes.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMinutes.Location = new System.Drawing.Point(120, 129);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(50, 20);
            this.lblMinutes.Text = GarsaRex.Globalization.Lang.GetString("Minutes");
            this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblSeconds
            // 
            this.lblSeconds.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblSeconds.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblSeconds.Location = new System.Drawing.Point(189, 129);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(60, 20);
            this.lblSeconds.Text = GarsaRex.Globalization.Lang.GetString("Seconds");
            this.lblSeconds.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // textSeconds
            // 
            this.textSeconds.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textSeconds.Location = new System.Drawing.Point(189, 152);
            this.textSeconds.Name = "textSeconds";
            this.textSeconds.Size = new System.Drawing.Size(45, 23);
            this.textSeconds.TabIndex = 7;
            this.textSeconds.TabStop = false;
            this.textSeconds.GotFocus += new System.EventHandler(GotFocus_Seconds);
            // 
            // textMinutes
            // 
            this.textMinutes.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textMinutes.Location = new System.Drawing.Point(120, 152);
            this.textMinutes.Name = "textMinutes";
            this.textMinutes.Size = new System.Drawing.Size(40, 23);
            this.textMinutes.TabIndex = 6;
            this.textMinutes.TabStop = false;
            this.textMinutes.GotFocus += new System.EventHandler(GotFocus_Minutes);
            // 
            // textHours
            // 
            this.textHours.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textHours.Location = new System.Drawing.Point(60, 152);
            this.textHours.Name = "textHours";
            this.textHours.Size = new System.Drawing.Size(40, 23);
            this.textHours.TabIndex = 5;
            this.textHours.TabStop = false;
            this.textHours.GotFocus += new System.EventHandler(GotFocus_Hours);
            // 
            // textMonth
            // 
            this.textMonth.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textMonth.Location = new System.Drawing.Point(60, 51);
            this.textMonth.Name = "textMonth";
            this.textMonth.Size = new System.Drawing.Size(40, 46);
            this.textMonth.TabIndex = 20;
            this.textMonth.TabStop = false;
            this.textMonth.GotFocus += new System.EventHandler(GotFocus_Month);
            // 
            // textDay
            // 
            this.textDay.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textDay.Location = new System.Drawing.Point(120, 51);
            this.textDay.Name = "textDay";
            this.textDay.Size = new System.Drawing.Size(40, 46);
            this.textDay.TabIndex = 20;
            this.textDay.TabStop = false;
            this.textDay.GotFocus += new System.EventHandler(GotFocus_Day);
            // 
            // textYear
            // 
            this.textYear.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textYear.Location = new System.Drawing.Point(184, 51);
            this.textYear.Name = "textYear";
            this.textYear.Size = new System.Drawing.Size(40, 46);
            this.textYear.TabIndex = 20;
            this.textYear.TabStop = false;
            this.textYear.GotFocus += new System.EventHandler(GotFocus_Year);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(90, 207);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 32);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(OnClick_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(90, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 32);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 100;
            this.tmrUpdate.Tick += new System.EventHandler(OnTimer_Update);
            // 
            // SystemDateTimeDlg
            // 
            this.AutoScroll = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(304, 325);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblColon2);
            this.Controls.Add(this.lblColon1);
            this.Controls.Add(this.lblCurrentDate);
            this.Controls.Add(this.lblDash1);
            this.Controls.Add(this.lblDash2);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.lblSeconds);
            this.Controls.Add(this.textSeconds);
            this.Controls.Add(this.textMinutes);
            this.Controls.Add(this.textHours);
            this.Controls.Add(this.lblCurrentTime);
            this.Controls.Add(this.textMonth);
            this.Controls.Add(this.textDay);
            this.Controls.Add(this.textYear);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "System Date / Time";
            this.ControlBox = false;
            this.Name = "SystemDateTimeDlg";
            this.Load += new System.EventHandler(this.SystemDateTimeDlg_Load);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
