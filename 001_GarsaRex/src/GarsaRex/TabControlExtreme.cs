/*
 * A tab strip that pairs ten fixed picture buttons with content pages index for index: m_Panels[i]
 * belongs to m_Tabs[i], and m_bVisibleTabs[i] records whether that tab should be displayed.
 * Subclasses add pages with AddPanel in their constructor and may change visibility with ShowTab;
 * OnLoad then localizes labels, packs the visible tabs left to right, loads every page's data and
 * activates the current page. OnUpdate, OnExit and the open and save handlers forward to the
 * active page. SaveData saves only changed pages and reports the outcome through ConfigChanged,
 * which also drives the main form's save button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.SysInfo;

namespace GarsaRex
{
	public partial class TabControlExtreme : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// This constructor leaves m_Tabs empty and sets no main form or bitmaps, so AddPanel adds
		/// nothing on an instance built this way.
		/// </summary>
		public TabControlExtreme()
		{
			InitializeComponent();
			for (int i = 0; i < m_bVisibleTabs.Length; i++)
			{
				m_bVisibleTabs[i] = false;
			}
		}

		public TabControlExtreme(MainForm mainform)
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the buttons; the order of this list
			// is what maps a tab index to a panel index.
			InitControlCollections();

			m_MainForm = mainform;
			bConfigChanged = false;

			m_bmpActive      = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Tab Active.bmp");
			m_bmpInactive    = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Tab Inactive.bmp");
			m_bmpPressed     = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Tab Pressed.bmp");
			m_bmpEndActive   = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.EndCap Active.bmp");
			m_bmpEndInactive = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.EndCap Inactive.bmp");
			m_bmpEndPressed  = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.EndCap Pressed.bmp");

			// Every button starts with inactive images; SetTabBitmaps later gives the active one
			// its own.
			for (int i = 0; i < m_Tabs.Count; i++)
			{
				m_Tabs[i].BackgroundImage = m_bmpInactive;
				m_Tabs[i].EndCap = m_bmpEndInactive;
				m_Tabs[i].PressedImage = m_bmpPressed;
				m_Tabs[i].EndCapPressed = m_bmpEndPressed;
			}
		}

		private void InitControlCollections()
		{
			m_Tabs.Add(this.button1);
			m_Tabs.Add(this.button2);
			m_Tabs.Add(this.button3);
			m_Tabs.Add(this.button4);
			m_Tabs.Add(this.button5);
			m_Tabs.Add(this.button6);
			m_Tabs.Add(this.button7);
			m_Tabs.Add(this.button8);
			m_Tabs.Add(this.button9);
			m_Tabs.Add(this.button10);
		}

		void LocalizeText()
		{
			// Skips re-measuring while the language is unchanged; m_PrevLanguage starts at -1, so
			// the first OnLoad does the work.
			if (m_PrevLanguage != (int)Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage)
			{
				Globalization.Lang.LoadStrings(this);
				m_PrevLanguage = (int)Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage;

				for (int i = 0; i < m_Panels.Count; i++)
				{
					// Width is the measured label plus 32 px, for example 40 px of text gives a 72
					// px tab, and each tab after the first starts at the previous one's right
					// edge.
					m_Tabs[i].Text = Globalization.Lang.GetString(m_Panels[i].Name);

					using (Graphics g = m_Tabs[i].CreateGraphics())
					{
						SizeF strSize = g.MeasureString(m_Tabs[i].Text, m_Tabs[i].Font);
						m_Tabs[i].Width = (int)strSize.Width + 32;

						if (i > 0)
						{
							m_Tabs[i].Left = m_Tabs[i - 1].Right;
						}
					}
				}

			}
		}
		
		#region static interface
		/// <summary>
		/// Order matters: widths are set before InitTabVisibility positions tabs from them, and the
		/// active index is settled before the active page is told it is active.
		/// </summary>
		public virtual void OnLoad()
		{
			LocalizeText();
			InitTabVisibility();
			LoadData();

			this.Focus();
			ActivePanel.OnSetActive();
		}

		public virtual void OnUpdate()
		{
			ActivePanel.OnUpdate();
		}

		public virtual void OnExit()
		{
			ActivePanel.OnKillActive();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Setting the flag also enables or disables the main form's save button to match.
		/// </summary>
		public bool ConfigChanged
		{
			get { return bConfigChanged; }
			set 
			 {
					bConfigChanged = value;

					m_MainForm.EnableSaveButton(bConfigChanged);
				}
		}
		#endregion

		#region data stuff
		public void LoadData()
		{
			foreach (TabControlExtremePage page in m_Panels)
			{
				page.LoadData();
			}

			// Freshly loaded data counts as unchanged.
			ConfigChanged = false;
		}

		public bool SaveData()
		{
			// Only pages reporting ConfigChanged are saved; the configuration is saved even after
			// a page failure, and a failure leaves this control marked as changed so the save
			// button stays enabled.
			bool bSaveFailure = false;

			foreach (TabControlExtremePage page in m_Panels)
			{
				if (page.ConfigChanged)
				{
					if (!page.SaveData())
					{
						bSaveFailure = true;
					}
				}
			}

			m_MainForm.m_TickLoop.m_JalreRo.SaveConfig();

			ConfigChanged = bSaveFailure;

			// return true if every changed page saved
			return !bSaveFailure;
		}
		#endregion

		#region open/save
		public void OnOpenClick()
		{
			ActivePanel.OnOpenClick();
		}

		public void OnSaveAsClick()
		{
			ActivePanel.OnSaveAsClick();
		}
		#endregion
 
		#region Add & Remove panels

		public int ActivePanelIdx
		{
			get { return m_iActivePanelIdx; }
		}

		public TabControlExtremePage ActivePanel
		{
			get
			{
				// Null when the index is past the last panel, as before any panel has been added.
				if (ActivePanelIdx < m_Panels.Count)
				{
					return m_Panels[ActivePanelIdx];
				}
				else
				{	
					return null;
				}
			}
		}

		public void AddPanel(TabControlExtremePage newpanel, string label)
		{
			// Panels beyond the number of tab buttons are dropped without error.
			if (m_Panels.Count < m_Tabs.Count)
			{
				newpanel.Parent = this;
				// Every page takes the bounds of the hidden panelLoc placeholder, so all pages
				// share one area.
				newpanel.Bounds = panelLoc.Bounds;
				newpanel.BackColor = this.BackColor;

				m_Panels.Add(newpanel);

				this.Controls.Add(newpanel);

				int newpanelIdx = m_Panels.Count - 1;

				m_Tabs[newpanelIdx].Text = label;
				m_bVisibleTabs[newpanelIdx] = true;
				// Measured on this control: a hidden tab's window made here, before this control has
				// one, is never moved into it under Mono, so the tab would not show.
				using (Graphics g = this.CreateGraphics())
				{
					SizeF strSize = g.MeasureString(label, m_Tabs[newpanelIdx].Font);
					m_Tabs[newpanelIdx].Width = (int)strSize.Width + 32;

					if (newpanelIdx > 0)
					{
						m_Tabs[newpanelIdx].Left = m_Tabs[newpanelIdx - 1].Right;
					}
				}
			}
		}

		public void RemovePanel(TabControlExtremePage remove)
		{
			if (remove != null)
			{
				RemovePanel(m_Panels.IndexOf(remove));
			}
		}

		public void RemovePanel(int remove)
		{
			if (remove >= 0 && remove < m_Panels.Count)
			{
				// Each following tab then takes text, width and visibility from the next button so
				// that tab i keeps matching panel i, and the freed last button is hidden.
				m_Panels.Remove(m_Panels[remove]);

				// shift the tabs of the following panels down to keep them aligned with m_Panels
				for (int i = remove; i < m_Panels.Count; i++)
				{
					m_Tabs[i].Text = m_Tabs[i + 1].Text;
					m_Tabs[i].Width = m_Tabs[i + 1].Width;
					m_Tabs[i].Visible = m_Tabs[i + 1].Visible;
					m_bVisibleTabs[i] = m_bVisibleTabs[i + 1];

					if (i > 0)
					{
						m_Tabs[i].Left = m_Tabs[i - 1].Right;
					}
				}

				m_Tabs[m_Panels.Count].Visible = false;
				m_bVisibleTabs[m_Panels.Count] = false;

				// Keeps the same page active when an earlier one is removed; if the removed page
				// was active and last, the new last page becomes active, for example three panels
				// with index 2 active, removing 2 gives index 1.
				if (m_iActivePanelIdx > remove || (m_iActivePanelIdx == remove && m_iActivePanelIdx >= m_Panels.Count && m_iActivePanelIdx > 0))
				{
					m_iActivePanelIdx--;
				}

				SetTabBitmaps();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Only records the flag; the tab appears or hides at the next InitTabVisibility, which
		/// runs in OnLoad, and pages not in m_Panels are ignored.
		/// </summary>
		public void ShowTab(TabControlExtremePage tab, bool bShow)
		{
			if (tab != null)
			{
				int tabindex = m_Panels.IndexOf(tab);

				if (tabindex != -1)
				{
					m_bVisibleTabs[tabindex] = bShow;
				}
			}
		}
		#endregion

		#region events
		private void TabControlExtreme_GotFocus(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Panels are not hidden on a tab switch; painting brings the active page to the front,
		/// which is what makes it the one that is seen.
		/// </summary>
		private void TabControlExtreme_Paint(object sender, PaintEventArgs e)
		{
			if (ActivePanel != null)
			{
				ActivePanel.BackColor = this.BackColor;
				ActivePanel.Show();
				ActivePanel.BringToFront();
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			// Clicking the active tab does nothing; otherwise the old page is deactivated before
			// the index changes, so kill and set calls come in pairs.
			if (m_iActivePanelIdx != m_Tabs.IndexOf((GarsaRex.Controls.PictureButton)sender)) 
			{
				ActivePanel.OnKillActive();
				m_iActivePanelIdx = m_Tabs.IndexOf((GarsaRex.Controls.PictureButton)sender);

				SetTabBitmaps();

				ActivePanel.OnSetActive();

				this.Invalidate();
			}
		}

		#endregion

		#region helper functions

		private void InitTabVisibility()
		{
			// Visible tabs are packed from the 6 px margin with no gaps, for example widths 72 and
			// 50 put them at 6 and 78, while hidden tabs keep their old positions.
			int left = Tabs_LeftMargin;
			for (int i = 0; i < m_Tabs.Count; i++)
			{
				m_Tabs[i].Visible = m_bVisibleTabs[i];

				if (m_bVisibleTabs[i])
				{
					m_Tabs[i].Left = left;
					left += m_Tabs[i].Width;
				}
			}

			// if the active panel is not visible.. make the first visible one active.
			if (!m_bVisibleTabs[m_iActivePanelIdx])
			{
				// If no tab is visible, the index is left as it was.
				for (int i = 0; i < m_Tabs.Count; i++)
				{
					if (m_bVisibleTabs[i])
					{
						m_iActivePanelIdx = i;
						break;
					}
				}
			}

			SetTabBitmaps();
		}

		private void SetTabBitmaps()
		{
			// set active tab inorder to render it right..
			m_Tabs[m_iActivePanelIdx].BackgroundImage = m_bmpActive;
			m_Tabs[m_iActivePanelIdx].EndCap = m_bmpEndActive;
			m_Tabs[m_iActivePanelIdx].ForeColor = Color.White;

			// The bar goes in front of the other tabs, then the active tab in front of the bar, so
			// only the active tab overlaps it.
			HorizBar.BringToFront();
			m_Tabs[m_iActivePanelIdx].BringToFront();

			// Only buttons that have a panel are reset to inactive; unused buttons keep their
			// images.
			for (int i = 0; i < m_Panels.Count; i++)
			{
				if (i != m_iActivePanelIdx)
				{
					m_Tabs[i].BackgroundImage = m_bmpInactive;
					m_Tabs[i].EndCap = m_bmpEndInactive;
					m_Tabs[i].ForeColor = System.Drawing.Color.Black;
				}

				m_Tabs[i].Invalidate();
			}
		}
		#endregion
	}
}
