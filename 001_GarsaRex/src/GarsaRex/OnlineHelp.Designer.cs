using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for OnlineHelp.
	/// </summary>
	public class OnlineHelp : System.Windows.Forms.Form
	{
		private Button CloseDlg;
		private Label lblTitle;
		private Label lblInfo;
		private System.ComponentModel.IContainer components;

		public OnlineHelp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		private void Close_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}
		public bool LoadText(string filename)
		{
			this.Text = Lang.GetString(this.Name);
			CloseDlg.Text = Lang.GetString(CloseDlg.Name);

			bool result = false;
			
			try
			{
				if(File.Exists(filename))
				{
					using(StreamReader sr = new StreamReader(filename))
					{
						int line = 0;
						string lineText;
						
						while((lineText = sr.ReadLine()) != null)
						{
							if(line == 0)
							{
								lblTitle.Text = lineText;
								lblInfo.Text = "";
							}
							else
							{
								if(lineText == "")
								{
									lblInfo.Text += "\n\n";
								}
								else
								{
									lblInfo.Text += lineText;
								}
							}
							
							line++;
						}
						
						result = true;
					}
				}
			}
			catch
			{
				result = false;
			}
			
			return result;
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
			this.CloseDlg = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CloseDlg
			// 
			this.CloseDlg.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CloseDlg.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.CloseDlg.Location = new System.Drawing.Point(158, 364);
			this.CloseDlg.Name = "CloseDlg";
			this.CloseDlg.Size = new System.Drawing.Size(110, 42);
			this.CloseDlg.TabIndex = 1;
			this.CloseDlg.Text = "Close";
			this.CloseDlg.Click += new System.EventHandler(this.Close_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(4, 4);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(420, 33);
			this.lblTitle.Text = "Title";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInfo
			// 
			this.lblInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblInfo.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.lblInfo.Location = new System.Drawing.Point(4, 41);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(420, 312);
			this.lblInfo.Text = "Info.";
			// 
			// OnlineHelp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(427, 409);
			this.ControlBox = false;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.CloseDlg);
			this.Location = new System.Drawing.Point(365, 25);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OnlineHelp";
			this.Text = "8200+ Help";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
