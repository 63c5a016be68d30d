/*
 * Collects the starting value of each of four channels for the current program interval and stores
 * it in the wizard's profile. Each time the step is shown, OnShowStep fills the boxes through
 * LoadData and picks the channels that apply from the interval's humidity, PTC and altitude flags.
 * It then packs the visible rows upward into the designer's slots. Values are entered through a
 * numeric input dialog opened from GotFocus_Values, which re-checks that every visible box is
 * filled. OnBack and OnNext call SaveData before the wizard leaves the step.
 */
using System;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using GarsaRex.UserInput;

using WizardBase;

namespace GarsaRex.Programming.ProgramWizard
{
	public class PrgWiz_InitVal: BaseInteriorStep
	{
		private System.ComponentModel.IContainer components;
		#region Windows Control Declarations
		private System.Windows.Forms.Label lblChan1;
		private System.Windows.Forms.TextBox textChan1;
		private System.Windows.Forms.TextBox textChan2;
		private System.Windows.Forms.Label lblChan2;
		private System.Windows.Forms.TextBox textChan3;
		private System.Windows.Forms.Label lblChan3;
		private System.Windows.Forms.TextBox textChan4;
		private System.Windows.Forms.Label lblChan4;
		#endregion
		/// <summary>
		/// Designer bounds captured once in the constructor, so each showing repacks rows from the
		/// original layout, not from positions moved by an earlier showing.
		/// </summary>
		private Collection<Rectangle> rectText = new Collection<Rectangle>();
		private Collection<Rectangle> rectLabel = new Collection<Rectangle>();
		private Collection<Label> lblChans = new Collection<Label>();
		private Collection<TextBox> textChans = new Collection<TextBox>();
		/// <summary>
		/// Per-channel visibility set in OnShowStep and read by the layout loop and GotFocus_Values
		/// to decide which boxes must be non-empty.
		/// </summary>
		private bool[] m_bChannels = new bool[4];
		/// <summary>
		/// Re-entry guard: holds the box whose focus event is being handled, so a second GotFocus
		/// from it during that handling is ignored.
		/// </summary>
		private object m_LastFocusControl = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region	Windows Designer Generated Code
		private void InitializeComponent()
		{
			this.lblChan1 = new System.Windows.Forms.Label();
			this.textChan1 = new System.Windows.Forms.TextBox();
			this.textChan2 = new System.Windows.Forms.TextBox();
			this.lblChan2 = new System.Windows.Forms.Label();
			this.textChan3 = new System.Windows.Forms.TextBox();
			this.lblChan3 = new System.Windows.Forms.Label();
			this.textChan4 = new System.Windows.Forms.TextBox();
			this.lblChan4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblChan1
			// 
			this.lblChan1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblChan1.Location = new System.Drawing.Point(112, 58);
			this.lblChan1.Name = "lblChan1";
			this.lblChan1.Size = new System.Drawing.Size(176, 20);
			this.lblChan1.Text = "Starting Air Temp Value:";
			this.lblChan1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textChan1
			// 
			this.textChan1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.textChan1.Location = new System.Drawing.Point(294, 50);
			this.textChan1.Name = "textChan1";
			this.textChan1.Size = new System.Drawing.Size(106, 35);
			this.textChan1.TabIndex = 1;
			this.textChan1.TabStop = false;
			this.textChan1.GotFocus += new System.EventHandler(this.GotFocus_Values);
			// 
			// textChan2
			// 
			this.textChan2.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.textChan2.Location = new System.Drawing.Point(294, 92);
			this.textChan2.Name = "textChan2";
			this.textChan2.Size = new System.Drawing.Size(106, 35);
			this.textChan2.TabIndex = 3;
			this.textChan2.TabStop = false;
			this.textChan2.GotFocus += new System.EventHandler(this.GotFocus_Values);
			// 
			// lblChan2
			// 
			this.lblChan2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblChan2.Location = new System.Drawing.Point(112, 100);
			this.lblChan2.Name = "lblChan2";
			this.lblChan2.Size = new System.Drawing.Size(176, 20);
			this.lblChan2.Text = "Starting Air Temp Value:";
			this.lblChan2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textChan3
			// 
			this.textChan3.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.textChan3.Location = new System.Drawing.Point(294, 134);
			this.textChan3.Name = "textChan3";
			this.textChan3.Size = new System.Drawing.Size(106, 35);
			this.textChan3.TabIndex = 6;
			this.textChan3.TabStop = false;
			this.textChan3.GotFocus += new System.EventHandler(this.GotFocus_Values);
			// 
			// lblChan3
			// 
			this.lblChan3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblChan3.Location = new System.Drawing.Point(112, 142);
			this.lblChan3.Name = "lblChan3";
			this.lblChan3.Size = new System.Drawing.Size(176, 20);
			this.lblChan3.Text = "Starting Air Temp Value:";
			this.lblChan3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textChan4
			// 
			this.textChan4.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.textChan4.Location = new System.Drawing.Point(294, 176);
			this.textChan4.Name = "textChan4";
			this.textChan4.Size = new System.Drawing.Size(106, 35);
			this.textChan4.TabIndex = 9;
			this.textChan4.TabStop = false;
			this.textChan4.GotFocus += new System.EventHandler(this.GotFocus_Values);
			// 
			// lblChan4
			// 
			this.lblChan4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblChan4.Location = new System.Drawing.Point(112, 183);
			this.lblChan4.Name = "lblChan4";
			this.lblChan4.Size = new System.Drawing.Size(176, 20);
			this.lblChan4.Text = "Starting Air Temp Value:";
			this.lblChan4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// PrgWiz_InitVal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.textChan4);
			this.Controls.Add(this.lblChan4);
			this.Controls.Add(this.textChan3);
			this.Controls.Add(this.lblChan3);
			this.Controls.Add(this.textChan2);
			this.Controls.Add(this.lblChan2);
			this.Controls.Add(this.textChan1);
			this.Controls.Add(this.lblChan1);
			this.Name = "PrgWiz_InitVal";
			this.NextStep = "PrgWiz_FinalVal";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_Altitude";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Enter the values you would like this interval to start at.";
			this.StepTitle = "Interval Beginning Values";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
		#endregion
		#region	Constructors and Destructors
		public PrgWiz_InitVal()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Globalize the UI. Refer to the Lang class for more detail.
			Globalization.Lang.LoadStrings(this);

			// Setup arrays for easy re-positioning of the controls
			rectText.Add(textChan1.Bounds);
			rectText.Add(textChan2.Bounds);
			rectText.Add(textChan3.Bounds);
			rectText.Add(textChan4.Bounds);

			rectLabel.Add(lblChan1.Bounds);
			rectLabel.Add(lblChan2.Bounds);
			rectLabel.Add(lblChan3.Bounds);
			rectLabel.Add(lblChan4.Bounds);

			lblChans.Add(lblChan1);
			lblChans.Add(lblChan2);
			lblChans.Add(lblChan3);
			lblChans.Add(lblChan4);

			textChans.Add(textChan1);
			textChans.Add(textChan2);
			textChans.Add(textChan3);
			textChans.Add(textChan4);
		}
		public PrgWiz_InitVal(string title, string desc)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);

