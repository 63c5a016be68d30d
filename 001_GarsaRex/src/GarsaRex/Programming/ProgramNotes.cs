/*
 * Notes dialog for one program: the caller sets and reads Notes, and the OK and Cancel buttons end
 * a modal showing through their DialogResult. On load the text box becomes read-only for users
 * below the required access level, and the title is built from a localized prefix plus the program
 * name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.Programming
{
	/// <summary>
	/// Summary description for ProgramNotes.
	/// </summary>
	public class ProgramNotes : CenteredForm
	{
        private System.Windows.Forms.TextBox textNotes;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		object m_LastFocusControl;
		JalreRo.Config m_JalreRo;
		string m_strProgramName;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public string Notes
		{
			get{return textNotes.Text;}
			set{textNotes.Text = value;}
		}

		public ProgramNotes(JalreRo.Config ram, string prog_name)
		{
			InitializeComponent();

            m_JalreRo = ram;

            m_strProgramName = prog_name;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textNotes = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textNotes
            // 
            this.textNotes.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNotes.Location = new System.Drawing.Point(3, 3);
            this.textNotes.Multiline = true;
            this.textNotes.Name = "textNotes";
            this.textNotes.Size = new System.Drawing.Size(366, 131);
            this.textNotes.TabIndex = 0;
            this.textNotes.TabStop = false;
            this.textNotes.GotFocus += new System.EventHandler(this.GotFocus_Notes);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(100, 141);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 42);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(191, 141);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 42);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // ProgramNotes
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(372, 192);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textNotes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramNotes";
            this.Text = "Notes for Sample.mzp";
            this.TopMost = true;
            this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// CDS5 chambers are checked against their own access scale, where below OPERATOR is
		/// view-only; every other model needs at least LEVEL3 to edit.
		/// </summary>
		protected override void OnLoad(EventArgs	e)
		{
			base.OnLoad(e);
			// if not admin, allow only view
			if(m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
			{
				if(m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.LEVEL3)
					textNotes.ReadOnly = true;
			}
			else
			{
				if(m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.OPERATOR)
					textNotes.ReadOnly = true;
			}
			// put program name at top
            this.Text = Lang.GetString("NOTES_FOR") + m_strProgramName;
		}
		private void GotFocus_Notes(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			// bypass if read-only
			if(tb.ReadOnly)
				return;
			// m_LastFocusControl holds the box while GetTextInput runs, so a GotFocus raised for
			// it during the call returns without starting a second one; it is cleared afterwards
			// so the next focus opens input again.
			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				btnOK.Focus();
				UserInput.Input.GetTextInput((Control)sender);
				m_LastFocusControl = null;
			}
		}
	}
}
