/*
 * Final page of the program wizard. It shows a completion message and swaps the wizard title while
 * it is on screen. On Finish it asks the wizard to save the program it has built. Going back
 * restores the wizard's default title, so the finished title does not carry over to earlier steps.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace GarsaRex.Programming.ProgramWizard
{
	//=============================================================
	public class PrgWiz_Finish : WizardBase.BaseExteriorStep
	{
		private System.Windows.Forms.Label Prg_FinishInfo;
	//=============================================================
	// Private Variable Declarations
	/// <summary> 
	/// Required designer variable.
	/// </summary>
		private System.ComponentModel.IContainer components = null;
	//=============================================================
	// Default Constructor and Initializer
		public PrgWiz_Finish()
		{
          // This call is required by the Windows.Forms Form Designer.
          InitializeComponent();
          // Localized strings are applied only after InitializeComponent has created the label
          // they change.
          Globalization.Lang.LoadStrings(this);

		}

		public PrgWiz_Finish( string title, string desc )
		{
          // This call is required by the Windows.Forms Form Designer.
          InitializeComponent();
          // Check XML file to see if a language file needs to be loaded ...
			Globalization.Lang.LoadStrings(this);
			// Set your title and desciption
			StepTitle = title;
			// The caller's title and description replace the designer defaults, because they are
			// set after both InitializeComponent and LoadStrings.
			StepDescription = desc;				
		}
	//=============================================================
	// Public Properties

	//=============================================================
	// Private Methods
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;
			// Runs through the ShowStep event wired in InitializeComponent, so the wizard shows
			// the localized finished title for as long as this step is up.
			wiz.UpdateTitle( Globalization.Lang.GetString("PRG_WIZ_FINISHED") );
		}
	//=============================================================
	// Public Methods

	//=============================================================
	// Protected Methods
		protected override void OnBack()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;
			// The no-argument UpdateTitle undoes the title set in OnShowStep before the base class
			// moves to the previous step.
			wiz.UpdateTitle();
			base.OnBack();
		}
		
		protected override void OnFinish()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			//have the wizard save the program
			wiz.SaveProgram();
			
			// Saving comes before the base finish handling, so the program is stored while the
			// wizard still holds it.
			base.OnFinish();
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Prg_FinishInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Prg_FinishInfo
			// 
			this.Prg_FinishInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.Prg_FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.Prg_FinishInfo.Name = "Prg_FinishInfo";
			this.Prg_FinishInfo.Size = new System.Drawing.Size(277, 164);
			this.Prg_FinishInfo.Text = "You have successfully completed the Program Creation Wizard!\r\n\r\nHit <Back> to ma" +
				"ke changes or <Finish> to save your program.";
			// 
			// PrgWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Prg_FinishInfo);
			this.IsFinished = true;
			this.Name = "PrgWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_AddInterval";
			this.Size = new System.Drawing.Size(324, 249);
			this.StepDescription = "Completing the Program Wizard";
			this.StepTitle = "Finish";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
