/*
 * Shows and edits heating and cooling control parameters for four channels and up to four
 * parameter groups, keeping a private 16-entry cache, m_CtrlParamSetup, between the screen and the
 * shared jalreRo. LoadData fills the cache from jalreRo and SaveData writes it back;
 * SaveScreen parses the text boxes into the cache slot for the selected group, while LoadScreen
 * fills the boxes from that same cache slot. Files are read and written as the 16 cache
 * records in index order, and Restore Factory Defaults uses a factory file or, failing that, a
 * built-in table. OnSetActive prepares the radio buttons, values, layout and access rights, in
 * that order, each time the page is shown.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarsaRex.FileBrowser;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.Setup
{
    public partial class ControlParamsPage : TabControlExtremePage
    {
        #region vars
        /// <summary>
        /// Each collection holds one control per channel, so index 0 is channel 1 and index 3 is
        /// channel 4; every loop in the class relies on this order.
        /// </summary>
        private Collection<Label> lblChan = new Collection<Label>();
        private Collection<Label> lblHPB = new Collection<Label>();
        private Collection<Label> lblCPB = new Collection<Label>();
        private Collection<Label> lblHIT = new Collection<Label>();
        private Collection<Label> lblCIT = new Collection<Label>();
        private Collection<Label> lblHTL = new Collection<Label>();
        private Collection<Label> lblCTL = new Collection<Label>();
        private Collection<TextBox> textHPB = new Collection<TextBox>();
        private Collection<TextBox> textCPB = new Collection<TextBox>();
        private Collection<TextBox> textHIT = new Collection<TextBox>();
        private Collection<TextBox> textCIT = new Collection<TextBox>();
        private Collection<TextBox> textHTL = new Collection<TextBox>();
        private Collection<TextBox> textCTL = new Collection<TextBox>();
        private Collection<RadioButton> radioGroup = new Collection<RadioButton>();

        /// <summary>
        /// Slot rectangles copied from the designer layout. LayoutScreen moves each shown channel
        /// into the next free slot, so these must keep the original positions even after controls
        /// have been moved.
        /// </summary>
        private Rectangle[] rect_lblChan = new Rectangle[4];
        private Rectangle[] rect_lblHPB = new Rectangle[4];
        private Rectangle[] rect_lblCPB = new Rectangle[4];
        private Rectangle[] rect_lblHIT = new Rectangle[4];
        private Rectangle[] rect_lblCIT = new Rectangle[4];
        private Rectangle[] rect_lblHTL = new Rectangle[4];
        private Rectangle[] rect_lblCTL = new Rectangle[4];
        private Rectangle[] rect_textHPB = new Rectangle[4];
        private Rectangle[] rect_textCPB = new Rectangle[4];
        private Rectangle[] rect_textHIT = new Rectangle[4];
        private Rectangle[] rect_textCIT = new Rectangle[4];
        private Rectangle[] rect_textHTL = new Rectangle[4];
        private Rectangle[] rect_textCTL = new Rectangle[4];

        /// <summary>
        /// Working copy of the parameters, grouped by channel: entry i * MAX_PARAM_GROUPS + group.
        /// With four groups, channel 2 (index 2) in group 1 is entry 2*4+1 = 9. The defaults table
        /// uses the same layout, with channel blocks at 0, 4, 8 and 12.
        /// </summary>
        private JalreRo.CtrlParams[] m_CtrlParamSetup = new JalreRo.CtrlParams[16];
        private bool m_bUseMultipleGroups;
        /// <summary>
        /// Zero-based index of the group shown on screen; it selects the cache slot that
        /// LoadScreen shows and SaveScreen writes.
        /// </summary>
        private int m_iParamGroup;
        /// <summary>
        /// Holds the text box whose input dialog is open, so focus events raised while the dialog
        /// runs are ignored.
        /// </summary>
        private Object m_LastFocusControl;
        #endregion
        public ControlParamsPage(JalreRo.Config jalrero)
            : base(jalrero)
        {
            InitializeComponent();

            LocalizeText();
            // InitControlPositions reads the collections, so it must run after
            // InitControlCollections and before LayoutScreen first moves any control.
            InitControlCollections();
            InitControlPositions();
            m_iParamGroup = 0;
        }

        private void InitControlCollections()
        {
            lblChan.Add(lblChan1);
            lblChan.Add(lblChan2);
            lblChan.Add(lblChan3);
            lblChan.Add(lblChan4);

            lblHPB.Add(lblHPB1);
            lblHPB.Add(lblHPB2);
            lblHPB.Add(lblHPB3);
            lblHPB.Add(lblHPB4);

            lblCPB.Add(lblCPB1);
            lblCPB.Add(lblCPB2);
            lblCPB.Add(lblCPB3);
            lblCPB.Add(lblCPB4);

            lblHIT.Add(lblHIT1);
            lblHIT.Add(lblHIT2);
            lblHIT.Add(lblHIT3);
            lblHIT.Add(lblHIT4);

            lblCIT.Add(lblCIT1);
            lblCIT.Add(lblCIT2);
            lblCIT.Add(lblCIT3);
            lblCIT.Add(lblCIT4);

            lblHTL.Add(lblHTL1);
            lblHTL.Add(lblHTL2);
            lblHTL.Add(lblHTL3);
            lblHTL.Add(lblHTL4);

            lblCTL.Add(lblCTL1);
            lblCTL.Add(lblCTL2);
            lblCTL.Add(lblCTL3);
            lblCTL.Add(lblCTL4);

            textHPB.Add(textHPB1);
            textHPB.Add(textHPB2);
            textHPB.Add(textHPB3);
            textHPB.Add(textHPB4);

            textCPB.Add(textCPB1);
            textCPB.Add(textCPB2);
            textCPB.Add(textCPB3);
            textCPB.Add(textCPB4);

            textHIT.Add(textHIT1);
            textHIT.Add(textHIT2);
            textHIT.Add(textHIT3);
            textHIT.Add(textHIT4);

            textCIT.Add(textCIT1);
            textCIT.Add(textCIT2);
            textCIT.Add(textCIT3);
            textCIT.Add(textCIT4);

            textHTL.Add(textHTL1);
            textHTL.Add(textHTL2);
            textHTL.Add(textHTL3);
            textHTL.Add(textHTL4);

            textCTL.Add(textCTL1);
            textCTL.Add(textCTL2);
            textCTL.Add(textCTL3);
            textCTL.Add(textCTL4);

            radioGroup.Add(radioGp1);
            radioGroup.Add(radioGp2);
            radioGroup.Add(radioGp3);
            radioGroup.Add(radioGp4);
        }

        private void InitControlPositions()
        {
            // Snapshots every slot's bounds. The loop bound comes from the text-box collection, so
            // all the collections and arrays must hold four items.
            for (int i = 0; i < textHPB.Count; i++)
            {
                rect_lblChan[i] = lblChan[i].Bounds;
                rect_lblHPB[i] = lblHPB[i].Bounds;
                rect_lblCPB[i] = lblCPB[i].Bounds;
                rect_lblHIT[i] = lblHIT[i].Bounds;
                rect_lblCIT[i] = lblCIT[i].Bounds;
                rect_lblHTL[i] = lblHTL[i].Bounds;
                rect_lblCTL[i] = lblCTL[i].Bounds;

                rect_textHPB[i] = textHPB[i].Bounds;
                rect_textCPB[i] = textCPB[i].Bounds;
                rect_textHIT[i] = textHIT[i].Bounds;
                rect_textCIT[i] = textCIT[i].Bounds;
                rect_textHTL[i] = textHTL[i].Bounds;
                rect_textCTL[i] = textCTL[i].Bounds;
            }
        }

        public override void LoadData()
        {
            // Replaces the whole cache with the jalreRo entries, discarding edits that have not
            // been saved.
            Array.Copy(m_JalreRo.m_CtrlParamSetup, m_CtrlParamSetup, m_CtrlParamSetup.Length);
            m_bUseMultipleGroups = m_JalreRo.m_bUseMultipleParamGroups;
            base.LoadData();
        }

        public override bool SaveData()
        {
            // Commits the whole cache, every channel and group, together with the multiple-groups
            // flag.
            Array.Copy(m_CtrlParamSetup, m_JalreRo.m_CtrlParamSetup, m_CtrlParamSetup.Length);
            m_JalreRo.m_bUseMultipleParamGroups = m_bUseMultipleGroups;
            base.SaveData();
            return true;
        }

        public override void OnOpenClick()
        {
            base.OnOpenClick();

            string path = "";
            string[] exts = new string[1];
            exts[0] = ".prm";

            Parent.Focus();
            // Open only browses local storage for .prm files; the cache changes only when a file
            // is chosen and read.
            if (GarsaRex.FileBrowser.Explorer.Open(BROWSER_ACCESS.Local, exts, m_JalreRo, ref path) == true)
            {
                // load setup from file
                if (LoadFromFile(path) == false)
                {
                    // After a failed read, entries already read before the error stay in the
                    // cache.
                    MsgBox.Show(Lang.GetString("IDS_CTRL_PARAMS_FAIL1"),
                        Lang.GetString("IDS_CONTROL_PARAMS"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return;
                }

                // load setup data to screen
                ConfigChanged = true;
                // Marks the page changed, but does not commit to jalreRo; that waits for
                // SaveData.
                LoadScreen();
            }
        }

        private bool LoadFromFile(string path)
        {
            bool ret = true;
            // A missing file is reported as a failure without an exception, which lets
            // OnClick_Defaults fall back to its table.
            if (File.Exists(path) == false)
            {
                return false;
            }

            try
            {
                // Opens with write access and no sharing, so a read-only file or one already in
                // use throws and is reported as a failed load.
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    file.Seek(0, SeekOrigin.Begin);
                    using (BinaryReader reader = new BinaryReader(file))
                    {
                        // Reads the records in index order, the same order SaveToFile writes them;
                        // a short or damaged file throws partway through the loop.
                        for (int i = 0; i < m_CtrlParamSetup.Length; i++)
                        {
                            m_CtrlParamSetup[i].Read(reader);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and turned into a false result, so callers only test the
                // return value.
                GlobalMethods.LogException(e);
                ret = false;
            }
            return ret;
        }

        public override void OnSaveAsClick()
        {
            base.OnSaveAsClick();

            string path = "";
            string[] exts = new string[1];
            exts[0] = ".prm";

            // Unlike Open, Save lets the browser offer every location.
            if (GarsaRex.FileBrowser.Explorer.Save(BROWSER_ACCESS.All, exts, m_JalreRo, ref path) == true)
            {
                // Moves the values on screen into the cache first, so the file holds what the user
                // sees.
                SaveScreen();

                // save setup to file
                if (SaveToFile(path) == false)
                {
                    MsgBox.Show(Lang.GetString("IDS_CTRL_PARAMS_FAIL2"),
                       Lang.GetString("IDS_CONTROL_PARAMS"),
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error,
                       MessageBoxDefaultButton.Button1);
                    // Returning here leaves jalreRo unchanged when the file could not be
                    // written.
                    return;
                }

                // The saved values also become the live settings.
                SaveData();
            }
        }

        private bool SaveToFile(string path)
        {
            bool ret = true;
            try
            {
                // FileMode.Create truncates an existing file, so the written file holds only the
                // 16 records written below.
                using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    using (BinaryWriter writer = new BinaryWriter(file))
                    {
                        writer.Seek(0, SeekOrigin.Begin);
                        for (int i = 0; i < m_CtrlParamSetup.Length; i++)
                        {
                            m_CtrlParamSetup[i].Write(writer);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalMethods.LogException(e);
                ret = false;
            }
            return ret;
        }

        #region Screen Handling
        public void LoadScreen()
        {
            // The flag is cleared before LoadData, so the reload happens once per request; any
            // cached edits are replaced by the jalreRo values.
            if (m_JalreRo.m_bRefreshControlParams)
            {
                m_JalreRo.m_bRefreshControlParams = false;
                LoadData();
            }

            // Channel headers always take the configured channel names, including channels
            // LayoutScreen hides.
            for (int i = 0; i < lblChan.Count; i++)
            {
                lblChan[i].Text = m_JalreRo.m_AIConfig[i].name;
            }

            for (byte i = 0; i < textHPB.Count; i++)
            {
                // Values are read from the cache slot for the selected group and
                // formatted per channel and parameter kind, so each box shows that channel's units
                // and precision.
                int idx = i * JalreRo.Config.MAX_PARAM_GROUPS + m_iParamGroup;
                textHPB[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.HPBAND, m_CtrlParamSetup[idx].heatPBand, 0);
                textHIT[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.HINTTIME, m_CtrlParamSetup[idx].heatIntTime, 0);
                textHTL[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.HTHLIM, m_CtrlParamSetup[idx].heatThrottleLim, 0);

                textCPB[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.CPBAND, m_CtrlParamSetup[idx].coolPBand, 0);
                textCIT[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.CINTTIME, m_CtrlParamSetup[idx].coolIntTime, 0);
                textCTL[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.CTHLIM, m_CtrlParamSetup[idx].coolThrottleLim, 0);
            }

            // enable multiple groups
            checkMultipleGroups.Checked = m_bUseMultipleGroups;
        }

        private void SaveScreen()
        {
            // Only the selected group's slot is written. Disabled channels are skipped, so their
            // cached values stay as they were.
            for (byte i = 0; i < textHPB.Count; ++i)
            {
                if (m_JalreRo.m_AIConfig[i].nType != (byte)JalreRo.CH_TYPE.UNUSED) // if active
                {
                    // Text is parsed per channel and format; the throttle limits and proportional
                    // bands are stored as float and the integral times as short.
                    m_CtrlParamSetup[i * JalreRo.Config.MAX_PARAM_GROUPS + m_iParamGroup].heatPBand = (float)m_JalreRo.ParseData(i, JalreRo.FORMAT.HPBAND, textHPB[i].Text);
                    m_CtrlParamSetup[i * JalreRo.Config.MAX_PARAM_GROUPS + m_iParamGroup].heatIntTime = (short)m_JalreRo.ParseData(i, JalreRo.FORMAT.HINTTIME, textHIT[i].Text);
                    m_CtrlParamSetup[i * JalreRo.Config.MAX_PARAM_GROUPS + m_iParamGroup].heatThrottleLim = (float)m_JalreRo.ParseData(i, JalreRo.FORMAT.HTHLIM, textHTL[i].Text);

                    m_CtrlParamSetup[i * JalreRo.Config.MAX_PARAM_GROUPS + m_iParamGroup].coolPBand = (float)m_JalreRo.ParseData(i, JalreRo.FORMAT.CPBAND, textCPB[i].Text);
                    m_CtrlParamSetup[i * JalreRo.Config.MAX_PARAM_GROUPS + m_iParamGroup].coolIntTime = (short)m_JalreRo.ParseData(i, JalreRo.FORMAT.CINTTIME, textCIT[i].Text);
                    m_CtrlParamSetup[i * JalreRo.Config.MAX_PARAM_GROUPS + m_iParamGroup].coolThrottleLim = (float)m_JalreRo.ParseData(i, JalreRo.FORMAT.CTHLIM, textCTL[i].Text);

                }
            }
            // The check box state is captured as well, so a Save As after toggling keeps the
            // choice.
            m_bUseMultipleGroups = checkMultipleGroups.Checked;
        }
        #endregion

        #region OnActive/Update
        public override void OnSetActive()
        {
            base.OnSetActive();
            // CDS5 chambers are gated by their own access scale; every other model needs at least
            // engineer access to open or save files.
            if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {
                Program.GetMainForm().EnableOpenButton(m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.SERVICE);
                Program.GetMainForm().EnableSaveAsButton(m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.SERVICE);
            }
            else
            {
                Program.GetMainForm().EnableOpenButton(m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ENGINEERING);
                Program.GetMainForm().EnableSaveAsButton(m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ENGINEERING);
            }

            // UpdateRadioButtons may reset to group 0 and reload the screen, so it comes before
            // LoadScreen; LayoutScreen then places controls, and UpdateControls sets read-only
            // state last.
            UpdateRadioButtons();
            LoadScreen();
            LayoutScreen();
            UpdateControls();
        }

        public override void OnUpdate()
        {
            // Refreshes button access and edit rights without reloading values, so text being
            // edited is not overwritten.
            base.OnUpdate();
            if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {
                Program.GetMainForm().EnableOpenButton(m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.SERVICE);
                Program.GetMainForm().EnableSaveAsButton(m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.SERVICE);
            }
            else
            {
                Program.GetMainForm().EnableOpenButton(m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ENGINEERING);
                Program.GetMainForm().EnableSaveAsButton(m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ENGINEERING);
            }
            UpdateControls();
        }
        #endregion

        #region misc control
        public void UpdateControls()
        {
            // First sets read-only state for every box from the user's access level, using the
            // CDS5 scale for CDS5 chambers.
            if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {
                for (int i = 0; i < textHPB.Count; ++i)
                {
                    textHPB[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                    textCPB[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                    textHIT[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                    textCIT[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                    textHTL[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                    textCTL[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                }
                // The defaults button is shown only to users who may edit.
                btnLoadDefaults.Visible = ((byte)m_JalreRo.m_CDS5AccessLevel >= (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
            }
            else
            {
                // Within this branch the model is never CDS5, so the engineer-level test applies
                // to every channel.
                for (int i = 0; i < textHPB.Count; ++i)
                {
                    if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
                    {
                        textHPB[i].ReadOnly = ((byte)m_JalreRo.m_AccessLevel < (byte)JalreRo.ACCESSLEVEL.ENGINEERING);
                        textCPB[i].ReadOnly = ((byte)m_JalreRo.m_AccessLevel < (byte)JalreRo.ACCESSLEVEL.ENGINEERING);
                        textHIT[i].ReadOnly = ((byte)m_JalreRo.m_AccessLevel < (byte)JalreRo.ACCESSLEVEL.ENGINEERING);
                        textCIT[i].ReadOnly = ((byte)m_JalreRo.m_AccessLevel < (byte)JalreRo.ACCESSLEVEL.ENGINEERING);
                        textHTL[i].ReadOnly = ((byte)m_JalreRo.m_AccessLevel < (byte)JalreRo.ACCESSLEVEL.ENGINEERING);
                        textCTL[i].ReadOnly = ((byte)m_JalreRo.m_AccessLevel < (byte)JalreRo.ACCESSLEVEL.ENGINEERING);
                    }
                    else
                    {
                        textHPB[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                        textCPB[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                        textHIT[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                        textCIT[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                        textHTL[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                        textCTL[i].ReadOnly = ((byte)m_JalreRo.m_CDS5AccessLevel < (byte)JalreRo.CDS5ACCESSLEVEL.SERVICE);
                    }
                }
                btnLoadDefaults.Visible = ((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.ENGINEERING);
            }

            // Applied after the access rules so it wins: a heat-only channel locks its cooling
            // boxes and a cool-only channel locks its heating boxes, even for engineers. Other
            // modes keep the access result.
            for (int i = 0; i < textHPB.Count; ++i)
            {
                if (m_JalreRo.m_AIConfig[i].nControlMode == JalreRo.CTRLMODE.HEAT)
                {
                    textCPB[i].ReadOnly = true;
                    textCIT[i].ReadOnly = true;
                    textCTL[i].ReadOnly = true;
                }
                else if (m_JalreRo.m_AIConfig[i].nControlMode == JalreRo.CTRLMODE.COOL)
                {
                    textHPB[i].ReadOnly = true;
                    textHIT[i].ReadOnly = true;
                    textHTL[i].ReadOnly = true;
                }
            }
            // The note is shown while the values in use come from the running program.
            lblNote.Visible = m_JalreRo.m_bUsingPrgParams;

            // The check box is disabled only while a program runs and multiple groups are on.
            // Turning it on is allowed during a run; turning it off is not.
            checkMultipleGroups.Enabled = !m_JalreRo.IsRunning() || !checkMultipleGroups.Checked;

        }

        private void LayoutScreen()
        {
            // Counts the channels placed so far; it picks the next free slot, so shown channels
            // pack to the left with no gaps.
            int iActiveNum = 0;
            for (int i = 0; i < textHPB.Count; ++i)
            {
                bool bIsLoad = false;
                if (m_JalreRo.m_AIConfig[i].nType != (byte)JalreRo.CH_TYPE.UNUSED)
                {
                    bIsLoad = true;
                }
                // A channel marked as a load is hidden while the PTC option is off, even if
                // enabled.
                if (!(m_JalreRo.m_SPDConfig.ptc) && (m_JalreRo.m_AIConfig[i].nPTCStatus == JalreRo.CTRLTYPE.LOAD))
                {       // don't show loads unless PTC enabled
                    bIsLoad = false;
                }

                if (bIsLoad == true)
                {
                    // Example: with channel 1 disabled and channels 2 and 4 active, channel 2
                    // takes slot 0 and channel 4 takes slot 1.
                    lblChan[i].Bounds = rect_lblChan[iActiveNum];
                    lblHPB[i].Bounds = rect_lblHPB[iActiveNum];
                    lblCPB[i].Bounds = rect_lblCPB[iActiveNum];
                    lblHIT[i].Bounds = rect_lblHIT[iActiveNum];
                    lblCIT[i].Bounds = rect_lblCIT[iActiveNum];
                    lblHTL[i].Bounds = rect_lblHTL[iActiveNum];
                    lblCTL[i].Bounds = rect_lblCTL[iActiveNum];
                    textHPB[i].Bounds = rect_textHPB[iActiveNum];
                    textCPB[i].Bounds = rect_textCPB[iActiveNum];
                    textHIT[i].Bounds = rect_textHIT[iActiveNum];
                    textCIT[i].Bounds = rect_textCIT[iActiveNum];
                    textHTL[i].Bounds = rect_textHTL[iActiveNum];
                    textCTL[i].Bounds = rect_textCTL[iActiveNum];

                    // A loop channel with load status reuses the band and limit boxes for gain and
                    // offset values, so only their labels change.
                    if (m_JalreRo.m_AIConfig[i].nType == (byte)JalreRo.CH_TYPE.TEMPERATURE
                        && m_JalreRo.m_AIConfig[i].nPTCStatus == JalreRo.CTRLTYPE.LOAD)
                    {
                        lblHPB[i].Text = Lang.GetString("HEAT_GAIN");
                        lblCPB[i].Text = Lang.GetString("COOL_GAIN");
                        lblHTL[i].Text = Lang.GetString("HEAT_OFFSET");
                        lblCTL[i].Text = Lang.GetString("COOL_OFFSET");
                    }

                    lblChan[i].Show();
                    lblHPB[i].Show();
                    lblCPB[i].Show();
                    lblHIT[i].Show();
                    lblCIT[i].Show();
                    lblHTL[i].Show();
                    lblCTL[i].Show();
                    textHPB[i].Show();
                    textCPB[i].Show();
                    textHIT[i].Show();
                    textCIT[i].Show();
                    textHTL[i].Show();
                    textCTL[i].Show();

                    iActiveNum++;
                }
                else
                {
                    lblChan[i].Hide();
                    lblHPB[i].Hide();
                    lblCPB[i].Hide();
                    lblHIT[i].Hide();
                    lblCIT[i].Hide();
                    lblHTL[i].Hide();
                    lblCTL[i].Hide();
                    textHPB[i].Hide();
                    textCPB[i].Hide();
                    textHIT[i].Hide();
                    textCIT[i].Hide();
                    textHTL[i].Hide();
                    textCTL[i].Hide();
                }
            }
        }

        private void UpdateRadioButtons()
        {
            // Indexes radioGroup by group number, so MAX_PARAM_GROUPS must not exceed its four
            // buttons.
            for (int i = 0; i < JalreRo.Config.MAX_PARAM_GROUPS; ++i)
            {
                radioGroup[i].Enabled = m_bUseMultipleGroups;
            }

            // With a single group the page always falls back to group 0 and redisplays it. Values
            // typed into another group's boxes are not saved first.
            if (!m_bUseMultipleGroups)
            {
                radioGroup[0].Checked = true;
                m_iParamGroup = 0;
                LoadScreen();
            }
        }
        #endregion

        #region Event Handlers

        private void OnMultipleGroups(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Reads the box after the click has toggled it.
            m_bUseMultipleGroups = cb.Checked;

            UpdateRadioButtons();
            ConfigChanged = true;
        }

        private void OnClickGroup(object sender, EventArgs e)
        {
            // get new param group
            int oldPG = m_iParamGroup;
            // The group comes from whichever button is checked; if none of the first three is,
            // group 4 (index 3) is assumed.
            int newPG;
            if (radioGp1.Checked == true)
            {
                newPG = 0;
            }
            else if (radioGp2.Checked == true)
            {
                newPG = 1;
            }
            else if (radioGp3.Checked == true)
            {
                newPG = 2;
            }
            else
            {
                newPG = 3;
            }

            if (newPG != oldPG)
            {
                // Order matters: the screen is saved under the old group before the index changes,
                // otherwise the old group's values would overwrite the new group's slot.
                SaveScreen();  // cache currently displayed values for later retrieval
                m_iParamGroup = newPG;
                LoadScreen();
            }
        }

        private void OnSetFocus(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Locked boxes do nothing on touch, so users without rights cannot open the input
            // dialog.
            if (textBox.ReadOnly)
            {
                return;
            }

            if (m_LastFocusControl != sender)
            {         // Suppress focus recursion
                m_LastFocusControl = sender;
                // Moving focus to the hidden box lets the same text box raise GotFocus again on
                // its next touch.
                textRemoveFocus.Focus();   // Remove focus from the old control
                // Input.GetNumericInput edits the touched box; only when it returns true are the
                // values marked changed and all shown values moved into the cache.
                if (Input.GetNumericInput((Control)sender, m_JalreRo) == true)
                {
                    ConfigChanged = true;
                    SaveScreen();
                }

                // Cleared afterwards so the same box can be edited again.
                m_LastFocusControl = null;
            }
        }

        #endregion

        private void OnClick_Defaults(object sender, EventArgs e)
        {

            // A factory file beside the program takes precedence; the built-in table below is used
            // only when that file cannot be read.
            string path = m_JalreRo.FactoryPath + "factory params.prm";

            if (LoadFromFile(path) == false)
            {

                switch (m_JalreRo.m_ChamberModel)
                {
                    case JalreRo.CHAMBER_MODEL.SE:
                    case JalreRo.CHAMBER_MODEL.SL:
                    case JalreRo.CHAMBER_MODEL.SCHAMBER:
                    case JalreRo.CHAMBER_MODEL.CUSTOM:
                    case JalreRo.CHAMBER_MODEL.XATSS:
                    case JalreRo.CHAMBER_MODEL.SM1:
                    case JalreRo.CHAMBER_MODEL.CDS5:
                    case JalreRo.CHAMBER_MODEL.SM1OLD:
                    case JalreRo.CHAMBER_MODEL.S1:
                    case JalreRo.CHAMBER_MODEL.SM15:
                    default:
                        // Sets every group of all four channel blocks. Example for g = 1: entries
                        // 1, 5, 9 and 13 receive the channel 1 to 4 values.
                        for (int g = 0; g < JalreRo.Config.MAX_PARAM_GROUPS; ++g)
                        {
                            m_CtrlParamSetup[g].heatPBand = 8f;
                            m_CtrlParamSetup[g].coolPBand = 8f;
                            m_CtrlParamSetup[g].heatIntTime = 60;
                            m_CtrlParamSetup[g].coolIntTime = 90;
                            m_CtrlParamSetup[g].heatThrottleLim = 100.0f;
                            m_CtrlParamSetup[g].coolThrottleLim = -100.0f;

                            m_CtrlParamSetup[4 + g].heatPBand = 35f;
                            m_CtrlParamSetup[4 + g].coolPBand = 35f;
                            m_CtrlParamSetup[4 + g].heatIntTime = 200;
                            m_CtrlParamSetup[4 + g].coolIntTime = 200;
                            m_CtrlParamSetup[4 + g].heatThrottleLim = 100.0f;
                            m_CtrlParamSetup[4 + g].coolThrottleLim = -100.0f;

                            m_CtrlParamSetup[8 + g].heatPBand = 1f;
                            m_CtrlParamSetup[8 + g].coolPBand = 1f;
                            m_CtrlParamSetup[8 + g].heatIntTime = 200;
                            m_CtrlParamSetup[8 + g].coolIntTime = 200;
                            m_CtrlParamSetup[8 + g].heatThrottleLim = 10.0f;
                            m_CtrlParamSetup[8 + g].coolThrottleLim = -10.0f;

                            // The fourth channel block is set to all zeros.
                            m_CtrlParamSetup[12 + g].heatPBand = 0f;
                            m_CtrlParamSetup[12 + g].coolPBand = 0f;
                            m_CtrlParamSetup[12 + g].heatIntTime = 0;
                            m_CtrlParamSetup[12 + g].coolIntTime = 0;
                            m_CtrlParamSetup[12 + g].heatThrottleLim = 0f;
                            m_CtrlParamSetup[12 + g].coolThrottleLim = 0f;
                        }
                        break;
                    case JalreRo.CHAMBER_MODEL.S12:
                    case JalreRo.CHAMBER_MODEL.S12RETRO:
                        // These models set only the first and third channel blocks; entries 4 to 7
                        // and 12 to 15 keep whatever the cache already held.
                        for (int g = 0; g < JalreRo.Config.MAX_PARAM_GROUPS; ++g)
                        {

                            m_CtrlParamSetup[g].heatPBand = 8f;
                            m_CtrlParamSetup[g].coolPBand = 8f;
                            m_CtrlParamSetup[g].heatIntTime = 60;
                            m_CtrlParamSetup[g].coolIntTime = 90;
                            m_CtrlParamSetup[g].heatThrottleLim = 100.0f;
                            m_CtrlParamSetup[g].coolThrottleLim = -100.0f;

                            m_CtrlParamSetup[8 + g].heatPBand = 2f;
                            m_CtrlParamSetup[8 + g].coolPBand = 2f;
                            m_CtrlParamSetup[8 + g].heatIntTime = 90;
                            m_CtrlParamSetup[8 + g].coolIntTime = 120;
                            m_CtrlParamSetup[8 + g].heatThrottleLim = 10.0f;
                            m_CtrlParamSetup[8 + g].coolThrottleLim = -10.0f;

                        }
                        break;
                }
            }
            // Redraws the page and then commits the whole cache, defaults included, to jalreRo
            // right away without a separate save.
            LoadScreen();
            SaveData();
        }
    }
}
