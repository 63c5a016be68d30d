/*
 * Provides a small dialog for entering a time-left value as hours, minutes and seconds. The
 * constructor stores the starting values and shows each one as two digits. When a box gets focus,
 * its handler moves focus to OK, opens the numeric input with that field's range, and parses the
 * result back into the field. OK and Cancel only set DialogResult, and the caller reads the Hours,
 * Minutes and Seconds properties. Each field is updated as soon as it is edited, so the properties
 * carry edits even after Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.UserInput;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public class TimeLeftSelector : CenteredForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the box being edited, so a second GotFocus from the same box during input is
		/// ignored. It is reset to null afterwards so the box can be edited again.
		/// </summary>
		private Object m_LastFocusControl = null;
		private TextBox textHours;
		private TextBox textMinutes;
		private TextBox textSeconds;
		private Label label1;
		private Label label2;
		private Button btnOK;
		private Button btnCancel;
		private JalreRo.Config m_JalreRo;
		private int m_iHours;
		private int m_iMinutes;
		private int m_iSeconds;

		public int Hours
		{
			get { return m_iHours; }
		}
		public int Minutes
		{
			get { return m_iMinutes; }
		}
		public int Seconds
		{
			get { return m_iSeconds; }
		}

		#region Construction
		public TimeLeftSelector(int hours, int minutes, int seconds, JalreRo.Config ram)
			: base()
		{
			InitializeComponent();
			m_JalreRo = ram;
			m_iHours = hours;
			m_iMinutes = minutes;
			m_iSeconds = seconds;
			
			// The "00" format pads to two digits, so 5 shows as "05". Values above 99 print in
			// full.
			textHours.Text = m_iHours.ToString("00");
			textMinutes.Text = m_iMinutes.ToString("00");
			textSeconds.Text = m_iSeconds.ToString("00");
		}
		#endregion
		private void GotFocus_Hours(object sender, EventArgs e)
		{
			Control control = (Control)sender;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Focus moves off the box before input so that a later tap on it raises GotFocus
				// again.
				btnOK.Focus();
				int nValue = m_iHours;
				// Hours are limited to 0 through 99. If input returns false, both the field and
				// the box text are left unchanged.
				if (Input.GetNumericInput(0, 99, 0, control, m_JalreRo)) //2 places
				{
					try
					{
						// If parsing fails, the value from before the edit is restored. The box is
						// then reformatted, so "7" becomes "07".
						m_iHours = int.Parse(control.Text);
					}
					catch (System.Exception)
					{
						m_iHours = nValue;
					}
					control.Text = m_iHours.ToString("00");
				}
				m_LastFocusControl = null;
			}
		}


		private void GotFocus_Minutes(object sender, EventArgs e)
		{
			Control control = (Control)sender;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				btnOK.Focus();
				int nValue = m_iMinutes;
				// Minutes are limited to 0 through 59, and otherwise handled like hours.
				if (Input.GetNumericInput(0, 59, 0, control, m_JalreRo)) //2 places
				{
					try
					{
						m_iMinutes = int.Parse(control.Text);
					}
					catch (System.Exception)
					{
						m_iMinutes = nValue;
					}
					control.Text = m_iMinutes.ToString("00");
				}
				m_LastFocusControl = null;
			}
		}

		private void GotFocus_Seconds(object sender, EventArgs e)
		{
			Control control = (Control)sender;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				btnOK.Focus();
				int nValue = m_iSeconds;
				// Seconds are limited to 0 through 59, and otherwise handled like hours.
				if (Input.GetNumericInput(0, 59, 0, control, m_JalreRo)) //2 places
				{
					try
					{
						m_iSeconds = int.Parse(control.Text);
					}
					catch (System.Exception)
					{
						m_iSeconds = nValue;
					}
					control.Text = m_iSeconds.ToString("00");
				}
				m_LastFocusControl = null;
			}
		}


		#region Dispose
		//---------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		private void InitializeComponent()
		{
			this.textHours = new System.Windows.Forms.TextBox();
			this.textMinutes = new System.Windows.Forms.TextBox();
			this.textSeconds = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textHours
			// 
			this.textHours.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
			this.textHours.Location = new System.Drawing.Point(29, 24);
			this.textHours.Name = "textHours";
			this.textHours.Size = new System.Drawing.Size(41, 32);
			this.textHours.TabIndex = 0;
			this.textHours.TabStop = false;
			this.textHours.GotFocus += new System.EventHandler(GotFocus_Hours);
			// 
			// textMinutes
			// 
			this.textMinutes.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
			this.textMinutes.Location = new System.Drawing.Point(76, 24);
			this.textMinutes.Name = "textMinutes";
			this.textMinutes.Size = new System.Drawing.Size(41, 32);
			this.textMinutes.TabIndex = 1;
			this.textMinutes.TabStop = false;
			this.textMinutes.GotFocus += new System.EventHandler(GotFocus_Minutes);
			// 
			// textSeconds
			// 
			this.textSeconds.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
			this.textSeconds.Location = new System.Drawing.Point(123, 24);
			this.textSeconds.Name = "textSeconds";
			this.textSeconds.Size = new System.Drawing.Size(41, 32);
			this.textSeconds.TabIndex = 2;
			this.textSeconds.TabStop = false;
			this.textSeconds.GotFocus += new System.EventHandler(GotFocus_Seconds);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label1.Location = new System.Drawing.Point(64, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 20);
			this.label1.Text = ":";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label2.Location = new System.Drawing.Point(111, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 20);
			this.label2.Text = ":";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnOK.Location = new System.Drawing.Point(190, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 32);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCancel.Location = new System.Drawing.Point(190, 46);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 32);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// TimeLeftSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(304, 83);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.textSeconds);
			this.Controls.Add(this.textMinutes);
			this.Controls.Add(this.textHours);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TimeLeftSelector";
			this.Text = "Edit Time Left";
			this.ResumeLayout(false);

		}
	}
}
