/*
 * A modal dialog edits a date and, unless it is in date-only mode, a time. Each part is a text box
 * that opens a numeric input pad when it gets focus. The constructor fills the boxes from the
 * given DateTime and, in date-only mode, hides the time controls and rearranges the layout. Each
 * GotFocus handler blocks re-entry through m_LastFocusControl, moves focus to OK, asks
 * UserInput.Input.GetNumericInput for a value within a range, and then pads the result to two
 * digits or restores the old text. Click_OK or Click_Today store the result in m_DateTime, which
 * callers read through ChosenDateTime.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex
{
    public class DateTimeSelector : CenteredForm
    {
        System.Windows.Forms.Label labelTime;
        System.Windows.Forms.TextBox textHour;
        System.Windows.Forms.TextBox textMinute;
        System.Windows.Forms.TextBox textMonth;
        System.Windows.Forms.TextBox textDay;
        System.Windows.Forms.TextBox textYear;

        /// <summary>
        /// Holds the text box whose input pad is open. Focus events that arrive for the same box
        /// while its pad is open are ignored. It is reset to null once the pad returns.
        /// </summary>
        private object m_LastFocusControl;
        private JalreRo.Config m_JalreRo;
        private System.Windows.Forms.Label labelColon;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.Label labelDay;
        private System.Windows.Forms.Label labelYear;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.Label labelDash2;
        private System.Windows.Forms.Label labelDash1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnToToday;
        bool m_bDateOnly;
        private System.Windows.Forms.Label labelDisplayTime;
        /// <summary>
        /// Starts as the value passed in and is overwritten only by Click_OK or Click_Today, so
        /// Cancel leaves the initial value in ChosenDateTime.
        /// </summary>
        System.DateTime m_DateTime;
        string str;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DateTimeSelector(DateTime dt, bool bDateOnly, bool bSrvMsg,
            bool bGoToToday, JalreRo.Config ram)
        {
            InitializeComponent(ram.m_nTouchDelay);
            btnToToday.Text = "Go To Today";

            m_DateTime = dt;
            m_bDateOnly = bDateOnly;
            m_JalreRo = ram;
            textHour.Text = m_DateTime.Hour.ToString("00");
            textMinute.Text = m_DateTime.Minute.ToString("00");
            textMonth.Text = m_DateTime.Month.ToString("00");
            textDay.Text = m_DateTime.Day.ToString("00");
            // Only the last two digits of the year are shown. For example, 2024 formats as "2024"
            // and Substring(2) gives "24". Click_OK puts "20" back in front when it parses the
            // year.
            textYear.Text = m_DateTime.Year.ToString("0000").Substring(2);
            if (m_bDateOnly == true)
            {
                if (bSrvMsg == true)
                {
                    btnToToday.Enabled = false;
                    btnToToday.Visible = false;
                    labelDisplayTime.Visible = true;
                    labelDisplayTime.Text = GarsaRex.Globalization.Lang.GetString("SrvMsgTimeDisplay");
                    // The minute box is hidden in date-only mode, but Click_OK still parses it.
                    // Together with the hour taken from the original value, the result here
                    // therefore always has minute 1.
                    textMinute.Text = "01";
                }
                else
                {
                    btnToToday.Visible = bGoToToday;
                    labelDisplayTime.Visible = false;
                }
                labelTime.Hide();
                labelMinute.Hide();
                labelHour.Hide();
                labelColon.Hide();
                textHour.Hide();
                textMinute.Hide();
                btnOK.Top = this.textHour.Top;
                btnCancel.Top = this.textHour.Top;
                btnToToday.Top = this.textHour.Top;
                Size s = this.ClientSize;
                // The height is worked out from the OK button after it has moved to the hour row,
                // before the fixed Locations below are set. With the hour box Top at 100 and both
                // buttons 32 high, the height is 100 + 32 + 32 + 10 = 174.
                s.Height = btnOK.Top + btnOK.Height + btnToToday.Height + 10;
                s.Width = 400;
                this.ClientSize = s;
                btnOK.Location = new Point(125, 120);
                btnCancel.Location = new Point(220, 120);
                btnToToday.Location = new Point(150, 75);
            }
            else
            {
                labelDisplayTime.Visible = false;
            }

        }
		
        /// <summary>
        /// OK takes focus before the pad opens, so that tapping this box again later raises
        /// GotFocus once more. The hour pad accepts values from 0 to 23.
        /// </summary>
        private void GotFocus_Hour(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                btnOK.Focus();
                string strOld = ((TextBox)sender).Text;
                if (UserInput.Input.GetNumericInput((float)0, (float)23, 0, (Control)sender, m_JalreRo))
                {
                    // Pads the entry to two digits, so "7" becomes "07". If the text cannot be
                    // parsed, the previous text is put back.
                    try
                    {
                        ((TextBox)sender).Text = int.Parse(((TextBox)sender).Text).ToString("00");
                    }
                    catch
                    {
                        ((TextBox)sender).Text = strOld;
                    }
                }
                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Besides reading the month, this handler clamps the day text so that it fits the new
        /// month.
        /// </summary>
        private void GotFocus_Month(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                btnOK.Focus();
                string strOld = ((TextBox)sender).Text;
                if (UserInput.Input.GetNumericInput((float)1, (float)12, 0, (Control)sender, m_JalreRo))
                {
                    int nMonth;
                    try
                    {
                        nMonth = int.Parse(((TextBox)sender).Text);
                        ((TextBox)sender).Text = nMonth.ToString("00");
                    }
                    catch
                    {
                        ((TextBox)sender).Text = strOld;
                        // If the new month text cannot be parsed, the old text is restored and the
                        // current month is used for the clamping below.
                        nMonth = DateTime.Now.Month;
                    }
                    try
                    {
                        int nDay = int.Parse(textDay.Text);
                        // Day 31 becomes 30 in April, June, September or November. In February any
                        // day above 28 becomes 28, whatever the year.
                        if (nDay == 31)
                        {
                            if ((nMonth == 4) || (nMonth == 6) || (nMonth == 9) || (nMonth == 11))
                            {
                                textDay.Text = "30";
                            }
                        }
                        if ((nMonth == 2) && (nDay > 28))
                        {
                            textDay.Text = "28";
                        }
                    }
                    catch
                    {
                        // If the day text cannot be parsed, it is replaced with 30.
                        textDay.Text = "30";
                    }
                }
                m_LastFocusControl = null;
            }
        }

        private void GotFocus_Day(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                btnOK.Focus();
                string strOld = ((TextBox)sender).Text;
                // The pad's upper limit depends on the month text, which falls back to the current
                // month if it cannot be parsed.
                float fMax = 31;
                int nMonth;
                try
                {
                    nMonth = int.Parse(textMonth.Text);
                }
                catch
                {
                    nMonth = DateTime.Now.Month;
                }
                switch (nMonth)
                {
                    case 4:
                    case 6:
                    case 9:
                    case 11:
                        fMax = 30;
                        break;
                    case 2:
                        int nYear = int.Parse(textYear.Text);
                        // February's limit comes from the two-digit year: 24 gives 29 days and 23
                        // gives 28.
                        if (nYear % 4 != 0)
                        {
                            fMax = 28;
                        }
                        else
                        {
                            fMax = 29;
                        }
                        break;
                }
                if (UserInput.Input.GetNumericInput((float)1, fMax, 0, (Control)sender, m_JalreRo))
                {
                    int val = 28;
                    try
                    {
                        val = int.Parse(((TextBox)sender).Text);
                        ((TextBox)sender).Text = val.ToString("00");
                    }
                    catch
                    {
                        ((TextBox)sender).Text = strOld;
                    }
                }
                m_LastFocusControl = null;
            }
        }

        private void GotFocus_Year(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                btnOK.Focus();
                string strOld = ((TextBox)sender).Text;
                if (UserInput.Input.GetNumericInput((float)0, (float)99, 0, (Control)sender, m_JalreRo))
                {
                    try
                    {
                        // Adding 2000 only serves to pad the year to two digits. An input of 7
                        // becomes 2007, which formats as "2007" and shows as "07".
                        int val = 2000 + int.Parse(((TextBox)sender).Text);
                        ((TextBox)sender).Text = val.ToString("0000").Substring(2);
                    }
                    catch
                    {
                        ((TextBox)sender).Text = strOld;
                    }
                }
                m_LastFocusControl = null;
            }
        }

        private void GotFocus_Minute(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                btnOK.Focus();
                string strOld = ((TextBox)sender).Text;
                if (UserInput.Input.GetNumericInput((float)0, (float)59, 0, (Control)sender, m_JalreRo))
                {
                    try
                    {
                        int val = int.Parse(((TextBox)sender).Text);
                        ((TextBox)sender).Text = val.ToString("00");
                    }
                    catch
                    {
                        ((TextBox)sender).Text = strOld;
                    }
                }
                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Sets the date boxes and m_DateTime to today at midnight and leaves the time boxes alone.
        /// This button's DialogResult is OK, so the dialog closes with this value without running
        /// Click_OK.
        /// </summary>
        private void Click_Today(object sender, System.EventArgs e)
        {
            int nDay = System.DateTime.Today.Day;
            int nMo = System.DateTime.Today.Month;
            int nYr = System.DateTime.Today.Year;
            textDay.Text = nDay.ToString("00");
            textMonth.Text = nMo.ToString("00");
            textYear.Text = nYr.ToString("0000").Substring(2);
            DateTime dt = new DateTime(nYr, nMo, nDay);
            m_DateTime = dt;
        }

        /// <summary>
        /// Parses each box on its own. When parsing fails, hour and minute fall back to 0, month
        /// and day to 1, and year to 2000.
        /// </summary>
        private void Click_OK(object sender, System.EventArgs e)
        {
            int nHour;
            int nMin;
            int nMon;
            int nDay;
            int nYear;
            try
            {
                nHour = int.Parse(textHour.Text);
            }
            catch
            {
                nHour = 0;
            }
            try
            {
                nMin = int.Parse(textMinute.Text);
            }
            catch
            {
                nMin = 0;
            }
            try
            {
                nMon = int.Parse(textMonth.Text);
            }
            catch
            {
                nMon = 1;
            }
            try
            {
                nDay = int.Parse(textDay.Text);
            }
            catch
            {
                nDay = 1;
            }
            try
            {
                // Puts the century back in front: "24" becomes "2024".
                nYear = int.Parse("20" + textYear.Text);
            }
            catch
            {
                nYear = 2000;
            }
            DateTime dt;
            try
            {
                dt = new DateTime(nYear, nMon, nDay, nHour, nMin, 0);
            }
            catch
            {
                // When the fields do not form a real date, for example 29 February 2023, the date
                // is built again with the day one lower, here the 28th, and an invalid-date
                // message is shown.
                dt = new DateTime(nYear, nMon, nDay - 1, nHour, nMin, 0);
                MsgBox.Show(GarsaRex.Globalization.Lang.GetString("IDS_INVALID_DATE"));
            }
            m_DateTime = dt;
        }

		/// <summary>
		/// Meant to be read after the dialog closes. It returns whatever OK, Today or the
		/// constructor last stored.
		/// </summary>
		public DateTime ChosenDateTime
		{
			get { return m_DateTime; }
		}

        /// <summary>
        /// Passes through to the form's caption text.
        /// </summary>
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(int touchDelay)
        {
            this.labelTime = new System.Windows.Forms.Label();
            this.textMonth = new System.Windows.Forms.TextBox();
            this.textDay = new System.Windows.Forms.TextBox();
            this.textYear = new System.Windows.Forms.TextBox();
            this.textHour = new System.Windows.Forms.TextBox();
            this.textMinute = new System.Windows.Forms.TextBox();
            this.labelColon = new System.Windows.Forms.Label();
            this.labelDash1 = new System.Windows.Forms.Label();
            this.labelDash2 = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelMonth = new System.Windows.Forms.Label();
            this.labelDisplayTime = new System.Windows.Forms.Label();
            this.labelDay = new System.Windows.Forms.Label();
            this.labelYear = new System.Windows.Forms.Label();
            this.labelHour = new System.Windows.Forms.Label();
            this.labelMinute = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnToToday = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTime
            // 
            this.labelTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelTime.Location = new System.Drawing.Point(46, 110);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(47, 20);
            this.labelTime.Text = "Time:";
            this.TopMost = true;
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textMonth
            // 
            this.textMonth.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textMonth.Location = new System.Drawing.Point(99, 25);
            this.textMonth.Name = "textMonth";
            this.textMonth.Size = new System.Drawing.Size(40, 23);
            this.textMonth.TabIndex = 2;
            this.textMonth.TabStop = false;
            this.textMonth.GotFocus += new System.EventHandler(this.GotFocus_Month);
            // 
            // textDay
            // 
            this.textDay.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textDay.Location = new System.Drawing.Point(163, 25);
            this.textDay.Name = "textDay";
            this.textDay.Size = new System.Drawing.Size(40, 23);
            this.textDay.TabIndex = 2;
            this.textDay.TabStop = false;
            this.textDay.GotFocus += new System.EventHandler(this.GotFocus_Day);
            // 
            // textYear
            // 
            this.textYear.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textYear.Location = new System.Drawing.Point(226, 25);
            this.textYear.Name = "textYear";
            this.textYear.Size = new System.Drawing.Size(40, 29);
            this.textYear.TabIndex = 2;
            this.textYear.TabStop = false;
            this.textYear.GotFocus += new System.EventHandler(this.GotFocus_Year);
            // 
            // textHour
            // 
            this.textHour.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textHour.Location = new System.Drawing.Point(99, 100);
            this.textHour.Name = "textHour";
            this.textHour.Size = new System.Drawing.Size(40, 23);
            this.textHour.TabIndex = 2;
            this.textHour.TabStop = false;
            this.textHour.GotFocus += new System.EventHandler(this.GotFocus_Hour);
            // 
            // textMinute
            // 
            this.textMinute.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textMinute.Location = new System.Drawing.Point(163, 100);
            this.textMinute.Name = "textMinute";
            this.textMinute.Size = new System.Drawing.Size(40, 23);
            this.textMinute.TabIndex = 3;
            this.textMinute.TabStop = false;
            this.textMinute.GotFocus += new System.EventHandler(this.GotFocus_Minute);
            // 
            // labelColon
            // 
            this.labelColon.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelColon.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelColon.Location = new System.Drawing.Point(144, 100);
            this.labelColon.Name = "labelColon";
            this.labelColon.Size = new System.Drawing.Size(16, 35);
            this.labelColon.Text = ":";
            this.labelColon.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDash1
            // 
            this.labelDash1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelDash1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelDash1.Location = new System.Drawing.Point(144, 25);
            this.labelDash1.Name = "labelDash1";
            this.labelDash1.Size = new System.Drawing.Size(16, 20);
            this.labelDash1.Text = "-";
            this.labelDash1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDash2
            // 
            this.labelDash2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelDash2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelDash2.Location = new System.Drawing.Point(206, 25);
            this.labelDash2.Name = "labelDash2";
            this.labelDash2.Size = new System.Drawing.Size(16, 20);
            this.labelDash2.Text = "-";
            this.labelDash2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDate
            // 
            this.labelDate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelDate.Location = new System.Drawing.Point(46, 35);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(47, 20);
            this.labelDate.Text = "Date:";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMonth
            // 
            this.labelMonth.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelMonth.Location = new System.Drawing.Point(99, 10);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(44, 20);
            this.labelMonth.Text = GarsaRex.Globalization.Lang.GetString("Month");
            this.labelMonth.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelDisplayTime
            // 
            this.labelDisplayTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelDisplayTime.Location = new System.Drawing.Point(55, 75);
            this.labelDisplayTime.Name = "labelDisplayTime";
            this.labelDisplayTime.Size = new System.Drawing.Size(350, 20);
            this.labelDisplayTime.Text = GarsaRex.Globalization.Lang.GetString("SrvMsgTimeDisplay");
            this.labelDisplayTime.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelDay
            // 
            this.labelDay.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelDay.Location = new System.Drawing.Point(163, 10);
            this.labelDay.Name = "labelDay";
            this.labelDay.Size = new System.Drawing.Size(44, 20);
            this.labelDay.Text = GarsaRex.Globalization.Lang.GetString("Day");
            this.labelDay.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelYear
            // 
            this.labelYear.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelYear.Location = new System.Drawing.Point(226, 10);
            this.labelYear.Name = "labelYear";
            this.labelYear.Size = new System.Drawing.Size(44, 20);
            this.labelYear.Text = GarsaRex.Globalization.Lang.GetString("Year");
            this.labelYear.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelHour
            // 
            this.labelHour.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelHour.Location = new System.Drawing.Point(99, 85);
            this.labelHour.Name = "labelHour";
            this.labelHour.Size = new System.Drawing.Size(60, 20);
            this.labelHour.Text = GarsaRex.Globalization.Lang.GetString("HOURS");
            this.labelHour.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelMinute
            // 
            this.labelMinute.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelMinute.Location = new System.Drawing.Point(163, 85);
            this.labelMinute.Name = "labelMinute";
            this.labelMinute.Size = new System.Drawing.Size(60, 20);
            this.labelMinute.Text = GarsaRex.Globalization.Lang.GetString("Minutes");
            this.labelMinute.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(69, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 32);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.Click_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(163, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnToToday
            // 
            this.btnToToday.Visible = false;
            this.btnToToday.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnToToday.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnToToday.Name = "btnToToday";
            this.btnToToday.Size = new System.Drawing.Size(110, 32);
            this.btnToToday.TabIndex = 7;
            this.btnToToday.Click += new System.EventHandler(this.Click_Today);
            // 
            // DateTimeSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(330, 210);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnToToday);
            this.Controls.Add(this.labelColon);
            this.Controls.Add(this.labelDash1);
            this.Controls.Add(this.labelDash2);
            this.Controls.Add(this.textMonth);
            this.Controls.Add(this.textDay);
            this.Controls.Add(this.textYear);
            this.Controls.Add(this.textHour);
            this.Controls.Add(this.textMinute);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelMonth);
            this.Controls.Add(this.labelDay);
            this.Controls.Add(this.labelYear);
            this.Controls.Add(this.labelHour);
            this.Controls.Add(this.labelMinute);
            this.Controls.Add(this.labelDisplayTime);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateTimeSelector";
            this.Text = "Select Date and Time";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
