using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WizardBase;

namespace GarsaRex.Tests
{
    // What the screen tests share: a form's private parts reached by name, dialogs answered from a form timer as a
    // user answers them while they wait, messages pumped, and the main form started as Program.Main starts it.
    internal static class Ui
    {
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static object Get(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any);
                if (f != null)
                    return f.GetValue(o);
            }
            return null;
        }

        public static object Call(object o, string method, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(method, Any) == null)
                t = t.BaseType;
            return t.GetMethod(method, Any).Invoke(o, args);
        }

        public static Control Find(Control parent, string name)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Name == name)
                    return c;
                Control r = Find(c, name);
                if (r != null)
                    return r;
            }
            return null;
        }

        // the wizard step shown
        public static BaseStep Current(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is BaseStep && c.Visible)
                    return (BaseStep)c;
                BaseStep r = Current(c);
                if (r != null)
                    return r;
            }
            return null;
        }

        // Runs 'answer' on the first open form of type T once it is shown (the caller then opens it modally).
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        t.Stop();
                        answer((T)f);
                        return;
                    }
                }
            };
            t.Start();
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // In demo mode (the program's own control-module simulator); the keypads are made once per process and
        // disposed when a main form closes.
        public static MainForm ShowMainForm()
        {
            GlobalMethods.SetDemo(true);
            FieldInfo pad = typeof(UserInput.Input).GetField("m_NumericPanel", Any);
            if (pad != null && ((Form)pad.GetValue(null)).IsDisposed)
                pad.SetValue(null, new UserInput.NumericPanel());
            MainForm mf = new MainForm();
            typeof(Program).GetField("_mainForm", Any).SetValue(null, mf);
            mf.Show();
            return mf;
        }
    }
}
