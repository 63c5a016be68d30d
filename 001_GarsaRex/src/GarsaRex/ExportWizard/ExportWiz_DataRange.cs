/*
 * A wizard page for choosing the time range and logging interval of an export. Each time the page
 * is shown, LoadData copies the start date, end date and interval from the owning ExportWizard
 * into this page's fields and text boxes. Focusing a date box opens a DateTimeSelector dialog, and
 * focusing the interval box opens numeric input. OnNext and OnBack call SaveData, which writes the
 * values back to the wizard before the base class changes page. Wizard must be an ExportWizard,
 * because every handler casts it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.ExportWizard
{
	/// <summary>
	/// Summary description for ExportWiz_DataRange.
	/// </summary>
	public class ExportWiz_DataRange : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblBegin;
		private System.Windows.Forms.TextBox textStartDate;
		private System.Windows.Forms.TextBox textEndDate;
		private System.Windows.Forms.Label lblEnd;
		private System.Windows.Forms.TextBox textLogInterval;
		private System.Windows.Forms.Label lblLogInterval;
		private System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Button HideMe;

		/// <summary>
		/// Set to the sender while that control's input dialog is open, then reset to null. A
		/// GotFocus raised by the same control in the meantime is ignored.
		/// </summary>
		private object m_LastFocusControl = null;

		/// <summary>
		/// The pair holds the dates the user picked. They reach the wizard only in SaveData, so
		/// cancelling a selector dialog leaves both unchanged.
		/// </summary>
		private DateTime m_StartDate; //<! local cache of the data for format on the page
		private DateTime m_EndDate; //<! local cache of the data for format on the page

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblBegin = new System.Windows.Forms.Label();
			this.textStartDate = new System.Windows.Forms.TextBox();
			this.textEndDate = new System.Windows.Forms.TextBox();
			this.lblEnd = new System.Windows.Forms.Label();
			this.textLogInterval = new System.Windows.Forms.TextBox();
			this.lblLogInterval = new System.Windows.Forms.Label();
			this.lblMinutes = new System.Windows.Forms.Label();
			this.HideMe = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblBegin
			// 
			this.lblBegin.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblBegin.Location = new System.Drawing.Point(29, 58);
			this.lblBegin.Name = "lblBegin";
			this.lblBegin.Size = new System.Drawing.Size(169, 20);
			this.lblBegin.Text = "Beginning Date:";
			this.lblBegin.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textStartDate
			// 
			this.textStartDate.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textStartDate.Location = new System.Drawing.Point(205, 57);
			this.textStartDate.Name = "textStartDate";
			this.textStartDate.Size = new System.Drawing.Size(187, 24);
			this.textStartDate.TabIndex = 1;
			this.textStartDate.TabStop = false;
			this.textStartDate.GotFocus += new System.EventHandler(this.GotFocus_StartDate);
			// 
			// textEndDate
			// 
			this.textEndDate.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textEndDate.Location = new System.Drawing.Point(205, 107);
			this.textEndDate.Name = "textEndDate";
			this.textEndDate.Size = new System.Drawing.Size(187, 24);
			this.textEndDate.TabIndex = 3;
			this.textEndDate.TabStop = false;
			this.textEndDate.GotFocus += new System.EventHandler(this.GotFocus_EndDate);
			// 
			// lblEnd
			// 
			this.lblEnd.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblEnd.Location = new System.Drawing.Point(29, 108);
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new System.Drawing.Size(169, 20);
			this.lblEnd.Text = "Ending Date:";
			this.lblEnd.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textLogInterval
			// 
			this.textLogInterval.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textLogInterval.Location = new System.Drawing.Point(205, 157);
			this.textLogInterval.Name = "textLogInterval";
			this.textLogInterval.Size = new System.Drawing.Size(61, 24);
			this.textLogInterval.TabIndex = 6;
			this.textLogInterval.TabStop = false;
			this.textLogInterval.GotFocus += new System.EventHandler(this.GotFocus_LogInterval);
			// 
			// lblLogInterval
			// 
			this.lblLogInterval.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblLogInterval.Location = new System.Drawing.Point(29, 158);
			this.lblLogInterval.Name = "lblLogInterval";
			this.lblLogInterval.Size = new System.Drawing.Size(169, 20);
			this.lblLogInterval.Text = "Logging Interval:";
			this.lblLogInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMinutes
			// 
			this.lblMinutes.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblMinutes.Location = new System.Drawing.Point(270, 158);
			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.Size = new System.Drawing.Size(122, 20);
			this.lblMinutes.Text = "Minutes";
			// 
			// HideMe
			// 
			this.HideMe.Location = new System.Drawing.Point(4, 260);
			this.HideMe.Name = "HideMe";
			this.HideMe.Size = new System.Drawing.Size(82, 17);
			this.HideMe.TabIndex = 10;
			this.HideMe.Text = "HideMe";
			// 
			// ExportWiz_DataRange
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.HideMe);
			this.Controls.Add(this.lblMinutes);
			this.Controls.Add(this.textLogInterval);
			this.Controls.Add(this.lblLogInterval);
			this.Controls.Add(this.textEndDate);
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.textStartDate);
			this.Controls.Add(this.lblBegin);
			this.Name = "ExportWiz_DataRange";
			this.NextStep = "ExportWiz_Comment";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_DataSelect";
			this.Size = new System.Drawing.Size(480, 280);
			this.StepDescription = "Select the time period and interval for the data you wish to export.";
			this.StepTitle = "Export Data";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
		#endregion

		public ExportWiz_DataRange()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent, so the controls passed in already exist.
			Lang.LoadStrings(this);
		}

		public ExportWiz_DataRange(string title,string desc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Lang.LoadStrings(this);

			// Assigned last, so the caller's title and description replace the values set during
			// construction.
			StepTitle = title;
			StepDescription = desc;
		}
	
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			// Reloads on every show, so values held by the wizard are displayed again when
			// returning to this page.
			LoadData();
		}

		protected override void OnNext()
		{
			// Save first, so the wizard already holds this page's values when the base class moves
			// to the next step.
			SaveData();
			base.OnNext ();
		}

		protected override void OnBack()
		{
			SaveData();
			base.OnBack ();
		}

		// load and save to the internal cache
		private void SaveData()
		{
			ExportWizard wiz = (ExportWizard)Wizard;

			wiz.m_StartDate = m_StartDate;
			wiz.m_EndDate = m_EndDate;
			
			try
			{
				// Any parse failure, such as the text "abc", stores 0.1, the same lower bound the
				// interval input uses.
				wiz.m_fLogInterval = Lang.ParseFloat(textLogInterval.Text);
			}
			catch
			{
				wiz.m_fLogInterval = 0.1f;
			}
		
		}

		private void LoadData()
		{
			ExportWizard wiz = (ExportWizard)Wizard;

			m_StartDate = wiz.m_StartDate;
			m_EndDate = wiz.m_EndDate;

			// Written with Lang.FloatToString, so that Lang.ParseFloat in SaveData can read the
			// text back.
			textLogInterval.Text = Lang.FloatToString(wiz.m_fLogInterval,1);

			UpdateControls();
		}


		// update the dependant controls
		private void UpdateControls()
		{
			// Shows the full month name and 24-hour time. These boxes only display the cached
			// dates and are never parsed.
			textStartDate.Text = m_StartDate.ToString("MMMM dd, yyyy HH:mm");
			textEndDate.Text = m_EndDate.ToString("MMMM dd, yyyy HH:mm");
		}
		private void GotFocus_StartDate(object sender, System.EventArgs e)
		{
			ExportWizard wiz = (ExportWizard)Wizard;

			if(m_LastFocusControl!=sender)
			{
				m_LastFocusControl = sender;
				
				// Focus moves to the HideMe button so the text box is never edited directly. The
				// dialog is the only way to change the value.
				HideMe.Focus();

				DateTimeSelector dtSelector = new DateTimeSelector(m_StartDate,false,false,false,wiz.m_JalreRo);
				dtSelector.Title = Lang.GetString("EXPORT_WIZ_START_DATE");
				if(dtSelector.ShowDialog()==DialogResult.OK)
				{
					this.m_StartDate = dtSelector.ChosenDateTime;
					UpdateControls();
				}

				// The selector is disposed whether the user pressed OK or cancelled.
				dtSelector.Dispose();

				m_LastFocusControl = null;
			}
		}

		private void GotFocus_EndDate(object sender, System.EventArgs e)
		{
			ExportWizard wiz = (ExportWizard)Wizard;

			if(m_LastFocusControl!=sender)
			{
				m_LastFocusControl = sender;
				
				HideMe.Focus();

				DateTimeSelector dtSelector = new DateTimeSelector(m_EndDate,false,false, true, wiz.m_JalreRo);
				dtSelector.Title = Lang.GetString("EXPORT_WIZ_END_DATE");
				if(dtSelector.ShowDialog()==DialogResult.OK)
				{
					this.m_EndDate = dtSelector.ChosenDateTime;
					UpdateControls();
				}

				dtSelector.Dispose();

				m_LastFocusControl = null;
			}
		}

		private void GotFocus_LogInterval(object sender, System.EventArgs e)
		{
			ExportWizard wiz = (ExportWizard)Wizard;
			TextBox textbox = (TextBox) sender;

			if(textbox.ReadOnly)
				return;

			if(m_LastFocusControl!=sender)
			{
				m_LastFocusControl = sender;
				
				// Focus moves off the box before numeric input is requested, as with the date
				// boxes.
				textbox.Parent.Focus();

				// 1440 is 24 × 60, the number of minutes in one day. The text is parsed into a
				// float later, in SaveData.
				Input.GetNumericInput(0.1f, 1440, 1, textbox,wiz.m_JalreRo);// 1 day max

				m_LastFocusControl = null;
			}
		}
	}
}
