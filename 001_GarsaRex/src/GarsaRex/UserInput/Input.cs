using System.Windows.Forms;

namespace GarsaRex.UserInput
{
	/// <summary>
	/// Summary description for Input.
	/// </summary>
	public static class Input
	{
		private static TextInputPanel m_TextPanel;
		private static EnglishInputPanel m_EnglishPanel = new EnglishInputPanel();
		private static FrenchInputPanel m_FrenchPanel = new FrenchInputPanel();		
		private static NumericPanel m_NumericPanel = new NumericPanel();

		public static void Init()
		{
			// Panels disposed by an earlier CleanUp (an earlier main form) are made again.
			if (m_EnglishPanel.IsDisposed)
				m_EnglishPanel = new EnglishInputPanel();
			if (m_FrenchPanel.IsDisposed)
				m_FrenchPanel = new FrenchInputPanel();
			if (m_NumericPanel.IsDisposed)
				m_NumericPanel = new NumericPanel();
		}

		public static void CleanUp()
		{
			m_FrenchPanel.Dispose();
			m_EnglishPanel.Dispose();
			m_NumericPanel.Dispose();
		}

		// ** text entry panels **
		// text entry panels messages:
		// 1: get text input keyboard, pretty much normal
		public static bool GetTextInput(Control c, int max_chars, bool password)
		{
			m_TextPanel = (Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage == GarsaRex.Globalization.LANG.FRENCH) ? (TextInputPanel) m_FrenchPanel : (TextInputPanel) m_EnglishPanel;

			m_TextPanel.IsPassword = password;
			m_TextPanel.MaxChars = max_chars;
			m_TextPanel.TextControl = (TextBox) c;

			return GetTextInput();
		}
		public static bool GetTextInput(Control c, int max_chars)
		{
			m_TextPanel = (Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage == GarsaRex.Globalization.LANG.FRENCH) ? (TextInputPanel) m_FrenchPanel : (TextInputPanel) m_EnglishPanel;

			m_TextPanel.IsPassword = false;
			m_TextPanel.MaxChars = max_chars;
			m_TextPanel.TextControl = (TextBox) c;

			return GetTextInput();
		}
		public static bool GetTextInput(Control c, bool password)
		{
			m_TextPanel = (Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage == GarsaRex.Globalization.LANG.FRENCH) ? (TextInputPanel) m_FrenchPanel : (TextInputPanel) m_EnglishPanel;

			m_TextPanel.IsPassword = password;
			m_TextPanel.MaxChars = -1;
			m_TextPanel.TextControl = (TextBox) c;

			return GetTextInput();
		}
		public static bool GetTextInput(Control c)
		{
			m_TextPanel = (Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage == GarsaRex.Globalization.LANG.FRENCH) ? (TextInputPanel) m_FrenchPanel : (TextInputPanel) m_EnglishPanel;

			m_TextPanel.IsPassword = false;
			m_TextPanel.MaxChars = -1;
			m_TextPanel.TextControl = (TextBox) c;

			return GetTextInput();
		}

		private static bool GetTextInput()
		{
			if (m_TextPanel.TextControl == m_JustClosed)
				return false;
			bool ok = m_TextPanel.ShowDialog() == DialogResult.OK;
			ReleaseMouse(m_TextPanel.TextControl);
			return ok;
		}

		// Under Mono a pressed control takes the mouse capture only after its press handlers return, so the press that
		// opened a panel leaves it holding the mouse (the release went to the panel): the next click elsewhere would go
		// to that control and reopen the panel. Let it go once that press is done. Mono also focuses a pressed box a
		// second time once its focus handler has returned, so until then its panel is not opened again.
		private static Control m_JustClosed;
		internal static void ReleaseMouse(Control c)
		{
			if (c.IsHandleCreated)		// a control with no window holds no mouse
			{
				m_JustClosed = c;
				c.BeginInvoke((MethodInvoker)delegate { c.Capture = false; m_JustClosed = null; });
			}
		}

		// ** numeric entry panel **
		public static bool GetNumericInput(Control control, JalreRo.Config ram)
		{
			m_NumericPanel.TextControl = control;
			m_NumericPanel.JalreRo = ram;

			m_NumericPanel.AutoRange = true;
			
			return GetNumericInput();
		}
		public static bool GetNumericInput(float low, float high, int prec, Control control, JalreRo.Config ram)
		{
			m_NumericPanel.TextControl = control;
			m_NumericPanel.JalreRo = ram;
			m_NumericPanel.Precision = prec;
			m_NumericPanel.Low = low;
			m_NumericPanel.High = high;

			m_NumericPanel.AutoRange = false;

			return GetNumericInput();
		}

		private static bool GetNumericInput()
		{
			if(m_NumericPanel.JalreRo == null || m_NumericPanel.TextControl == null || m_NumericPanel.TextControl == m_JustClosed)
				return false;
			
			bool ok = m_NumericPanel.ShowDialog() == DialogResult.OK;
			ReleaseMouse(m_NumericPanel.TextControl);
			return ok;
		}
	}
}
