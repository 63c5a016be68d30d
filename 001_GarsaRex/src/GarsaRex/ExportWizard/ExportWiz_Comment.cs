/*
 * Export wizard step that collects a free-text comment for the exported data. Showing the step
 * copies the wizard's m_strComment into the text box, and both Next and Back write the box back
 * before moving, so the text survives navigation either way. Touching the text box moves focus to
 * a hidden button and opens a text-input dialog for that box.
 */
namespace GarsaRex.ExportWizard {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ExportWiz_Comment.
	/// </summary>
	public class ExportWiz_Comment : WizardBase.BaseInteriorStep {
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.TextBox textComment;
		/// <summary>
		/// Invisible button that only exists to take focus away from the comment box.
		/// </summary>
		private System.Windows.Forms.Button HideMe;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExportWiz_Comment() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
		}

		public ExportWiz_Comment( string title, string desc ) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);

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
			this.lblComment = new System.Windows.Forms.Label();
			this.textComment = new System.Windows.Forms.TextBox();
			this.HideMe = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblComment
			// 
			this.lblComment.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblComment.Location = new System.Drawing.Point(43, 30);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(159, 20);
			this.lblComment.Text = "Comment:";
			// 
			// textComment
			// 
			this.textComment.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.textComment.Location = new System.Drawing.Point(43, 49);
			this.textComment.Multiline = true;
			this.textComment.Name = "textComment";
			this.textComment.Size = new System.Drawing.Size(395, 185);
			this.textComment.TabIndex = 1;
			this.textComment.TabStop = false;
			this.textComment.GotFocus += new System.EventHandler(this.GotFocus_Comment);
			// 
			// HideMe
			// 
			// this will let the 'comment' field be focused and "hidden"
			this.HideMe.Location = new System.Drawing.Point(394, 3);
			this.HideMe.Name = "HideMe";
			this.HideMe.Size = new System.Drawing.Size(0, 0);
			this.HideMe.TabIndex = 3;
			this.HideMe.Text = "HideMe";
			this.HideMe.Visible = true;
			// 
			// ExportWiz_Comment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.HideMe);
			this.Controls.Add(this.textComment);
			this.Controls.Add(this.lblComment);
			this.Name = "ExportWiz_Comment";
			this.NextStep = "ExportWiz_Destination";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_DataRange";
			this.Size = new System.Drawing.Size(480, 242);
			this.StepDescription = "Enter a description or comment for the data being exported.";
			this.StepTitle = "Export Data";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e) {
			LoadData();	
		}


		protected override void OnNext() {
			// Saved before the base call so the comment is stored before the wizard leaves this
			// step.
			SaveData();
			base.OnNext ();
		}


		protected override void OnBack() {
			SaveData();
			base.OnBack ();
		}


		/// <summary>
		/// Save the Comment string
		/// </summary>
		private void SaveData() {
			// The cast requires the hosting wizard to be an ExportWizard; any other host throws
			// InvalidCastException.
			ExportWizard DW = (ExportWizard)Wizard;
			DW.m_strComment = this.textComment.Text; // save comment
		}

		/// <summary>
		/// Load the Comment string
		/// </summary>
		private void LoadData() {
			ExportWizard DW = (ExportWizard)Wizard;
			this.textComment.Text = DW.m_strComment; // load comment
		}

		


		/// <summary>
		/// Holds the text box while its input dialog is open; a GotFocus for the same box during
		/// that time is ignored.
		/// </summary>
		private object	m_LastFocusControl;

		// Comment has been focused
		private void GotFocus_Comment(object sender, System.EventArgs e) {
			TextBox tb = (TextBox)sender;
			// A read-only box gets no input dialog.
			if (tb.ReadOnly)
				return;

			// prevent reentrant calls
			if( this.m_LastFocusControl != sender ) {
				m_LastFocusControl = sender;
				// Taking focus off the box first means a later tap on it enters focus again and
				// raises GotFocus, opening the dialog again.
				this.HideMe.Focus(); // switch focus to outside
				GarsaRex.UserInput.Input.GetTextInput((Control)sender); // show input dialog

				// reset flag
				m_LastFocusControl = null;
			}
		}	
	}
}