			// Setup arrays for easy re-positioning of the controls
			rectText.Add(textChan1.Bounds);
			rectText.Add(textChan2.Bounds);
			rectText.Add(textChan3.Bounds);
			rectText.Add(textChan4.Bounds);

			rectLabel.Add(lblChan1.Bounds);
			rectLabel.Add(lblChan2.Bounds);
			rectLabel.Add(lblChan3.Bounds);
			rectLabel.Add(lblChan4.Bounds);

			lblChans.Add(lblChan1);
			lblChans.Add(lblChan2);
			lblChans.Add(lblChan3);
			lblChans.Add(lblChan4);

			textChans.Add(textChan1);
			textChans.Add(textChan2);
			textChans.Add(textChan3);
			textChans.Add(textChan4);

			// Change the title and description
			StepTitle = title;
			StepDescription = desc;
		}
		#endregion
		#region Event Handlers
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			ProgramWizard MyWizard = (ProgramWizard)Wizard;

			// Show the stored data
			LoadData();

			// Find out which channels are to be shown
			byte nAltChan = (byte)(MyWizard.m_JalreRo.m_iAltChan-1);
			byte nPTCChan = (byte)(MyWizard.m_JalreRo.m_iPTCChan-1);
			byte nHumChan = (byte)(MyWizard.m_JalreRo.m_iHumChan-1);
			for(byte nChan=0; nChan<4; nChan++)
			{
				bool bShowChan = false;

				// Branch order settles clashes: index 0 always shows, then humidity is tested
				// before PTC and PTC before altitude.
				if( nChan == 0)
				{
					// Always show air channel
					bShowChan = true;
				}
				else if( nChan == nHumChan)
				{
					bShowChan = MyWizard.m_Profile.CurrentInterval.m_bHumidity;
				}
				else if( nChan == nPTCChan)
				{
					bShowChan = MyWizard.m_Profile.CurrentInterval.m_bPTC;
				}
				else if( nChan == nAltChan)
				{
					bShowChan = MyWizard.m_Profile.CurrentInterval.m_bAltitude;
				}
								
				// Set visibility and save for the data transfer
				m_bChannels[nChan] = bShowChan;
				textChans[nChan].Visible = bShowChan;
				lblChans[nChan].Visible = bShowChan;
				// Labels of hidden channels are renamed too, using the channel's configured name.
				lblChans[nChan].Text = string.Format(Globalization.Lang.GetString("IDS_WIZ_STARTING_VAL"), MyWizard.m_JalreRo.m_AIConfig[nChan].name);
			}

			// Hides the PTC channel's reference channel, named by nRefPV, even if the loop above
			// showed it.
			if( MyWizard.m_Profile.CurrentInterval.m_bPTC && MyWizard.m_JalreRo.m_iPTCChan != 0)
			{
				// We don't want the reference channel to show, so turn it off
				byte nRef = MyWizard.m_JalreRo.m_AIConfig[nPTCChan].nRefPV;
				textChans[nRef].Visible = false;
				lblChans[nRef].Visible = false;
				m_bChannels[nRef] = false;
			}

			// Position the labels and text boxes
			byte visible = 0;
			bool bentered = true;
			// With channels 0 and 2 visible, channel 0 takes slot 0 and channel 2 takes slot 1,
			// the box at y 92, leaving no gap.
			for(byte n=0; n<4; n++)
			{
				if( m_bChannels[n])
				{
					lblChans[n].Bounds = rectLabel[visible];
					textChans[n].Bounds = rectText[visible];
					if( textChans[n].Text.Length == 0)
						bentered = false;
					visible++;
				}
			}
			// While any visible box is blank, NextStep is left empty, so this step offers no
			// forward target.
			if(bentered == true)
			{
				NextStep = "PrgWiz_FinalVal";
				PreviousStep = "PrgWiz_Altitude";
			}
			else
			{
				NextStep = "";
				PreviousStep = "PrgWiz_Altitude";
			}
		}
		protected override void OnBack()
		{
			ProgramWizard MyWizard = (ProgramWizard)Wizard;
			SaveData();

			// Altitude is tested first, then PTC, then humidity when neither PTC nor altitude is
			// set, else the name step. This replaces the altitude target set in OnShowStep.
			if (MyWizard.m_JalreRo.m_RTParams.altAvail && !(MyWizard.m_Profile.CurrentInterval.m_bHumidity))
			{
				PreviousStep = "PrgWiz_Altitude";
			}
			else if (MyWizard.m_JalreRo.m_RTParams.ptcAvail && !(MyWizard.m_Profile.CurrentInterval.m_bHumidity))
			{
				PreviousStep = "PrgWiz_PTC";
			}
			else if (MyWizard.m_JalreRo.m_RTParams.humAvail && !(MyWizard.m_Profile.CurrentInterval.m_bPTC) && !(MyWizard.m_Profile.CurrentInterval.m_bAltitude))
			{
				PreviousStep = "PrgWiz_Humidity";
			}
			else
			{
				PreviousStep = "PrgWiz_Name";
			}

			// Call the base class so that the next step gets presented
			base.OnBack ();
		}
		protected override void OnNext()
		{
			SaveData();

			// Restores the final-value target that OnShowStep or GotFocus_Values may have cleared.
			NextStep = "PrgWiz_FinalVal";

			// Call the base class so that the next step gets presented
			base.OnNext ();
		}
		#endregion
		#region Utilities
		private void LoadData()
		{
			ProgramWizard MyWizard= (ProgramWizard)Wizard;
			for(byte nChan=0; nChan<4; nChan++)
			{
				textChans[nChan].Text = MyWizard.m_JalreRo.FormatData(nChan, JalreRo.FORMAT.IV, MyWizard.m_Profile.CurrentInterval.m_fInitVal[nChan], 0);
			}
		}
		private void SaveData()
		{
			ProgramWizard MyWizard = (ProgramWizard)Wizard;

			// Save the points
			for(byte n=0; n<4; n++)
			{
				// All four boxes are parsed, hidden ones included, so a hidden channel keeps the
				// value LoadData put in it.
				MyWizard.m_Profile.CurrentInterval.m_fInitVal[n] = MyWizard.m_JalreRo.ParseData(n, JalreRo.FORMAT.IV, textChans[n].Text);
			}

			// Update the Air info, PTC may have changed it on us...
			if( MyWizard.m_Profile.CurrentInterval.m_bPTC)
			{
				byte nPtc = (byte)(MyWizard.m_JalreRo.m_iPTCChan-1);
				MyWizard.m_Profile.CurrentInterval.m_fInitVal[0] = MyWizard.m_Profile.CurrentInterval.m_fInitVal[nPtc];
			}
		}
		private void GotFocus_Values(object sender, System.EventArgs e)
		{
			ProgramWizard MyWizard= (ProgramWizard)Wizard;
			TextBox MyControl = (TextBox)sender;

			if (MyControl.ReadOnly)
				return;

			// The field is set before focus moves to the parent and the dialog opens, then cleared
			// afterwards.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				// Set focus to the parent control.
				this.Parent.Focus();
				// Completeness is rechecked only when the numeric input returns true.
				if (GarsaRex.UserInput.Input.GetNumericInput(MyControl, MyWizard.m_JalreRo))
				{
					bool bentered = true;
					for(byte n=0; n<4; n++)
					{
						if(m_bChannels[n] == true)
						{
							if(textChans[n].Text.Length == 0)
								bentered = false;
						}
					}
					if(bentered == false)
					{
						NextStep = "";
						PreviousStep = "PrgWiz_Altitude";
					}
					else
					{
						NextStep = "PrgWiz_FinalVal";
						PreviousStep = "PrgWiz_Altitude";
					}
				}
				m_LastFocusControl = null;
			}
		}
		#endregion
	}
}
