/*
 * A base form that applies localized text to its controls when it loads, reloading the strings
 * only when the configured language differs from the one last applied.
 */
using System;
using System.Windows.Forms;

namespace GarsaRex
{
	public class MultiLingualForm : Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "MultiLingualForm";
			this.Text = "MultiLingualForm";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Starts at -1, so the first comparison in UpdateControlText differs for any non-negative
		/// language value and the strings load.
		/// </summary>
		private int m_PrevLanguage = -1;

		public MultiLingualForm()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			UpdateControlText();
		}

		public void UpdateControlText()
		{
			try
			{
				Globalization.LANG Lang = Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage;
				if ((int)Lang != m_PrevLanguage)
				{
					Globalization.Lang.LoadStrings(this);
					m_PrevLanguage = (int)Lang;
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
	}
}
