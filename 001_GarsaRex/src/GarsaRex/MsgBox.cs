/*
 * Shows a custom modal message dialog in place of the standard message box. Each constructor
 * stores the text, caption, icon and button set, then calls ResizeDialog, which sizes the label
 * and form to the text and places the optional checkbox and the buttons. The static Show overloads
 * create a dialog, run it modally and return m_Result. m_Result is set by whichever button handler
 * or timer tick closes the form. OnLoad fills in the caption, text and icon when the form is first
 * shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for MsgBox.
	/// </summary>
	public class MsgBox : CenteredForm
	{
		/// <summary>
		/// Result reported when the timer closes the dialog before any button is pressed.
		/// </summary>
		private DialogResult		m_DefaultResult = DialogResult.OK;
		private MainForm			m_MainForm;

		private JalreRo.SYSTEM_ERRORS		m_Error;
		private string				m_strText;
		private string				m_strCaption;
		private MessageBoxIcon		m_Icon;
		/// <summary>
		/// Read by Show after ShowDialog returns. It stays DialogResult.None if the form closes
		/// without going through a button handler or the timer.
		/// </summary>
		public	DialogResult		m_Result;
		private MessageBoxButtons	m_Buttons;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label SysMessage;
		private System.Windows.Forms.PictureBox SysIcon;
		private System.Windows.Forms.CheckBox Shutup;
		private System.Windows.Forms.Button btnNo;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// Only this constructor sets m_MainForm and m_Error. With both set, ResizeDialog can show
		/// the checkbox and OnOK reports the acknowledgement. The button set is fixed to a single
		/// OK.
		/// </summary>
		public MsgBox(MainForm main, JalreRo.SYSTEM_ERRORS error,
					  string text, string caption, MessageBoxIcon icon) 
		{
			InitializeComponent();
			
			m_MainForm		= main;
			m_Error			= error;
			m_strText		= text;
			m_strCaption	= caption;
			m_Icon			= icon;
			m_Buttons		= MessageBoxButtons.OK;

			ResizeDialog(m_strCaption);
		}

		private MsgBox(string text, string title, 
			MessageBoxButtons buttons, MessageBoxIcon icon, 
			MessageBoxDefaultButton defbutton)
		{
			InitializeComponent();

			m_strText = text;
			m_strCaption = title;
			m_Icon = icon;
			m_Buttons = buttons;
			
			ResizeDialog(m_strCaption);
		}

		/// <summary>
		/// The timer is enabled before the form is shown. Its Tick fires from the message loop once
		/// ShowDialog runs and closes the form with defaultresult. A Windows Forms timer rejects an
		/// interval below 1 with ArgumentOutOfRangeException.
		/// </summary>
		public MsgBox(string text, string title, int timer,
					  MessageBoxButtons buttons, 
					  MessageBoxIcon icon, 
					  DialogResult defaultresult)
		{
			InitializeComponent();

			m_strText = text;
			m_strCaption = title;
			m_Icon = icon;
			m_Buttons = buttons;
			m_DefaultResult = defaultresult;

			timer1.Interval = timer;
			timer1.Enabled = true;
			
			ResizeDialog(m_strCaption);
		}

		public static DialogResult Show(string text)
		{
			return MsgBox.Show(text, "", 
				MessageBoxButtons.OK, MessageBoxIcon.None, 
				MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string title)
		{
			return MsgBox.Show(text, title, 
				MessageBoxButtons.OK, MessageBoxIcon.None, 
				MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string title,
			MessageBoxButtons buttons, MessageBoxIcon icon, 
			MessageBoxDefaultButton defbutton)
		{
			// The using block disposes the form, and with it the icon bitmap, once the result has
			// been read.
			using (MsgBox message = new MsgBox(text, title, 
				buttons, icon, defbutton))
			{
				message.ShowDialog();

				return message.m_Result;
			}
		}
	
		#region Methods

		/// <summary>
		/// Handles the first-position button. It maps the button set to that slot's result: OK,
		/// Yes, Abort or Retry. The timer is stopped first so a pending tick cannot overwrite the
		/// result.
		/// </summary>
		private void OnOK(object sender, EventArgs e)
		{
			this.timer1.Enabled = false;

			// Passes the checkbox state to the main form, so the error can be suppressed later.
			if (this.m_Error > 0 && this.m_MainForm != null)
				this.m_MainForm.SysMsgAck(this.m_Error, this.Shutup.Checked);

			if (this.m_Buttons == MessageBoxButtons.OK ||
				this.m_Buttons == MessageBoxButtons.OKCancel) 
			{
				this.m_Result = DialogResult.OK;
			}
			else if (this.m_Buttons == MessageBoxButtons.YesNo ||
					this.m_Buttons == MessageBoxButtons.YesNoCancel )
			{
				this.m_Result = DialogResult.Yes;
			}
			else if (this.m_Buttons == MessageBoxButtons.AbortRetryIgnore)
			{
				this.m_Result = DialogResult.Abort;
			}
			else if (this.m_Buttons == MessageBoxButtons.RetryCancel)
			{
				this.m_Result = DialogResult.Retry;
			}
			else this.m_Result = DialogResult.OK;

			this.Close();
		}

		/// <summary>
		/// The middle button means Retry in the Abort/Retry/Ignore layout and No otherwise.
		/// </summary>
		private void btnNo_Click(object sender, System.EventArgs e)
		{
			this.timer1.Enabled = false;

			switch (this.m_Buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					this.m_Result = DialogResult.Retry;
					break;
				case MessageBoxButtons.YesNo:
				case MessageBoxButtons.YesNoCancel:
					this.m_Result = DialogResult.No;
					break;
				default:
					this.m_Result = DialogResult.No;
					break;
			}

			this.Close();
		}

		/// <summary>
		/// The last button means Ignore in the Abort/Retry/Ignore layout and Cancel otherwise.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.timer1.Enabled = false;

			switch (this.m_Buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					this.m_Result = DialogResult.Ignore;
					break;
				case MessageBoxButtons.OKCancel:
				case MessageBoxButtons.RetryCancel:
				case MessageBoxButtons.YesNoCancel:
					this.m_Result = DialogResult.Cancel;
					break;
				default:
					this.m_Result = DialogResult.Cancel;
					break;
			}

			this.Close();
		}
		#endregion

		#region Overrides

		protected override void OnLoad(EventArgs e) 
		{
			base.OnLoad (e);
			
			this.Text			= this.m_strCaption;
			this.SysMessage.Text  = this.m_strText;
			Icon  ico			= null;

			// Any icon value without its own case, including None, falls back to the asterisk
			// image.
			switch (this.m_Icon)
			{
				case MessageBoxIcon.Asterisk:
					ico = GlobalMethods.GetIconFromResources("GarsaRex.Images.asterisk.ico");
					break;
				case MessageBoxIcon.Exclamation:
					ico = GlobalMethods.GetIconFromResources("GarsaRex.Images.exclamation.ico");
					break;
				case MessageBoxIcon.Hand:
					ico = GlobalMethods.GetIconFromResources("GarsaRex.Images.hand.ico");
					break;
				case MessageBoxIcon.Question:
					ico = GlobalMethods.GetIconFromResources("GarsaRex.Images.question.ico");
					break;
				default:	// No icon
					ico = GlobalMethods.GetIconFromResources("GarsaRex.Images.asterisk.ico");
					break;
			}

			// The bitmap is kept in SysIcon.Image and released in Dispose.
			this.SysIcon.Image = (Image)GetBitmapFromIcon(ico);
		}

		#endregion

		/// <summary>
		/// Draws the icon onto a bitmap of the icon's size over the picture box's background
		/// colour, so transparent pixels match the dialog. Any drawing failure yields null, which
		/// leaves the picture box empty.
		/// </summary>
		public Bitmap GetBitmapFromIcon(Icon ico)
		{
			try
			{
				Bitmap bitmap = new Bitmap(ico.Width, ico.Height);
				using ( Graphics im =  Graphics.FromImage( bitmap ) )
				{
					using ( Brush brush =  new SolidBrush(SysIcon.BackColor) )
					{
						im.FillRectangle(brush, this.ClientRectangle );
						im.DrawIcon( ico, 0, 0 );
					}
				}
				return bitmap;
			}
			catch (Exception) {}
			return null;
		}

		/// <summary>
		/// Runs from each constructor after the fields are set, so m_strText must be non-null. It
		/// measures the text one newline-separated line at a time. The widest line sets the width
		/// and the summed line heights set the label height.
		/// </summary>
		private void ResizeDialog(string caption)
		{
			SuspendLayout();

			int			slack, pad;
			float		max_x=0.0f, max_y=0.0f;
			Graphics	gr = null;

			try
			{
				gr = CreateGraphics();

				// Each measured line gets 70 extra pixels of width and 15 of vertical padding.
				slack = 70;
				pad = 15;

				SizeF sizef;
				Rectangle lblrect = this.SysMessage.Bounds;
				int start, stop;
				
				start = 0;

				// Example: for "ab\ncd", the loop measures "ab", finds no further newline and
				// stops with start at 3. The block after the loop then measures "cd". A trailing
				// newline adds no extra line.
				stop = this.m_strText.IndexOf('\n', start);
				if (stop == -1)
					stop = this.m_strText.Length;

				while (stop != -1)
				{
					string line = this.m_strText.Substring(start, stop - start);

					line = line.TrimEnd(new Char[0]);

					// A blank line is measured as "0", so it still adds one text line's height.
					if (line == "") line = "0";

					sizef = gr.MeasureString(line, this.Font);

					sizef.Width += slack;

					max_y += sizef.Height + pad;

					// max_x is measured from the form's left edge, so it includes the label's left
					// offset. For example, Left 66 plus a 200 + 70 wide line gives 336, a label
					// width of 337 and a client width of 387.
					if (this.SysMessage.Left + sizef.Width > max_x)
						max_x = this.SysMessage.Left + sizef.Width;
					
					if (stop < this.m_strText.Length - 1)
					{
						start = stop + 1;
						stop = this.m_strText.IndexOf('\n', start);
					}
					else
					{
						start = stop + 1;
						stop = -1;
					}
				}

				if (start < this.m_strText.Length)
				{
					stop = this.m_strText.Length;

					string line = this.m_strText.Substring(start, stop - start);

					line = line.TrimEnd(new Char[0]);

					sizef = gr.MeasureString(line, this.Font);

					sizef.Width += slack;

					max_y += sizef.Height + pad;

					if (this.SysMessage.Left + sizef.Width > max_x)
						max_x = this.SysMessage.Left + sizef.Width;
				}

				if (max_x == 0.0f)
				{
					sizef = gr.MeasureString(this.m_strText, this.Font);

					sizef.Width += slack;

					max_x = this.SysMessage.Left + sizef.Width;
				}

				if (max_x >= lblrect.Width)
					lblrect.Width = (int)(max_x + 1);
				else
					lblrect.Width = (int)(max_x + 1);

				lblrect.Height = (int)(max_y + 1);
				this.SysMessage.Bounds = lblrect;
				
				// 50 pixels of right margin turn the label's extent into the client width.
				max_x += 50;

				// The checkbox appears only with a main form and either the low-water warning or,
				// at sufficient access level, WARN_NUM_CM or WARN_NUM_TA. The level threshold is
				// 9, or 5 on CDS5 chambers, which use their own access level.
				if ((this.m_MainForm != null) &&
					(this.m_Error == JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR ||
					 (this.m_MainForm.m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 &&
					  (byte)this.m_MainForm.m_TickLoop.m_JalreRo.m_AccessLevel >= 9 &&
					 (this.m_Error == JalreRo.SYSTEM_ERRORS.WARN_NUM_CM ||
					  this.m_Error == JalreRo.SYSTEM_ERRORS.WARN_NUM_TA)) ||
					 (this.m_MainForm.m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 &&
					  (byte)this.m_MainForm.m_TickLoop.m_JalreRo.m_CDS5AccessLevel >= 5 &&
					 (this.m_Error == JalreRo.SYSTEM_ERRORS.WARN_NUM_CM ||
					  this.m_Error == JalreRo.SYSTEM_ERRORS.WARN_NUM_TA))))
				{
					// Centres the checkbox across the client width but never lets it start left of
					// the message label.
					int x = (int)max_x / 2 - this.Shutup.Width / 2;

					if (x < this.SysMessage.Left)
						x = this.SysMessage.Left;

					this.Shutup.Left = x;
					this.Shutup.Top = lblrect.Bottom + 10;

					this.Shutup.Show();

					this.btnOK.Top = this.btnNo.Top = this.btnCancel.Top = this.Shutup.Bottom + 10;
				}
				else
				{
					this.btnOK.Top = this.btnNo.Top = this.btnCancel.Top = lblrect.Bottom + 10;
				}

				// The height ends 10 pixels below the button row, which sits below the checkbox or
				// the label.
				Size newsize = new Size((int)(max_x + 1), btnOK.Top + btnOK.Height + 10);
				this.ClientSize = newsize;

			}
			finally
			{
				if (gr != null)
				{
					gr.Dispose();
					gr = null;
				}
			}

			// Called after the client width is final, because the button positions are centred on
			// max_x.
			ArrangeButtons(max_x);

			ResumeLayout();
		}

		/// <summary>
		/// Relabels the three fixed buttons for the button set and hides unused ones. Three-button
		/// layouts centre the middle button. Two-button layouts leave a 10-pixel gap centred on
		/// max_x / 2. For example, with max_x 386 and width 72, the first button spans 116–188 and
		/// the second starts at 198.
		/// </summary>
		private void ArrangeButtons(float max_x)
		{
			switch (m_Buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					btnOK.Text		= Lang.GetString("ABORT");
					btnNo.Text		= Lang.GetString("RETRY");
					btnCancel.Text	= Lang.GetString("IGNORE");

					btnNo.Left = (int)max_x / 2 - btnOK.Width / 2;
					btnOK.Left = btnNo.Left - btnOK.Width - 10;
					btnCancel.Left = btnNo.Right + 10;
					break;
				case MessageBoxButtons.OK:
					btnOK.Text = Lang.GetString("OK");

					btnNo.Hide();
					btnCancel.Hide();

					btnOK.Left = (int)max_x / 2 - btnOK.Width / 2;
					break;
				case MessageBoxButtons.OKCancel:
					btnOK.Text		= Lang.GetString("OK");
					btnNo.Hide();
					btnCancel.Text	= Lang.GetString("CANCEL");

					btnOK.Left = (int)max_x / 2 - btnOK.Width - 5;
					btnCancel.Left = btnOK.Right + 10;
					break;
				case MessageBoxButtons.RetryCancel:
					btnOK.Text		=Lang.GetString("RETRY");
					btnNo.Hide();
					btnCancel.Text	= Lang.GetString("CANCEL");

					btnOK.Left = (int)max_x / 2 - btnOK.Width - 5;
					btnCancel.Left = btnOK.Right + 10;
					break;
				case MessageBoxButtons.YesNo:
					btnOK.Text		= Lang.GetString("YES");
					btnNo.Text		= Lang.GetString("NO");
					btnCancel.Hide();

					btnOK.Left = (int)max_x / 2 - btnOK.Width - 5;
					btnNo.Left = btnOK.Right + 10;
					break;
				case MessageBoxButtons.YesNoCancel:
					btnOK.Text = Lang.GetString("YES");
					btnNo.Text = Lang.GetString("NO");
					btnCancel.Text = Lang.GetString("CANCEL");

					btnNo.Left = (int)max_x / 2 - btnOK.Width / 2;
					btnOK.Left = btnNo.Left - btnOK.Width - 10;
					btnCancel.Left = btnNo.Right + 10;
					break;
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so the tick cannot fire again while the form is closing.
			this.timer1.Enabled = false;
			this.m_Result = m_DefaultResult;
			this.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The icon bitmap created in OnLoad belongs to this form, so it is disposed here
				// along with the timer.
				timer1.Dispose();
				if(SysIcon.Image != null)
					SysIcon.Image.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.SysMessage = new System.Windows.Forms.Label();
			this.SysIcon = new System.Windows.Forms.PictureBox();
			this.Shutup = new System.Windows.Forms.CheckBox();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.Location = new System.Drawing.Point(63, 166);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 30);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// SysMessage
			// 
			this.SysMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.SysMessage.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.SysMessage.Location = new System.Drawing.Point(66, 17);
			this.SysMessage.Name = "SysMessage";
			this.SysMessage.Size = new System.Drawing.Size(456, 99);
			this.SysMessage.Text = "label1";
			// 
			// SysIcon
			// 
			this.SysIcon.BackColor = System.Drawing.Color.SteelBlue;
			this.SysIcon.Location = new System.Drawing.Point(18, 8);
			this.SysIcon.Name = "SysIcon";
			this.SysIcon.Size = new System.Drawing.Size(32, 32);
			// 
			// Shutup
			// 
			this.Shutup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.Shutup.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.Shutup.Location = new System.Drawing.Point(70, 128);
			this.Shutup.Name = "Shutup";
			this.Shutup.Size = new System.Drawing.Size(347, 20);
			this.Shutup.TabIndex = 3;
			this.Shutup.Text = "Don\'t show this again";
			this.Shutup.Visible = false;
			// 
			// btnNo
			// 
			this.btnNo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnNo.Location = new System.Drawing.Point(141, 166);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(72, 30);
			this.btnNo.TabIndex = 6;
			this.btnNo.Text = "No";
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.Location = new System.Drawing.Point(219, 166);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 30);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// MsgBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(543, 199);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.Shutup);
			this.Controls.Add(this.SysIcon);
			this.Controls.Add(this.SysMessage);
			this.Controls.Add(this.btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MsgBox";
			this.Text = "MsgBox";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
