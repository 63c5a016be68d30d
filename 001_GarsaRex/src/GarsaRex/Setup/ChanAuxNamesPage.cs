/*
 * Setup page for the names of the configured channels (jalreRo.m_AIConfig[i].name) and the
 * enabled auxiliaries (jalreRo.m_AuxConfig[i].name) that the other screens show. A name is
 * picked from a list and typed on the keyboard panel; SaveData writes the names back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.Setup
{
	public class ChanAuxNamesPage : TabControlExtremePage
	{
		private const int MAX_NAME_CHARS = 20;

		private System.ComponentModel.IContainer components = null;
		private Label lblChannels;
		private ListBox listChannels;
		private Label lblAuxes;
		private ListBox listAuxes;
		private Label lblName;
		private TextBox textName;

		private string[] m_ChanNames;
		private string[] m_AuxNames;
		private List<int> m_ChanIndex = new List<int>();	// list position -> channel
		private List<int> m_AuxIndex = new List<int>();	// list position -> auxiliary
		private ListBox m_SelectedList;
		private object m_LastFocusControl;

		public ChanAuxNamesPage(JalreRo.Config jalrero)
			: base(jalrero)
		{
			InitializeComponent();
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
			this.lblChannels = new Label();
			this.listChannels = new ListBox();
			this.lblAuxes = new Label();
			this.listAuxes = new ListBox();
			this.lblName = new Label();
			this.textName = new TextBox();
			this.SuspendLayout();
			// 
			// lblChannels
			// 
			this.lblChannels.BackColor = Color.SteelBlue;
			this.lblChannels.ForeColor = Color.WhiteSmoke;
			this.lblChannels.Location = new Point(6, 4);
			this.lblChannels.Name = "lblChannels";
			this.lblChannels.Size = new Size(340, 22);
			this.lblChannels.Text = "Channels";
			this.lblChannels.TextAlign = ContentAlignment.TopCenter;
			// 
			// listChannels
			// 
			this.listChannels.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.listChannels.Location = new Point(6, 26);
			this.listChannels.Name = "listChannels";
			this.listChannels.Size = new Size(340, 270);
			this.listChannels.TabIndex = 1;
			this.listChannels.SelectedIndexChanged += new EventHandler(this.OnSelect_Name);
			// 
			// lblAuxes
			// 
			this.lblAuxes.BackColor = Color.SteelBlue;
			this.lblAuxes.ForeColor = Color.WhiteSmoke;
			this.lblAuxes.Location = new Point(370, 4);
			this.lblAuxes.Name = "lblAuxes";
			this.lblAuxes.Size = new Size(340, 22);
			this.lblAuxes.Text = "Auxiliaries";
			this.lblAuxes.TextAlign = ContentAlignment.TopCenter;
			// 
			// listAuxes
			// 
			this.listAuxes.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.listAuxes.Location = new Point(370, 26);
			this.listAuxes.Name = "listAuxes";
			this.listAuxes.Size = new Size(340, 270);
			this.listAuxes.TabIndex = 2;
			this.listAuxes.SelectedIndexChanged += new EventHandler(this.OnSelect_Name);
			// 
			// lblName
			// 
			this.lblName.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblName.Location = new Point(6, 310);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(120, 22);
			this.lblName.Text = "Name:";
			this.lblName.TextAlign = ContentAlignment.TopRight;
			// 
			// textName
			// 
			this.textName.Location = new Point(130, 308);
			this.textName.Name = "textName";
			this.textName.Size = new Size(216, 23);
			this.textName.TabIndex = 3;
			this.textName.TabStop = false;
			this.textName.GotFocus += new EventHandler(this.GotFocus_Name);
			// 
			// ChanAuxNamesPage
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.textName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.listAuxes);
			this.Controls.Add(this.lblAuxes);
			this.Controls.Add(this.listChannels);
			this.Controls.Add(this.lblChannels);
			this.Name = "ChanAuxNamesPage";
			this.Size = new Size(720, 350);
			this.ResumeLayout(false);
		}
		#endregion

		// a list shows "number: name"
		private static string ItemText(int index, string name)
		{
			return string.Format("{0}: {1}", index + 1, name);
		}

		public override void LoadData()
		{
			m_ChanNames = new string[m_JalreRo.m_AIConfig.Length];
			m_AuxNames = new string[m_JalreRo.m_AuxConfig.Length];

			listChannels.Items.Clear();
			m_ChanIndex.Clear();
			for (int i = 0; i < m_ChanNames.Length; i++)
			{
				m_ChanNames[i] = m_JalreRo.m_AIConfig[i].name;
				if (m_JalreRo.m_AIConfig[i].nType != 0)
				{
					listChannels.Items.Add(ItemText(i, m_ChanNames[i]));
					m_ChanIndex.Add(i);
				}
			}

			listAuxes.Items.Clear();
			m_AuxIndex.Clear();
			for (int i = 0; i < m_AuxNames.Length; i++)
			{
				m_AuxNames[i] = m_JalreRo.m_AuxConfig[i].name;
				if (m_JalreRo.m_AuxConfig[i].enabled)
				{
					listAuxes.Items.Add(ItemText(i, m_AuxNames[i]));
					m_AuxIndex.Add(i);
				}
			}

			m_SelectedList = null;
			textName.Text = "";
			base.LoadData();
		}

		public override bool SaveData()
		{
			for (int i = 0; i < m_ChanNames.Length; i++)
			{
				m_JalreRo.m_AIConfig[i].name = m_ChanNames[i];
			}
			for (int i = 0; i < m_AuxNames.Length; i++)
			{
				m_JalreRo.m_AuxConfig[i].name = m_AuxNames[i];
			}
			return base.SaveData();
		}

		public override void OnSetActive()
		{
			base.OnSetActive();
			UpdateControls();
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			UpdateControls();
		}

		private void UpdateControls()
		{
			if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
				textName.ReadOnly = m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE;
			else
				textName.ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING;
		}

		// Picking a name in one list clears the choice in the other one.
		private void OnSelect_Name(object sender, EventArgs e)
		{
			ListBox list = (ListBox)sender;
			if (list.SelectedIndex < 0)
				return;

			m_SelectedList = list;
			ListBox other = (list == listChannels) ? listAuxes : listChannels;
			other.ClearSelected();
			textName.Text = (list == listChannels)
				? m_ChanNames[m_ChanIndex[list.SelectedIndex]]
				: m_AuxNames[m_AuxIndex[list.SelectedIndex]];
		}

		private void GotFocus_Name(object sender, EventArgs e)
		{
			if (textName.ReadOnly || m_SelectedList == null || m_SelectedList.SelectedIndex < 0)
				return;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				m_SelectedList.Focus();

				if (Input.GetTextInput(textName, MAX_NAME_CHARS))
				{
					int pos = m_SelectedList.SelectedIndex;
					int index;
					if (m_SelectedList == listChannels)
					{
						index = m_ChanIndex[pos];
						m_ChanNames[index] = textName.Text;
					}
					else
					{
						index = m_AuxIndex[pos];
						m_AuxNames[index] = textName.Text;
					}
					m_SelectedList.Items[pos] = ItemText(index, textName.Text);
					ConfigChanged = true;
				}
				m_LastFocusControl = null;
			}
		}
	}
}
