/*
 * Modal agreement dialog that shows text and a title supplied by the caller. The user can continue
 * only after ticking the agreement box. Continue and Cancel set DialogResult to OK or Cancel,
 * which ends the dialog and passes the choice back to the caller. With no control box, these two
 * buttons are the only way out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
	//============================================================
	public class MsgAgreementBox  : CenteredForm
	{
	//=============================================================
	// Private Variable Declarations
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.CheckBox checkAgreeAndContinue;
    private System.Windows.Forms.Button btnAgree;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label lblAgreeText;
    private System.ComponentModel.IContainer components;
	//=============================================================
	// Default Constructor and Initializer
		public MsgAgreementBox( string strAgreeMessage, string strTitle )
		{
		  // This call is required by the Windows.Forms Form Designer.
		  InitializeComponent();
		  // Replaces the designer's placeholder text, so it must run after InitializeComponent.
		  this.lblAgreeText.Text = strAgreeMessage;
		  this.Text = strTitle;
		}
	//=============================================================
	// Public Properties

	//=============================================================
	// Private Methods
    private void checkAgreeAndContinue_CheckStateChanged(object sender, System.EventArgs e)
    {
        // This flips the button state rather than copying the check state. It stays in step
        // because Continue starts disabled and the box starts unchecked: ticking enables the
        // button and unticking disables it again.
        this.btnAgree.Enabled = !this.btnAgree.Enabled;
    }
		
    private void btnAgree_Click(object sender, System.EventArgs e)
    {
        // Setting DialogResult on a modal form closes it and returns this value from ShowDialog.
        this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }

	//=============================================================
	// Public Methods

	//=============================================================
	// Protected Methods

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
        this.mainMenu1 = new System.Windows.Forms.MainMenu();
        this.checkAgreeAndContinue = new System.Windows.Forms.CheckBox();
        this.btnAgree = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.lblAgreeText = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // checkAgreeAndContinue
        // 
        this.checkAgreeAndContinue.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
        this.checkAgreeAndContinue.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.checkAgreeAndContinue.Location = new System.Drawing.Point(13, 229);
        this.checkAgreeAndContinue.Name = "checkAgreeAndContinue";
        this.checkAgreeAndContinue.Size = new System.Drawing.Size(318, 20);
        this.checkAgreeAndContinue.TabIndex = 0;
        this.checkAgreeAndContinue.Text = "Agree and Continue";
        this.checkAgreeAndContinue.CheckStateChanged += new System.EventHandler(this.checkAgreeAndContinue_CheckStateChanged);
        // 
        // btnAgree
        // 
        this.btnAgree.BackColor = System.Drawing.Color.WhiteSmoke;
        this.btnAgree.Enabled = false;
        this.btnAgree.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
        this.btnAgree.Location = new System.Drawing.Point(13, 255);
        this.btnAgree.Name = "btnAgree";
        this.btnAgree.Size = new System.Drawing.Size(138, 42);
        this.btnAgree.TabIndex = 1;
        this.btnAgree.Text = "Continue";
        this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
        this.btnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
        this.btnCancel.Location = new System.Drawing.Point(210, 255);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(121, 41);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // lblAgreeText
        // 
        this.lblAgreeText.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
        this.lblAgreeText.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.lblAgreeText.Location = new System.Drawing.Point(13, 14);
        this.lblAgreeText.Name = "lblAgreeText";
        this.lblAgreeText.Size = new System.Drawing.Size(318, 212);
        this.lblAgreeText.Text = "This is where the agreement message will go";
        // 
        // MsgAgreementBox
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.SteelBlue;
        this.ClientSize = new System.Drawing.Size(349, 310);
        this.ControlBox = false;
        this.Controls.Add(this.lblAgreeText);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnAgree);
        this.Controls.Add(this.checkAgreeAndContinue);
        this.MinimizeBox = false;
        this.Name = "MsgAgreementBox";
        this.Text = "MsgAgreementBox";
        this.TopMost = true;
        this.ResumeLayout(false);

    }
		#endregion

	}
}
