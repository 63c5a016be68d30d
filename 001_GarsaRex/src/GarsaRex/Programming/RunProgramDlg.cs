/*
 * Lets the user choose a stored .mzp program, the interval to start at and optionally a delayed
 * start time. The caller reads these choices through the properties after the dialog closes with
 * Run (OK) or Exit (Cancel). One constructor sets up a fresh run at interval 1; the other reopens
 * a pending delayed run and relabels Run with the CANCEL_DELAY string. OnLoad reads the program's
 * interval count and clears the selection when that count is -1. The focus handlers open modal
 * entry dialogs whose results are written back into the fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Controls;
using JalreRo;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.FileBrowser;
using GarsaRex.Programming;
using GarsaRex;

namespace GarsaRex.Programming
{
	/// <summary>
	/// Dialog box to run a program.
	/// </summary>

	public class RunProgramDlg : CenteredForm
	{
		/// <summary>
		/// Set while a focus handler's modal entry is open, so focus events raised during that
		/// entry do not start a second one.
		/// </summary>
		private object m_LastFocusControl;
		private JalreRo.Config	m_JalreRo;
		private string m_strFile;
		private string m_strPath;
		private bool m_bDelayedStart;
		private int m_iStartingInterval;
		private DateTime dtDelayedStart;
		/// <summary>
		/// Interval count from Profile.GetNumIntervals; -1 marks no usable program, and the count
		/// is the upper bound for the starting-interval entry.
		/// </summary>
		private int m_iNumIntervals;

		public string Path{ get { return m_strPath;} set { m_strPath=value;}}
		public bool DelayedStart{ get { return m_bDelayedStart;}}
		public int StartingInterval{ get { return m_iStartingInterval;}}
		public DateTime DelayedStartTime{get {return dtDelayedStart;}}

		//-----------------------------------------------

		// Windows generated stuff ---------------

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblProgramName;
		private System.Windows.Forms.TextBox textProgramName;
		private System.Windows.Forms.TextBox textNumIntervals;
		private System.Windows.Forms.TextBox textStartingInterval;
		private System.Windows.Forms.Label lblNumIntervals;
		private System.Windows.Forms.Label lblStartingInterval;
		private System.Windows.Forms.Button btnSelectProgram;
		private System.Windows.Forms.CheckBox checkDelayedStart;
		private GarsaRex.Controls.EtchedLine etchedLine1;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.TextBox textDelayedDateTime;

		public RunProgramDlg(string path, JalreRo.Config ram)
		{
			InitializeComponent();

			m_strPath = path;
			m_bDelayedStart = false;
			m_iStartingInterval = 1;
			dtDelayedStart = DateTime.Now;
            // Moves the default forward to the next whole minute: at 10:15:42 it adds 18 seconds,
            // giving 10:16:00, and at 10:15:00 it adds a full 60 seconds; the sub-second part is
            // left as is.
            dtDelayedStart = dtDelayedStart.AddSeconds(60 - dtDelayedStart.Second);
			m_JalreRo = ram;
			btnRun.Text = Lang.GetString("RUN");
		}
	
		//-----------------------------------------------

		public RunProgramDlg(string path, int start_int, DateTime dt, JalreRo.Config ram)
		{
			InitializeComponent();

			m_strPath = path;
			m_bDelayedStart = true;
			m_iStartingInterval = start_int;
			dtDelayedStart = dt;
			m_JalreRo = ram;
			btnRun.Text = Lang.GetString("CANCEL_DELAY");
		}
	
		//-----------------------------------------------
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// With no backslash LastIndexOf gives -1, so Substring(0) keeps the whole path as the
			// file name; an empty path gives an empty name.
			int i = m_strPath.LastIndexOfAny(new char[] { '\\', '/' });

			m_strFile = m_strPath.Substring(i+1);

			if (m_strPath.Length > 0)
			{
				m_iNumIntervals = Profile.GetNumIntervals(m_strPath);
			}
			else
			{
				m_iNumIntervals = -1;
			}
			
			// -1 (set above for an empty path, or returned by Profile.GetNumIntervals) resets the
			// display to no program, interval 1 and delayed start unchecked.
			if( -1 == m_iNumIntervals )
			{
				m_strPath = "";
				m_strFile = "";
		
				textProgramName.Text = "";
				textStartingInterval.Text = "1";
				textNumIntervals.Text = "0";
				checkDelayedStart.Checked = false;
			}
			else
			{
				textProgramName.Text = m_strFile;
				textStartingInterval.Text = m_iStartingInterval.ToString();
				textNumIntervals.Text = m_iNumIntervals.ToString();
				checkDelayedStart.Checked = m_bDelayedStart;
			}

			UpdateControls();

		}

		//-----------------------------------------------

		private void UpdateControls()
		{
			textDelayedDateTime.Text = Lang.GetLongDateTimeString(dtDelayedStart);
			textDelayedDateTime.Enabled = checkDelayedStart.Checked;
		}

		//-----------------------------------------------

		private void GotFocus_StartingInterval(object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				// An empty name means no program is chosen, so there is no interval range to enter
				// against.
				if (textProgramName.Text == "")
				{
					MsgBox.Show(Lang.GetString("CHOOSE_PROG"), Lang.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

					btnRun.Focus();

					return;
				}

				// Focus moves to Run before the modal entry, so a later tap on the box raises
				// GotFocus again.
				btnRun.Focus();

				// Entry is bounded from 1 to the interval count; only when it returns true is the
				// box text parsed back and truncated to an int, with any parse failure falling
				// back to interval 1.
				if (Input.GetNumericInput(1.0f, (float)m_iNumIntervals, 0, (Control)sender, m_JalreRo))
				{
					try
					{
						m_iStartingInterval = (int)Lang.ParseFloat(((Control)sender).Text);
					}
					catch
					{
						m_iStartingInterval = 1;
					}
				}

				m_LastFocusControl = null;
			}
		}

		//-----------------------------------------------

		private void Click_SelectProgram(object sender, System.EventArgs e)
		{
			string program = "";

			String[] filters = new String[1];
			filters[0] = ".mzp";

			btnRun.Focus();
			if (Explorer.Select(FileBrowser.BROWSER_ACCESS.Local, filters, m_JalreRo, ref program))
			{
				m_strPath = program;

				int i = m_strPath.LastIndexOfAny(new char[] { '\\', '/' });

				m_strFile = m_strPath.Substring(i+1);
		
				textProgramName.Text = m_strFile;
				// The interval count is re-read for the new program; the stored starting interval
				// is kept unless it exceeds the new count.
				m_iNumIntervals = Profile.GetNumIntervals(m_strPath);
				if( -1 == m_iNumIntervals )
				{
					m_strPath = "";
					m_strFile = "";
					textProgramName.Text = "";
					textNumIntervals.Text = "0";
				}
				else
				{
					textNumIntervals.Text = m_iNumIntervals.ToString();
				}
				if (m_iStartingInterval > m_iNumIntervals)
				{
					m_iStartingInterval = 1;
					textStartingInterval.Text = "1";
				}
			}
		}

		//-----------------------------------------------

		private void Click_DelayedStart(object sender, System.EventArgs e)
		{
			// The flag follows the checkbox, and UpdateControls enables the time box to match.
			m_bDelayedStart = checkDelayedStart.Checked;
			UpdateControls();
		}

		//-----------------------------------------------

		private void GotFocus_DateTime(object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				btnRun.Focus();

				// The picker opens at the current delayed start time; only an OK result replaces
				// that time.
				DateTimeSelector dts = new DateTimeSelector(dtDelayedStart, false, false, true, m_JalreRo);

				dts.Title = Lang.GetString( "IDS_SELECT_DELAYED_START_TITLE" );

				if (dts.ShowDialog() == DialogResult.OK)
				{
					dtDelayedStart = dts.ChosenDateTime;
					UpdateControls();
				}

				// A form shown with ShowDialog is hidden rather than disposed when it closes, so
				// it is disposed here.
				dts.Dispose();

				m_LastFocusControl = null;
			}
		}

		// Windows generated stuff ---------------

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProgramName = new System.Windows.Forms.Label();
			this.textProgramName = new System.Windows.Forms.TextBox();
			this.textNumIntervals = new System.Windows.Forms.TextBox();
			this.textStartingInterval = new System.Windows.Forms.TextBox();
			this.lblNumIntervals = new System.Windows.Forms.Label();
			this.lblStartingInterval = new System.Windows.Forms.Label();
			this.btnSelectProgram = new System.Windows.Forms.Button();
			this.checkDelayedStart = new System.Windows.Forms.CheckBox();
			this.btnRun = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.textDelayedDateTime = new System.Windows.Forms.TextBox();
			this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
			this.SuspendLayout();
			// 
			// lblProgramName
			// 
			this.lblProgramName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblProgramName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblProgramName.Location = new System.Drawing.Point(32, 5);
			this.lblProgramName.Name = "lblProgramName";
			this.lblProgramName.Size = new System.Drawing.Size(125, 20);
			this.lblProgramName.Text = "Program Name:";
			this.lblProgramName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textProgramName
			// 
			this.textProgramName.Location = new System.Drawing.Point(167, 4);
			this.textProgramName.Name = "textProgramName";
			this.textProgramName.ReadOnly = true;
			this.textProgramName.Size = new System.Drawing.Size(214, 23);
			this.textProgramName.TabIndex = 1;
			this.textProgramName.TabStop = false;
			// 
			// textNumIntervals
			// 
			this.textNumIntervals.Location = new System.Drawing.Point(167, 33);
			this.textNumIntervals.Name = "textNumIntervals";
			this.textNumIntervals.ReadOnly = true;
			this.textNumIntervals.Size = new System.Drawing.Size(52, 23);
			this.textNumIntervals.TabIndex = 3;
			this.textNumIntervals.TabStop = false;
			// 
			// textStartingInterval
			// 
			this.textStartingInterval.Location = new System.Drawing.Point(167, 62);
			this.textStartingInterval.Name = "textStartingInterval";
			this.textStartingInterval.Size = new System.Drawing.Size(52, 23);
			this.textStartingInterval.TabIndex = 4;
			this.textStartingInterval.TabStop = false;
			this.textStartingInterval.GotFocus += new System.EventHandler(this.GotFocus_StartingInterval);
			// 
			// lblNumIntervals
			// 
			this.lblNumIntervals.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblNumIntervals.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblNumIntervals.Location = new System.Drawing.Point(0, 34);
			this.lblNumIntervals.Name = "lblNumIntervals";
			this.lblNumIntervals.Size = new System.Drawing.Size(157, 20);
			this.lblNumIntervals.Text = "Number of Intervals:";
			this.lblNumIntervals.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblStartingInterval
			// 
			this.lblStartingInterval.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblStartingInterval.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblStartingInterval.Location = new System.Drawing.Point(10, 63);
			this.lblStartingInterval.Name = "lblStartingInterval";
			this.lblStartingInterval.Size = new System.Drawing.Size(147, 20);
			this.lblStartingInterval.Text = "Start At Interval:";
			this.lblStartingInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnSelectProgram
			// 
			this.btnSelectProgram.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSelectProgram.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.btnSelectProgram.ForeColor = System.Drawing.Color.Black;
			this.btnSelectProgram.Location = new System.Drawing.Point(239, 40);
			this.btnSelectProgram.Name = "btnSelectProgram";
			this.btnSelectProgram.Size = new System.Drawing.Size(142, 39);
			this.btnSelectProgram.TabIndex = 9;
			this.btnSelectProgram.Text = "Select Program...";
			this.btnSelectProgram.Click += new System.EventHandler(this.Click_SelectProgram);
			// 
			// checkDelayedStart
			// 
			this.checkDelayedStart.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.checkDelayedStart.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.checkDelayedStart.Location = new System.Drawing.Point(23, 101);
			this.checkDelayedStart.Name = "checkDelayedStart";
			this.checkDelayedStart.Size = new System.Drawing.Size(134, 20);
			this.checkDelayedStart.TabIndex = 10;
			this.checkDelayedStart.TabStop = false;
			this.checkDelayedStart.Text = "Delayed Start";
			this.checkDelayedStart.Click += new System.EventHandler(this.Click_DelayedStart);
			// 
			// btnRun
			// 
			this.btnRun.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRun.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnRun.ForeColor = System.Drawing.Color.Black;
			this.btnRun.Location = new System.Drawing.Point(67, 173);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(104, 42);
			this.btnRun.TabIndex = 13;
			this.btnRun.Text = "Run";
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.ForeColor = System.Drawing.Color.Black;
			this.btnExit.Location = new System.Drawing.Point(226, 173);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(104, 42);
			this.btnExit.TabIndex = 14;
			this.btnExit.Text = "Exit";
			// 
			// textDelayedDateTime
			// 
			this.textDelayedDateTime.Location = new System.Drawing.Point(142, 127);
			this.textDelayedDateTime.Name = "textDelayedDateTime";
			this.textDelayedDateTime.Size = new System.Drawing.Size(239, 23);
			this.textDelayedDateTime.TabIndex = 22;
			this.textDelayedDateTime.TabStop = false;
			this.textDelayedDateTime.GotFocus += new System.EventHandler(this.GotFocus_DateTime);
			// 
			// etchedLine1
			// 
			this.etchedLine1.BackColor = System.Drawing.Color.SteelBlue;
			this.etchedLine1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.etchedLine1.Location = new System.Drawing.Point(162, 111);
			this.etchedLine1.Name = "etchedLine1";
			this.etchedLine1.Size = new System.Drawing.Size(219, 10);
			this.etchedLine1.TabIndex = 11;
			this.etchedLine1.Text = "etchedLine1";
			// 
			// RunProgramDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(397, 228);
			this.ControlBox = false;
			this.Controls.Add(this.textDelayedDateTime);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnRun);
			this.Controls.Add(this.etchedLine1);
			this.Controls.Add(this.checkDelayedStart);
			this.Controls.Add(this.btnSelectProgram);
			this.Controls.Add(this.lblStartingInterval);
			this.Controls.Add(this.lblNumIntervals);
			this.Controls.Add(this.textStartingInterval);
			this.Controls.Add(this.textNumIntervals);
			this.Controls.Add(this.textProgramName);
			this.Controls.Add(this.lblProgramName);
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RunProgramDlg";
			this.Text = "Run Program Options";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
	}
}
