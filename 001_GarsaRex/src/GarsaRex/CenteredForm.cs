/*
 * Base of the program's dialogs: a form that places itself in the middle of the main window (or of
 * the 800x480 screen) when it loads, and again whenever a subclass resizes it while it is shown.
 */
using System;
using System.Windows.Forms;

namespace GarsaRex
{
	public class CenteredForm : Form
	{
		private bool m_bLoaded;

		public CenteredForm()
		{
			this.StartPosition = FormStartPosition.Manual;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			m_bLoaded = true;
			GlobalMethods.CenterForm(this);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Subclasses such as LoadingData size themselves after base.OnLoad.
			if (m_bLoaded)
				GlobalMethods.CenterForm(this);
		}
	}
}
