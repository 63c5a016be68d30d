using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using GarsaRex.FileBrowser;
using GarsaRex.Globalization;
using WizardBase;
using Xunit;
using static GarsaRex.Tests.Ui;

namespace GarsaRex.Tests
{
    // The parts every screen stands on, driven through their own buttons: the wizard frame, the on-screen
    // keyboard, the file Explorer, the activity log and the language switch. Modal dialogs are answered from a
    // form timer while they wait; one still open after ten seconds is cancelled, so no test can hang.
    [Collection("TBus")]
    public class UiSharedTests
    {
        private static void Click(Control c)
        {
            c.GetType().GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });
        }

        // Runs 'answer' on the first shown form of type T; a modal form still open after ten seconds is cancelled.
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
            int ticks = 0;
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        t.Stop();
                        try { answer((T)f); }
                        catch (Exception ex) { Console.WriteLine(ex); f.DialogResult = DialogResult.Cancel; }
                        return;
                    }
                }
                if (++ticks < 50)
                    return;
                t.Stop();
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && f.Modal)
                        f.DialogResult = DialogResult.Cancel;
            };
            t.Start();
        }

        [Fact]
        public void WizardStepsForwardAndBackAndCancels()
        {
            var w = new BackupWizard.BackupWizard(new JalreRo.Config());
            bool cancelled = false;
            w.Cancel += (s, e) => cancelled = true;
            w.Show();
            Button back = (Button)Find(w, "btnBack"), next = (Button)Find(w, "btnNext");
            try
            {
                Assert.Equal("BackupWiz_Intro", Current(w).Name);
                Assert.False(back.Enabled);
                next.PerformClick();

                // nothing chosen to back up: no way on until something is
                Assert.Equal("BackupWiz_Select", Current(w).Name);
                Assert.False(next.Enabled);
                Click(Find(Current(w), "chkSetup"));
                Assert.True(next.Enabled);
                next.PerformClick();
                Assert.Equal("BackupWiz_Date", Current(w).Name);

                // back again: the choice made is still there
                back.PerformClick();
                Assert.Equal("BackupWiz_Select", Current(w).Name);
                Assert.True(((CheckBox)Find(Current(w), "chkSetup")).Checked);
                back.PerformClick();
                Assert.Equal("BackupWiz_Intro", Current(w).Name);
                Assert.False(back.Enabled);

                ((Button)Find(w, "btnCancel")).PerformClick();
                Assert.True(cancelled);
                Assert.Equal(DialogResult.Cancel, w.DialogResult);
            }
            finally
            {
                w.Dispose();
            }
        }

        [Fact]
        public void TextTypedOnTheKeyboardReachesItsTextBoxAndCancelLeavesIt()
        {
            FieldInfo main = typeof(Program).GetField("_mainForm", Any);
            object saved = main.GetValue(null);
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            form.m_TickLoop = new TickLoop();
            // screens left by an earlier main form still tick and read the running program
            form.m_TickLoop.m_ProgramExecute = new GarsaRex.Programming.ProgramExecute(form.m_TickLoop.m_JalreRo, form.m_TickLoop.TBus);
            main.SetValue(null, form);
            UserInput.Input.Init();
            TextBox box = new TextBox { Text = "ab" };
            try
            {
                // backspace, shift-h, i, space, 2, Enter
                Answer<UserInput.EnglishInputPanel>(pad =>
                {
                    foreach (string key in new[] { "key_backspace", "key_shift", "key_h", "key_shift", "key_i", "key_space", "key_2", "key_enter" })
                        ((Button)Find(pad, key)).PerformClick();
                });
                Assert.True(UserInput.Input.GetTextInput(box, 10));
                Assert.Equal("aHi 2", box.Text);

                Answer<UserInput.EnglishInputPanel>(pad =>
                {
                    ((Button)Find(pad, "key_x")).PerformClick();
                    ((Button)Find(pad, "key_cancel")).PerformClick();
                });
                Assert.False(UserInput.Input.GetTextInput(box));
                Assert.Equal("aHi 2", box.Text);
            }
            finally
            {
                main.SetValue(null, saved);
                box.Dispose();
            }
        }

        [Fact]
        public void TheBoxPressedToOpenTheKeyboardLetsTheMouseGoAndTheSamePressDoesNotReopenIt()
        {
            FieldInfo main = typeof(Program).GetField("_mainForm", Any);
            object saved = main.GetValue(null);
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            form.m_TickLoop = new TickLoop();
            // screens left by an earlier main form still tick and read the running program
            form.m_TickLoop.m_ProgramExecute = new GarsaRex.Programming.ProgramExecute(form.m_TickLoop.m_JalreRo, form.m_TickLoop.TBus);
            main.SetValue(null, form);
            UserInput.Input.Init();
            Form owner = new Form();
            TextBox box = new TextBox();
            owner.Controls.Add(box);
            owner.Show();
            try
            {
                Answer<UserInput.EnglishInputPanel>(pad => ((Button)Find(pad, "key_enter")).PerformClick());
                Assert.True(UserInput.Input.GetTextInput(box));
                // Mono focuses the pressed box again within the same press: the keyboard stays closed
                Answer<UserInput.EnglishInputPanel>(pad => ((Button)Find(pad, "key_enter")).PerformClick());
                Assert.False(UserInput.Input.GetTextInput(box));
                box.Capture = true;     // as Mono does for the pressed box once the press that opened the keyboard is handled
                Application.DoEvents();
                Assert.False(box.Capture);
                Assert.True(UserInput.Input.GetTextInput(box));     // the next touch opens it
            }
            finally
            {
                main.SetValue(null, saved);
                owner.Dispose();
            }
        }

        [Fact]
        public void GoToTodayThenOKGivesTodaysDate()
        {
            DateTimeSelector dlg = new DateTimeSelector(DateTime.Today.AddDays(-40), true, false, true, new JalreRo.Config());
            try
            {
                Answer<DateTimeSelector>(d =>
                {
                    ((Button)Find(d, "btnToToday")).PerformClick();
                    ((Button)Find(d, "btnOK")).PerformClick();
                });
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal(DateTime.Today, dlg.ChosenDateTime);
            }
            finally
            {
                dlg.Dispose();
            }
        }

        [Fact]
        public void ExplorerOpensAFolderAndReturnsTheChosenFile()
        {
            JalreRo.Config cfg = new JalreRo.Config();
            string tag = Guid.NewGuid().ToString("N");
            string a = Path.GetFullPath(Path.Combine(cfg.UserPath, "uitestA" + tag + ".mzp"));
            string b = Path.GetFullPath(Path.Combine(cfg.UserPath, "uitestB" + tag + ".mzp"));
            string other = Path.Combine(cfg.UserPath, "uitestC" + tag + ".csv");
            foreach (string f in new[] { a, b, other })
                File.WriteAllText(f, "x");
            Explorer.Init();
            try
            {
                List<string> listed = new List<string>();
                Answer<FileBrowser.FileBrowser>(dlg =>
                {
                    ListView list = (ListView)Find(dlg, "listFiles");
                    foreach (ListViewItem item in list.Items)
                        listed.Add(item.Text);
                    foreach (ListViewItem item in list.Items)
                        if (item.Text == Path.GetFileName(b))
                            item.Selected = true;
                    ((Button)Find(dlg, "btnOpenSave")).PerformClick();
                });
                string path = "";
                Assert.True(Explorer.Open(BROWSER_ACCESS.Local, new[] { ".mzp" }, cfg, ref path));
                Assert.Contains(Path.GetFileName(a), listed);
                Assert.DoesNotContain(Path.GetFileName(other), listed);
                Assert.Equal(b, path);
            }
            finally
            {
                Explorer.CleanUp();
                foreach (string f in new[] { a, b, other })
                    File.Delete(f);
            }
        }

        [Fact]
        public void ActivityEntriesAreReadBackFilteredAndSorted()
        {
            JalreRo.Config cfg = new JalreRo.Config();
            string tag = " uitest" + Guid.NewGuid().ToString("N");
            ActivityLog.Add("b" + tag, ACT_CATEGORY.USER, cfg);
            ActivityLog.Add("a" + tag, ACT_CATEGORY.ERROR, cfg);
            ActivityLog.Add("c" + tag);

            LinkedList<ActLogData> log = new LinkedList<ActLogData>();
            ActFilter filter = new ActFilter { sortBy = 1, viewErrors = false };
            ActivityLog.GetActivity(ref log, ref filter);
            List<string> seen = new List<string>();
            foreach (ActLogData d in log)
                if (d.msg.EndsWith(tag))
                    seen.Add(d.msg.Substring(0, 1) + d.category);
            Assert.Equal(new[] { "bUSER", "cNOTIFY" }, seen);

            filter.ascending = false;
            filter.viewErrors = true;
            ActivityLog.GetActivity(ref log, ref filter);
            seen.Clear();
            foreach (ActLogData d in log)
                if (d.msg.EndsWith(tag))
                    seen.Add(d.msg.Substring(0, 1) + d.category);
            Assert.Equal(new[] { "cNOTIFY", "bUSER", "aERROR" }, seen);
        }

        [Fact]
        public void LanguageSwitchesToFrenchAndRussianAndBack()
        {
            JalreRo.Config cfg = new JalreRo.Config();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            try
            {
                // as System Setup sets it
                cfg.CurrentLanguage = LANG.FRENCH;
                Assert.Equal("Code d'accès :", Lang.GetString("IDS_ACCESS_CODE"));
                Assert.Equal("lundi 15 janvier 2024 10:30", Lang.GetLongDateTimeString(new DateTime(2024, 1, 15, 10, 30, 0)));

                cfg.CurrentLanguage = LANG.RUSSIAN;
                Assert.Equal("Код доступа:", Lang.GetString("IDS_ACCESS_CODE"));

                cfg.CurrentLanguage = LANG.ENGLISH;
                Assert.Equal("Access Code:", Lang.GetString("IDS_ACCESS_CODE"));
            }
            finally
            {
                Lang.Language = LANG.ENGLISH;
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // Every screen that translates itself through Lang.LoadStrings (its code, or a base class's, calls it), made
        // as the program makes it: each control LoadStrings walks that has a name and a text finds its entry in each
        // language, so switching language leaves no label in the language before.
        [Fact]
        public void EveryControlThatAScreenTranslatesHasItsTextInEachLanguage()
        {
            byte[] call = BitConverter.GetBytes(typeof(Lang).GetMethod("LoadStrings").MetadataToken);
            Func<Type, bool> translates = t =>
            {
                for (; t != typeof(Control); t = t.BaseType)
                    foreach (MethodBase m in t.GetMethods(Any | BindingFlags.DeclaredOnly).Cast<MethodBase>().Concat(t.GetConstructors(Any)))
                    {
                        byte[] il = m.GetMethodBody()?.GetILAsByteArray() ?? new byte[0];
                        for (int i = 0; i + 4 < il.Length; i++)
                            if ((il[i] == 0x28 || il[i] == 0x6F) && il.Skip(i + 1).Take(4).SequenceEqual(call))
                                return true;
                    }
                return false;
            };
            MainForm mf = ShowMainForm();
            List<string> missing = new List<string>();
            try
            {
                foreach (Type t in typeof(MainForm).Assembly.GetTypes())
                {
                    if (!typeof(Control).IsAssignableFrom(t) || t.IsAbstract || !translates(t))
                        continue;
                    ConstructorInfo ctor = t.GetConstructors(Any).OrderBy(c => c.GetParameters().Length).First();
                    Control screen = (Control)ctor.Invoke(ctor.GetParameters().Select(p =>
                        p.ParameterType == typeof(JalreRo.Config) ? mf.m_TickLoop.m_JalreRo :
                        p.ParameterType == typeof(TickLoop) ? mf.m_TickLoop :
                        p.ParameterType == typeof(MainForm) ? mf :
                        p.ParameterType.IsArray ? Array.CreateInstance(p.ParameterType.GetElementType(), 64) :
                        p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
                    List<Control> walked = new List<Control> { screen };
                    walked.AddRange((Control[])typeof(Lang).GetMethod("GetChildControls", Any).Invoke(null, new object[] { screen }));
                    foreach (LANG lang in new[] { LANG.ENGLISH, LANG.FRENCH, LANG.RUSSIAN })
                    {
                        Lang.Language = lang;
                        foreach (Control c in walked)
                            if (c.Name != "" && c.Text != "" && Lang.GetString(c.Name) == "")
                                missing.Add(lang + " " + t.Name + "." + c.Name);
                    }
                    Lang.Language = LANG.ENGLISH;
                }
                Assert.Empty(missing);
            }
            finally
            {
                Lang.Language = LANG.ENGLISH;
                mf.Close();
                mf.Dispose();
            }
        }
    }
}
