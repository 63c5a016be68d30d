/*
 * Builds a system-information tab page: a build date, image revision, chamber configuration,
 * calibration dates, last stop cause, storage use, per-channel run times and optional
 * refrigeration pressures, all read from the shared Config object. LoadData fills the labels that
 * change rarely. UpdateControls lays out and shows or hides panels based on channel types, chamber
 * model and access level. UpdateValues refreshes live values once per second through a timer that
 * runs only while the page is active. Run-time boxes are edited through a numeric input dialog on
 * focus, flagged as modified, and written back to Config only in SaveData.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JalreRo;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.SysInfo
{
    public class SysInfoPage : TabControlExtremePage
    {
        /// <summary>
        /// Holds the run-time text box whose input dialog is open, so a second GotFocus on the same
        /// box during that dialog does not open another one; null when no dialog is open.
        /// </summary>
        object m_LastFocusControl = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSoftwareVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblConfiguration;
        private System.Windows.Forms.Label lblChamberConfig;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblInputCalDate;
        private System.Windows.Forms.Label lblLastInputCal;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblOutputCalDate;
        private System.Windows.Forms.Label lblLastOutCal;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblStopCause;
        private System.Windows.Forms.Label lblLastStopCause;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblRunTimes;
        private System.Windows.Forms.Label lblCh1;
        private System.Windows.Forms.TextBox textChRunTime4;
        private System.Windows.Forms.Label lblCh4;
        private System.Windows.Forms.TextBox textChRunTime3;
        private System.Windows.Forms.Label lblCh3;
        private System.Windows.Forms.TextBox textChRunTime2;
        private System.Windows.Forms.Label lblCh2;
        private System.Windows.Forms.TextBox textChRunTime1;
        private System.Windows.Forms.Timer tmr_Update;
        private System.Windows.Forms.Panel panelPulseCounts;
        private System.Windows.Forms.Label lblPulseCounts;
        private System.Windows.Forms.Button btnSolCounts;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblStorageInfo;
        private System.Windows.Forms.Label lblStorage;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblRevision;
        private System.Windows.Forms.Label lblImageRevision;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblLowPressure;
        private System.Windows.Forms.Label lblRefrigInfo;
        private System.Windows.Forms.Label lblHighPressure;
        /// <summary>
        /// The four label/text box collections and their two rectangle lists are index-aligned by
        /// channel (0 to 3); the rectangle lists hold the designer positions, which serve as layout
        /// slots.
        /// </summary>
        Collection<Label> lblCh = new Collection<Label>();
        Collection<TextBox> textCh = new Collection<TextBox>();
        Collection<Rectangle> rect_lblCh = new Collection<Rectangle>();
        Collection<Rectangle> rect_textCh = new Collection<Rectangle>();

        // run time settings.
        bool[] m_bModifiedRunTime = new bool[4];

        /// <summary>
        /// InitControlCollections must run after InitializeComponent, because it copies the
        /// designer bounds that UpdateControls later reuses as slots.
        /// </summary>
        public SysInfoPage(Config jalrero) : base(jalrero)
        {
            InitializeComponent();
            this.InitControlCollections();
            this.LocalizeText();
            m_bModifiedRunTime[0] = false;
            m_bModifiedRunTime[1] = false;
            m_bModifiedRunTime[2] = false;
            m_bModifiedRunTime[3] = false;
        }

        /// <summary>
        /// Captures the original bounds once, before UpdateControls moves any control; capturing
        /// them later would record already-shifted positions as slots.
        /// </summary>
        private void InitControlCollections()
        {
            // start position collections
            lblCh.Add(lblCh1); lblCh.Add(lblCh2);
            lblCh.Add(lblCh3); lblCh.Add(lblCh4);
            rect_lblCh.Add(lblCh1.Bounds); rect_lblCh.Add(lblCh2.Bounds);
            rect_lblCh.Add(lblCh3.Bounds); rect_lblCh.Add(lblCh4.Bounds);

            // target position collections
            textCh.Add(textChRunTime1); textCh.Add(textChRunTime2);
            textCh.Add(textChRunTime3); textCh.Add(textChRunTime4);
            rect_textCh.Add(textChRunTime1.Bounds); rect_textCh.Add(textChRunTime2.Bounds);
            rect_textCh.Add(textChRunTime3.Bounds); rect_textCh.Add(textChRunTime4.Bounds);
        }

        public override void OnSetActive()
        {
            base.OnSetActive();

            // starts timer
            this.tmr_Update.Enabled = true;

            UpdateControls();
            UpdateValues();
        }
        public override void OnKillActive()
        {
            // stops timer
            this.tmr_Update.Enabled = false;

            base.OnKillActive();
        }
        public override void OnUpdate()
        {
            UpdateControls();
            base.OnUpdate();
        }
        public override void LoadData()
        {
            // The displayed version date is the last write time of that executable file in the
            // application folder, not a value stored in Config.
            string strPath = m_JalreRo.ApplicationPath + "8200+.exe";
            System.IO.FileInfo m_ZeusApp = new System.IO.FileInfo(strPath);
            DateTime m_AppTime = m_ZeusApp.LastWriteTime;
            lblVersion.Text = string.Format("{0:S} - {1:S}",
                Lang.GetString("VERSION"), Lang.GetShortDateTimeString(m_AppTime));

            // Drops the first three characters of the revision's string form; a string shorter
            // than three characters would make Substring throw.
            lblRevision.Text = string.Format("{0:S} {1:S}",
                Lang.GetString("REV"), m_JalreRo.m_ImageRevision.ToString().Substring(3));

            // The branches are tested in order, so the first match wins; for example an SE chamber
            // with cascade on and DRC disabled gives strID 1, and the label key becomes
            // CONFIG_STRINGS2.
            int strID = 0;
            if (m_JalreRo.IsSEChamber())
            {
                if (!m_JalreRo.m_SPDConfig.cascade)
                    strID = 2;
                else if (!m_JalreRo.m_DRC.drcEnabled)
                    strID = 1;
                else
                    strID = 0;
            }
            else if (m_JalreRo.IsSLChamber())
            {
                if (!m_JalreRo.m_SPDConfig.cascade)
                    strID = 4;
                else
                    strID = 3;
            }
            else if (m_JalreRo.IsSChamber())
            {
                strID = 5;
            }
            else if (m_JalreRo.m_SPDConfig.retroEnabled != 0)
            {
                strID = 7;
            }
            else if (m_JalreRo.ISSM1Chamber())
            { 
                strID = 15;
            }
            else if (m_JalreRo.IsS1Chamber())
            {
                strID = 16;
            }
            else if (m_JalreRo.ISS12Chamber())
            {
                strID = 17;
                strID = 18;
            }
            else if (m_JalreRo.IsSM115Chamber() || m_JalreRo.IsSM25Chamber())
            {
                strID = 19;
                strID = 20;
            }
            else if (m_JalreRo.IsCDS5Chamber())
            {
                strID = 21;
            }
            else if (m_JalreRo.IsS12RetroChamber())
            {
                strID = 22;
            }
            else if (m_JalreRo.IsSM1OldChamber())
            {
                strID = 23;
            }
            else
                strID = 6;

            // Resource keys are one-based, hence strID + 1; the fallback strID 6 reads
            // CONFIG_STRINGS7.
            lblConfiguration.Text = Lang.GetString(string.Format("CONFIG_STRINGS{0:D}", strID + 1));

            // A DateTime of one tick; only a date below it, that is DateTime.MinValue, is shown as
            // not yet calibrated.
            DateTime timeMin = new DateTime(1);
            if( m_JalreRo.m_LastInputCalDate < timeMin)
                lblInputCalDate.Text = Lang.GetString("IDS_NOT_YET_CAL");
            else
                lblInputCalDate.Text = Lang.GetLongDateTimeString(m_JalreRo.m_LastInputCalDate);

            if(m_JalreRo.m_LastOutputCalDate < timeMin)
                lblOutputCalDate.Text = Lang.GetString("IDS_NOT_YET_CAL");
            else
                lblOutputCalDate.Text = Lang.GetLongDateTimeString(m_JalreRo.m_LastOutputCalDate);
            // Assumes m_AIConfig has at least four entries; each channel label takes its name from
            // the matching entry.
            for (int i = 0; i < 4; i++)
            {
                lblCh[i].Text = m_JalreRo.m_AIConfig[i].name;
            }

            base.LoadData();
        }
        /// <summary>
        /// Writes back only channels flagged as modified, then clears each flag so UpdateValues
        /// resumes showing live values for that channel.
        /// </summary>
        public override bool SaveData()
        {
            // run time
            for (int i = 0; i < 4; i++)
            {
                if (this.m_bModifiedRunTime[i])
                {
                    uint nTime;
                    try
                    {
                        // uint.Parse throws on empty, negative, non-numeric or too-large text, and
                        // each of those cases stores 0.
                        nTime = uint.Parse(textCh[i].Text);
                    }
                    catch
                    {
                        nTime = 0;
                    }
                    // Resets m_RTMin for the channel to 0 at the same time as the new timer value
                    // is stored.
                    m_JalreRo.m_RTMin[i] = 0;
                    m_JalreRo.m_ChRunTimer[i] = nTime;
                    m_bModifiedRunTime[i] = false;
                }
            }

            base.SaveData();
            return true;
        }

        /// <summary>
        /// Used channels are packed into the top slots: index advances only for channels that are
        /// not UNUSED, so if channel 2 is unused, channel 3 takes the slot that channel 2 occupies
        /// in the designer.
        /// </summary>
        void UpdateControls()
        {
            int index = 0;
            for (int i = 0; i < 4; i++)
            {
                if (m_JalreRo.m_AIConfig[i].nType != (int)JalreRo.CH_TYPE.UNUSED)
                {
                    this.lblCh[i].Bounds = rect_lblCh[index];
                    this.lblCh[i].Visible = true;
                    this.textCh[i].Bounds = rect_textCh[index];
                    this.textCh[i].Visible = true;
                    // Edit rights depend on the model: CDS5 compares its own access level against
                    // TEST, every other model compares the general level against CALIBRATION.
                    if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
                        this.textCh[i].ReadOnly = (byte)this.m_JalreRo.m_AccessLevel < (byte)JalreRo.ACCESSLEVEL.CALIBRATION;
                    else
                        this.textCh[i].ReadOnly = (byte)this.m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.TEST;
                    index++;
                }
                else
                {
                    this.lblCh[i].Visible = false;
                    this.textCh[i].Visible = false;
                }
            }

            // pulse count
            if (this.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
                this.panelPulseCounts.Visible = (byte)this.m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.ENGINEERING;
            else
                this.panelPulseCounts.Visible = (byte)this.m_JalreRo.m_CDS5AccessLevel >= (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE;

            // refrigeration pressures. Only for SM1 and S1.
            if ((m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1) || (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.S1))
            {
                // check to see if both 4-20mA pressure sensors are attached. (7.3.06)
                if (m_JalreRo.m_AIConfig[(int)JalreRo.AI.AI8].nType == (int)JalreRo.CH_TYPE.RFG_PSI)
                {
                    // Panel height tracks the rows shown: 66 fits the high-pressure label (top 44
                    // plus height 20), 46 fits only the title and low-pressure rows.
                    panel9.Visible = true;
                    panel9.Show();
                    if (m_JalreRo.m_AIConfig[(int)JalreRo.AI.AI5].nType == (int)JalreRo.CH_TYPE.RFG_PSI)
                    {
                        lblHighPressure.Visible = true; 
                        this.panel9.Height = 66;
                        lblHighPressure.Show();
                    }
                    else
                    {
                        panel9.Height = 46;
                        lblHighPressure.Visible = false;
                        lblHighPressure.Hide();
                    }
                }
                else
                {
                    panel9.Visible = false;
                    panel9.Hide();
                }
            }
            else
            {
                panel9.Visible = false;
                panel9.Hide();
            }
        }

        /// <summary>
        /// Called on every timer tick and on activation; it changes only text, not layout, so a
        /// layout change needs OnUpdate or a fresh activation.
        /// </summary>
        void UpdateValues()
        {
            // run time: if not modified, update
            for (int ch = 0; ch < 4; ch++)
            {
                // Text the user has edited but not yet saved is left untouched; otherwise each
                // tick would overwrite the edit with the stored timer value.
                if (!m_bModifiedRunTime[ch])
                    this.textCh[ch].Text = m_JalreRo.m_ChRunTimer[ch].ToString();
            }

            // stop code
            string stopTime = Lang.GetLongDateTimeString2(m_JalreRo.m_StopCode.stopTime);
            // Stop-code keys are one-based, so stop code 0 reads STOP_CODE_STRINGS1.
            string detail = string.Format(" - {0:S}",
                Lang.GetString(string.Format("STOP_CODE_STRINGS{0:D}", (uint)m_JalreRo.m_StopCode.stopCode + 1)));
            lblStopCause.Text = stopTime + detail;

            // Storage: usage / storage
            int availUS = 0, totalUS = 0;
            // Either output coming back as -1 is treated below as no storage card.
            MemoryStatus.GetStorageInfo(@"\storage card\", out totalUS, out availUS);
            if (GlobalMethods.IsDemo())
            {
                // Demo mode replaces the card readings with fixed values.
                availUS = 1843 * 1024;
                totalUS = 4096 * 1024;
            }

            // cf
            if (availUS != -1 && totalUS != -1)
            {
                availUS = availUS / 1024;
                totalUS = totalUS / 1024;
                // With the demo values, 1843*1024 and 4096*1024 become 1843 and 4096 after the
                // division, and used = round(2253 / 4096 * 100) = 55; the format string receives
                // total, available and percent used, in that order.
                int used = (int)Math.Round(((double)(totalUS - availUS) / (double)totalUS * 100));
                lblStorageInfo.Text = string.Format(Lang.GetString("MEMORY_USED"), totalUS, availUS, used);
            }
            else
            { 
                lblStorageInfo.Text = Lang.GetString("NO_STORAGE_CARD");
            }

            // refrigeration pressures, only when shown (7.3.06)
            if (panel9.Visible)
            {
                // A reading above 32767 is shown as the OPEN text instead of a formatted value;
                // the high-pressure label below follows the same rule.
                if (this.m_JalreRo.GetPV((int)JalreRo.AI.AI8) > 32767)
                    lblLowPressure.Text = 
                        string.Format("{0}: {1}",
                            Lang.GetString("IDS_LOW_PRESSURE"),
                            Lang.GetString("OPEN"));
                else
                    lblLowPressure.Text =
                        string.Format("{0}: {1}",
                            Lang.GetString("IDS_LOW_PRESSURE"),
                            this.m_JalreRo.FormatData((byte)JalreRo.AI.AI8, JalreRo.FORMAT.PV));

                if (lblHighPressure.Visible)
                {
                    if (this.m_JalreRo.GetPV((int)JalreRo.AI.AI5) > 32767)
                        lblHighPressure.Text =
                            string.Format("{0}: {1}",
                                Lang.GetString("IDS_HIGH_PRESSURE"),
                                lblHighPressure.Text = Lang.GetString("OPEN"));
                    else
                        lblHighPressure.Text =
                            string.Format("{0}: {1}",
                                Lang.GetString("IDS_HIGH_PRESSURE"),
                                this.m_JalreRo.FormatData((byte)JalreRo.AI.AI5, JalreRo.FORMAT.PV));
                }
            }            
        }

        #region Events
        /// <summary>
        /// Fires every 1000 ms, but only between OnSetActive and OnKillActive, which turn the timer
        /// on and off.
        /// </summary>
        private void OnTimer_Update(object sender, System.EventArgs e)
        {
            this.UpdateValues();
        }

        /// <summary>
        /// Opens the numeric input dialog when a run-time box gains focus, unless access level made
        /// the box read-only.
        /// </summary>
        private void GotFocus_RunTime(object sender, System.EventArgs e)
        {
            TextBox textTB = (TextBox)sender;
            if (textTB.ReadOnly)
                return;

            // The channel comes from the last character of the control name; for textChRunTime3
            // that is '3' - '1' = 2, so renaming these boxes breaks the mapping.
            byte channel = (byte)(textTB.Name[textTB.Name.Length-1] - '1');

            if (this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;
                // Focus moves to the parent panel before the dialog opens, so the box is no longer
                // focused once the dialog closes.
                textTB.Parent.Focus();
                if (Input.GetNumericInput((Control)sender, m_JalreRo))
                {
                    // Setting ConfigChanged along with the channel flag marks the page as having
                    // unsaved changes; the value itself reaches Config only in SaveData.
                    this.m_bModifiedRunTime[channel] = true;
                    ConfigChanged = true;
                }
                this.m_LastFocusControl = null;
            }
        }

        private void OnClick_SolenoidCounts(object sender, System.EventArgs e)
        {
            // The dialog is modal, so Dispose runs only after the user closes it.
            PulseCountsDlg dlg = new PulseCountsDlg(m_JalreRo);
            dlg.ShowDialog();
            dlg.Dispose();
        }
        #endregion

        #region Dispose
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code
		/// <summary>
		/// The text box names set here must keep their trailing channel digit for GotFocus_RunTime;
		/// panel9 and the high-pressure label start hidden, and UpdateControls decides whether they
		/// are shown.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblSoftwareVersion = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblConfiguration = new System.Windows.Forms.Label();
            this.lblChamberConfig = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblInputCalDate = new System.Windows.Forms.Label();
            this.lblLastInputCal = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblOutputCalDate = new System.Windows.Forms.Label();
            this.lblLastOutCal = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblStopCause = new System.Windows.Forms.Label();
            this.lblLastStopCause = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.textChRunTime4 = new System.Windows.Forms.TextBox();
            this.lblCh4 = new System.Windows.Forms.Label();
            this.textChRunTime3 = new System.Windows.Forms.TextBox();
            this.lblCh3 = new System.Windows.Forms.Label();
            this.textChRunTime2 = new System.Windows.Forms.TextBox();
            this.lblCh2 = new System.Windows.Forms.Label();
            this.textChRunTime1 = new System.Windows.Forms.TextBox();
            this.lblRunTimes = new System.Windows.Forms.Label();
            this.lblCh1 = new System.Windows.Forms.Label();
            this.tmr_Update = new System.Windows.Forms.Timer();
            this.panelPulseCounts = new System.Windows.Forms.Panel();
            this.btnSolCounts = new System.Windows.Forms.Button();
            this.lblPulseCounts = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblStorageInfo = new System.Windows.Forms.Label();
            this.lblStorage = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblRevision = new System.Windows.Forms.Label();
            this.lblImageRevision = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblHighPressure = new System.Windows.Forms.Label();
            this.lblLowPressure = new System.Windows.Forms.Label();
            this.lblRefrigInfo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelPulseCounts.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.lblSoftwareVersion);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 46);
            // 
            // lblVersion
            // 
            this.lblVersion.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblVersion.Location = new System.Drawing.Point(4, 24);
            this.lblVersion.Name = "lblVersionDate";
            this.lblVersion.Size = new System.Drawing.Size(220, 20);
            // 
            // lblSoftwareVersion
            // 
            this.lblSoftwareVersion.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblSoftwareVersion.Location = new System.Drawing.Point(4, 4);
            this.lblSoftwareVersion.Name = "lblSoftwareVersion";
            this.lblSoftwareVersion.Size = new System.Drawing.Size(220, 20);
            this.lblSoftwareVersion.Text = "Software Version";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Controls.Add(this.lblConfiguration);
            this.panel2.Controls.Add(this.lblChamberConfig);
            this.panel2.Location = new System.Drawing.Point(3, 55);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(233, 46);
            // 
            // lblConfiguration
            // 
            this.lblConfiguration.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblConfiguration.Location = new System.Drawing.Point(4, 24);
            this.lblConfiguration.Name = "lblConfiguration";
            this.lblConfiguration.Size = new System.Drawing.Size(220, 20);
            // 
            // lblChamberConfig
            // 
            this.lblChamberConfig.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblChamberConfig.Location = new System.Drawing.Point(4, 4);
            this.lblChamberConfig.Name = "lblChamberConfig";
            this.lblChamberConfig.Size = new System.Drawing.Size(220, 20);
            this.lblChamberConfig.Text = "Chamber Configuration";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.lblInputCalDate);
            this.panel3.Controls.Add(this.lblLastInputCal);
            this.panel3.Location = new System.Drawing.Point(242, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(233, 46);
            // 
            // lblInputCalDate
            // 
            this.lblInputCalDate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInputCalDate.Location = new System.Drawing.Point(4, 24);
            this.lblInputCalDate.Name = "lblInputCalDate";
            this.lblInputCalDate.Size = new System.Drawing.Size(220, 20);
            // 
            // lblLastInputCal
            // 
            this.lblLastInputCal.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblLastInputCal.Location = new System.Drawing.Point(4, 4);
            this.lblLastInputCal.Name = "lblLastInputCal";
            this.lblLastInputCal.Size = new System.Drawing.Size(220, 20);
            this.lblLastInputCal.Text = "Last Input Calibration";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Controls.Add(this.lblOutputCalDate);
            this.panel4.Controls.Add(this.lblLastOutCal);
            this.panel4.Location = new System.Drawing.Point(242, 55);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(233, 46);
            // 
            // lblOutputCalDate
            // 
            this.lblOutputCalDate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOutputCalDate.Location = new System.Drawing.Point(4, 24);
            this.lblOutputCalDate.Name = "lblOutputCalDate";
            this.lblOutputCalDate.Size = new System.Drawing.Size(220, 20);
            // 
            // lblLastOutCal
            // 
            this.lblLastOutCal.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblLastOutCal.Location = new System.Drawing.Point(4, 4);
            this.lblLastOutCal.Name = "lblLastOutCal";
            this.lblLastOutCal.Size = new System.Drawing.Size(220, 20);
            this.lblLastOutCal.Text = "Last Output Calibration";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.SteelBlue;
            this.panel5.Controls.Add(this.lblStopCause);
            this.panel5.Controls.Add(this.lblLastStopCause);
            this.panel5.Location = new System.Drawing.Point(3, 107);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(472, 46);
            // 
            // lblStopCause
            // 
            this.lblStopCause.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblStopCause.Location = new System.Drawing.Point(4, 24);
            this.lblStopCause.Name = "lblStopCause";
            this.lblStopCause.Size = new System.Drawing.Size(459, 20);
            this.lblStopCause.Text = "November 08, 2007, 10:30:45 - Stop Key Was Pressed";
            // 
            // lblLastStopCause
            // 
            this.lblLastStopCause.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblLastStopCause.Location = new System.Drawing.Point(4, 4);
            this.lblLastStopCause.Name = "lblLastStopCause";
            this.lblLastStopCause.Size = new System.Drawing.Size(220, 20);
            this.lblLastStopCause.Text = "Last Stop Cause";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Controls.Add(this.textChRunTime4);
            this.panel6.Controls.Add(this.lblCh4);
            this.panel6.Controls.Add(this.textChRunTime3);
            this.panel6.Controls.Add(this.lblCh3);
            this.panel6.Controls.Add(this.textChRunTime2);
            this.panel6.Controls.Add(this.lblCh2);
            this.panel6.Controls.Add(this.textChRunTime1);
            this.panel6.Controls.Add(this.lblRunTimes);
            this.panel6.Controls.Add(this.lblCh1);
            this.panel6.Location = new System.Drawing.Point(481, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(168, 150);
            // 
            // textChRunTime4
            // 
            this.textChRunTime4.Location = new System.Drawing.Point(101, 116);
            this.textChRunTime4.Name = "textChRunTime4";
            this.textChRunTime4.Size = new System.Drawing.Size(61, 23);
            this.textChRunTime4.TabIndex = 12;
            this.textChRunTime4.TabStop = false;
            this.textChRunTime4.GotFocus += new System.EventHandler(this.GotFocus_RunTime);
            // 
            // lblCh4
            // 
            this.lblCh4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCh4.Location = new System.Drawing.Point(3, 117);
            this.lblCh4.Name = "lblCh4";
            this.lblCh4.Size = new System.Drawing.Size(92, 20);
            this.lblCh4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChRunTime3
            // 
            this.textChRunTime3.Location = new System.Drawing.Point(101, 87);
            this.textChRunTime3.Name = "textChRunTime3";
            this.textChRunTime3.Size = new System.Drawing.Size(61, 23);
            this.textChRunTime3.TabIndex = 9;
            this.textChRunTime3.TabStop = false;
            this.textChRunTime3.GotFocus += new System.EventHandler(this.GotFocus_RunTime);
            // 
            // lblCh3
            // 
            this.lblCh3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCh3.Location = new System.Drawing.Point(3, 88);
            this.lblCh3.Name = "lblCh3";
            this.lblCh3.Size = new System.Drawing.Size(92, 20);
            this.lblCh3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChRunTime2
            // 
            this.textChRunTime2.Location = new System.Drawing.Point(101, 58);
            this.textChRunTime2.Name = "textChRunTime2";
            this.textChRunTime2.Size = new System.Drawing.Size(61, 23);
            this.textChRunTime2.TabIndex = 6;
            this.textChRunTime2.TabStop = false;
            this.textChRunTime2.GotFocus += new System.EventHandler(this.GotFocus_RunTime);
            // 
            // lblCh2
            // 
            this.lblCh2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCh2.Location = new System.Drawing.Point(3, 59);
            this.lblCh2.Name = "lblCh2";
            this.lblCh2.Size = new System.Drawing.Size(92, 20);
            this.lblCh2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChRunTime1
            // 
            this.textChRunTime1.Location = new System.Drawing.Point(101, 29);
            this.textChRunTime1.Name = "textChRunTime1";
            this.textChRunTime1.Size = new System.Drawing.Size(61, 23);
            this.textChRunTime1.TabIndex = 4;
            this.textChRunTime1.TabStop = false;
            this.textChRunTime1.GotFocus += new System.EventHandler(this.GotFocus_RunTime);
            // 
            // lblRunTimes
            // 
            this.lblRunTimes.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblRunTimes.Location = new System.Drawing.Point(3, 3);
            this.lblRunTimes.Name = "lblRunTimes";
            this.lblRunTimes.Size = new System.Drawing.Size(159, 20);
            this.lblRunTimes.Text = "Channel Run Times (hrs)";
            // 
            // lblCh1
            // 
            this.lblCh1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCh1.Location = new System.Drawing.Point(3, 30);
            this.lblCh1.Name = "lblCh1";
            this.lblCh1.Size = new System.Drawing.Size(92, 20);
            this.lblCh1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tmr_Update
            // 
            this.tmr_Update.Interval = 1000;
            this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // panelPulseCounts
            // 
            this.panelPulseCounts.BackColor = System.Drawing.Color.SteelBlue;
            this.panelPulseCounts.Controls.Add(this.btnSolCounts);
            this.panelPulseCounts.Controls.Add(this.lblPulseCounts);
            this.panelPulseCounts.Location = new System.Drawing.Point(481, 159);
            this.panelPulseCounts.Name = "panelPulseCounts";
            this.panelPulseCounts.Size = new System.Drawing.Size(168, 62);
            // 
            // btnSolCounts
            // 
            this.btnSolCounts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSolCounts.ForeColor = System.Drawing.Color.Black;
            this.btnSolCounts.Location = new System.Drawing.Point(23, 24);
            this.btnSolCounts.Name = "btnSolCounts";
            this.btnSolCounts.Size = new System.Drawing.Size(123, 30);
            this.btnSolCounts.TabIndex = 17;
            this.btnSolCounts.Text = "View Counts...";
            this.btnSolCounts.Click += new System.EventHandler(this.OnClick_SolenoidCounts);
            // 
            // lblPulseCounts
            // 
            this.lblPulseCounts.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblPulseCounts.Location = new System.Drawing.Point(3, 3);
            this.lblPulseCounts.Name = "lblPulseCounts";
            this.lblPulseCounts.Size = new System.Drawing.Size(159, 20);
            this.lblPulseCounts.Text = "Solenoid Pulse Counts";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.SteelBlue;
            this.panel7.Controls.Add(this.lblStorageInfo);
            this.panel7.Controls.Add(this.lblStorage);
            this.panel7.Location = new System.Drawing.Point(3, 159);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(472, 46);
            // 
            // lblStorageInfo
            // 
            this.lblStorageInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblStorageInfo.Location = new System.Drawing.Point(4, 24);
            this.lblStorageInfo.Name = "lblStorageInfo";
            this.lblStorageInfo.Size = new System.Drawing.Size(459, 20);
            this.lblStorageInfo.Text = "1012 MB Available out of 1024 MB (1% Used)";
            // 
            // lblStorage
            // 
            this.lblStorage.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblStorage.Location = new System.Drawing.Point(4, 4);
            this.lblStorage.Name = "lblStorage";
            this.lblStorage.Size = new System.Drawing.Size(220, 20);
            this.lblStorage.Text = "Storage Information";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.SteelBlue;
            this.panel8.Controls.Add(this.lblRevision);
            this.panel8.Controls.Add(this.lblImageRevision);
            this.panel8.Location = new System.Drawing.Point(3, 211);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(233, 46);
            // 
            // lblRevision
            // 
            this.lblRevision.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblRevision.Location = new System.Drawing.Point(4, 24);
            this.lblRevision.Name = "lblRevision";
            this.lblRevision.Size = new System.Drawing.Size(220, 20);
            // 
            // lblImageRevision
            // 
            this.lblImageRevision.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblImageRevision.Location = new System.Drawing.Point(4, 4);
            this.lblImageRevision.Name = "lblImageRevision";
            this.lblImageRevision.Size = new System.Drawing.Size(220, 20);
            this.lblImageRevision.Text = "Image Revision";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.SteelBlue;
            this.panel9.Controls.Add(this.lblHighPressure);
            this.panel9.Controls.Add(this.lblLowPressure);
            this.panel9.Controls.Add(this.lblRefrigInfo);
            this.panel9.Location = new System.Drawing.Point(3, 263);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(472, 66);
            this.panel9.Visible = false;
            // 
            // lblHighPressure
            // 
            this.lblHighPressure.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHighPressure.Location = new System.Drawing.Point(4, 44);
            this.lblHighPressure.Name = "lblHighPressure";
            this.lblHighPressure.Size = new System.Drawing.Size(459, 20);
            this.lblHighPressure.Text = "High Pressure: 218psi";
            this.lblHighPressure.Visible = false;
            // 
            // lblLowPressure
            // 
            this.lblLowPressure.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLowPressure.Location = new System.Drawing.Point(4, 24);
            this.lblLowPressure.Name = "lblLowPressure";
            this.lblLowPressure.Size = new System.Drawing.Size(459, 20);
            this.lblLowPressure.Text = "Low Pressure: 14psi";
            // 
            // lblRefrigInfo
            // 
            this.lblRefrigInfo.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblRefrigInfo.Location = new System.Drawing.Point(4, 4);
            this.lblRefrigInfo.Name = "lblRefrigInfo";
            this.lblRefrigInfo.Size = new System.Drawing.Size(300, 20);
            this.lblRefrigInfo.Text = "Refrigeration Information";
            // 
            // SysInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panelPulseCounts);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SysInfoPage";
            this.Size = new System.Drawing.Size(649, 403);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panelPulseCounts.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
    }
}
