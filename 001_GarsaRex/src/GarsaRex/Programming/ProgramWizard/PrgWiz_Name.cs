/*
 * Handles the naming step of the program wizard. Touching the name box opens a text-entry panel.
 * The returned text is checked for forbidden filename characters, then for an existing program
 * file under the user path, and a rejected name clears both the box and the stored path. The
 * stored path is written into the wizard on Back and on Next. Next then picks the first mode step
 * that the chamber and the current interval allow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

using WizardBase;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_Name.
	/// </summary>
	public class PrgWiz_Name : WizardBase.BaseInteriorStep
	{
		#region Local Data

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox textName;
		/// <summary>
		/// Holds the text box while its entry panel is open, so the focus change when the panel
		/// closes does not start a second edit.
		/// </summary>
		private object m_LastFocusControl;
		/// <summary>
		/// Full path of the program file for the accepted name, or empty when no name has been
		/// accepted; SaveData passes it to the wizard.
		/// </summary>
		private string m_strPath = "";

		#endregion
		#region Autocode

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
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

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblName.Location = new System.Drawing.Point(19, 58);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(56, 20);
			this.lblName.Text = "Name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textName
			// 
			this.textName.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.textName.Location = new System.Drawing.Point(83, 50);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(387, 35);
			this.textName.TabIndex = 1;
			this.textName.TabStop = false;
			this.textName.GotFocus += new System.EventHandler(this.GotFocus_Name);
			// 
			// PrgWiz_Name
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.textName);
			this.Controls.Add(this.lblName);
			this.Name = "PrgWiz_Name";
			this.Size = new System.Drawing.Size(490, 249);
			this.NextStep = "PrgWiz_Finish";
			this.PreviousStep = "PrgWiz_Intro";
			this.StepDescription = "Let's begin by giving this program a name.";
			this.StepTitle = "Setup";
			this.NumLinesToDraw = 0;
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		public PrgWiz_Name()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);
			this.textName.Text = "";
		}

		public PrgWiz_Name(string title, string desc)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Globalization.Lang.LoadStrings(this);			
			this.textName.Text = "";
			StepTitle = title;
			StepDescription = desc;
		}

		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			UpdateNavButtons();
		}

		protected override void OnBack()
		{
			// Saving on Back as well keeps the accepted path in the wizard when the user returns
			// to this step.
			SaveData();
			PreviousStep = "PrgWiz_Intro";
			base.OnBack ();
		}

		protected override void OnNext()
		{
			ProgramWizard wizard = (ProgramWizard)Wizard;

			SaveData();
			wizard.UpdateTitle();
			
			// Humidity comes first unless the current interval uses PTC or altitude, and PTC and
			// altitude are skipped if the interval uses humidity. For example, with humidity and
			// PTC both available and an interval marked for PTC, the first test fails and the
			// second sends the user to the PTC step.
			if (wizard.m_JalreRo.m_RTParams.humAvail && !wizard.m_Profile.CurrentInterval.m_bPTC && !wizard.m_Profile.CurrentInterval.m_bAltitude)
			{
				NextStep = "PrgWiz_Humidity";		// Go to humidity
			}
			else if (wizard.m_JalreRo.m_RTParams.ptcAvail && !wizard.m_Profile.CurrentInterval.m_bHumidity)
			{
				NextStep = "PrgWiz_PTC";			// Go to PTC
			}
			else if (wizard.m_JalreRo.m_RTParams.altAvail && !wizard.m_Profile.CurrentInterval.m_bHumidity)
			{
				NextStep = "PrgWiz_Altitude";		// Go to Altitude
			}
			else
			{
				NextStep = "PrgWiz_InitVal";		// Go to initial values
			}

			base.OnNext ();
		}
		private void UpdateNavButtons()
		{
			if (this.textName.Text == "")
			{
				NextStep = "";
			}
			else 
			{
				// OnNext replaces this target before moving on, so here only empty versus
				// non-empty matters: an empty name leaves no next step.
				NextStep = "PrgWiz_Humidity";		// Go to humidity
			}
			PreviousStep = "PrgWiz_Intro";		// Go to Intro
		}

		private void GotFocus_Name(object sender, System.EventArgs e)
		{
			TextBox txt = (TextBox)sender;

			// Editing not allowed
			if (txt.ReadOnly) return;

			// Guard against mutual recursion on SIP dismissal
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				// Move focus away so on return we'll get focus again.
				txt.Parent.Focus();

				// Display the Soft Input Panel
				if (GarsaRex.UserInput.Input.GetTextInput((Control)sender))
				{
					ProgramWizard wizard = (ProgramWizard)Wizard;
					// Built from the text straight after entry and before validation; both
					// rejection branches below reset it to empty.
					m_strPath = wizard.m_JalreRo.UserPath + this.textName.Text + ".mzp";

					// Check for invalid filename characters,
					// Do this before checking if the file exists.
					Regex expr = new Regex(@"[\\/:""*?<>|]");
					MatchCollection mc = expr.Matches(textName.Text);
					if (mc.Count > 0) 
					{
						MsgBox.Show(Globalization.Lang.GetString("IDS_INVALID_FILENAME"), 
							Globalization.Lang.GetString("IDS_PROGRAM_WIZ"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Asterisk, 
							MessageBoxDefaultButton.Button1);
						m_strPath = "";
						this.textName.Text = "";
					}
					else
					{
						// Check if this file already exists
						bool bExists = File.Exists(m_strPath);
						if (bExists)
						{
							MsgBox.Show(Globalization.Lang.GetString("IDS_PROGRAM_EXISTS"), 
										Globalization.Lang.GetString("IDS_PROGRAM_WIZ"), 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Asterisk, 
										MessageBoxDefaultButton.Button1);
							m_strPath = "";
							this.textName.Text = "";
						}
					}				

					// Runs after either rejection, so a cleared name also clears the next step.
					UpdateNavButtons();
				}

				// Clear guard, after the click that opened the panel has ended (under X its mouse-up
				// still goes to the text box and would focus it again)
				BeginInvoke((MethodInvoker)delegate { m_LastFocusControl = null; });
			}
		}

		private void SaveData()
		{
			ProgramWizard wizard = (ProgramWizard)Wizard;		
			wizard.m_ProgramPath = m_strPath;
		}
	}
}
