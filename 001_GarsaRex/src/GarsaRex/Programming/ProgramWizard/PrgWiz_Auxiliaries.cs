/*
 * Wizard page that picks which enabled auxiliary outputs are on during the interval being edited.
 * Each time the page is shown, it rebuilds the list from the wizard's auxiliary configuration and
 * tags each row with its configuration index. It then ticks rows from the current interval's
 * flags. Leaving by Back or Next writes the ticks back into those same flags before navigating.
 */
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Controls;

namespace GarsaRex.Programming.ProgramWizard
{
	//=============================================================
	public class PrgWiz_Auxiliaries : WizardBase.BaseInteriorStep
	{
	//=============================================================
	// Private Variable Declarations
		private System.Windows.Forms.Label lblAux;
		/// <summary>
		/// Each row holds the output name and, in Data, its index into the configuration array,
		/// which is also its index into the interval's flag array.
		/// </summary>
		private GarsaRex.Controls.MultipleSelectionListBox listAux;
	/// <summary> 
	/// Required designer variable.
	/// </summary>
		private System.ComponentModel.IContainer components = null;
	//=============================================================
	// Default Constructor and Initializer
		public PrgWiz_Auxiliaries()
		{
          // This call is required by the Windows.Forms Form Designer.
          InitializeComponent();
		  Globalization.Lang.LoadStrings(this);
				
		}

		public PrgWiz_Auxiliaries( string title, string desc )
		{
          // This call is required by the Windows.Forms Form Designer.
          InitializeComponent();
          // Check XML file to see if a language file needs to be loaded ...
		  Globalization.Lang.LoadStrings(this);			
			// Set your title and desciption
			StepTitle = title;
			StepDescription = desc;				
		}
	//=============================================================
	// Public Properties

	//=============================================================
	// Private Methods
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			//Update the listbox item names 
			listAux.Items.Clear();
			// Only enabled outputs get a row, so row numbers can differ from output numbers: with
			// outputs 0 and 2 enabled, row 1 carries Data 2.
			for( byte i=0; i<wiz.m_JalreRo.m_AuxConfig.Length; i++ ) 
			{
				if( wiz.m_JalreRo.m_AuxConfig[i].enabled )
				{
					listAux.Items.Add( new ListItem( wiz.m_JalreRo.m_AuxConfig[i].name, i ));
				}				
			}
			
			LoadData();
		}

	//=============================================================
	// Public Methods

	//=============================================================
	// Protected Methods
		protected override void OnBack()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;
			SaveData();

			// The target step is set again before navigating, to the same step the designer names.
			this.PreviousStep = "PrgWiz_Refrig";
			
			base.OnBack ();
		}
		
		protected override void OnNext()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;
			SaveData();

			this.NextStep = "PrgWiz_Loops";			
			
			base.OnNext();
		}

		//load any existing data from the profile
		private void LoadData()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			for( int i=0; i<listAux.Items.Count; i++ ) 
			{								
				int nAux = listAux.Items[ i ].Data;
				// The flag is read through Data rather than the row number, so each tick matches
				// the right output.
				listAux.Items[ i ].Selected = wiz.m_Profile.CurrentInterval.m_bAux[ nAux ];	
			}
		}

		
		private void SaveData()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			for( int i=0; i<listAux.Items.Count; i++ ) 
			{
				int nAux = listAux.Items[ i ].Data;
				// Only listed outputs are written, so the flags of disabled outputs keep whatever
				// value the interval already had.
				wiz.m_Profile.CurrentInterval.m_bAux[ nAux ] = listAux.Items[ i ].Selected;
			}  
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
			this.lblAux = new System.Windows.Forms.Label();
			this.listAux = new GarsaRex.Controls.MultipleSelectionListBox();
			this.SuspendLayout();
			// 
			// lblAux
			// 
			this.lblAux.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblAux.Location = new System.Drawing.Point(184, 18);
			this.lblAux.Name = "lblAux";
			this.lblAux.Size = new System.Drawing.Size(122, 20);
			this.lblAux.Text = "Auxiliaries";
			// 
			// listAux
			// 
			this.listAux.BackColor = System.Drawing.SystemColors.Window;
			this.listAux.DisabledForeColor = System.Drawing.Color.Gray;
			this.listAux.Location = new System.Drawing.Point(184, 34);
			this.listAux.Name = "listAux";
			this.listAux.SelectedBackColor = System.Drawing.SystemColors.Highlight;
			this.listAux.SelectedForeColor = System.Drawing.SystemColors.HighlightText;
			this.listAux.Size = new System.Drawing.Size(122, 186);
			this.listAux.TabIndex = 117;
			this.listAux.Text = "multipleSelectionListBox1";
			// 
			// PrgWiz_Auxiliaries
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.listAux);
			this.Controls.Add(this.lblAux);
			this.Name = "PrgWiz_Auxiliaries";
			this.NextStep = "PrgWiz_Loops";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_Refrig";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Which auxiliary outputs would you like to be active during this interval?";
			this.StepTitle = "Auxiliary Outputs";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
