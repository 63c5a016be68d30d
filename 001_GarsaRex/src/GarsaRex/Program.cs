using System;
using GarsaRex.Globalization;

namespace GarsaRex
{
    static class Program
    {
        private static MainForm _mainForm;

        [MTAThread]
        static void Main()
        {
            _mainForm = new MainForm();
			System.Windows.Forms.Application.Run(_mainForm);
            ActivityLog.Add(Lang.GetString("IDS_POWER_DOWN"), ACT_CATEGORY.NOTIFY, _mainForm.m_TickLoop.m_JalreRo);
        }

        public static MainForm GetMainForm()
        {
            return _mainForm;
        }
    }
}
