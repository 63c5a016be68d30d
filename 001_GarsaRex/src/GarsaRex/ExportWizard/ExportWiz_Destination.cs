/*
 * Provides the export wizard step that picks the destination file, which can be set only through
 * the Browse dialog because the text box is read-only. The wizard stores the path with "Hard
 * Disk", and this step shows it with "USB Drive" in its place. SaveData swaps the text back before
 * both forward and backward navigation. The step's links to the next and previous steps are
 * recomputed each time it is shown or a file is picked.
 */
namespace GarsaRex.ExportWizard
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using GarsaRex;
	using GarsaRex.Globalization;
	using GarsaRex.FileBrowser;
	using WizardBase;
	using System.Drawing;

	public class ExportWiz_Destination : WizardBase.BaseInteriorStep
	{
		#region - - - - - - Designer Code - - - - - -
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textPath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblFilePath;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( this.components != null ) )
				this.components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() 
		{
            this.textPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textPath
            // 
            this.textPath.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textPath.Location = new System.Drawing.Point(13, 57);
            this.textPath.Name = "textPath";
            this.textPath.ReadOnly = true;
            this.textPath.Size = new System.Drawing.Size(377, 24);
            this.textPath.TabIndex = 4;
            this.textPath.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnBrowse.Location = new System.Drawing.Point(396, 52);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(72, 32);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.OnClick_Browse);
            // 
            // lblFilePath
            // 
            this.lblFilePath.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblFilePath.Location = new System.Drawing.Point(13, 39);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(153, 20);
            this.lblFilePath.Text = "File Path:";
            // 
            // ExportWiz_Destination
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFilePath);
            this.Name = "ExportWiz_Destination";
            this.NextStep = "ExportWiz_Finish";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "ExportWiz_ProgSelect";
            this.Size = new System.Drawing.Size(480, 279);
            this.StepDescription = "Choose a destination for the exported file.";
            this.StepTitle = "Export File";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		public ExportWiz_Destination()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		public ExportWiz_Destination(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);

			StepTitle = title;
			StepDescription = desc;
		}

		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			ExportWizard wiz = (ExportWizard)Wizard;

			// String.Replace is case-sensitive and replaces every occurrence.
			string strDest = wiz.m_strDestinationPath.Replace("Hard Disk", "USB Drive");
			textPath.Text = strDest;

			UpdateNavButtons();
		}

		private void OnClick_Browse(object sender, System.EventArgs e)
		{
			ExportWizard wiz = (ExportWizard)Wizard;
			string strNewFilePath = "";

			// get valid file extensions
			string[] exts = new string[1];
			// The option value picks the only allowed extension: 0 gives ".mzp", and any other
			// value gives ".csv".
			if (wiz.m_iOptions == 0)
				exts[0] = ".mzp";
			else
				exts[0] = ".csv";
			
			btnBrowse.Focus();
			// strNewFilePath is read only when Save returns true; otherwise the shown path and the
			// navigation stay unchanged.
			if (Explorer.Save(BROWSER_ACCESS.Remote, exts, wiz.m_JalreRo, ref strNewFilePath))
			{
				// if a file path was picked, set the text
				String strDest = strNewFilePath.Replace("Hard Disk", "USB Drive");
				textPath.Text = strDest;

				UpdateNavButtons();
			}
		}

		private void UpdateNavButtons()
		{
			ExportWizard wiz = (ExportWizard)Wizard;

			// if there is no text in the path, disable the next button
			if (textPath.Text == "")
				NextStep = "";
			else
				NextStep = "ExportWiz_Finish";

			// With option 0 the wizard skips the comment step, so Back returns to program
			// selection.
			if (wiz.m_iOptions == 0)
				PreviousStep = "ExportWiz_ProgSelect";
			else
				PreviousStep = "ExportWiz_Comment";
		}

		protected override void OnNext()
		{
			// Saving first means the wizard holds the current path before the base class moves to
			// another step.
			SaveData();
			base.OnNext ();
		}

		protected override void OnBack()
		{
			SaveData();
			base.OnBack ();
		}

		void SaveData()
		{
			ExportWizard wiz = (ExportWizard)Wizard;

			// save destination path
			string strDest = textPath.Text.Replace("USB Drive", "Hard Disk");
			wiz.m_strDestinationPath = strDest;
		}
	}
}
