/*
 * Keeps the program-wide language choice in static state and serves all localized text from it.
 * Setting Language picks one of three resource sets. GetString looks keys up in that set, and
 * LoadStrings walks a form's control tree, replacing each control's Text with the entry named
 * after the control. The date helpers either use the current culture's patterns or, for French,
 * assemble dates from translated day and month names. The float helpers turn the decimal point
 * into a comma for French output and back again for input.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Collections;
using System.Globalization;


namespace GarsaRex.Globalization
{        
    class Lang
    {
        /// <summary>
        /// All three managers read resources embedded in the same assembly as MainForm; switching
        /// language only changes which one m_CurResources points to.
        /// </summary>
        private static ResourceManager EnglishRM = new ResourceManager("GarsaRex.Globalization.EnglishResources", typeof(MainForm).Assembly);
        private static ResourceManager FrenchRM = new ResourceManager("GarsaRex.Globalization.FrenchResources", typeof(MainForm).Assembly);
        private static ResourceManager RussianRM = new ResourceManager("GarsaRex.Globalization.RussianResources", typeof(MainForm).Assembly);

        private static LANG m_CurLang = LANG.ENGLISH;
        private static ResourceManager m_CurResources = EnglishRM;


        public static LANG Language
        {
            get { return m_CurLang; }
            // Any value other than French or Russian selects English.
            set
            {
                m_CurLang = value;

                // load the current resource
                if (m_CurLang == LANG.FRENCH)
                {
                    m_CurResources = FrenchRM;
                }
                else if(m_CurLang == LANG.RUSSIAN)
                {
                    m_CurResources = RussianRM;
                }
                else
                {
                    m_CurResources = EnglishRM;
                }                
            }
        }

        public static string GetString(string id)
        {
            // Missing keys, empty values and lookup exceptions all give an empty string, so
            // callers never receive null.
            String retVal = "";

            try
            {
                retVal = m_CurResources.GetString(id);
                if (retVal == null || retVal.Length == 0)
                    retVal = "";
            }
            catch
            {
                retVal = "";
            }

            return retVal;
        }

        // sets all text in a form to the current language
        public static bool LoadStrings(Control ctrl)
        {
            String strTmp = "";

            // load the window caption
            try
            {
                // The control's Name is the resource key, and a missing or empty entry leaves the
                // existing Text unchanged; the method always returns true.
                strTmp = m_CurResources.GetString(ctrl.Name);

                if (strTmp != null && (strTmp.Length > 0))
                    ctrl.Text = strTmp;
            }
            catch { }

            foreach (Control c in GetChildControls(ctrl))
            {
                try
                {
                    strTmp = m_CurResources.GetString(c.Name);

                    if (strTmp != null && (strTmp.Length > 0))
                        c.Text = strTmp;
                }
                catch { }
            }

            return true;
        }

        public static string GetGraphCursorDateTime(DateTime dt)
        {
            string retVal = "";

            switch (m_CurLang)
            {
                case LANG.FRENCH:
                    // French puts the day before the abbreviated month, and the abbreviation comes
                    // from the current culture, not from the resources.
                    retVal = dt.ToString("d MMM, HH:mm");
                    break;
                default:
                    retVal = dt.ToString("MMM d, HH:mm");
                    break;
            }

            return retVal;
        }

        // mm/dd/yyyy in english and dd/mm/yyyy in french
        // this function is used for storing file names
        // which need correct date separators
        public static string GetShortDateString(DateTime dt)
        {
            string retVal = "";

            switch (m_CurLang)
            {
                case LANG.FRENCH:
                    // English uses the current culture's short date pattern, while French forces
                    // day, month, year order.
                    retVal = dt.ToString("dd/MM/yyyy");
                    break;
                default:
                    retVal = dt.ToShortDateString();
                    break;
            }

            return retVal;
        }

        // english: Day, Month DD, YYYY HH:MM
        // french:  Day DD Month YYYY HH:MM
        public static string GetLongDateTimeString(DateTime dt)
        {
            string retVal = GetLongDateString(dt) + " " + dt.ToString("HH:mm");

            return retVal;
        }

        public static string GetLongDateTimeString2(DateTime dt)
        {
            string retVal = GetLongDateString(dt) + " " + dt.ToString("HH:mm:ss");

            return retVal;
        }

        public static string GetShortDateTimeString(DateTime dt)
        {
            string retVal = "";

            if (dt.Month == 5)
            {
                // The day and month abbreviations are translated through the resources, and the
                // rest uses a fixed pattern with a zero-padded day and 24-hour time.
                retVal = retVal = GetShortDay(dt) + ", " + GetShortMonth(dt) + dt.ToString(" dd, yyyy HH:mm:ss");
            }
            else
            {
                retVal = retVal = GetShortDay(dt) + ", " + GetShortMonth(dt) + dt.ToString(" dd, yyyy HH:mm:ss");
            }

            return retVal;
        }

        public static string GetLongDateString(DateTime dt)
        {
            string retVal = "";

            switch (m_CurLang)
            {
                case LANG.FRENCH:
                    // French builds the long date from translated day and month names, with the
                    // day of the month unpadded; other languages use the culture's long date
                    // pattern.
                    retVal = "" + GetDay(dt) + " " + dt.Day + " " + GetMonth(dt) + " " + dt.Year;

                    break;
                default:
                    retVal = dt.ToLongDateString();
                    break;
            }

            return retVal;
        }

        public static string GetLongMonthDay(DateTime dt)
        {
            string retVal = "";

            switch (m_CurLang)
            {
                case LANG.FRENCH:
                    retVal = "" + GetDay(dt) + " " + dt.Day + " " + GetMonth(dt);

                    break;
                default:
                    retVal = "" + GetDay(dt) + ", " + GetMonth(dt) + " " + dt.Day;

                    break;
            }

            return retVal;

        }

        public static string GetDay(DateTime dt)
        {
            // Day and month names are formatted by the current culture and then used as resource
            // keys, so each resource set needs entries for exactly those names; a missing entry
            // gives an empty string.
            return (GetString(dt.ToString("dddd")));
        }

        public static string GetShortDay(DateTime dt)
        {
            return (GetString(dt.ToString("ddd")));
        }

        public static string GetMonth(DateTime dt)
        {
            return (GetString(dt.ToString("MMMM")));
        }

        public static string GetShortMonth(DateTime dt)
        {
            return (GetString(dt.ToString("MMM")));
        }

        // returns a string with the Month and Year
        public static string GetMonthYearString(DateTime dt)
        {
            string retVal = "";

            switch (m_CurLang)
            {
                case LANG.FRENCH:
                    string strMonth = GetString(dt.ToString("MMMM"));
                    retVal = "" + strMonth + " " + dt.Year;
                    break;
                default:
                    retVal = dt.ToString("MMMM, yyyy");
                    break;
            }

            return retVal;
        }

        public static string FloatToString(float f, int precision)
        {
            // Builds a fixed-point format such as F2, so 3.14159 with precision 2 becomes 3.14, or
            // 3,14 in French.
            string cmd = string.Format("F{0:D}", precision);
            string floatStr = f.ToString(cmd);

            if (m_CurLang == LANG.FRENCH)
                floatStr = floatStr.Replace('.', ',');

            return floatStr;
        }

        /// <summary>
        /// Get Float from a string using float.Parse, in the specified form.
        /// </summary>
        /// <param name="s">input string</param>
        /// <returns>float</returns>
        public static float ParseFloat(string s)
        {
            // A French decimal comma is turned back into a point before float.Parse, which throws
            // on text it cannot read.
            if (m_CurLang == LANG.FRENCH)
                return float.Parse(s.Replace(',', '.'), CultureInfo.InvariantCulture);

            return float.Parse(s);
        }

        /// <summary>
        /// Walks the control tree depth first. TextBox, ListView, ListBox and ComboBox are skipped
        /// together with their children, and Panels are not returned themselves although their
        /// children are. The exact type comparison means subclasses of the skipped types are still
        /// included.
        /// </summary>
        private static Control[] GetChildControls(Control ctrl)
        {
            ArrayList l = new ArrayList();
            Type      t;

            foreach (Control c in ctrl.Controls)
            {

                t = c.GetType();
                if (t != typeof(TextBox) &&
                    t != typeof(ListView) &&
                    t != typeof(ListBox) &&
                    t != typeof(ComboBox))
                {
                    if (t != typeof(Panel))
                    {
                        l.Add(c);
                    }
                    l.AddRange(GetChildControls(c));
                }
            }

            return ((Control[])l.ToArray(typeof(Control)));
        }

	}
}
