/*
 * Final export wizard page that shows a completion message, is flagged IsFinished, and leads back
 * to the destination step. Both constructors build the controls and load localized strings; the
 * second then also sets the title and description.
 */
namespace GarsaRex.ExportWizard {
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ExportWiz_Finish.
	/// </summary>
	public class ExportWiz_Finish : WizardBase.BaseExteriorStep {
		private System.Windows.Forms.Label FinishInfo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExportWiz_Finish() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent so every control it is given already exists.
			GarsaRex.Globalization.Lang.LoadStrings(this);
		}

		public ExportWiz_Finish( string title, string desc ) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);

			// Assigned last, so the caller's title and description are the ones left in place
			// after the earlier calls.
			StepTitle = title;
			StepDescription = desc;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.FinishInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// FinishInfo
			// 
			this.FinishInfo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.FinishInfo.Name = "FinishInfo";
			this.FinishInfo.Size = new System.Drawing.Size(277, 191);
			this.FinishInfo.Text = "You have successfully completed the Export Wizard!\r\n\r\nHit <Finish> to end the wiz" +
				"ard.";
			// 
			// ExportWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.FinishInfo);
			this.IsFinished = true;
			this.Name = "ExportWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_Destination";
			this.Size = new System.Drawing.Size(363, 229);
			this.StepDescription = "Completing the Export Wizard";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
