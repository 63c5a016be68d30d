/*
 * Sets demo mode when any argument equals DEMO in any letter case, runs the main form until it
 * closes, and then logs a power-down notice.
 */
using System;
using GarsaRex.Globalization;

namespace GarsaRex
{
    static class Program
    {
        private static MainForm _mainForm;

        [MTAThread]
        static void Main(string[] args)
        {
            // started with DEMO, the control-module queries go to the built-in simulator
            GlobalMethods.SetDemo(Array.Exists(args, delegate(string a) { return a.ToUpper() == "DEMO"; }));
            _mainForm = new MainForm();
			System.Windows.Forms.Application.Run(_mainForm);
            ActivityLog.Add(Lang.GetString("IDS_POWER_DOWN"), ACT_CATEGORY.NOTIFY, _mainForm.m_TickLoop.m_JalreRo);
        }

        /// <summary>
        /// Returns the form created in Main, or null before Main assigns it.
        /// </summary>
        public static MainForm GetMainForm()
        {
            return _mainForm;
        }
    }
}
