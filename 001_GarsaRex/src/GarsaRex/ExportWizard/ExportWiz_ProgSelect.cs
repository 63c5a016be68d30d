/*
 * Lets the user pick a stored program file to export and keeps its path in the wizard's
 * m_strSelectedProgram. Each time the step is shown, the stored path is copied into the read-only
 * text box. Browsing replaces it with a file chosen from the local browser, filtered to .mzp. The
 * text is written back on both Next and Back. NextStep is left empty while no path is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.FileBrowser;
using GarsaRex;
using GarsaRex.Programming.ProgramWizard;
using GarsaRex.Globalization;

namespace GarsaRex.ExportWizard
{
	/// <summary>
	/// Wizard step that selects the program to export.
	/// </summary>
	public class ExportWiz_ProgSelect : WizardBase.BaseInteriorStep
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.TextBox textPath;
        private System.Windows.Forms.Button btnBrowse;

		public ExportWiz_ProgSelect()
		{
			InitializeComponent();
            Lang.LoadStrings(this);
		}

        public ExportWiz_ProgSelect(string title, string desc)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            Lang.LoadStrings(this);
            this.StepTitle = title;
            this.StepDescription = desc;
        }

        #region Route Handlers

        /// <summary>
        /// This is wired to ShowStep, so it runs on every visit, and a path chosen earlier
        /// reappears after the user comes back to this step.
        /// </summary>
        private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
        {
            ExportWizard module = (ExportWizard) Wizard;

            this.textPath.Text = module.m_strSelectedProgram;
            UpdateNavButtons();
        }

        /// <summary>
        /// An empty path clears NextStep, and any text sets it to ExportWiz_Destination, which
        /// replaces the designer default on every show. PreviousStep is always ExportWiz_Select.
        /// </summary>
        private void UpdateNavButtons()
        {
            if (textPath.Text == "")
                this.NextStep = "";
            else
                this.NextStep = "ExportWiz_Destination";
            
            this.PreviousStep = "ExportWiz_Select";
        }


        private void OnClick_Browse(object sender, System.EventArgs e)
        {
            ExportWizard module = (ExportWizard) Wizard;

            string selected = "";
            string[] filter = new string[1];
            filter[0] = ".mzp";

            btnBrowse.Focus();
            // Only a true result updates the path. On false, the old text and NextStep stay as
            // they were.
            if (Explorer.Select(BROWSER_ACCESS.Local, filter, module.m_JalreRo, ref selected))
            {
                textPath.Text = selected;
                UpdateNavButtons();
            }
        }


        #endregion

        protected override void OnNext()
        {
            SaveData();
            base.OnNext();
        }

        protected override void OnBack()
        {
            SaveData();
            base.OnBack();
        }

        /// <summary>
        /// Back also saves, so a path already chosen survives leaving backward, and an empty box
        /// stores an empty selection.
        /// </summary>
        private void SaveData()
        {
            ExportWizard module = (ExportWizard) Wizard;

            module.m_strSelectedProgram = textPath.Text;
        }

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
            this.lblFilePath = new System.Windows.Forms.Label();
            this.textPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFilePath
            // 
            this.lblFilePath.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblFilePath.Location = new System.Drawing.Point(13, 39);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(100, 20);
            this.lblFilePath.Text = "File Path:";
            // 
            // textPath
            // 
            this.textPath.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textPath.Location = new System.Drawing.Point(13, 57);
            this.textPath.Name = "textPath";
            this.textPath.ReadOnly = true;
            this.textPath.Size = new System.Drawing.Size(377, 24);
            this.textPath.TabIndex = 1;
            this.textPath.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnBrowse.Location = new System.Drawing.Point(396, 52);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(72, 32);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.OnClick_Browse);
            // 
            // ExportWiz_ProgSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFilePath);
            this.Name = "ExportWiz_ProgSelect";
            this.NextStep = "ExportWiz_Destination";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "ExportWiz_Select";
            this.Size = new System.Drawing.Size(480, 283);
            this.StepDescription = "Select the program you wish to export.";
            this.StepTitle = "Export Program";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
