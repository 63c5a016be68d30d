/*
 * System information page listing the four control module slots on the T-bus: whether a
 * control module answers there, its software version and EEROM checksum, and the thermal alarm
 * module on the same slot with its version. The values are the ones the bus link keeps
 * (TBusCom/CMInterface); the page only shows them.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
	public class ControlModulePage : TabControlExtremePage
	{
		private System.ComponentModel.IContainer components = null;
		private TBusCom m_TBus;
		private Timer tmrUpdate;
		private Label lblModule;
		private Label lblPresent;
		private Label lblVersion;
		private Label lblChecksum;
		private Label lblTA;
		private Label lblTAVersion;
		private Collection<Label[]> m_Rows = new Collection<Label[]>();

		public ControlModulePage(JalreRo.Config jalrero, TBusCom tbus)
			: base(jalrero)
		{
			m_TBus = tbus;
			InitializeComponent();
			InitRows();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer definition
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tmrUpdate = new Timer();
			this.SuspendLayout();
			this.lblModule = NewHeader("lblModule", "Module", 6, 90);
			this.lblPresent = NewHeader("lblPresent", "Present", 98, 90);
			this.lblVersion = NewHeader("lblVersion", "Version", 190, 200);
			this.lblChecksum = NewHeader("lblChecksum", "Checksum", 392, 100);
			this.lblTA = NewHeader("lblTA", "T-Alarm", 494, 90);
			this.lblTAVersion = NewHeader("lblTAVersion", "T-Alarm Version", 586, 128);
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Interval = 1000;
			this.tmrUpdate.Tick += new EventHandler(this.OnTimer_Update);
			// 
			// ControlModulePage
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Name = "ControlModulePage";
			this.Size = new Size(720, 350);
			this.ResumeLayout(false);
		}
		#endregion

		private Label NewHeader(string name, string text, int x, int width)
		{
			Label label = new Label();
			label.Name = name;
			label.Text = text;
			label.BackColor = Color.SteelBlue;
			label.ForeColor = Color.WhiteSmoke;
			label.Location = new Point(x, 10);
			label.Size = new Size(width, 22);
			label.TextAlign = ContentAlignment.TopCenter;
			this.Controls.Add(label);
			return label;
		}

		// one row of cells per module slot, under the column headers
		private void InitRows()
		{
			Label[] headers = new Label[] { lblModule, lblPresent, lblVersion, lblChecksum, lblTA, lblTAVersion };
			for (int cm = 0; cm < 4; cm++)
			{
				Label[] row = new Label[headers.Length];
				for (int col = 0; col < headers.Length; col++)
				{
					row[col] = new Label();
					row[col].Font = new Font("Tahoma", 12F, FontStyle.Regular);
					row[col].Location = new Point(headers[col].Left, 40 + cm * 30);
					row[col].Size = new Size(headers[col].Width, 24);
					row[col].TextAlign = ContentAlignment.TopCenter;
					this.Controls.Add(row[col]);
				}
				row[0].Text = (cm + 1).ToString();
				m_Rows.Add(row);
			}
		}

		public override void OnSetActive()
		{
			base.OnSetActive();
			UpdateScreen();
			tmrUpdate.Enabled = true;
		}

		public override void OnKillActive()
		{
			tmrUpdate.Enabled = false;
			base.OnKillActive();
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			UpdateScreen();
		}

		private void OnTimer_Update(object sender, EventArgs e)
		{
			if (this.Visible)
				UpdateScreen();
		}

		private void UpdateScreen()
		{
			CMInterface cmi = m_TBus as CMInterface;
			string yes = Lang.GetString("YES");
			string no = Lang.GetString("NO");

			for (int cm = 0; cm < 4; cm++)
			{
				Label[] row = m_Rows[cm];
				bool bCM = m_TBus.m_bCM[cm];
				row[1].Text = bCM ? yes : no;
				row[2].Text = (bCM && cmi != null) ? cmi.m_strCMVersion[cm].TrimEnd('\0') : "";
				row[3].Text = bCM ? m_TBus.m_iCMCheckSum[cm].ToString("X4") : "";
				row[4].Text = m_TBus.m_bTA[cm] ? yes : no;
				row[5].Text = (m_TBus.m_bTA[cm] && cmi != null) ? string.Format("{0:X}", cmi.m_TAVersion[cm]) : "";
			}
		}
	}
}
