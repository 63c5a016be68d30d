/*
 * Edits one test program (a Profile of timed intervals, each with settings for four analog
 * channels) and keeps it in step with the on-screen controls. OnLoad records layout slots, fills
 * the lists, loads the active program or starts a new one, and then calls LoadScreen, which copies
 * Profile.CurrentInterval into the controls. Edit handlers take numeric input, set ProfileChanged,
 * recompute ramp rates or times, and call SaveScreen to write the controls back into the current
 * interval. Navigation, save and delete all run SaveScreen before moving on. Loop and branch links
 * between intervals live in m_Profile.m_LoopInfo, one entry per interval with zero-based targets,
 * and CheckLoop, isLoopBackIntOK and CheckIfIntIsTarget check and maintain them.
 */
using System.Collections.ObjectModel;

namespace GarsaRex.Programming
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using GarsaRex.Controls;
    using GarsaRex.FileBrowser;
    using GarsaRex.Globalization;
    using GarsaRex.Programming.ProgramWizard;
    using GarsaRex.UserInput;

    /// <summary>
    /// Form for 'Program' mode within MULTIPROBE.
    /// </summary>
    public class ProgramMode : UserControl
    {
        #region Class Members

        // Class Variables
        private bool m_bLoading;

		/// <summary>
		/// Holds the control whose GotFocus handler is running. Each handler sets it before moving
		/// focus away and clears it at the end, so a second GotFocus from the same control while
		/// its input is still being handled is ignored.
		/// </summary>
		private object m_LastFocusControl;
        /// <summary>
        /// Toggled by btnExpand_Click. It sets the graph width, and through SetGraphSpan the number
        /// of intervals shown: 15 when expanded, 6 otherwise.
        /// </summary>
        private bool m_bExpandGraph;

            // reference to the main form
        private MainForm m_MainForm;

            // reference to the jalrero configuration
        private JalreRo.Config m_JalreRo;
        /// <summary>
        /// Created once in the constructor and afterwards only cleared or reloaded in place, so
        /// every method works on the same Profile instance.
        /// </summary>
        private Profile m_Profile;
        
        /// <summary>
        /// Set by LoadProgram from the file's ReadOnly attribute. It only chooses which failure
        /// message SaveProgram shows.
        /// </summary>
        private bool m_bReadOnly = false;
        /// <summary>
        /// This and the collections below are parallel and indexed by channel 0..3.
        /// InitControlCollections fills them in channel order, so index i matches m_AIConfig[i] and
        /// the interval arrays m_fInitVal[i], m_fFinalVal[i] and m_fDeviation[i].
        /// </summary>
        private Collection<Label> lblChannelName = new Collection<Label>();
        private Collection<TextBox> textInitialValue = new Collection<TextBox>();
        private Collection<TextBox> textFinalValue = new Collection<TextBox>();
        private Collection<TextBox> textDeviation = new Collection<TextBox>();
        private Collection<TextBox> textRampRate = new Collection<TextBox>();
        /// <summary>
        /// Display name: the part of m_strFileName after the last slash or backslash. NewProfile
        /// replaces it with the localized UNTITLED string.
        /// </summary>
        private string m_strProfileName = "Untitled.mzp";
        /// <summary>
        /// Full path with the .mzp extension. An empty value means the profile has no file yet,
        /// which sends OnSaveClick to Save As.
        /// </summary>
        private string m_strFileName = "";
        /// <summary>
        /// Starts at -1 so the first LocalizeText call sees a different value for any non-negative
        /// language and loads the strings.
        /// </summary>
        private int m_PrevLanguage = -1;
        /// <summary>
        /// The refrigeration mode stored in the interval last shown by LoadScreen, unclamped.
        /// OnChange_RefrigMode uses it to restore the selection when the stop dialog is cancelled.
        /// </summary>
        private int lastRefrigMode;
        /// <summary>
        /// Backing field for ProfileChanged. Writes should go through the property so the main
        /// form's save button follows the value.
        /// </summary>
        private bool m_bProfileChanged;
        private Collection<Panel> panelChannel = new Collection<Panel>();
        private Collection<LegendItem> m_Legend = new Collection<LegendItem>();
        /// <summary>
        /// Designer bounds of the five option checkboxes, captured in OnLoad in display order.
        /// UpdateOptions hands these slots only to the available options so hidden ones leave no
        /// gap. Example: if only humidity and purge are available, humidity takes slot 0 (the PTC
        /// position) and purge takes slot 1.
        /// </summary>
        private Collection<Rectangle> rectOptions = new Collection<Rectangle>();
        /// <summary>
        /// Designer bounds of the four channel panels. UpdateChannels gives the slots in order to
        /// the visible panels only.
        /// </summary>
        private Collection<Rectangle> rectChans = new Collection<Rectangle>();
        /// <summary>
        /// Declared here rather than with the designer fields, but created and placed inside
        /// InitializeComponent like the other option boxes.
        /// </summary>
        private MZCheckBox checkLowHum;

        #endregion Class Members

        #region Public Properties
        /// <summary>
        /// Property set for the ProfileChanged
        /// </summary>
        public bool ProfileChanged
        {
            get
            {
                return m_bProfileChanged;
            }
            set
            {
                this.m_bProfileChanged = value;

                // Saving needs both an unsaved change and enough access. CDS5 chambers use
                // m_CDS5AccessLevel with a threshold of 1; all other models need m_AccessLevel of
                // at least 3. Example: setting true on a non-CDS5 chamber with access level 2
                // still disables the button.
                if(this.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
                    this.m_MainForm.EnableSaveButton(this.m_bProfileChanged && ((byte)this.m_JalreRo.m_CDS5AccessLevel >= 1));
                else
                    this.m_MainForm.EnableSaveButton(this.m_bProfileChanged && ((byte)this.m_JalreRo.m_AccessLevel >= 3));
            }
        }
        #endregion Public Properties        
        
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="main">Reference to the main form</param>
        public ProgramMode(MainForm main)
        {
            // set class variables
            this.m_MainForm = main;
            // The configuration object is shared with the tick loop and the rest of the
            // application. Writes made here, such as m_strActiveProgName, are visible there.
            this.m_JalreRo = main.m_TickLoop.m_JalreRo;

			this.m_Profile = new Profile();

            // initialize components
            this.InitializeComponent();
			// Runs after InitializeComponent so the localized text replaces the designer's literal
			// "Expand".
			this.btnExpand.Text = Lang.GetString("EXPAND");

            // The mini graph gets four empty plot series, one per channel, in interval time mode,
            // with a default 0..4 by 0..20 view. UpdateMiniGraph and SetGraphSpan later replace
            // these limits.
            this.m_Graph.m_Timestamps = new Collection<DateTime>();
            this.m_Graph.m_DataPlots = new Collection<float>[4];
            this.m_Graph.m_PlotColors = new Collection<Color>();
            this.m_Graph.TimeMode = Graph.TIMEMODE.INTERVAL;
            this.m_Graph.XMin = 0;
            this.m_Graph.XMax = 4;
            this.m_Graph.YMin = 0;
            this.m_Graph.YMax = 20;
            this.m_Graph.m_bZoomBox = false;

            // Every series must exist before UpdateMiniGraph calls Clear on it.
            for(int i = 0; i < 4; i++)
            {
                this.m_Graph.m_DataPlots[i] = new Collection<float>();
            }

            // Must follow InitializeComponent because it collects the designer-created controls,
            // and must precede any LoadScreen, which indexes these collections.
            InitControlCollections();

            // load i18n strings once
            this.LocalizeText();
        }

		/// <summary>
		/// The order of the Add calls defines the channel index; reordering them would map text
		/// boxes to the wrong channel data.
		/// </summary>
		private void InitControlCollections()
		{
            this.panelChannel.Add(this.panelChannel1);
            this.panelChannel.Add(this.panelChannel2);
            this.panelChannel.Add(this.panelChannel3);
            this.panelChannel.Add(this.panelChannel4);

            this.lblChannelName.Add(this.lblChannel1);
            this.lblChannelName.Add(this.lblChannel2);
            this.lblChannelName.Add(this.lblChannel3);
            this.lblChannelName.Add(this.lblChannel4);

            this.textInitialValue.Add(this.textInitialValue1);
            this.textInitialValue.Add(this.textInitialValue2);
            this.textInitialValue.Add(this.textInitialValue3);
            this.textInitialValue.Add(this.textInitialValue4);

            this.textFinalValue.Add(this.textFinalValue1);
            this.textFinalValue.Add(this.textFinalValue2);
            this.textFinalValue.Add(this.textFinalValue3);
            this.textFinalValue.Add(this.textFinalValue4);

            this.textDeviation.Add(this.textDeviation1);
            this.textDeviation.Add(this.textDeviation2);
            this.textDeviation.Add(this.textDeviation3);
            this.textDeviation.Add(this.textDeviation4);

            this.textRampRate.Add(this.textRampRate1);
            this.textRampRate.Add(this.textRampRate2);
            this.textRampRate.Add(this.textRampRate3);
            this.textRampRate.Add(this.textRampRate4);

            this.m_Legend.Add(this.legendItem1);
            this.m_Legend.Add(this.legendItem2);
            this.m_Legend.Add(this.legendItem3);
            this.m_Legend.Add(this.legendItem4);
		}

        /// <summary>
        /// Strings are reloaded only when the configured language differs from the one last loaded.
        /// After Lang.LoadStrings, the five option checkboxes get their captions by looking up
        /// their own Name as the key.
        /// </summary>
        private void LocalizeText()
        {
            // load the translated i18n strings
            if(this.m_PrevLanguage != (int)m_JalreRo.CurrentLanguage)
            {
                Lang.LoadStrings(this);
                this.m_PrevLanguage = (int)m_JalreRo.CurrentLanguage;

                this.checkPTC.Text      = Lang.GetString(this.checkPTC.Name);
                this.checkHumidity.Text = Lang.GetString(this.checkHumidity.Name);
                this.checkLowHum.Text = Lang.GetString(this.checkLowHum.Name);
                this.checkPurge.Text    = Lang.GetString(this.checkPurge.Name);
                this.checkAltitude.Text = Lang.GetString(this.checkAltitude.Name);
            }
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Called by form when the MULTIPROBE form is being
        /// loaded by the application. Loads the current profile
        /// (if there is one), or a new, empty profile. Also store
        /// some control object locations for the purposes of moving
        /// them at runtime without leaving holes in the UI. Also gather info
        /// about what items should be disabled/removed from the UI.
        /// </summary>
        public void OnLoad()
        {
            // load the translated i18n strings
            this.LocalizeText();

            // Captured before any UpdateOptions or UpdateChannels call moves the controls, so
            // these are the designer positions. Both update methods index these lists, so this
            // must happen before LoadScreen.
            this.rectOptions.Add(checkPTC.Bounds);
            this.rectOptions.Add(checkHumidity.Bounds);
            this.rectOptions.Add(checkLowHum.Bounds);
            this.rectOptions.Add(checkAltitude.Bounds);
            this.rectOptions.Add(checkPurge.Bounds);

            this.rectChans.Add(panelChannel1.Bounds);
            this.rectChans.Add(panelChannel2.Bounds);
            this.rectChans.Add(panelChannel3.Bounds);
            this.rectChans.Add(panelChannel4.Bounds);

            // InitScreen fills the refrigeration, auxiliary and parameter-group lists. It must run
            // before LoadScreen, which selects items in them.
            this.InitScreen();
            this.UpdateGraphSettings();

            // attempt to load the program.  If unavailable, start a new one.
            if(!this.LoadProgram(m_JalreRo.m_strActiveProgName))
                this.NewProfile();

            this.LoadScreen();
        }

        /// <summary>
        /// Called from tickloop once per second to update time, as well as state
        /// of certain buttons
        /// </summary>
        public void OnUpdate()
        {
            // enable/disable the saveas button depending on whether or not we're a CDS5
            if(this.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
                this.m_MainForm.EnableSaveAsButton(((byte)this.m_JalreRo.m_CDS5AccessLevel >= 1));
            else
                this.m_MainForm.EnableSaveAsButton(((byte)this.m_JalreRo.m_AccessLevel >= 3));

            // Re-evaluates visibility, read-only state and navigation, and redraws the mini graph,
            // on every tick.
            this.UpdateControls();
        }

        /// <summary>
        /// Resets the plot series and colours, then sets up the legend. A channel whose nType is 0
        /// is treated as unconfigured: its legend stays shown but blank, with its text colour set
        /// to the background.
        /// </summary>
        private void UpdateGraphSettings()
        {
            LoadGraphSettings();

            this.m_Graph.m_PlotColors.Clear();

            for(int i = 0; i < 4; i++)
            {
                this.m_Graph.m_DataPlots[i] = new Collection<float>();
                // Colour scheme 1 selects the dark colour list and any other value the light one.
                // LoadGraphSettings sets 1 whenever the file is read but has no scheme field.
                this.m_Graph.m_PlotColors.Add(this.m_Graph.ColorScheme == 1 ? GraphMode.Dark_PVColorList[i] : GraphMode.Light_PVColorList[i]);

                if(this.m_JalreRo.m_AIConfig[i].nType != 0)
                {
                    this.m_Legend[i].ForeColor = this.m_Graph.m_PlotColors[i];
                    this.m_Legend[i].Text = this.m_JalreRo.m_AIConfig[i].name;
                }
                else
                {
                    this.m_Legend[i].ForeColor = this.m_Graph.colBackground;
                    this.m_Legend[i].Text = "";
                }

                this.m_Legend[i].BackColor = this.m_Graph.colBackground;
                // The designer creates the legend items hidden, so each is shown here whether or
                // not its channel is configured.
                this.m_Legend[i].Show();
            }
        }

        /// <summary>
        /// Reads GraphConfig.dat only to get the colour scheme. Every earlier field is read and
        /// discarded to advance the reader, so the read order must match the file layout exactly.
        /// Any exception, such as a missing or locked file, is swallowed and the graph keeps its
        /// current scheme.
        /// </summary>
        private void LoadGraphSettings()
        {
            string filename = this.m_JalreRo.DataPath + "GraphConfig.dat";
            try
            {
                // FileShare.None requests exclusive access; if another handle has the file open,
                // the open throws and the catch below applies.
                using(System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                {
                    using(System.IO.BinaryReader br = new System.IO.BinaryReader(fs))
                    {
                        #region Same as GraphMode.OnLoad_GraphSettings....

                        // The file ID is read first and checked at the end to decide whether the
                        // colour scheme field is present.
                        int FileID = br.ReadInt32();
                        // function id
                        br.ReadInt32();
                        // timestamps
                        br.ReadInt64();
                        // The header is 4 (ID) + 4 + 8 + 8 + 4 + 4 = 32 bytes before the
                        // per-channel flags.
                        br.ReadInt64();
                        // y axis limits
                        br.ReadSingle();
                        br.ReadSingle();

                        int i;

                        // Each ReadBoolean consumes one byte. This block is 4 × 3 = 12 bytes; with
                        // 16 + 12 + 32 + 4 more below, 76 flag bytes follow the header, so the
                        // scheme int starts at byte 108.
                        for(i = 0; i < 4; i++)
                        {
                            // m_bLine
                            br.ReadBoolean();
                            // m_bLetter
                            br.ReadBoolean();
                            // Read active
                            br.ReadBoolean();
                        }

                        int n;

                        for(n = 0; n < 16; n++)
                            // m_SPsActiveList
                            br.ReadBoolean();

                        for(n = 0; n < 4; n++)
                        {
                            // m_DevLineList
                            br.ReadBoolean();
                            // m_DevLetterList
                            br.ReadBoolean();
                            // m_DevActiveList
                            br.ReadBoolean();
                        }

                        for(n = 0; n < 4; n++)
                        {
                            for(i = 0; i < 8; i++)
                                // m_EventsActiveList
                                br.ReadBoolean();
                        }

                        for(n = 0; n < 4; n++)
                            br.ReadBoolean();

                        // Default used when the file predates the scheme field.
                        m_Graph.ColorScheme = 1;

                        // Only files whose ID is at or above this threshold carry the trailing
                        // int. Older files are not read past their flags.
                        if(FileID >= (int)(0x40000000 + 0x00000002))
                            m_Graph.ColorScheme = br.ReadInt32();

                        #endregion // Same as GraphMode.OnLoad_GraphSettings....

                        br.Close();
                    }

                    fs.Close();
                }
            }
            catch(Exception e)
            {
                // The exception text is discarded; no error is shown.
                e.ToString();
            }
        }

        #region Screen Initialization and Updates

        /// <summary>
        /// Refrigeration list items depend on the chamber. Cascade plus SPD gives no-cooling,
        /// cascade and optionally power-save (indices 0..2); otherwise disabled and enabled (0..1).
        /// An interval's m_nRefrigMode is stored as an index into this list.
        /// </summary>
        private void InitScreen()
        {

            // initialize channel names
            for(byte i = 0; i < 4; i++)
            {
                this.lblChannelName[i].Text = this.m_JalreRo.m_AIConfig[i].name;
            }

            this.listRefrig.Items.Clear();
            if(this.m_JalreRo.m_RTParams.cascadeAvail && m_JalreRo.IsSPDChamber())
            {
                this.listRefrig.Items.Add(Lang.GetString("IDS_NO_COOLING"));
                this.listRefrig.Items.Add(Lang.GetString("IDS_CASCADE"));
                if(this.m_JalreRo.m_RTParams.powerSaveAvail)
                {
                    this.listRefrig.Items.Add(Lang.GetString("IDS_POWERSAVE"));
                }
            }
            else
            {
                this.listRefrig.Items.Add(Lang.GetString("IDS_DISABLED"));
                this.listRefrig.Items.Add(Lang.GetString("IDS_ENABLED"));
            }

            // initialize auxiliaries
            this.listAux.Items.Clear();
            // Only enabled auxiliaries get an item, and each item carries its configuration index
            // as Data, so a list position can differ from the aux index. Example: aux 0 disabled
            // and aux 1 enabled gives list item 0 with Data 1.
            for(byte i = 0; i < m_JalreRo.m_AuxConfig.Length; i++)
            {
                if(this.m_JalreRo.m_AuxConfig[i].enabled)
                {
                    this.listAux.Items.Add(new ListItem(this.m_JalreRo.m_AuxConfig[i].name, i));
                }
            }

            // init param group listbox
            this.listParamGroup.Items.Clear();
            // The four groups are stored 1-based in m_nParamGroup, so group = SelectedIndex + 1.
            this.listParamGroup.Items.Add(Lang.GetString("GROUP1"));
            this.listParamGroup.Items.Add(Lang.GetString("GROUP2"));
            this.listParamGroup.Items.Add(Lang.GetString("GROUP3"));
            this.listParamGroup.Items.Add(Lang.GetString("GROUP4"));
            this.lblParamGroup.Visible = this.m_JalreRo.m_bUseMultipleParamGroups;
            this.listParamGroup.Visible = this.m_JalreRo.m_bUseMultipleParamGroups;
        }
        #endregion Screen Initialization and Updates

        #region Button Methods

        /// <summary>
        /// This is called when the user clicks on the save button
        /// </summary>
        /// <returns>Whether or not the save succeeded.</returns>
        public bool OnSaveClick()
        {
            // e holds the last three characters of the path. Example: "C:\\a.prg" gives "prg",
            // which routes to Save As so a new .mzp name is chosen.
            string e = "";
            if (m_strFileName.Length >= 3)
                e = m_strFileName.Substring(m_strFileName.Length - 3);

            if (m_strFileName.Length == 0 || e == "prg") // hand off to saveasclick in this situation
                return OnSaveAsClick();

            // The checks short-circuit: SaveProgram runs only when both the G-Soak and loop checks
            // pass, and the changed flag is cleared only after a successful write.
            if (CheckGSoak() && CheckLoop() &&
               	SaveProgram(m_strFileName) == true)
            {
                    ProfileChanged = false;

                    return true;
            }

            return false;
        }

		/// <summary>
		/// This is called when the user clicks on the save As button.
		/// </summary>
		/// <returns>Whether or not the saveas succeeded.</returns>
        public bool OnSaveAsClick()
        {
            // Validation runs before the browser opens, so an invalid interval never reaches the
            // save dialog.
            if(CheckGSoak() && CheckLoop())
			{
            	string strFile = "";
                string[] extensions = {".mzp"};

                if(GarsaRex.FileBrowser.Explorer.Save(GarsaRex.FileBrowser.BROWSER_ACCESS.All,
                    extensions, this.m_JalreRo, ref strFile))
				{
                    // The extension test ignores case. Example: "Test" becomes "Test.mzp", while
                    // "Test.MZP" is left as it is.
                    if(!strFile.ToLower().EndsWith(".mzp"))
						strFile += ".mzp";
                    
                    if(SaveProgram(strFile))
                    {
						this.m_strFileName = strFile;
                        this.m_JalreRo.m_strActiveProgName = this.m_strFileName;
						// LastIndexOfAny returns -1 when there is no separator, so pos + 1 = 0 and
						// the whole string becomes the name. Example: "\\Prog\\a.mzp" gives
						// "a.mzp".
						int pos = m_strFileName.LastIndexOfAny(new char[] { '\\', '/' });
						this.m_strProfileName = m_strFileName.Substring(pos+1);

                        lblProgramName.Text = this.m_strProfileName;

						// profile/changed to unchanged
                        ProfileChanged = false;
                        return true;
					}
				}
			}
            return false;
    	}

		/// <summary>
		/// This is called when the user clicks on the open button.
		/// Calls the Explorer's open dialog, and if one is selected,
        /// loads and tries to change to that program.
        /// Does not continue if there was a file error, or that once per second error.
        /// Success is the file being opened successfully, and this calling started.
        /// Fail is the file not being loaded for any reason and this not being started.
		/// </summary>
		/// <returns>Whether or not the open and start succeeded.</returns>
        public bool OnOpenClick()
        {
    		bool bOpenSuccess = false;
            try
            {
                string strFile = "";
                string[] extensions = {".mzp"};
                // Moves focus to the New Prog button before the browser opens, so no edit box
                // keeps focus.
                this.btnNewProgram.Focus();

                if(GarsaRex.FileBrowser.Explorer.Open(
                    GarsaRex.FileBrowser.BROWSER_ACCESS.All, extensions,
                    this.m_JalreRo, ref strFile))
                {
                    // The path must be longer than the four-character extension. LoadScreen runs
                    // whether or not LoadProgram succeeded.
                    if((strFile != null) && (strFile.Length > 4))
                    {
                        // open the program and update the screen
                        bOpenSuccess = LoadProgram(strFile);
                        LoadScreen();
                    }
                }
            }
            catch
            {
                // Any exception during browsing or loading is reported to the caller as a failed
                // open.
                bOpenSuccess = false;
            }

            return bOpenSuccess;
        }

        /// <summary>
        /// Saves the profile to the path specifed, or, if the
        /// path is null, to the common profile path.
        /// </summary>
        /// <param name="strFile">The full pathname specifying save-file.
		/// Null value results in saving to the Common profiles directory.</param>
        /// <returns>Whether or not the  save was successful</returns>
        public bool SaveProgram(string strFile)
        {
            bool saved = false;

            // Copies the on-screen edits into CurrentInterval first, so the current interval's
            // latest values are part of what is written.
            SaveScreen();

            // lower casing in the comparisons makes sure
            // ...that we get right duplicate info
            // ...and for the mzp check below
            if(!strFile.ToLower().EndsWith(".mzp"))
                strFile += ".mzp";

            string runningProgName = m_JalreRo.m_strRunningProgName.ToLower();

            // In run modes RP and HP, saving over the running program's path (compared
            // case-insensitively) shows a notice. The save still goes ahead afterwards.
            if(this.m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP || this.m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
            {
                if(strFile.ToLower() == runningProgName)
                {
                    string str = string.Format(Lang.GetString("IDS_ALREADY_RUNNING"), this.m_strProfileName);

                    MsgBox.Show(str, Lang.GetString("IDS_PROFILE_MODIFIED"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }

            // Recomputes the per-channel activity flags across all intervals so the saved profile
            // records which channels any interval uses.
            SetActiveChannels();

            // On success the path becomes the active program in the shared configuration. On
            // failure the message depends on m_bReadOnly from the last load.
            if(this.m_Profile.Save(strFile))
            {
                saved = true;

                // we have to do this here so we don't clear certain strings
                // for actions we don't want cleared (like program sel from wizard)
                m_strFileName = strFile;
                m_JalreRo.m_strActiveProgName = strFile;
                int pos = m_strFileName.LastIndexOfAny(new char[] { '\\', '/' });
                m_strProfileName = m_strFileName.Substring(pos + 1);
            }
            else
            {
                string str;

                if(m_bReadOnly)
                {
                    str = string.Format(Lang.GetString("IDS_FAILED_TO_SAVE_READONLY"), this.m_strProfileName);
                }
                else
                {
                    str = string.Format(Lang.GetString("IDS_FAILED_TO_SAVE"), this.m_strProfileName);
                }

                MsgBox.Show(str, Lang.GetString("IDS_FILE_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            return saved;
        }

        /// <summary>
        /// Load the profile from the path specified by
        /// strFile.
        /// </summary>
        /// <param name="strFile">The full path to the profile to load</param>
        /// <returns>whether or not the load was successful</returns>
        public bool LoadProgram(string strFile)
        {
            // Appends .mzp when missing. On failure a warning appears only if the file exists, so
            // a missing file fails silently; OnLoad relies on this to fall back to NewProfile
            // without a dialog.
            bool loaded = false;

            if(!strFile.ToLower().EndsWith(".mzp"))
            {
                strFile += ".mzp";
            }

            if(this.m_Profile.Load(strFile))
            {
                loaded = true;

                System.IO.FileInfo file = new System.IO.FileInfo(strFile);
                // Records whether the loaded file has the ReadOnly attribute, for SaveProgram's
                // error text.
                this.m_bReadOnly = (file.Attributes & System.IO.FileAttributes.ReadOnly) != 0;

                m_strFileName = strFile;
                m_JalreRo.m_strActiveProgName = strFile;
                int pos = m_strFileName.LastIndexOfAny(new char[] { '\\', '/' });
                m_strProfileName = m_strFileName.Substring(pos + 1);
            }
            else if(System.IO.File.Exists(strFile))
            {
                string str = Lang.GetString("INVALID_PROGRAM").ToString() + "\r\n" + strFile;
                MsgBox.Show(str, Lang.GetString("WARNING"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            return loaded;
        }

        /// <summary>
        /// Checks whether we need to save or Not
        /// </summary>
        public bool CheckSave()
        {
            // Returns true when the caller may go on. Users without save rights, or an unchanged
            // profile, pass straight through. Otherwise Yes returns OnSaveClick's result, No
            // discards the changes and returns true, and Cancel returns false.
            bool bSaveStatus = true;

            if((this.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5) && ((byte)this.m_JalreRo.m_AccessLevel < 3))
            {
                return bSaveStatus;
            }
            if((this.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5) && ((byte)this.m_JalreRo.m_CDS5AccessLevel < 1))
            {
                return bSaveStatus;
            }

            if(ProfileChanged)
            {
                string strMessage = string.Format(Lang.GetString("IDS_PROF_HAS_BEEN_MODIFIED"), this.m_strProfileName);

                DialogResult result = MsgBox.Show(strMessage, Lang.GetString("IDS_PROFILE_MODIFIED"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                switch(result)
                {
                    case DialogResult.Yes:
                        bSaveStatus = this.OnSaveClick();
                        break;
                    case DialogResult.No:
                        ProfileChanged = false;
                        bSaveStatus = true;
                        break;
                    case DialogResult.Cancel:
                        bSaveStatus = false;
                        break;
                }
            }
            return bSaveStatus;
        }

        /// <summary>
        /// Load the data from the current profile
        /// to the screen.
        /// </summary>
        public void LoadScreen()
        {
            float fRampRate;
            float fTotalTime;
            byte i;

            try
            {
                // While this flag is set, the SelectedIndexChanged and ListChanged handlers fired
                // by the selections made below return early. That stops them marking the profile
                // changed or opening the refrigeration dialog.
                this.m_bLoading = true;

                // display profile data
                if(this.m_Profile == null)
                {
                    // Thrown so the catch below shows the invalid-program warning.
                    throw new Exception("Failed to Load Profile");
                }

                // program name-----------------------------------------------
                if(this.lblProgramName != null)
                {
                    if(this.m_strProfileName != "")
                        this.lblProgramName.Text = this.m_strProfileName;
                }

                // interval number--------------------------------------------
                if(this.lblInterval != null && this.m_Profile.CurrentInterval != null && this.m_Profile != null)
                {
                    // Shows the 1-based current index and the interval count, for example
                    // "Interval 2 of 5".
                    this.lblInterval.Text = string.Format(Lang.GetString("INTERVAL_X_OF_Y"),
                        this.m_Profile.CurrentInterval.m_nIndex, this.m_Profile.NumIntervals);
                }

                if(this.textInterval != null && this.m_Profile.CurrentInterval != null)
                {
                    this.textInterval.Text = this.m_Profile.CurrentInterval.m_nIndex.ToString();
                }

                // options----------------------------------------------------
                // checkboxes-------------------------------------------------
                if(this.checkAltitude != null && this.m_Profile.CurrentInterval != null)
                {
                    this.checkAltitude.Checked = this.m_Profile.CurrentInterval.m_bAltitude;
                }
                if(this.checkPTC != null && this.m_Profile.CurrentInterval != null)
                {
                    this.checkPTC.Checked = this.m_Profile.CurrentInterval.m_bPTC;
                }
                if(this.checkPurge != null && this.m_Profile.CurrentInterval != null)
                {
                    this.checkPurge.Checked = this.m_Profile.CurrentInterval.m_bPurge;
                }
                if(this.checkHumidity != null && this.m_Profile.CurrentInterval != null)
                {
                    this.checkHumidity.Checked = this.m_Profile.CurrentInterval.m_bHumidity;
                }

                if(checkLowHum != null && this.m_Profile.CurrentInterval != null)
                {
                    // Low humidity shows as checked only when the interval also has humidity set.
                    checkLowHum.Checked = this.m_Profile.CurrentInterval.m_bLowHumidity && this.m_Profile.CurrentInterval.m_bHumidity;
                }

                // When low humidity ends up checked and the chamber supports humidity, the
                // humidity box is forced on to match.
                if (checkLowHum != null && this.m_JalreRo.m_RTParams != null && checkLowHum.Checked && this.m_JalreRo.m_RTParams.humAvail)
                {
                    checkHumidity.Checked = true;
                }

                if(this.checkGSoak != null && this.m_Profile.CurrentInterval != null)
                {
                    this.checkGSoak.Checked = this.m_Profile.CurrentInterval.m_bGSoak;
                    this.textNumLoops.Text = this.m_Profile.CurrentInterval.m_nNumOfLoops.ToString();
                    this.textNextInterval.Text = this.m_Profile.CurrentInterval.m_nNextInterval.ToString();
                }

                if(this.textHour != null && this.m_Profile.CurrentInterval != null)
                {
                    // Two-digit formatting, so 5 shows as "05".
                    this.textHour.Text = this.m_Profile.CurrentInterval.m_nHours.ToString("00");
                    this.textMinute.Text = this.m_Profile.CurrentInterval.m_nMinutes.ToString("00");
                    this.textSecond.Text = this.m_Profile.CurrentInterval.m_nSeconds.ToString("00");
                }

                fTotalTime = 0.0f;
                if(this.m_Profile.CurrentInterval != null)
                {
                    // Total time is in minutes: hours × 60 + minutes + seconds / 60. Example:
                    // 1:30:30 gives 60 + 30 + 0.5 = 90.5.
                    fTotalTime = ((float)this.m_Profile.CurrentInterval.m_nHours) * 60.0f;
                    fTotalTime += ((float)this.m_Profile.CurrentInterval.m_nMinutes);
                    fTotalTime += ((float)this.m_Profile.CurrentInterval.m_nSeconds) / 60.0f;
                }

                for(i = 0; i < 4; i++)
                {
                    // initial value
                    // final value
                    // deviation
                    if(textInitialValue[i] != null && this.m_Profile.CurrentInterval != null)
                    {
                        textInitialValue[i].Text = this.m_JalreRo.FormatData(i, JalreRo.FORMAT.IV, this.m_Profile.CurrentInterval.m_fInitVal[i], 0);
                        textFinalValue[i].Text = this.m_JalreRo.FormatData(i, JalreRo.FORMAT.FV, this.m_Profile.CurrentInterval.m_fFinalVal[i], 0);
                        textDeviation[i].Text = this.m_JalreRo.FormatData(i, JalreRo.FORMAT.DEV, this.m_Profile.CurrentInterval.m_fDeviation[i], 0);
                    }

                    // rampRate
                    if(fTotalTime > 0.0f && this.m_Profile.CurrentInterval != null)
                    {
                        // Ramp rate is |final − initial| per minute. Example: initial 20, final 80
                        // over 90.5 minutes gives 60 / 90.5 ≈ 0.663.
                        fRampRate = this.m_Profile.CurrentInterval.m_fFinalVal[i] - this.m_Profile.CurrentInterval.m_fInitVal[i];
                        fRampRate /= fTotalTime;

                        fRampRate = Math.Abs(fRampRate);
                    }
                    else
                    {
                        // A zero-length interval shows a rate of 0 instead of dividing by zero.
                        fRampRate = 0.0f;
                    }

                    textRampRate[i].Text = this.m_JalreRo.FormatData(i, JalreRo.FORMAT.RR, fRampRate, 0);
                    // Ramp rate boxes are usable only while G-Soak is unchecked.
                    textRampRate[i].Enabled = !checkGSoak.Checked;
                }

                if(this.m_Profile.CurrentInterval != null && this.listRefrig != null)
                {
                    // The stored mode is clamped to the last list item. Example: mode 2 with a
                    // two-item list selects index 1.
                    this.listRefrig.SelectedIndex = System.Math.Min(this.m_Profile.CurrentInterval.m_nRefrigMode, this.listRefrig.Items.Count - 1);
                    lastRefrigMode = this.m_Profile.CurrentInterval.m_nRefrigMode;

                    // Mode values above 1 are also shown as index 1 on non-SPD chambers and on SPD
                    // chambers without cascade. lastRefrigMode keeps the stored value either way.
                    if(m_JalreRo.IsSPDChamber())
                    {
                        if(!this.m_JalreRo.m_RTParams.cascadeAvail && this.m_Profile.CurrentInterval.m_nRefrigMode > 1)
                        {
                            this.listRefrig.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        if(this.m_Profile.CurrentInterval.m_nRefrigMode > 1)
                        {
                            this.listRefrig.SelectedIndex = 1;
                        }
                    }
                }

                if(this.m_Profile.CurrentInterval != null && this.listParamGroup != null)
                {
                    // A missing or zero group is written back into the interval as 1, so showing
                    // an interval can change the profile data.
                    if(this.m_Profile.CurrentInterval.m_nParamGroup <= 0)
                    {
                        this.m_Profile.CurrentInterval.m_nParamGroup = 1;
                    }
                    this.listParamGroup.SelectedIndex = this.m_Profile.CurrentInterval.m_nParamGroup - 1;
                }

                if(this.listAux != null && this.m_Profile.CurrentInterval != null)
                {
                    // Each list item's Data is the interval aux index; items whose index is
                    // outside m_bAux are skipped.
                    for(int n = 0; n < this.listAux.Items.Count; n++)
                    {
                        int index = this.listAux.Items[n].Data;
                        if((index >= 0) && (index < this.m_Profile.CurrentInterval.m_bAux.Length))
                        {
                            this.listAux.Items[n].Selected = this.m_Profile.CurrentInterval.m_bAux[index];
                        }
                    }
                }

                // misc-------------------------------------------------------
                this.UpdateControls();

                // Reset in both the success and the failure path so later user changes are tracked
                // again.
                this.m_bLoading = false;
            }
            catch(Exception)
            {
                this.m_bLoading = false;

                string str = Lang.GetString("INVALID_PROGRAM") + "\r\n" + this.m_strProfileName;
                MsgBox.Show(str, Lang.GetString("WARNING"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Save the info from the screen to
        /// the current profile.
        /// </summary>
        public void SaveScreen()
        {
            // If G-Soak is on with every deviation at zero, nothing is written to CurrentInterval.
            // Callers such as the navigation handlers still go on to move or reload.
            if(!CheckGSoak())
                return;

            // save all the information from each of the text fields
            // and any of the check boxes to the current interval's structure
            // in memory

            // auxiliaries
            for(int i = 0; i < this.listAux.Items.Count; i++)
            {
                // Data is the aux configuration index that InitScreen attached to the item.
                int index = this.listAux.Items[i].Data;
                this.m_Profile.CurrentInterval.m_bAux[index] = this.listAux.Items[i].Selected;
            }

            // options
            this.m_Profile.CurrentInterval.m_bPTC = this.checkPTC.Checked;
            this.m_Profile.CurrentInterval.m_bHumidity = this.checkHumidity.Checked;
            // Low humidity is stored only together with humidity.
            this.m_Profile.CurrentInterval.m_bLowHumidity = checkLowHum.Checked && this.checkHumidity.Checked;


            if(this.m_Profile.CurrentInterval.m_bLowHumidity)
                this.m_Profile.CurrentInterval.m_bHumidity = true;

            this.m_Profile.CurrentInterval.m_bAltitude = this.checkAltitude.Checked;
            this.m_Profile.CurrentInterval.m_bPurge = this.checkPurge.Checked;

            // settings
            this.m_Profile.CurrentInterval.m_nNextInterval = int.Parse(this.textNextInterval.Text);
            this.m_Profile.CurrentInterval.m_nNumOfLoops = int.Parse(this.textNumLoops.Text);
            this.m_Profile.CurrentInterval.m_bGSoak = this.checkGSoak.Checked;
            // The group list index is stored 1-based. The refrigeration mode is stored as the raw
            // list index, which LoadScreen later clamps.
            this.m_Profile.CurrentInterval.m_nParamGroup = this.listParamGroup.SelectedIndex + 1;
            this.m_Profile.CurrentInterval.m_nRefrigMode = this.listRefrig.SelectedIndex;
            this.m_Profile.CurrentInterval.m_nHours = int.Parse(this.textHour.Text);
            this.m_Profile.CurrentInterval.m_nMinutes = int.Parse(this.textMinute.Text);
            this.m_Profile.CurrentInterval.m_nSeconds = int.Parse(this.textSecond.Text);

            // channel data
            this.m_Profile.CurrentInterval.m_fDeviation[0] = this.m_Profile.CurrentInterval.m_bPTC ? 0.0f : this.m_JalreRo.ParseData(0, JalreRo.FORMAT.DEV, textDeviation[0].Text);
            this.m_Profile.CurrentInterval.m_fDeviation[1] = this.m_JalreRo.ParseData(1, JalreRo.FORMAT.DEV, textDeviation[1].Text);
            this.m_Profile.CurrentInterval.m_fDeviation[2] = this.m_JalreRo.ParseData(2, JalreRo.FORMAT.DEV, textDeviation[2].Text);
            this.m_Profile.CurrentInterval.m_fDeviation[3] = this.m_JalreRo.ParseData(3, JalreRo.FORMAT.DEV, textDeviation[3].Text);

            this.m_Profile.CurrentInterval.m_fFinalVal[0] = this.m_JalreRo.ParseData(0, JalreRo.FORMAT.FV, textFinalValue[0].Text);
            this.m_Profile.CurrentInterval.m_fFinalVal[1] = this.m_JalreRo.ParseData(1, JalreRo.FORMAT.FV, textFinalValue[1].Text);
            this.m_Profile.CurrentInterval.m_fFinalVal[2] = this.m_JalreRo.ParseData(2, JalreRo.FORMAT.FV, textFinalValue[2].Text);
            this.m_Profile.CurrentInterval.m_fFinalVal[3] = this.m_JalreRo.ParseData(3, JalreRo.FORMAT.FV, textFinalValue[3].Text);

            this.m_Profile.CurrentInterval.m_fInitVal[0] = this.m_JalreRo.ParseData(0, JalreRo.FORMAT.IV, textInitialValue[0].Text);
            this.m_Profile.CurrentInterval.m_fInitVal[1] = this.m_JalreRo.ParseData(1, JalreRo.FORMAT.IV, textInitialValue[1].Text);
            this.m_Profile.CurrentInterval.m_fInitVal[2] = this.m_JalreRo.ParseData(2, JalreRo.FORMAT.IV, textInitialValue[2].Text);
            this.m_Profile.CurrentInterval.m_fInitVal[3] = this.m_JalreRo.ParseData(3, JalreRo.FORMAT.IV, textInitialValue[3].Text);

            // Called only after all four channels' values are stored in CurrentInterval.
            this.m_Profile.UpdateNextInitValues();
        }
        #endregion Button Methods

        #region Event Handler Methods

		private void OnClick_New(object sender, System.EventArgs e)
		{
            // this should do nothing but create a new profile if
            // there if one doesn't exist, or a new profile if
            // one (doesn't) exist ;)
            if(ProfileChanged)
            {
				// With unsaved changes the user is offered a save. A new profile replaces the
				// current one whether the save is accepted, declined or fails.
				string s = string.Format("{0} '{1}'?",Lang.GetString("CONFIRM_SAVE_CHANGES"), this.m_strProfileName);
                if(MsgBox.Show(s, Lang.GetString("WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // An untitled or empty path needs Save As to pick a file; otherwise the
                    // program is saved to its existing path.
                    if(m_strFileName == Lang.GetString("UNTITLED") || m_strFileName == "")
                    {
                        OnSaveAsClick();
                    }
                    else
                    {
                        SaveProgram(m_strFileName);
                    }

               }
            }

            NewProfile();
            ProfileChanged = false;
            LoadScreen();
        }

		/// <summary>
		/// Offers the same save prompt as New, then opens the program wizard. The wizard is
		/// disposed whether or not it returns OK.
		/// </summary>
		private void OnClick_Wizard(object sender, System.EventArgs e)
		{
            if(ProfileChanged)
            {
                string s = string.Format("{0:S} '{1:S}'?",Lang.GetString("CONFIRM_SAVE_CHANGES"), this.m_strProfileName);
                if(MsgBox.Show(s,
                    Lang.GetString("WARNING"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1)
                    == DialogResult.Yes)
                {
                    if(m_strFileName == Lang.GetString("UNTITLED") || m_strFileName == "")
                    {
                        OnSaveAsClick();
                    }
                    else
                    {
                        SaveProgram(m_strFileName);
                    }
                }
            }

            ProgramWizard.ProgramWizard wizard = new ProgramWizard.ProgramWizard(this.m_JalreRo);
            if(wizard.ShowDialog() == DialogResult.OK)
            {
                if(wizard.m_ProgramPath.Length != 0)
                {
                    // if we get a bad file from the wizard, reset to the
                    // previously loaded one and reload our screen
                    if(!LoadProgram(wizard.m_ProgramPath))
                    {
                        // If the wizard's file cannot be loaded, the previous path is loaded again
                        // so the screen shows that program.
                        LoadProgram(m_strFileName);
                    }
                    // else we're good to go with the selected program
                    else
                    {
                        m_strFileName = wizard.m_ProgramPath;
                        int pos = m_strFileName.LastIndexOfAny(new char[] { '\\', '/' });
                        m_strProfileName = m_strFileName.Substring(pos + 1);
                    }

         			LoadScreen();
                }
            }

        	wizard.Dispose();
        }

        /// <summary>
        /// Clears the profile in memory, and adds a single interval
		/// to the new profile, and resets the progam's profile name.
        /// </summary>
        private void NewProfile()
        {
            // The profile keeps one m_LoopInfo entry per interval, where entry k belongs to
            // 1-based interval k + 1. A new profile starts with one interval and one default
            // entry.
            this.m_Profile.Clear();
            this.ProfileChanged = false;
            this.m_Profile.AppendInterval();
			this.m_strFileName = "";
			this.m_strProfileName = Lang.GetString("UNTITLED");
			this.m_Profile.m_LoopInfo.Clear();
			this.m_Profile.m_LoopInfo.Add(new LoopInfo());
        }

		/// <summary>
		/// Inserts loop info at the zero-based position equal to the current 1-based index, i.e.
		/// just after the current interval, and then asks the profile to insert the interval.
		/// Stored zero-based targets at or after the current interval's position are shifted up by
		/// one so existing loops still point at the same intervals.
		/// </summary>
		private void OnClick_Insert(object sender, System.EventArgs e)
		{
			SaveScreen();
			this.m_Profile.m_LoopInfo.Insert(this.m_Profile.CurrentInterval.m_nIndex, new LoopInfo());
			this.m_Profile.InsertInterval();
			for(int i=this.m_Profile.CurrentInterval.m_nIndex-1;i<this.m_Profile.m_LoopInfo.Count;i++)
			{
				if(this.m_Profile.m_LoopInfo[i].m_nTargetInterval >= this.m_Profile.CurrentInterval.m_nIndex-1)
				{
					this.m_Profile.m_LoopInfo[i].m_nTargetInterval++;
				}
			}

            this.ProfileChanged = true;
			this.LoadScreen();
		}

		/// <summary>
		/// Deleting takes several passes over m_LoopInfo. CheckIfIntIsTarget may prompt, deletes
		/// the interval from the profile and clears branches that ended on it. The code then drops
		/// the target flag if this interval's loop was the only one to its target, shifts the flags
		/// down one place, renumbers targets above the deleted position, shifts the target indices
		/// down, and removes the surplus last entry.
		/// </summary>
		private void OnClick_Delete(object sender, System.EventArgs e)
		{
			// don't allow deletion of the last profile
			if(this.m_Profile.NumIntervals > 1)
			{
				// Zero-based position of the interval being deleted.
				int curIntNo = this.m_Profile.CurrentInterval.m_nIndex-1;
				bool deleteIt = CheckIfIntIsTarget(curIntNo, true);
				if(deleteIt)
				{
					bool noOtherLoopInts = true;
					int m=0;
					// Zero-based loop-back target of the interval being deleted; -1 means it has
					// no loop.
					int targetIndex = this.m_Profile.m_LoopInfo[curIntNo].m_nTargetInterval;
					if(targetIndex >= 0)
					{
						// Looks for any other interval that loops to the same target. Only if none
						// does may the target lose its target flag.
						while(noOtherLoopInts && m<this.m_Profile.m_LoopInfo.Count)
						{
							if(this.m_Profile.m_LoopInfo[m].m_nTargetInterval == targetIndex && m != curIntNo)
								noOtherLoopInts = false;
							m++;
						}
						if(noOtherLoopInts)
						{
							this.m_Profile.m_LoopInfo[targetIndex].m_bIsTargetInterval = false;
						}
					}

					for(int j=curIntNo+1;j<this.m_Profile.m_LoopInfo.Count;j++)
					{
						this.m_Profile.m_LoopInfo[j-1].m_bIsTargetInterval = this.m_Profile.m_LoopInfo[j].m_bIsTargetInterval;
						this.m_Profile.m_LoopInfo[j-1].m_bIsBranchingInterval = this.m_Profile.m_LoopInfo[j].m_bIsBranchingInterval;
					}

					// Renumbering runs before the target values are shifted down. Example:
					// deleting position 1 of 0..3 when entry 3 targets 2: entry 3's target becomes
					// 1, the shift moves it to entry 2, and the last entry is removed, so old
					// interval 3 (now at position 2) still loops to old interval 2 (now at
					// position 1).
					for(int k=curIntNo;k<this.m_Profile.m_LoopInfo.Count;k++)
					{
						if(this.m_Profile.m_LoopInfo[k].m_nTargetInterval > curIntNo)
							this.m_Profile.m_LoopInfo[k].m_nTargetInterval--;

						else if(this.m_Profile.m_LoopInfo[k].m_nTargetInterval >= 0 && this.m_Profile.m_LoopInfo[k].m_nTargetInterval == curIntNo)
						{
                            this.m_Profile.m_LoopInfo[k].m_nTargetInterval = -1;
						    this.m_Profile.m_LoopInfo[k].m_bIsBranchingInterval = false;
						}

					}
					for(int l=curIntNo;l<this.m_Profile.m_LoopInfo.Count-1;l++)
						this.m_Profile.m_LoopInfo[l].m_nTargetInterval = this.m_Profile.m_LoopInfo[l+1].m_nTargetInterval;

					this.m_Profile.m_LoopInfo.RemoveAt(this.m_Profile.m_LoopInfo.Count-1);
				}
			}
			else
			// delete profile, intervals, and reset to untitled, 1 interval.
			{
                // With only one interval, deleting resets the profile to one fresh interval with
                // matching loop info.
                this.m_Profile.DeleteInterval();
    			this.m_Profile.m_LoopInfo.Clear();
				this.m_Profile.AppendInterval();
				this.m_Profile.m_LoopInfo.Add(new LoopInfo());
            }

			this.ProfileChanged = true;
			this.LoadScreen();
        }

        /// <summary>
        /// Each navigation handler stores the screen into the current interval before moving, then
        /// shows the new interval. If SaveScreen throws on a non-numeric time or loop box, the move
        /// does not happen.
        /// </summary>
        private void OnClick_FirstInterval(object sender, System.EventArgs e)
        {
            // save current interval
            this.SaveScreen();

            // change to interval 1
            this.m_Profile.GotoFirst();

            // load the new interval (just saved) to the screen
            LoadScreen();
        }

        private void OnClick_PreviousInterval(object sender, System.EventArgs e)
        {
            // save current interval
            this.SaveScreen();

            // change to previous interval
            this.m_Profile.GotoPrevious();

            // load the new interval (just saved) to the screen
            LoadScreen();
        }

        private void OnClick_NextInterval(object sender, System.EventArgs e)
        {
            // save current interval
            this.SaveScreen();

            // change to next interval
            this.m_Profile.GotoNext();

            // load the new interval (just saved) to the screen
            LoadScreen();
        }

        private void OnClick_LastInterval(object sender, System.EventArgs e)
        {
            // save current interval
            this.SaveScreen();

            // change to last interval
            this.m_Profile.GotoLast();

            // load the new interval (just saved) to the screen
            LoadScreen();
        }

        /// <summary>
        /// The interval box accepts whole numbers from 1 to the interval count. When input is
        /// accepted, the current interval is saved and the value is read back from the box to jump
        /// there. A parse failure leaves the view unchanged.
        /// </summary>
        private void GotFocus_IntervalNav(object sender, System.EventArgs e)
        {
            if(this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;

                // Moving focus to another control lets the next tap on this box raise GotFocus
                // again.
                this.btnNewProgram.Focus();

                if(Input.GetNumericInput(
                    1.0f,                       // minimum value allowed
                    (float)this.m_Profile.NumIntervals, // max value allowed
                    0,  // Decimal places in input
                    (Control)sender,
                    m_JalreRo))
                {
                    SaveScreen();
                    try
                    {
                        int newval = int.Parse(((Control)sender).Text);
                        this.m_Profile.GotoInterval(newval);
                        LoadScreen();
                     }
                     catch
                     {
                     }
                }

                this.m_LastFocusControl = null;
            }
        }
        #endregion Event Handler Methods

        #region UI Update Functions

        /// <summary>
        /// Refreshes channel panels, option boxes, settings fields, navigation buttons and the mini
        /// graph, in that order, so the graph is drawn last from the updated state.
        /// </summary>
        private void UpdateControls()
        {
            this.UpdateChannels();
            this.UpdateOptions();
            this.UpdateMisc();
            this.UpdateNavButtons();
            this.UpdateMiniGraph();
        }

        /// <summary>
        /// Rebuilds the mini graph from every interval. Interval i adds points at (i − 1) and i
        /// seconds as DateTime ticks (10,000,000 ticks per second), so it spans one x unit.
        /// Example: interval 3 is plotted from 2 s to 3 s.
        /// </summary>
        private void UpdateMiniGraph()
        {
            this.m_Graph.m_Timestamps.Clear();
            for(int i = 0; i < 4; i++)
            {
                this.m_Graph.m_DataPlots[i].Clear();
            }

            // Sentinel limits. The y range is replaced only if at least one visible point moves
            // them.
            int minVal = 100000;
            int maxVal = -100000;

            if(this.m_Profile != null)
            {
                for(int i = 1; i <= this.m_Profile.NumIntervals; i++)
                {
                    Interval ilocal = this.m_Profile.GetInterval(i);

                    this.m_Graph.m_Timestamps.Add(new DateTime((i - 1) * 10000000L));
                    this.m_Graph.m_Timestamps.Add(new DateTime(i * 10000000L));

                    for(byte j = 0; j < 4 && ilocal != null; j++)
                    {
                        // setting hide values
                        float fVal1 = this.m_JalreRo.CelToFar(ilocal.m_fInitVal[j], j);
                        float fVal2 = this.m_JalreRo.CelToFar(ilocal.m_fFinalVal[j], j);
                        // A channel is hidden in an interval when it is unconfigured, when it is
                        // the PTC, humidity or altitude channel and that option is off, or when it
                        // is channel 0 and PTC is on. Hidden points are set to Graph.HIDE and do
                        // not affect the limits.
                        if((m_JalreRo.m_AIConfig[j].nType == 0) ||
                            ((m_JalreRo.m_iPTCChan == (j + 1)) && !ilocal.m_bPTC) ||
                            ((this.m_JalreRo.m_iHumChan == (j + 1)) && !ilocal.m_bHumidity) ||
                            ((this.m_JalreRo.m_iAltChan == (j + 1)) && !ilocal.m_bAltitude) ||
                            ((j == 0) && ilocal.m_bPTC))
                        {
                            //hide the channel
                            fVal1 = fVal2 = Graph.HIDE;
                        }
                            // tweak the limits
                        else
                        {
                            // flatten the profile line to the final value during a gsoak
                            if(ilocal.m_bGSoak)
                                fVal1 = fVal2;

                            // Limits are padded by 5 and rounded. Example: values 20 and 80 give a
                            // range of 15..85.
                            if(Math.Round((double)(fVal1 - 5.0f)) < minVal)
                                minVal = (int)Math.Round((double)(fVal1 - 5.0f));

                            if(Math.Round((double)(fVal1 + 5.0f)) > maxVal)
                                maxVal = (int)Math.Round((double)(fVal1 + 5.0f));

                            if(Math.Round((double)(fVal2 - 5.0f)) < minVal)
                                minVal = (int)Math.Round((double)(fVal2 - 5.0f));

                            if(Math.Round((double)(fVal2 + 5.0f)) > maxVal)
                                maxVal = (int)Math.Round((double)(fVal2 + 5.0f));

                        }
                        this.m_Graph.m_DataPlots[j].Add(fVal1);
                        this.m_Graph.m_DataPlots[j].Add(fVal2);
                    }
                }

                if(this.m_Profile.CurrentInterval != null)
                {
                    this.m_Graph.m_iCurrentInterval = this.m_Profile.CurrentInterval.m_nIndex;
                    SetGraphSpan();
                }
            }

            // The limits are applied only when something visible set them.
            if(maxVal > minVal)
            {
                this.m_Graph.YMin = minVal;
                this.m_Graph.YMax = maxVal;
            }

            this.m_Graph.RedrawGraphArea = true;
            this.m_Graph.Invalidate();
        }

        /// <summary>
        /// Sets read-only state from access level; an initial value is editable only on the first
        /// interval. It then decides which channel panels show and packs the visible ones into the
        /// slots in rectChans.
        /// </summary>
        private void UpdateChannels()
        {
            int visChCount = 0;

            for(int i = 0; i < 4; i++)
            {
                if(this.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
                {
                    this.textInitialValue[i].ReadOnly = ((byte)this.m_JalreRo.m_CDS5AccessLevel < 1 ||
                        this.m_Profile.CurrentInterval.m_nIndex > 1);
                    this.textFinalValue[i].ReadOnly = ((byte)this.m_JalreRo.m_CDS5AccessLevel < 1);
                    this.textDeviation[i].ReadOnly = ((byte)this.m_JalreRo.m_CDS5AccessLevel < 1);
                    this.textRampRate[i].ReadOnly = ((byte)this.m_JalreRo.m_CDS5AccessLevel < 1);
                }
                else
                {
                    this.textInitialValue[i].ReadOnly = ((byte)this.m_JalreRo.m_AccessLevel < 3 ||
                        this.m_Profile.CurrentInterval.m_nIndex > 1);
                    this.textFinalValue[i].ReadOnly = ((byte)this.m_JalreRo.m_AccessLevel < 3);
                    this.textDeviation[i].ReadOnly = ((byte)this.m_JalreRo.m_AccessLevel < 3);
                    this.textRampRate[i].ReadOnly = ((byte)this.m_JalreRo.m_AccessLevel < 3);
                }

                // determine if this channel is active or not
                if(this.IsProgChannelActive(i))
                {
                    // trans
                    if(this.checkPTC.Checked &&
                        this.m_JalreRo.m_iPTCChan == i + 1)
                    {
                        byte refPV = this.m_JalreRo.m_AIConfig[i].nRefPV;

                        // clamp
                        if(refPV >= 0 && refPV < this.textInitialValue.Count)
                        {
                            this.textInitialValue[refPV].Text = this.textInitialValue[i].Text;
                            this.textFinalValue[refPV].Text = this.textFinalValue[i].Text;
                        }
                    }

                    // always disable the PV of the air sensor
                    if((this.m_JalreRo.m_AIConfig[i].nType == 1 || this.m_JalreRo.m_AIConfig[i].nType == 10) &&
                       (this.m_JalreRo.m_AIConfig[i].nPTCStatus == JalreRo.CTRLTYPE.AIR))
                    {
                        if(this.checkPTC.Checked)
                            panelChannel[i].Visible = false;
                        else
                        {
                            panelChannel[i].Visible = true;

                            // When m_iPTCChan is 0, the byte cast turns -1 into 255, which fails
                            // the Count check, so nothing is copied.
                            byte ptcChannel = (byte)(this.m_JalreRo.m_iPTCChan - 1);

                            if(ptcChannel >= 0 && ptcChannel < this.textInitialValue.Count)
                            {
                                this.textInitialValue[ptcChannel].Text = this.textInitialValue[i].Text;
                                this.textFinalValue[ptcChannel].Text = this.textFinalValue[i].Text;
                            }
                        }
                    }
                    else
                    {
                        panelChannel[i].Visible = true;
                    }

                    // Visible panels take the slots in order. Example: with channels 0 and 2
                    // visible, channel 2 moves into channel 1's designer position.
                    if(panelChannel[i].Visible)
                    {
                        panelChannel[i].Bounds = this.rectChans[visChCount];
                        ++visChCount;
                    }
                }
                else
                {
                    panelChannel[i].Visible = false;
                    continue;
                }
            } // channel loop
        }

        /// <summary>
        /// Edit rights here need CDS5 access level 2, or 3 on other models. The options exclude
        /// each other: PTC is disabled by humidity, humidity by PTC or altitude, low humidity needs
        /// humidity and neither PTC nor altitude, and altitude is disabled by humidity. Purge
        /// depends only on availability.
        /// </summary>
        private void UpdateOptions()
        {
            bool isEnabled;

            // only access level 3 can modify settings
            if(this.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {
                isEnabled = ((byte)this.m_JalreRo.m_CDS5AccessLevel >= 2);
            }
            else
            {
                isEnabled = ((byte)this.m_JalreRo.m_AccessLevel >= 3);
            }

            this.checkPTC.Enabled       = !this.m_JalreRo.m_RTParams.ptcAvail || this.checkHumidity.Checked ? false : isEnabled;
            this.checkHumidity.Enabled  = !this.m_JalreRo.m_RTParams.humAvail || this.checkPTC.Checked || this.checkAltitude.Checked ? false : isEnabled;
            this.checkLowHum.Enabled     = !this.m_JalreRo.m_RTParams.lowhumAvail || !this.checkHumidity.Checked || this.checkPTC.Checked || this.checkAltitude.Checked ? false : isEnabled;
            this.checkAltitude.Enabled  = !this.m_JalreRo.m_RTParams.altAvail || this.checkHumidity.Checked ? false : isEnabled;
            this.checkPurge.Enabled     = !this.m_JalreRo.m_RTParams.purgeAvail ? false : isEnabled;

            /////////////////////////////////////////////////////////

            this.checkPTC.Visible       = this.m_JalreRo.m_RTParams.ptcAvail;
            this.checkHumidity.Visible  = this.m_JalreRo.m_RTParams.humAvail;
            this.checkLowHum.Visible     = this.m_JalreRo.m_RTParams.lowhumAvail;
            this.checkAltitude.Visible  = this.m_JalreRo.m_RTParams.altAvail;
            this.checkPurge.Visible     = this.m_JalreRo.m_RTParams.purgeAvail;

            // Clearing humidity also clears low humidity.
            if(!this.checkHumidity.Checked)
                checkLowHum.Checked = false;

            // Available options take the recorded slots in order, as UpdateChannels does for
            // panels.
            int visRadCount = 0;
            if(this.m_JalreRo.m_RTParams.ptcAvail)
            {
                this.checkPTC.Bounds = this.rectOptions[visRadCount];
                ++visRadCount;
            }
            if(this.m_JalreRo.m_RTParams.humAvail)
            {
                this.checkHumidity.Bounds = this.rectOptions[visRadCount];
                ++visRadCount;
            }
            if(this.m_JalreRo.m_RTParams.lowhumAvail)
            {
                this.checkLowHum.Bounds = this.rectOptions[visRadCount];
                ++visRadCount;
            }
            if(this.m_JalreRo.m_RTParams.altAvail)
            {
                this.checkAltitude.Bounds = this.rectOptions[visRadCount];
                ++visRadCount;
            }
            if(this.m_JalreRo.m_RTParams.purgeAvail)
            {
                this.checkPurge.Bounds = this.rectOptions[visRadCount];
                ++visRadCount;
            }

            /////////////////////////////////////////////////////////
            // G-Soak

            int deviationCounter = 0;
            // G-Soak can be enabled only when at least one active channel's on-screen deviation
            // parses above zero. Example: all deviations at 0 disables it.
            for(byte index = 0; index < 4; index++)
            {
                if(this.IsProgChannelActive(index) && this.m_JalreRo.ParseData(index, JalreRo.FORMAT.DEV, textDeviation[index].Text) > 0.0f)
                {
                    deviationCounter++;
                }
            }

            checkGSoak.Enabled  = deviationCounter > 0 ? isEnabled : false;
        }

        /// <summary>
        /// The time, next-interval and loop boxes and the three lists follow the same access rule
        /// as the options.
        /// </summary>
        private void UpdateMisc()
        {
            bool isEnabled;

            // only access level 3 can modify settings
            if(this.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {
                isEnabled = ((byte)this.m_JalreRo.m_CDS5AccessLevel >= 2);
            }
            else
            {
                isEnabled = ((byte)this.m_JalreRo.m_AccessLevel >= 3);
            }

            this.textHour.ReadOnly          = !isEnabled;
            this.textMinute.ReadOnly        = !isEnabled;
            this.textSecond.ReadOnly        = !isEnabled;
            this.textNextInterval.ReadOnly  = !isEnabled;
            this.textNumLoops.ReadOnly      = !isEnabled;
            this.listParamGroup.Enabled     = isEnabled;
            this.listAux.Enabled            = isEnabled;
            this.listRefrig.Enabled         = isEnabled;
        }

        private void UpdateNavButtons()
        {
            // At the first interval, First and Previous are disabled; at the last, Next and Last
            // are disabled. With a single interval all four are disabled.
            this.btnFirstInterval.Enabled = (this.m_Profile.CurrentInterval.m_nIndex != 1);
            this.btnPreviousInterval.Enabled = (this.m_Profile.CurrentInterval.m_nIndex != 1);
            this.btnLastInterval.Enabled = (this.m_Profile.CurrentInterval.m_nIndex != this.m_Profile.NumIntervals);
            this.btnNextInterval.Enabled = (this.m_Profile.CurrentInterval.m_nIndex != this.m_Profile.NumIntervals);

            // Invalidate forces the picture buttons to repaint with their enabled or disabled
            // images.
            this.btnFirstInterval.Invalidate();
            this.btnPreviousInterval.Invalidate();
            this.btnLastInterval.Invalidate();
            this.btnNextInterval.Invalidate();
        }
        #endregion UI Update Functions

        #region Active Channel Determination

        /// <summary>
        /// Runs through all intervals to discover active channels. Stores
		/// active channels (channels with some active aspect) in the
		/// profile's channel-activity list.
        /// </summary>
		private void SetActiveChannels()
        {
            // All flags are cleared and then ORed across every interval: a channel is active if
            // any interval uses it.
            this.m_Profile.m_bChActive[0] = false;
            this.m_Profile.m_bChActive[1] = false;
            this.m_Profile.m_bChActive[2] = false;
            this.m_Profile.m_bChActive[3] = false;

            foreach(Interval i in m_Profile.Intervals)
            {
                for(int j = 0; j < 4; j++)
                {
                    if(IsProgChannelActive(j, i))
                    {
                        this.m_Profile.m_bChActive[j] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Interval-based activity test, used when saving. It must follow the same rules as the
        /// one-argument overload, which reads the on-screen checkboxes instead of the interval's
        /// flags. Temperature channels with status 0 and linear or transducer types are active;
        /// humidity and altitude channels need their option and channel match; any other type is
        /// inactive.
        /// </summary>
        private bool IsProgChannelActive(int ch, Interval i)
        {
            byte type               = m_JalreRo.m_AIConfig[ch].nType;
            JalreRo.CTRLTYPE PTCstatus    = this.m_JalreRo.m_AIConfig[ch].nPTCStatus;
            bool active = false;

            switch(type)
            {
                case (int)JalreRo.CH_TYPE.TEMPERATURE:
                case (int)JalreRo.CH_TYPE.TEMP_AVG:
                    if((int)PTCstatus == 0)
                    {
                        active = true;
                    }
                    else if(PTCstatus == JalreRo.CTRLTYPE.AIR)              // air can be on (auto), off, or PTC
                    {
                        if(this.m_JalreRo.m_iPTCChan > 0)
                        {
                            // nRefPV is a zero-based channel index, compared with ch directly,
                            // while m_iPTCChan is 1-based, hence the − 1.
                            int air = this.m_JalreRo.m_AIConfig[this.m_JalreRo.m_iPTCChan - 1].nRefPV;
                            if(ch == air)
                            {
                                active = true;
                            }
                        }
                        else
                            active = true;
                    }
                    else if(i.m_bPTC && this.m_JalreRo.m_iPTCChan == ch + 1)
                    {
                        active = true;
                    }
                    break;

                case (int)JalreRo.CH_TYPE.RH_LINEAR:
                case (int)JalreRo.CH_TYPE.RH_WBDB:
                case (int)JalreRo.CH_TYPE.RH_DEWPOINT:

                    if(i.m_bHumidity && this.m_JalreRo.m_iHumChan == ch + 1)
                    {
                        active = true;
                    }
                    break;

                case (int)JalreRo.CH_TYPE.ALTITUDE_KFT:
                case (int)JalreRo.CH_TYPE.ALTITUDE_LINEAR:
                    if(i.m_bAltitude && this.m_JalreRo.m_iAltChan == ch + 1)
                    {
                        active = true;
                    }
                    break;

                case (int)JalreRo.CH_TYPE.LINEAR:
                case (int)JalreRo.CH_TYPE.SCALED_LINEAR:
                case (int)JalreRo.CH_TYPE.TRANSDUCER:
                    // always on

                    active = true;
                    break;
            }

            return active;
        }

        /// <summary>
        /// Screen-based version: the same rules, judged from the PTC, humidity and altitude
        /// checkboxes so panels react before anything is saved.
        /// </summary>
        private bool IsProgChannelActive(int ch)
        {
            byte type               = m_JalreRo.m_AIConfig[ch].nType;
            JalreRo.CTRLTYPE PTCstatus    = this.m_JalreRo.m_AIConfig[ch].nPTCStatus;
            bool active = false;

            switch(type)
            {
                case (int)JalreRo.CH_TYPE.TEMPERATURE:
                case (int)JalreRo.CH_TYPE.TEMP_AVG:
                    if((int)PTCstatus == 0)
                    {
                        active = true;
                    }
                    else if(PTCstatus == JalreRo.CTRLTYPE.AIR)              // air can be on (auto), off, or PTC
                    {
                        if(this.m_JalreRo.m_iPTCChan > 0)
                        {
                            int air = this.m_JalreRo.m_AIConfig[this.m_JalreRo.m_iPTCChan - 1].nRefPV;
                            if(ch == air)
                            {
                                active = true;
                            }
                        }
                        else
                            active = true;
                    }
                    else if(this.checkPTC.Checked && this.m_JalreRo.m_iPTCChan == ch + 1)
                    {
                        active = true;
                    }
                    break;

                case (int)JalreRo.CH_TYPE.RH_LINEAR:
                case (int)JalreRo.CH_TYPE.RH_WBDB:
                case (int)JalreRo.CH_TYPE.RH_DEWPOINT:

                    if(this.checkHumidity.Checked && this.m_JalreRo.m_iHumChan == ch + 1)
                    {
                        active = true;
                    }
                    break;

                case (int)JalreRo.CH_TYPE.ALTITUDE_KFT:
                case (int)JalreRo.CH_TYPE.ALTITUDE_LINEAR:
                    if(this.checkAltitude.Checked && this.m_JalreRo.m_iAltChan == ch + 1)
                    {
                        active = true;
                    }
                    break;

                case (int)JalreRo.CH_TYPE.LINEAR:
                case (int)JalreRo.CH_TYPE.SCALED_LINEAR:
                case (int)JalreRo.CH_TYPE.TRANSDUCER:
                    // always on

                    active = true;
                    break;
            }

            return active;
        }
        #endregion Active Channel Determination

        /// <summary>
        /// Handles initial and final value boxes and, by its designer wiring, the loop count box.
        /// Input must be accepted and CheckLoop must pass before anything changes. Then one
        /// channel's ramp rate is recomputed, the screen is saved into the interval and the graph
        /// is redrawn.
        /// </summary>
        private void GotFocus_Values(object sender, System.EventArgs e)
        {
            TextBox textControl	= (TextBox)sender;

	   		if(textControl.ReadOnly == true)
				return;

            if(this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;

                this.btnNewProgram.Focus();

                // For the loop count box, this is where a new count is checked against the
                // next-interval setting.
                if(Input.GetNumericInput((Control) sender, m_JalreRo) && CheckLoop())
                {
					this.ProfileChanged = true;

                    byte channel = 0;

                    float fTotalTime;
					try
					{
                        // Minutes from the time boxes; if any box does not parse, the time is
                        // taken as 0, which gives a ramp rate of 0.
                        fTotalTime = int.Parse(this.textHour.Text) * 60.0f;
                        fTotalTime += int.Parse(this.textMinute.Text);
                        fTotalTime += int.Parse(this.textSecond.Text) / 60.0f;
					}
					catch
					{
                        fTotalTime = 0.0f;
					}

                    // Names not listed, such as the loop count box, leave channel 0, so channel
                    // 0's ramp rate is refreshed.
                    switch(((Control) sender).Name)
                    {
                        case "textInitialValue1":
                        case "textFinalValue1":
                            channel = 0;
                            break;

                        case "textInitialValue2":
                        case "textFinalValue2":
                            channel = 1;
                            break;

                        case "textInitialValue3":
                        case "textFinalValue3":
                            channel = 2;
                            break;

                        case "textInitialValue4":
                        case "textFinalValue4":
                            channel = 3;
                            break;
                    }

                    // update the ramprate
                    float fRampRate;
                    if(fTotalTime > 0.0f && !this.checkGSoak.Checked)
                    {
                        fRampRate = this.m_JalreRo.ParseData(channel, JalreRo.FORMAT.FV, textFinalValue[channel].Text) - this.m_JalreRo.ParseData(channel, JalreRo.FORMAT.IV, textInitialValue[channel].Text);
                        fRampRate /= fTotalTime;
                        fRampRate = Math.Abs(fRampRate);
                    }
                    else
                        fRampRate = 0.0f;

                    textRampRate[channel].Text = this.m_JalreRo.FormatData(channel, JalreRo.FORMAT.RR, fRampRate, 0);
                    textRampRate[channel].Enabled = !this.checkGSoak.Checked;

                    // Writing the screen back here means a value edit reaches the interval without
                    // navigating away, and the graph below draws the new values.
                    SaveScreen();
                    this.UpdateMiniGraph();
                }
                this.m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// A deviation edit only marks the profile changed and reruns UpdateOptions so G-Soak
        /// enablement follows the new value; the screen is saved later by another action.
        /// </summary>
        private void GotFocus_Deviation(object sender, System.EventArgs e)
        {
            TextBox textControl	= (TextBox)sender;

	   		if(textControl.ReadOnly == true)
				return;

            if(this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;

                this.btnNewProgram.Focus();

                if(Input.GetNumericInput((Control) sender, m_JalreRo))
                {
					this.ProfileChanged = true;
					this.UpdateOptions();
				}
        	    this.m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Working back from a ramp rate: minutes = |final − initial| / rate, split into h:m:s, and
        /// the other three channels' rates are recomputed for the new time. Example: a change of 60
        /// at rate 2 gives 30 minutes and shows 00:30:00.
        /// </summary>
        private void GotFocus_RampRates(object sender, System.EventArgs e)
        {
            TextBox textControl	= (TextBox)sender;

	   		if(textControl.ReadOnly == true)
				return;

            if(this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;

                this.btnNewProgram.Focus();

                if(Input.GetNumericInput((Control) sender, m_JalreRo))
                {
					this.ProfileChanged = true;

					byte nChanged = 0;

                    float resultTime;
                    float rampRate;
                    float deltaPV;

                    // recalc the time based on the new ramp rate
                    switch(((Control) sender).Name)
                    {
                        case "textRampRate1":
                            nChanged = 0;
                            rampRate = this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.RR, textRampRate1.Text);
                            deltaPV = this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.FV, textFinalValue1.Text) - this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.IV, textInitialValue1.Text);
                            break;

                        case "textRampRate2":
                            nChanged = 1;
                            rampRate = this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.RR, textRampRate2.Text);
                            deltaPV = this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.FV, textFinalValue2.Text) - this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.IV, textInitialValue2.Text);
                            break;

                        case "textRampRate3":
                            nChanged = 2;
                            rampRate = this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.RR, textRampRate3.Text);
                            deltaPV = this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.FV, textFinalValue3.Text) - this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.IV, textInitialValue3.Text);
                            break;

                        case "textRampRate4":
                            nChanged = 3;
                            rampRate = this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.RR, textRampRate4.Text);
                            deltaPV = this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.FV, textFinalValue4.Text) - this.m_JalreRo.ParseData(nChanged, JalreRo.FORMAT.IV, textInitialValue4.Text);
                            break;

                        default:
                            // Any control other than the four ramp boxes leaves without changes.
                            return;
                    }

                    // A zero rate would divide by zero, so the time is left as it is.
                    if(rampRate == 0)
                    {
                        this.m_LastFocusControl = null;
                        return;
                    }

                    // time = deltaPV / RampRate
                    resultTime = deltaPV / rampRate;
                    if(resultTime < 0)
                        resultTime *= -1;

                    // since the time can be negative, we'll brute force it to positive
                    int hour = (int)(resultTime / 60);
                    float mod = resultTime - (hour * 60);
                    int min = (int)mod;
                    int sec = (int)((mod - min) * 60);

                    this.textHour.Text = hour.ToString("00");
                    this.textMinute.Text = min.ToString("00");
                    this.textSecond.Text = sec.ToString("00");

                    // recalc the other ramprates and put in the rampRate textboxes
                    if(nChanged != 0)
                    {
                        // The other channels' rates keep the sign of their own change and are not
                        // made absolute as in LoadScreen.
                        deltaPV = this.m_JalreRo.ParseData(0, JalreRo.FORMAT.FV, textFinalValue1.Text) - this.m_JalreRo.ParseData(0, JalreRo.FORMAT.IV, textInitialValue1.Text);
                        rampRate = deltaPV / resultTime;
                        this.textRampRate1.Text = this.m_JalreRo.FormatData(0, JalreRo.FORMAT.RR, rampRate, 0);
                    }
                    if(nChanged != 1)
                    {
                        deltaPV = this.m_JalreRo.ParseData(1, JalreRo.FORMAT.FV, textFinalValue2.Text) - this.m_JalreRo.ParseData(1, JalreRo.FORMAT.IV, textInitialValue2.Text);
                        rampRate = deltaPV / resultTime;
                        this.textRampRate2.Text = this.m_JalreRo.FormatData(1, JalreRo.FORMAT.RR, rampRate, 0);
                    }
                    if(nChanged != 2)
                    {
                        deltaPV = this.m_JalreRo.ParseData(2, JalreRo.FORMAT.FV, textFinalValue3.Text) - this.m_JalreRo.ParseData(2, JalreRo.FORMAT.IV, textInitialValue3.Text);
                        rampRate = deltaPV / resultTime;
                        this.textRampRate3.Text = this.m_JalreRo.FormatData(2, JalreRo.FORMAT.RR, rampRate, 0);
                    }
                    if(nChanged != 3)
                    {
                        deltaPV = this.m_JalreRo.ParseData(3, JalreRo.FORMAT.FV, textFinalValue4.Text) - this.m_JalreRo.ParseData(3, JalreRo.FORMAT.IV, textInitialValue4.Text);
                        rampRate = deltaPV / resultTime;
                        this.textRampRate4.Text = this.m_JalreRo.FormatData(3, JalreRo.FORMAT.RR, rampRate, 0);
                    }
                }
        	    this.m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// After the input is accepted, the edited box is shown as two digits (unparseable text
        /// becomes 00), and then all four ramp rates are recomputed from the new total time. The
        /// screen is not saved into the interval here.
        /// </summary>
        private void GotFocus_Time(object sender, System.EventArgs e)
        {
            TextBox textControl	= (TextBox)sender;

	   		if(textControl.ReadOnly == true)
				return;

            if(this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;

                this.btnNewProgram.Focus();

                if(Input.GetNumericInput((Control) sender, m_JalreRo))
                {
					int val;

					try
					{
						val = int.Parse(((Control) sender).Text);
					}
					catch
					{
						val = 0;
	                }

					((Control) sender).Text = val.ToString("00");
					this.ProfileChanged = true;

					float fTotalTime;
					try
					{
						fTotalTime = int.Parse(this.textHour.Text) * 60.0f;
						fTotalTime += int.Parse(this.textMinute.Text);
						fTotalTime += int.Parse(this.textSecond.Text) / 60.0f;
					}
					catch
					{
						fTotalTime = 0.0f;
					}

                    // update the rampRate to reflect the new TIME
                    float fRampRate;
                    for(byte i = 0; i < 4; i++)
                    {
						if(fTotalTime > 0.0f && !this.checkGSoak.Checked)
                        {
                            fRampRate = this.m_JalreRo.ParseData(i, JalreRo.FORMAT.FV, textFinalValue[i].Text) - this.m_JalreRo.ParseData(i, JalreRo.FORMAT.IV, textInitialValue[i].Text);
                            fRampRate /= fTotalTime;
                            fRampRate = Math.Abs(fRampRate);
                        }
                        else
                            fRampRate = 0.0f;

                        textRampRate[i].Text = this.m_JalreRo.FormatData(i, JalreRo.FORMAT.RR, fRampRate, 0);
                        textRampRate[i].Enabled = !this.checkGSoak.Checked;
                    }
                }
                this.m_LastFocusControl = null;
            }
        }

        private void OnClick_Notes(object sender, System.EventArgs e)
        {
            // Notes are copied into the dialog and written back only when it returns OK, which
            // also marks the profile changed.
            ProgramNotes pn = new ProgramNotes(this.m_JalreRo, this.m_strProfileName);
            pn.Notes = this.m_Profile.m_strNotes;
            if(pn.ShowDialog() == DialogResult.OK)
            {
                this.m_Profile.m_strNotes = pn.Notes;
                ProfileChanged = true;
            }

            pn.Dispose();
        }

        private void OnClick_GSoak(object sender, System.EventArgs e)
        {
            ProfileChanged = true;

            for(byte i = 0; i < 4; i++)
            {
                this.textRampRate[i].Enabled = !this.checkGSoak.Checked;
            }
        }

		/// <summary>
		/// Next interval may be set from 1 to the current 1-based index + 1: the following interval
		/// or a loop back. oldVal and newVal are zero-based forms of the old and new text. The old
		/// link is cleared before a new loop is validated.
		/// </summary>
		private void GotFocus_NextInterval(object sender, System.EventArgs e)
        {
            TextBox textControl	= (TextBox)sender;

	   		if(textControl.ReadOnly == true)
				return;
            if(this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;

                this.btnNewProgram.Focus();

				// Read before input so the old value can be restored if the change is refused.
				int oldVal = int.Parse(this.textNextInterval.Text) - 1;

                if(Input.GetNumericInput(
                        1.0f,                                           // minimum value allowed
                        (float)this.m_Profile.CurrentInterval.m_nIndex + 1,   // max value allowed
                        0,                                              // Decimal places in input
                        (Control)sender,
                        m_JalreRo))
				{
					this.ProfileChanged = true;
					int curIntLoc = this.m_Profile.CurrentInterval.m_nIndex-1;
					int newVal = int.Parse(this.textNextInterval.Text) - 1;

					// check if cur interval is the first of a branching interval,
					// and that the new target is not before it.
					if(this.m_Profile.m_LoopInfo[curIntLoc].m_bIsTargetInterval && newVal < curIntLoc)
					{
						if(!CheckIfIntIsTarget(curIntLoc, false))
						{
							textNextInterval.Text = (oldVal + 1).ToString();
							this.m_LastFocusControl = null;
							return;
						}
					}

					// A zero-based oldVal equal to the 1-based index means the old setting was the
					// following interval (no loop). Example: interval 3 with old next 4 gives
					// oldVal 3, so there is nothing to clear.
					if(oldVal != this.m_Profile.CurrentInterval.m_nIndex)
					{
						this.m_Profile.m_LoopInfo[curIntLoc].m_bIsBranchingInterval = false;
						this.m_Profile.m_LoopInfo[curIntLoc].m_bIsBranchingInterval = false;
						this.m_Profile.m_LoopInfo[curIntLoc].m_nTargetInterval = -1;

						// find out if we're also removing the target flag
						// because there was no more loops
						bool noMoreLoopsAtOldTarget = true;
						// Checks whether any other interval still loops to the old target; if none
						// does, the target's flags and link are reset.
						for(int k=0;noMoreLoopsAtOldTarget && k<this.m_Profile.NumIntervals;k++)
						{
							if(this.m_Profile.m_LoopInfo[k].m_nTargetInterval == oldVal)
								noMoreLoopsAtOldTarget = false;
						}

						if(noMoreLoopsAtOldTarget)
						{
							this.m_Profile.m_LoopInfo[oldVal].m_bIsTargetInterval = false;
							this.m_Profile.m_LoopInfo[oldVal].m_bIsBranchingInterval = false;
							this.m_Profile.m_LoopInfo[oldVal].m_nTargetInterval = -1;
						}

					}

					// A new value that is not the following interval is a loop back. A loop count
					// of 0 becomes 1, and CheckLoop then validates the loop and, through
					// isLoopBackIntOK, records it in m_LoopInfo.
					if(newVal != this.m_Profile.CurrentInterval.m_nIndex)
					{
						// Set numOfLoops to 1 if new target indicates that
						// a loop does indeed happen. We compare to index+1
						// because we've already found that we're dealing
						// with target values that don't match the current
						// int, so target of current int+1 means simple branch
						// to next interval.
						if(textNumLoops.Text.Equals("0")
							   && int.Parse(textNextInterval.Text) <= this.m_Profile.CurrentInterval.m_nIndex)
						{
							textNumLoops.Text = "1";
						}

						CheckLoop();
					}
					// Here we handle if the new target is the next interval
					else if(newVal == this.m_Profile.CurrentInterval.m_nIndex)
					{
						this.m_Profile.CurrentInterval.m_nNumOfLoops = 0;
						textNumLoops.Text = "0";
                        this.m_Profile.CurrentInterval.m_nNextInterval = this.m_Profile.CurrentInterval.m_nIndex + 1;
					}
				}
                this.m_LastFocusControl = null;
            }
        }

	    /// <summary>
	    /// Order matters: panels and option enablement are refreshed first (UpdateOptions may clear
	    /// low humidity), then the checkbox states are saved into the interval, and then the graph
	    /// is drawn.
	    /// </summary>
	    private void OnClick_Options(object sender, System.EventArgs e)
		{
			this.ProfileChanged = true;

            this.UpdateChannels();
			this.UpdateOptions();
			this.SaveScreen();
			this.UpdateMiniGraph();
		}

		/// <summary>
		/// Ignored during LoadScreen. When the configuration asks for a refrigeration stop and the
		/// user selects index 0, StopRefrigDlg must be confirmed. Confirming may also clear that
		/// setting and save the configuration; cancelling restores the previous mode, clamped to
		/// the list.
		/// </summary>
		private void OnChange_RefrigMode(object sender, System.EventArgs e)
		{
			if(this.m_bLoading)
				return;

			if(m_JalreRo.m_bNeedRefrigStop == true)
			{
				StopRefrigDlg srDlg = new StopRefrigDlg();
				if(this.listRefrig.SelectedIndex == 0)
				{
					if(srDlg.ShowDialog() == DialogResult.OK)
					{
						this.ProfileChanged = true;
						if(srDlg.m_StopRefrigAsking)
						{
							m_JalreRo.m_bNeedRefrigStop = false;
							m_JalreRo.SaveConfig();
						}
					}
					else
					{
						this.listRefrig.SelectedIndex = System.Math.Min(lastRefrigMode, this.listRefrig.Items.Count - 1);
					}
				}
                srDlg.Dispose();
				this.ProfileChanged = true;
			}
			else
				this.ProfileChanged = true;
		}

		private void OnChange_ParamGroup(object sender, System.EventArgs e)
		{
			if(this.m_bLoading)
				return;

            this.ProfileChanged = true;
		}

		/// <summary>
		/// Only selection changes count as edits; other list change types are ignored.
		/// </summary>
		private void OnChange_ListAux(object sender, ListChangedEventArgs e)
		{
			if(this.m_bLoading)
				return;

			if(e.ChangeType == ListChangedType.SelChanged)
            {
                this.ProfileChanged = true;
			}
		}

      	/// <summary>
      	/// Expanding moves the graph to the left edge, widens it by 433 px and hides the side
      	/// panels and lists. Collapsing reverses this to the designer position at x = 436. The
      	/// parameter-group list returns only if the configuration uses multiple groups.
      	/// </summary>
      	private void btnExpand_Click(object sender, EventArgs e)
		{
           	this.m_bExpandGraph = !this.m_bExpandGraph;

            if(this.m_bExpandGraph)
            {
                m_Graph.BringToFront();

				this.m_Graph.Left = 3;
                this.m_Graph.Width += 433;
                this.listParamGroup.Hide();
    			this.listAux.Hide();
	    		this.panelSettings.Hide();
                this.panelOptions.Hide();
                this.btnExpand.Text = Lang.GetString("COLLAPSE");
		    }
            else
            {
                this.listParamGroup.Visible = this.m_JalreRo.m_bUseMultipleParamGroups;
                this.listAux.Show();
				this.panelSettings.Show();
				this.panelOptions.Show();

                this.m_Graph.Width -= 433;
                this.m_Graph.Left = 436;
                this.m_Graph.SendToBack();
                this.btnExpand.Text = Lang.GetString("EXPAND");
            }

            SetGraphSpan();
            this.m_Graph.RedrawGraphArea = true;
            this.m_Graph.Invalidate();
            this.btnExpand.Invalidate();
		}

        /// <summary>
        /// Chooses the visible x window: 6 intervals, or 15 when expanded, centred on the current
        /// interval where possible. Example with span 6 and 20 intervals: current 10 gives 7..13;
        /// current 2 is raised to 3 and gives 0..6; current 19 gives 19 − 3 + 6 = 22 &gt; 20, so
        /// the window is 14..20.
        /// </summary>
        private void SetGraphSpan()
        {
            int span = 6;
            if(this.m_bExpandGraph)
                span = 15;

            int interval = this.m_Profile.CurrentInterval.m_nIndex;
            if(interval < (span / 2))
                interval = (span / 2);

            if(this.m_Profile.NumIntervals <= span)
            {
                this.m_Graph.XMin = 0;
                this.m_Graph.XMax = span;
            }
            // near the end
            else if(interval - (span / 2) + span > this.m_Profile.NumIntervals)
            {
                this.m_Graph.XMax = this.m_Profile.NumIntervals;
                this.m_Graph.XMin = this.m_Profile.NumIntervals - span;
            }
            else
            {
                this.m_Graph.XMin = interval - (span / 2);
                this.m_Graph.XMax = this.m_Graph.XMin + span;
            }
        }

        /// <summary>
        /// Checking G-Soak sets every ramp rate box to a formatted 0 and disables them; unchecking
        /// only re-enables them. The profile is not marked changed here.
        /// </summary>
        private void checkGSoak_CheckStateChanged(object sender, EventArgs e)
        {
            // disable the ramp rates if G-Soak
            for(byte i = 0; i < 4; i++)
            {
                if(this.checkGSoak.Checked)
                    this.textRampRate[i].Text = this.m_JalreRo.FormatData(i, JalreRo.FORMAT.RR, 0.0f, 0);
                this.textRampRate[i].Enabled = !this.checkGSoak.Checked;
            }
        }

		/// <summary>
		/// Returns false when G-Soak is on and all four deviation boxes parse to 0, counting
		/// inactive channels too. The dialog's answer is not used.
		/// </summary>
		private bool CheckGSoak()
		{
            if(this.checkGSoak.Checked)
            {
                float dev1 = this.m_JalreRo.ParseData(0, JalreRo.FORMAT.DEV, textDeviation[0].Text);
                float dev2 = this.m_JalreRo.ParseData(1, JalreRo.FORMAT.DEV, textDeviation[1].Text);
                float dev3 = this.m_JalreRo.ParseData(2, JalreRo.FORMAT.DEV, textDeviation[2].Text);
                float dev4 = this.m_JalreRo.ParseData(3, JalreRo.FORMAT.DEV, textDeviation[3].Text);

                if(dev1 == 0 && dev2 == 0 && dev3 == 0 && dev4 == 0)
                {
	                MsgBox.Show(Lang.GetString("IDS_GSOAK_WARNING"), Lang.GetString("IDS_INVALID_SOAK"),
	                   MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            return true;
		}

        /// <summary>
        /// Returns false without a message if the loop or next box does not parse. A jump other
        /// than to the following interval with 0 loops asks the user: No resets the next interval
        /// to the following one, Yes moves focus to the loop count, and both return false. A loop
        /// back is checked with zero-based indices; if it is refused, both boxes are reset to a
        /// plain continue but the method still returns true.
        /// </summary>
        private bool CheckLoop()
        {
			int numOfLoops;
			int targetInterval;

			try
			{
				numOfLoops = int.Parse(textNumLoops.Text);
                targetInterval = int.Parse(textNextInterval.Text);
			}
			catch
			{
				return false;
			}

            if(targetInterval != this.m_Profile.CurrentInterval.m_nIndex + 1 && numOfLoops == 0)
            {
                if(MsgBox.Show(Lang.GetString("IDS_INVALID_LOOP_ERROR"),
                               Lang.GetString("IDS_INVALID_LOOP"),
                               MessageBoxButtons.YesNo,
                               MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    this.m_Profile.CurrentInterval.m_nNextInterval = this.m_Profile.CurrentInterval.m_nIndex + 1;
                    this.textNextInterval.Text = this.m_Profile.CurrentInterval.m_nNextInterval.ToString();
                    ProfileChanged = true;
                }
                else
                {
                    this.textNumLoops.Focus();
                }
                return false;
            }

			LOOP_ERROR errorCode;
			// Example: interval 5 looping to 3 calls isLoopBackIntOK(4, 2).
			if(targetInterval <= this.m_Profile.CurrentInterval.m_nIndex &&
               !isLoopBackIntOK(this.m_Profile.CurrentInterval.m_nIndex-1, targetInterval-1,out errorCode))
			{
				switch(errorCode)
				{
					case LOOP_ERROR.LOOP_CANNOT_START_ON_END:
						MsgBox.Show(Lang.GetString("IDS_LOOP_ERROR3"), Lang.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						break;
					case LOOP_ERROR.LOOP_CROSS_INTO:
						MsgBox.Show(Lang.GetString("IDS_LOOP_ERROR1"), Lang.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						break;
					case LOOP_ERROR.LOOP_CROSS_OVER:
						MsgBox.Show(Lang.GetString("IDS_LOOP_ERROR4"), Lang.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						break;
					case LOOP_ERROR.LOOP_END_AT_START:
						MsgBox.Show(Lang.GetString("IDS_LOOP_ERROR2"), Lang.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						break;
				}
				if(errorCode != LOOP_ERROR.LOOP_GOOD)
				{
					textNextInterval.Text = (this.m_Profile.CurrentInterval.m_nIndex+1).ToString();
					textNumLoops.Text = "0";
				}
			}
			return true;
        }

		/// <summary>
		/// Both indices are zero-based. A forward jump is accepted without recording anything. For
		/// a loop back, the intervals strictly between target and start must hold only whole nested
		/// loops: loops starting there must be balanced by loops ending there. On success this
		/// interval is marked as branching to the target and the target is flagged.
		/// </summary>
		private bool isLoopBackIntOK(int intervalNum, int target, out LOOP_ERROR errorCode)
		{
			int numStarts = 0;
			int numEnds = 0;

			bool loopIsOK = false;

			errorCode = LOOP_ERROR.LOOP_GOOD;
			if(target > intervalNum)
				return true;

			// If the target is already the end of a loop it cannot also start one, and an interval
			// that is already a loop start cannot loop back to a different interval.
			if(this.m_Profile.m_LoopInfo[target].m_nTargetInterval != target)
			{
				if(this.m_Profile.m_LoopInfo[target].m_bIsBranchingInterval)
				{
					errorCode = LOOP_ERROR.LOOP_END_AT_START;
					return false;
				}

				if(this.m_Profile.m_LoopInfo[intervalNum].m_bIsTargetInterval
					&& target != intervalNum)
				{
					errorCode = LOOP_ERROR.LOOP_CANNOT_START_ON_END;
					return false;
				}
			}

			// Scans from just before this interval down to just after the target. Example: a loop
			// 3→2 exists and a new loop 5→1 is checked. At i = 3, a branch to 2 counts one end; at
			// i = 2, a target reached from 3 counts one start; 1 = 1, so the new loop is accepted
			// as enclosing it.
			for(int i=intervalNum-1;i>=(target+1);i--)
			{
				if(this.m_Profile.m_LoopInfo[i].m_bIsTargetInterval || this.m_Profile.m_LoopInfo[i].m_bIsBranchingInterval)
				{
					if(this.m_Profile.m_LoopInfo[i].m_bIsTargetInterval)
					{
						for(int j=i;j<this.m_Profile.NumIntervals;j++)
						{
							if(this.m_Profile.m_LoopInfo[j].m_nTargetInterval == i)
							{
								numStarts++;
							}
						}

						if(this.m_Profile.m_LoopInfo[i].m_bIsTargetInterval && this.m_Profile.m_LoopInfo[i].m_bIsBranchingInterval)
						{
							numEnds++;
						}
					}
					else if(this.m_Profile.m_LoopInfo[i].m_bIsBranchingInterval)
					{
						numEnds++;
						int localTarget = this.m_Profile.m_LoopInfo[i].m_nTargetInterval;
						// A loop inside the range that goes back past the new target would overlap
						// it. Example: an existing loop 3→0 checked against a new loop 5→1 is
						// refused here.
						if(localTarget < target)
						{
							errorCode = LOOP_ERROR.LOOP_CROSS_INTO;
							return false;
						}
						else if(localTarget == target)
						{
							numStarts++;
						}
					}
				}
			}

			// Unequal counts mean some loop is only partly inside the range.
			if(numStarts == numEnds)
				loopIsOK = true;
			else if(numStarts != numEnds)
			{
				errorCode = LOOP_ERROR.LOOP_CROSS_OVER;
				return false;
			}
			if(loopIsOK)
			{
				this.m_Profile.m_LoopInfo[intervalNum].m_bIsBranchingInterval = true;
				this.m_Profile.m_LoopInfo[target].m_bIsTargetInterval = true;
				this.m_Profile.m_LoopInfo[intervalNum].m_nTargetInterval = target;
			}

			return loopIsOK;
		}

		/// <summary>
		/// Finds later intervals that loop back to nCurInt. If there are any and the current
		/// interval is flagged as a target, the user must confirm with the delete or modify
		/// message. On confirmation, or when there is nothing to confirm, the interval is
		/// optionally deleted and every loop ending at nCurInt is removed. In modify mode those
		/// intervals are also reset to continue to their following interval with 0 loops.
		/// </summary>
		private bool CheckIfIntIsTarget(int nCurInt, bool bDeleteInt)
		{
			bool bReturn = true;
			bool bIsTargetLater = false;
			for(int j=nCurInt+1;j<this.m_Profile.m_LoopInfo.Count;j++)
			{
				if(this.m_Profile.m_LoopInfo[j].m_nTargetInterval == nCurInt)
				{
					bIsTargetLater = true;
				}
			}
			// Uses the current interval's flag; callers pass the current interval's zero-based
			// index, so the two refer to the same entry.
			if(bIsTargetLater && this.m_Profile.m_LoopInfo[this.m_Profile.CurrentInterval.m_nIndex-1].m_bIsTargetInterval)
			{
				if(bDeleteInt)
				{
					bReturn = (MsgBox.Show(Lang.GetString("IDS_DELETE_LOOP_INT"), Lang.GetString("WARNING"),
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
				}
				else
				{
					bReturn = (MsgBox.Show(Lang.GetString("IDS_MODIFY_DELETE_LOOP"), Lang.GetString("WARNING"),
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
				}
			}

			if(bReturn == true)
			{
				if(bDeleteInt)
				{
					// Runs before OnClick_Delete shifts m_LoopInfo, so the indexes below still
					// refer to positions before the deletion.
					this.m_Profile.DeleteInterval();
				}
				for(int k=0;k<this.m_Profile.m_LoopInfo.Count;k++)
				{
					if(this.m_Profile.m_LoopInfo[k].m_nTargetInterval == nCurInt)
					{
						this.m_Profile.m_LoopInfo[k].m_bIsBranchingInterval = false;
						this.m_Profile.m_LoopInfo[k].m_nTargetInterval = -1;
						if(!bDeleteInt && k != nCurInt)
						{
							// k is zero-based, so interval k + 1 (1-based) is set to continue to
							// interval k + 2.
							this.m_Profile.GetInterval(k+1).m_nNextInterval = k+2;
							this.m_Profile.GetInterval(k+1).m_nNumOfLoops = 0;
						}
					}
				}
				this.m_Profile.m_LoopInfo[nCurInt].m_bIsBranchingInterval = false;
				this.m_Profile.m_LoopInfo[nCurInt].m_bIsTargetInterval = false;
			}

			return bReturn;
		}

        #endregion Methods

        #region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer component container along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer-created controls. The channel boxes and panels are also reached through the
		/// parallel collections, and the option checkboxes and channel panels are moved at run time
		/// by UpdateOptions and UpdateChannels.
		/// </summary>
		private System.Windows.Forms.ListBox listParamGroup;
		private System.Windows.Forms.ListBox listRefrig;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Label lblOptions;
		private System.Windows.Forms.Label lblParamGroup;
		private System.Windows.Forms.Label lblAux;
		private System.Windows.Forms.Label lblRefrig;
		private System.Windows.Forms.Panel panelSettings;
		private System.Windows.Forms.TextBox textHour;
		private System.Windows.Forms.TextBox textMinute;
		private System.Windows.Forms.TextBox textSecond;
		private System.Windows.Forms.Label lblColon1;
		private System.Windows.Forms.Label lblColon2;
		private System.Windows.Forms.Label lblNumLoops;
		private System.Windows.Forms.TextBox textNumLoops;
		private System.Windows.Forms.Label lblNextInterval;
		private System.Windows.Forms.TextBox textNextInterval;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Panel panelChannels;
		private System.Windows.Forms.Label lblRampRate;
		private System.Windows.Forms.Label lblDeviation;
		private System.Windows.Forms.Label lblFinalValue;
		private System.Windows.Forms.Label lblInitialValue;
		private System.Windows.Forms.TextBox textInterval;
		private System.Windows.Forms.Label lblProgramName;
		private System.Windows.Forms.Label lblInterval;
		private System.Windows.Forms.Button btnNewProgram;
		private System.Windows.Forms.Button btnProgramWizard;
		private System.Windows.Forms.Button btnInsertInterval;
		private System.Windows.Forms.Button btnDeleteInterval;
		private System.Windows.Forms.Panel panelChannel4;
		private System.Windows.Forms.Label lblChannel4;
		private System.Windows.Forms.TextBox textRampRate4;
		private System.Windows.Forms.TextBox textInitialValue4;
		private System.Windows.Forms.TextBox textDeviation4;
		private System.Windows.Forms.TextBox textFinalValue4;
		private System.Windows.Forms.Panel panelChannel1;
		private System.Windows.Forms.Label lblChannel1;
		private System.Windows.Forms.TextBox textRampRate1;
		private System.Windows.Forms.TextBox textInitialValue1;
		private System.Windows.Forms.TextBox textDeviation1;
		private System.Windows.Forms.TextBox textFinalValue1;
		private System.Windows.Forms.Panel panelChannel2;
		private System.Windows.Forms.Label lblChannel2;
		private System.Windows.Forms.TextBox textRampRate2;
		private System.Windows.Forms.TextBox textInitialValue2;
		private System.Windows.Forms.TextBox textDeviation2;
		private System.Windows.Forms.TextBox textFinalValue2;
		private System.Windows.Forms.Panel panelChannel3;
		private System.Windows.Forms.Label lblChannel3;
		private System.Windows.Forms.TextBox textRampRate3;
		private System.Windows.Forms.TextBox textInitialValue3;
		private System.Windows.Forms.TextBox textDeviation3;
		private System.Windows.Forms.TextBox textFinalValue3;
		private GarsaRex.Controls.PictureButton btnFirstInterval;
		private GarsaRex.Controls.PictureButton btnNextInterval;
		private GarsaRex.Controls.PictureButton btnLastInterval;
		private GarsaRex.Controls.PictureButton btnPreviousInterval;
		private System.Windows.Forms.Button btnNotes;
		private GarsaRex.Controls.MZCheckBox checkGSoak;
		private GarsaRex.Controls.MZCheckBox checkPTC;
		private GarsaRex.Controls.MZCheckBox checkPurge;
		private GarsaRex.Controls.MZCheckBox checkAltitude;
		private GarsaRex.Controls.MZCheckBox checkHumidity;
		private GarsaRex.Controls.MultipleSelectionListBox listAux;
		/// <summary>
		/// Sized and placed in the designer; btnExpand_Click changes its left edge and width by
		/// fixed amounts, and UpdateMiniGraph and SetGraphSpan set its data and limits.
		/// </summary>
		private GarsaRex.Controls.Graph m_Graph;
		private GarsaRex.Controls.PictureButton btnExpand;
		/// <summary>
		/// The legend items start hidden in the designer and are shown by UpdateGraphSettings.
		/// </summary>
		private GarsaRex.Controls.LegendItem legendItem4;
		private GarsaRex.Controls.LegendItem legendItem3;
		private GarsaRex.Controls.LegendItem legendItem2;
		private GarsaRex.Controls.LegendItem legendItem1;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramMode));
            this.listParamGroup = new System.Windows.Forms.ListBox();
            this.listRefrig = new System.Windows.Forms.ListBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.checkPurge = new GarsaRex.Controls.MZCheckBox();
            this.checkAltitude = new GarsaRex.Controls.MZCheckBox();
            this.checkLowHum = new GarsaRex.Controls.MZCheckBox();
            this.checkHumidity = new GarsaRex.Controls.MZCheckBox();
            this.checkPTC = new GarsaRex.Controls.MZCheckBox();
            this.lblOptions = new System.Windows.Forms.Label();
            this.lblParamGroup = new System.Windows.Forms.Label();
            this.lblAux = new System.Windows.Forms.Label();
            this.lblRefrig = new System.Windows.Forms.Label();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.checkGSoak = new GarsaRex.Controls.MZCheckBox();
            this.btnNotes = new System.Windows.Forms.Button();
            this.lblNumLoops = new System.Windows.Forms.Label();
            this.textNumLoops = new System.Windows.Forms.TextBox();
            this.lblNextInterval = new System.Windows.Forms.Label();
            this.textNextInterval = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.textSecond = new System.Windows.Forms.TextBox();
            this.textMinute = new System.Windows.Forms.TextBox();
            this.textHour = new System.Windows.Forms.TextBox();
            this.lblColon1 = new System.Windows.Forms.Label();
            this.lblColon2 = new System.Windows.Forms.Label();
            this.panelChannels = new System.Windows.Forms.Panel();
            this.panelChannel1 = new System.Windows.Forms.Panel();
            this.lblChannel1 = new System.Windows.Forms.Label();
            this.textRampRate1 = new System.Windows.Forms.TextBox();
            this.textInitialValue1 = new System.Windows.Forms.TextBox();
            this.textDeviation1 = new System.Windows.Forms.TextBox();
            this.textFinalValue1 = new System.Windows.Forms.TextBox();
            this.panelChannel2 = new System.Windows.Forms.Panel();
            this.lblChannel2 = new System.Windows.Forms.Label();
            this.textRampRate2 = new System.Windows.Forms.TextBox();
            this.textInitialValue2 = new System.Windows.Forms.TextBox();
            this.textDeviation2 = new System.Windows.Forms.TextBox();
            this.textFinalValue2 = new System.Windows.Forms.TextBox();
            this.panelChannel3 = new System.Windows.Forms.Panel();
            this.lblChannel3 = new System.Windows.Forms.Label();
            this.textRampRate3 = new System.Windows.Forms.TextBox();
            this.textInitialValue3 = new System.Windows.Forms.TextBox();
            this.textDeviation3 = new System.Windows.Forms.TextBox();
            this.textFinalValue3 = new System.Windows.Forms.TextBox();
            this.panelChannel4 = new System.Windows.Forms.Panel();
            this.lblChannel4 = new System.Windows.Forms.Label();
            this.textRampRate4 = new System.Windows.Forms.TextBox();
            this.textInitialValue4 = new System.Windows.Forms.TextBox();
            this.textDeviation4 = new System.Windows.Forms.TextBox();
            this.textFinalValue4 = new System.Windows.Forms.TextBox();
            this.lblRampRate = new System.Windows.Forms.Label();
            this.lblDeviation = new System.Windows.Forms.Label();
            this.lblFinalValue = new System.Windows.Forms.Label();
            this.lblInitialValue = new System.Windows.Forms.Label();
            this.textInterval = new System.Windows.Forms.TextBox();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.btnNewProgram = new System.Windows.Forms.Button();
            this.btnProgramWizard = new System.Windows.Forms.Button();
            this.btnInsertInterval = new System.Windows.Forms.Button();
            this.btnDeleteInterval = new System.Windows.Forms.Button();
            this.legendItem4 = new GarsaRex.Controls.LegendItem();
            this.btnExpand = new GarsaRex.Controls.PictureButton();
            this.legendItem3 = new GarsaRex.Controls.LegendItem();
            this.listAux = new GarsaRex.Controls.MultipleSelectionListBox();
            this.legendItem2 = new GarsaRex.Controls.LegendItem();
            this.legendItem1 = new GarsaRex.Controls.LegendItem();
            this.btnLastInterval = new GarsaRex.Controls.PictureButton();
            this.btnNextInterval = new GarsaRex.Controls.PictureButton();
            this.btnPreviousInterval = new GarsaRex.Controls.PictureButton();
            this.btnFirstInterval = new GarsaRex.Controls.PictureButton();
            this.m_Graph = new GarsaRex.Controls.Graph();
            this.panelOptions.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.panelChannels.SuspendLayout();
            this.panelChannel1.SuspendLayout();
            this.panelChannel2.SuspendLayout();
            this.panelChannel3.SuspendLayout();
            this.panelChannel4.SuspendLayout();
            this.SuspendLayout();
            //
            // listParamGroup
            //
            this.listParamGroup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.listParamGroup.Location = new System.Drawing.Point(3, 284);
            this.listParamGroup.Name = "listParamGroup";
            this.listParamGroup.TabIndex = 112;
            this.listParamGroup.TabStop = false;
            this.listParamGroup.Size = new System.Drawing.Size(90, 78);
            this.listParamGroup.SelectedIndexChanged += new System.EventHandler(this.OnChange_ParamGroup);
            //
            // listRefrig
            //
            this.listRefrig.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.listRefrig.Location = new System.Drawing.Point(3, 176);
            this.listRefrig.Name = "listRefrig";
            this.listRefrig.TabIndex = 111;
            this.listRefrig.TabStop = false;
            this.listRefrig.Size = new System.Drawing.Size(90, 59);
            this.listRefrig.SelectedIndexChanged += new System.EventHandler(this.OnChange_RefrigMode);
            //
            // panelOptions
            //
            this.panelOptions.BackColor = System.Drawing.Color.SteelBlue;
            this.panelOptions.Location = new System.Drawing.Point(340, 160);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Controls.Add(this.checkPurge);
            this.panelOptions.Controls.Add(this.checkAltitude);
            this.panelOptions.Controls.Add(this.checkLowHum);
            this.panelOptions.Controls.Add(this.checkHumidity);
            this.panelOptions.Controls.Add(this.checkPTC);
            this.panelOptions.Controls.Add(this.lblOptions);
            this.panelOptions.Size = new System.Drawing.Size(110, 202);
            //
            // checkPurge
            //
            this.checkPurge.BackColor = System.Drawing.Color.SteelBlue;
            this.checkPurge.DisabledForeColor = System.Drawing.Color.LightSteelBlue;
            this.checkPurge.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.checkPurge.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkPurge.LabelText = "Purge";
            this.checkPurge.Location = new System.Drawing.Point(3, 169);
            this.checkPurge.Name = "checkPurge";
            this.checkPurge.TabIndex = 82;
            this.checkPurge.Size = new System.Drawing.Size(103, 25);
            this.checkPurge.CheckBoxClicked += new System.EventHandler(this.OnClick_Options);
            //
            // checkAltitude
            //
            this.checkAltitude.BackColor = System.Drawing.Color.SteelBlue;
            this.checkAltitude.DisabledForeColor = System.Drawing.Color.LightSteelBlue;
            this.checkAltitude.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.checkAltitude.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkAltitude.LabelText = "Altitude";
            this.checkAltitude.Location = new System.Drawing.Point(3, 133);
            this.checkAltitude.Name = "checkAltitude";
            this.checkAltitude.TabIndex = 81;
            this.checkAltitude.Size = new System.Drawing.Size(103, 25);
            this.checkAltitude.CheckBoxClicked += new System.EventHandler(this.OnClick_Options);
            //
            // checkLowHum
            //
            this.checkLowHum.BackColor = System.Drawing.Color.SteelBlue;
            this.checkLowHum.DisabledForeColor = System.Drawing.Color.LightSteelBlue;
            this.checkLowHum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.checkLowHum.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkLowHum.LabelText = "Low Hum";
            this.checkLowHum.Location = new System.Drawing.Point(3, 97);
            this.checkLowHum.Name = "checkLowHum";
            this.checkLowHum.TabIndex = 80;
            this.checkLowHum.Size = new System.Drawing.Size(103, 25);
            this.checkLowHum.CheckBoxClicked += new System.EventHandler(this.OnClick_Options);
            //
            // checkHumidity
            //
            this.checkHumidity.BackColor = System.Drawing.Color.SteelBlue;
            this.checkHumidity.DisabledForeColor = System.Drawing.Color.LightSteelBlue;
            this.checkHumidity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.checkHumidity.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkHumidity.LabelText = "Humidity";
            this.checkHumidity.Location = new System.Drawing.Point(3, 61);
            this.checkHumidity.Name = "checkHumidity";
            this.checkHumidity.TabIndex = 79;
            this.checkHumidity.Size = new System.Drawing.Size(103, 25);
            this.checkHumidity.CheckBoxClicked += new System.EventHandler(this.OnClick_Options);
            //
            // checkPTC
            //
            this.checkPTC.BackColor = System.Drawing.Color.SteelBlue;
            this.checkPTC.DisabledForeColor = System.Drawing.Color.LightSteelBlue;
            this.checkPTC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.checkPTC.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkPTC.LabelText = "PTC";
            this.checkPTC.Location = new System.Drawing.Point(3, 25);
            this.checkPTC.Name = "checkPTC";
            this.checkPTC.TabIndex = 78;
            this.checkPTC.Size = new System.Drawing.Size(103, 25);
            this.checkPTC.CheckBoxClicked += new System.EventHandler(this.OnClick_Options);
            //
            // lblOptions
            //
            this.lblOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOptions.Location = new System.Drawing.Point(2, 0);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Text = "Options";
            this.lblOptions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblOptions.Size = new System.Drawing.Size(106, 20);
            //
            // lblParamGroup
            //
            this.lblParamGroup.BackColor = System.Drawing.Color.SteelBlue;
            this.lblParamGroup.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblParamGroup.Location = new System.Drawing.Point(3, 268);
            this.lblParamGroup.Name = "lblParamGroup";
            this.lblParamGroup.Text = "Parameters";
            this.lblParamGroup.Size = new System.Drawing.Size(90, 20);
            //
            // lblAux
            //
            this.lblAux.BackColor = System.Drawing.Color.SteelBlue;
            this.lblAux.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAux.Location = new System.Drawing.Point(99, 160);
            this.lblAux.Name = "lblAux";
            this.lblAux.Text = "Auxiliaries";
            this.lblAux.Size = new System.Drawing.Size(90, 16);
            //
            // lblRefrig
            //
            this.lblRefrig.BackColor = System.Drawing.Color.SteelBlue;
            this.lblRefrig.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblRefrig.Location = new System.Drawing.Point(3, 160);
            this.lblRefrig.Name = "lblRefrig";
            this.lblRefrig.Text = "Refrig Mode";
            this.lblRefrig.Size = new System.Drawing.Size(90, 20);
            //
            // panelSettings
            //
            this.panelSettings.BackColor = System.Drawing.Color.SteelBlue;
            this.panelSettings.Location = new System.Drawing.Point(195, 160);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Controls.Add(this.checkGSoak);
            this.panelSettings.Controls.Add(this.btnNotes);
            this.panelSettings.Controls.Add(this.lblNumLoops);
            this.panelSettings.Controls.Add(this.textNumLoops);
            this.panelSettings.Controls.Add(this.lblNextInterval);
            this.panelSettings.Controls.Add(this.textNextInterval);
            this.panelSettings.Controls.Add(this.lblTime);
            this.panelSettings.Controls.Add(this.textSecond);
            this.panelSettings.Controls.Add(this.textMinute);
            this.panelSettings.Controls.Add(this.textHour);
            this.panelSettings.Controls.Add(this.lblColon1);
            this.panelSettings.Controls.Add(this.lblColon2);
            this.panelSettings.Size = new System.Drawing.Size(140, 202);
            //
            // checkGSoak
            //
            this.checkGSoak.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.checkGSoak.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkGSoak.DisabledForeColor = System.Drawing.Color.LightSteelBlue;
            this.checkGSoak.Location = new System.Drawing.Point(8, 63);
            this.checkGSoak.Name = "checkGSoak";
            this.checkGSoak.TabIndex = 167;
            this.checkGSoak.Text = "G-Soak";
            this.checkGSoak.Size = new System.Drawing.Size(100, 20);
            this.checkGSoak.CheckBoxClicked += new System.EventHandler(checkGSoak_CheckStateChanged);
            //
            // btnNotes
            //
            this.btnNotes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNotes.Location = new System.Drawing.Point(34, 165);
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.TabIndex = 158;
            this.btnNotes.Text = "Notes...";
            this.btnNotes.Size = new System.Drawing.Size(72, 32);
            this.btnNotes.Click += new System.EventHandler(this.OnClick_Notes);
            //
            // lblNumLoops
            //
            this.lblNumLoops.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNumLoops.Location = new System.Drawing.Point(-12, 133);
            this.lblNumLoops.Name = "lblNumLoops";
            this.lblNumLoops.Text = "Num Loops:";
            this.lblNumLoops.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblNumLoops.Size = new System.Drawing.Size(99, 20);
            //
            // textNumLoops
            //
            this.textNumLoops.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textNumLoops.Location = new System.Drawing.Point(88, 128);
            this.textNumLoops.Name = "textNumLoops";
            this.textNumLoops.TabIndex = 130;
            this.textNumLoops.TabStop = false;
            this.textNumLoops.Size = new System.Drawing.Size(48, 29);
            this.textNumLoops.GotFocus += new System.EventHandler(this.GotFocus_Values);
            //
            // lblNextInterval
            //
            this.lblNextInterval.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNextInterval.Location = new System.Drawing.Point(-7, 100);
            this.lblNextInterval.Name = "lblNextInterval";
            this.lblNextInterval.Text = "Next Interval:";
            this.lblNextInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblNextInterval.Size = new System.Drawing.Size(94, 20);
            //
            // textNextInterval
            //
            this.textNextInterval.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textNextInterval.Location = new System.Drawing.Point(88, 94);
            this.textNextInterval.Name = "textNextInterval";
            this.textNextInterval.TabIndex = 127;
            this.textNextInterval.TabStop = false;
            this.textNextInterval.Size = new System.Drawing.Size(48, 29);
            this.textNextInterval.GotFocus += new System.EventHandler(this.GotFocus_NextInterval);
            //
            // lblTime
            //
            this.lblTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTime.Location = new System.Drawing.Point(1, 2);
            this.lblTime.Name = "lblTime";
            this.lblTime.Text = "Time (hr:min:sec)";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTime.Size = new System.Drawing.Size(138, 20);
            //
            // textSecond
            //
            this.textSecond.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textSecond.Location = new System.Drawing.Point(96, 22);
            this.textSecond.Name = "textSecond";
            this.textSecond.TabIndex = 120;
            this.textSecond.TabStop = false;
            this.textSecond.Size = new System.Drawing.Size(30, 29);
            this.textSecond.GotFocus += new System.EventHandler(this.GotFocus_Time);
			//
			// textMinute
			//
            this.textMinute.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textMinute.Location = new System.Drawing.Point(54, 22);
            this.textMinute.Name = "textMinute";
            this.textMinute.TabIndex = 119;
            this.textMinute.TabStop = false;
            this.textMinute.Size = new System.Drawing.Size(30, 29);
			this.textMinute.GotFocus += new System.EventHandler(this.GotFocus_Time);
			//
			// textHour
			//
            this.textHour.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textHour.Location = new System.Drawing.Point(12, 22);
            this.textHour.Name = "textHour";
            this.textHour.TabIndex = 118;
            this.textHour.TabStop = false;
            this.textHour.Size = new System.Drawing.Size(30, 29);
			this.textHour.GotFocus += new System.EventHandler(this.GotFocus_Time);
			//
			// lblColon1
			//
            this.lblColon1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblColon1.Location = new System.Drawing.Point(29, 27);
            this.lblColon1.Name = "lblColon1";
            this.lblColon1.Text = ":";
            this.lblColon1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblColon1.Size = new System.Drawing.Size(37, 20);
            //
            // lblColon2
            //
            this.lblColon2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblColon2.Location = new System.Drawing.Point(71, 27);
            this.lblColon2.Name = "lblColon2";
            this.lblColon2.Text = ":";
            this.lblColon2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblColon2.Size = new System.Drawing.Size(37, 20);
            //
            // panelChannels
            //
            this.panelChannels.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelChannels.Location = new System.Drawing.Point(3, 3);
            this.panelChannels.Name = "panelChannels";
            this.panelChannels.Controls.Add(this.panelChannel1);
            this.panelChannels.Controls.Add(this.panelChannel2);
            this.panelChannels.Controls.Add(this.panelChannel3);
            this.panelChannels.Controls.Add(this.panelChannel4);
            this.panelChannels.Controls.Add(this.lblRampRate);
            this.panelChannels.Controls.Add(this.lblDeviation);
            this.panelChannels.Controls.Add(this.lblFinalValue);
            this.panelChannels.Controls.Add(this.lblInitialValue);
            this.panelChannels.Size = new System.Drawing.Size(416, 146);
            //
            // panelChannel1
            //
            this.panelChannel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panelChannel1.Location = new System.Drawing.Point(107, 1);
            this.panelChannel1.Name = "panelChannel1";
            this.panelChannel1.Controls.Add(this.lblChannel1);
            this.panelChannel1.Controls.Add(this.textRampRate1);
            this.panelChannel1.Controls.Add(this.textInitialValue1);
            this.panelChannel1.Controls.Add(this.textDeviation1);
            this.panelChannel1.Controls.Add(this.textFinalValue1);
            this.panelChannel1.Size = new System.Drawing.Size(69, 144);
            this.panelChannel1.Visible = false;
            //
            // lblChannel1
            //
            this.lblChannel1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChannel1.Location = new System.Drawing.Point(2, 4);
            this.lblChannel1.Name = "lblChannel1";
            this.lblChannel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblChannel1.Size = new System.Drawing.Size(65, 20);
            //
            // textRampRate1
            //
            this.textRampRate1.Location = new System.Drawing.Point(5, 114);
            this.textRampRate1.Name = "textRampRate1";
            this.textRampRate1.TabIndex = 31;
            this.textRampRate1.TabStop = false;
            this.textRampRate1.Size = new System.Drawing.Size(59, 23);
            this.textRampRate1.GotFocus += new System.EventHandler(this.GotFocus_RampRates);
            //
            // textInitialValue1
            //
            this.textInitialValue1.Location = new System.Drawing.Point(5, 27);
            this.textInitialValue1.Name = "textInitialValue1";
            this.textInitialValue1.TabIndex = 28;
            this.textInitialValue1.TabStop = false;
            this.textInitialValue1.Size = new System.Drawing.Size(59, 23);
            this.textInitialValue1.GotFocus += new System.EventHandler(this.GotFocus_Values);
            //
            // textDeviation1
            //
            this.textDeviation1.Location = new System.Drawing.Point(5, 85);
            this.textDeviation1.Name = "textDeviation1";
            this.textDeviation1.TabIndex = 30;
            this.textDeviation1.TabStop = false;
            this.textDeviation1.Size = new System.Drawing.Size(59, 23);
            this.textDeviation1.GotFocus += new System.EventHandler(this.GotFocus_Deviation);
            //
            // textFinalValue1
            //
            this.textFinalValue1.Location = new System.Drawing.Point(5, 56);
            this.textFinalValue1.Name = "textFinalValue1";
            this.textFinalValue1.TabIndex = 29;
            this.textFinalValue1.TabStop = false;
            this.textFinalValue1.Size = new System.Drawing.Size(59, 23);
            this.textFinalValue1.GotFocus += new System.EventHandler(this.GotFocus_Values);
            //
            // panelChannel2
            //
            this.panelChannel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panelChannel2.Location = new System.Drawing.Point(185, 1);
            this.panelChannel2.Name = "panelChannel2";
            this.panelChannel2.Controls.Add(this.lblChannel2);
            this.panelChannel2.Controls.Add(this.textRampRate2);
            this.panelChannel2.Controls.Add(this.textInitialValue2);
            this.panelChannel2.Controls.Add(this.textDeviation2);
            this.panelChannel2.Controls.Add(this.textFinalValue2);
            this.panelChannel2.Size = new System.Drawing.Size(69, 144);
            this.panelChannel2.Visible = false;
            //
            // lblChannel2
            //
            this.lblChannel2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChannel2.Location = new System.Drawing.Point(2, 4);
            this.lblChannel2.Name = "lblChannel2";
            this.lblChannel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblChannel2.Size = new System.Drawing.Size(65, 20);
            //
            // textRampRate2
            //
            this.textRampRate2.Location = new System.Drawing.Point(5, 114);
            this.textRampRate2.Name = "textRampRate2";
            this.textRampRate2.TabIndex = 31;
            this.textRampRate2.TabStop = false;
            this.textRampRate2.Size = new System.Drawing.Size(59, 23);
            this.textRampRate2.GotFocus += new System.EventHandler(this.GotFocus_RampRates);
            //
            // textInitialValue2
            //
            this.textInitialValue2.Location = new System.Drawing.Point(5, 27);
            this.textInitialValue2.Name = "textInitialValue2";
            this.textInitialValue2.TabIndex = 28;
            this.textInitialValue2.TabStop = false;
            this.textInitialValue2.Size = new System.Drawing.Size(59, 23);
            this.textInitialValue2.GotFocus += new System.EventHandler(this.GotFocus_Values);
            //
            // textDeviation2
            //
            this.textDeviation2.Location = new System.Drawing.Point(5, 85);
            this.textDeviation2.Name = "textDeviation2";
            this.textDeviation2.TabIndex = 30;
            this.textDeviation2.TabStop = false;
            this.textDeviation2.Size = new System.Drawing.Size(59, 23);
            this.textDeviation2.GotFocus += new System.EventHandler(this.GotFocus_Deviation);
            //
            // textFinalValue2
            //
            this.textFinalValue2.Location = new System.Drawing.Point(5, 56);
            this.textFinalValue2.Name = "textFinalValue2";
            this.textFinalValue2.TabIndex = 29;
            this.textFinalValue2.TabStop = false;
            this.textFinalValue2.Size = new System.Drawing.Size(59, 23);
            this.textFinalValue2.GotFocus += new System.EventHandler(this.GotFocus_Values);
            //
            // panelChannel3
            //
            this.panelChannel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panelChannel3.Location = new System.Drawing.Point(263, 1);
            this.panelChannel3.Name = "panelChannel3";
            this.panelChannel3.Controls.Add(this.lblChannel3);
            this.panelChannel3.Controls.Add(this.textRampRate3);
            this.panelChannel3.Controls.Add(this.textInitialValue3);
            this.panelChannel3.Controls.Add(this.textDeviation3);
            this.panelChannel3.Controls.Add(this.textFinalValue3);
            this.panelChannel3.Size = new System.Drawing.Size(69, 144);
            this.panelChannel3.Visible = false;
            //
            // lblChannel3
            //
            this.lblChannel3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChannel3.Location = new System.Drawing.Point(2, 4);
            this.lblChannel3.Name = "lblChannel3";
            this.lblChannel3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblChannel3.Size = new System.Drawing.Size(65, 20);
            //
            // textRampRate3
            //
            this.textRampRate3.Location = new System.Drawing.Point(5, 114);
            this.textRampRate3.Name = "textRampRate3";
            this.textRampRate3.TabIndex = 31;
            this.textRampRate3.TabStop = false;
            this.textRampRate3.Size = new System.Drawing.Size(59, 23);
            this.textRampRate3.GotFocus += new System.EventHandler(this.GotFocus_RampRates);
            //
            // textInitialValue3
            //
            this.textInitialValue3.Location = new System.Drawing.Point(5, 27);
            this.textInitialValue3.Name = "textInitialValue3";
            this.textInitialValue3.TabIndex = 28;
            this.textInitialValue3.TabStop = false;
            this.textInitialValue3.Size = new System.Drawing.Size(59, 23);
            this.textInitialValue3.GotFocus += new System.EventHandler(this.GotFocus_Values);
            //
            // textDeviation3
            //
            this.textDeviation3.Location = new System.Drawing.Point(5, 85);
            this.textDeviation3.Name = "textDeviation3";
            this.textDeviation3.TabIndex = 30;
            this.textDeviation3.TabStop = false;
            this.textDeviation3.Size = new System.Drawing.Size(59, 23);
            this.textDeviation3.GotFocus += new System.EventHandler(this.GotFocus_Deviation);
            //
            // textFinalValue3
            //
            this.textFinalValue3.Location = new System.Drawing.Point(5, 56);
            this.textFinalValue3.Name = "textFinalValue3";
            this.textFinalValue3.TabIndex = 29;
            this.textFinalValue3.TabStop = false;
            this.textFinalValue3.Size = new System.Drawing.Size(59, 23);
            this.textFinalValue3.GotFocus += new System.EventHandler(this.GotFocus_Values);
			//
			// panelChannel4
			//
            this.panelChannel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panelChannel4.Location = new System.Drawing.Point(341, 1);
            this.panelChannel4.Name = "panelChannel4";
            this.panelChannel4.Controls.Add(this.lblChannel4);
            this.panelChannel4.Controls.Add(this.textRampRate4);
            this.panelChannel4.Controls.Add(this.textInitialValue4);
            this.panelChannel4.Controls.Add(this.textDeviation4);
            this.panelChannel4.Controls.Add(this.textFinalValue4);
            this.panelChannel4.Size = new System.Drawing.Size(69, 144);
            this.panelChannel4.Visible = false;
			//
			// lblChannel4
			//
			this.lblChannel4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblChannel4.Location = new System.Drawing.Point(2, 4);
			this.lblChannel4.Name = "lblChannel4";
			this.lblChannel4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblChannel4.Size = new System.Drawing.Size(65, 20);
			//
			// textRampRate4
			//
			this.textRampRate4.Location = new System.Drawing.Point(5, 114);
			this.textRampRate4.Name = "textRampRate4";
			this.textRampRate4.TabIndex = 31;
			this.textRampRate4.TabStop = false;
			this.textRampRate4.Size = new System.Drawing.Size(59, 23);
			this.textRampRate4.GotFocus += new System.EventHandler(this.GotFocus_RampRates);
			//
			// textInitialValue4
			//
			this.textInitialValue4.Location = new System.Drawing.Point(5, 27);
			this.textInitialValue4.Name = "textInitialValue4";
			this.textInitialValue4.TabIndex = 28;
			this.textInitialValue4.TabStop = false;
			this.textInitialValue4.Size = new System.Drawing.Size(59, 23);
			this.textInitialValue4.GotFocus += new System.EventHandler(this.GotFocus_Values);
			//
			// textDeviation4
			//
			this.textDeviation4.Location = new System.Drawing.Point(5, 85);
			this.textDeviation4.Name = "textDeviation4";
			this.textDeviation4.TabIndex = 30;
			this.textDeviation4.TabStop = false;
			this.textDeviation4.Size = new System.Drawing.Size(59, 23);
			this.textDeviation4.GotFocus += new System.EventHandler(this.GotFocus_Deviation);
			//
			// textFinalValue4
			//
			this.textFinalValue4.Location = new System.Drawing.Point(5, 56);
			this.textFinalValue4.Name = "textFinalValue4";
			this.textFinalValue4.TabIndex = 29;
			this.textFinalValue4.TabStop = false;
			this.textFinalValue4.Size = new System.Drawing.Size(59, 23);
			this.textFinalValue4.GotFocus += new System.EventHandler(this.GotFocus_Values);
			//
			// lblRampRate
			//
			this.lblRampRate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblRampRate.Location = new System.Drawing.Point(4, 115);
			this.lblRampRate.Name = "lblRampRate";
			this.lblRampRate.Text = "Ramp Rate:";
			this.lblRampRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblRampRate.Size = new System.Drawing.Size(99, 20);
			//
			// lblDeviation
			//
			this.lblDeviation.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblDeviation.Location = new System.Drawing.Point(4, 86);
			this.lblDeviation.Name = "lblDeviation";
			this.lblDeviation.Text = "Deviation:";
			this.lblDeviation.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblDeviation.Size = new System.Drawing.Size(99, 20);
			//
			// lblFinalValue
			//
			this.lblFinalValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblFinalValue.Location = new System.Drawing.Point(4, 57);
			this.lblFinalValue.Name = "lblFinalValue";
			this.lblFinalValue.Text = "Final Value:";
			this.lblFinalValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblFinalValue.Size = new System.Drawing.Size(99, 20);
			//
			// lblInitialValue
			//
			this.lblInitialValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblInitialValue.Location = new System.Drawing.Point(4, 28);
			this.lblInitialValue.Name = "lblInitialValue";
			this.lblInitialValue.Text = "Initial Value:";
			this.lblInitialValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblInitialValue.Size = new System.Drawing.Size(99, 20);
			//
			// textInterval
			//
            this.textInterval.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.textInterval.Location = new System.Drawing.Point(556, 57);
			this.textInterval.Name = "textInterval";
			this.textInterval.TabIndex = 125;
			this.textInterval.TabStop = false;
			this.textInterval.Size = new System.Drawing.Size(33, 29);
			this.textInterval.GotFocus += new System.EventHandler(this.GotFocus_IntervalNav);
			//
			// lblProgramName
			//
            this.lblProgramName.BackColor = System.Drawing.Color.SteelBlue;
            this.lblProgramName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblProgramName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblProgramName.Location = new System.Drawing.Point(423, 3);
			this.lblProgramName.Name = "lblProgramName";
			this.lblProgramName.Text = "Humidity Test.pgm";
			this.lblProgramName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblProgramName.Size = new System.Drawing.Size(292, 25);
			//
			// lblInterval
			//
            this.lblInterval.BackColor = System.Drawing.Color.SteelBlue;
            this.lblInterval.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblInterval.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblInterval.Location = new System.Drawing.Point(423, 28);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Text = "Interval 1 of 2";
			this.lblInterval.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblInterval.Size = new System.Drawing.Size(292, 18);
			//
			// btnNewProgram
			//
            this.btnNewProgram.BackColor = System.Drawing.Color.SteelBlue;
            this.btnNewProgram.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnNewProgram.Location = new System.Drawing.Point(436, 100);
			this.btnNewProgram.Name = "btnNewProgram";
			this.btnNewProgram.TabIndex = 134;
			this.btnNewProgram.Text = "New Prog";
			this.btnNewProgram.Size = new System.Drawing.Size(62, 42);
			this.btnNewProgram.Click += new System.EventHandler(this.OnClick_New);
			//
			// btnProgramWizard
			//
            this.btnProgramWizard.BackColor = System.Drawing.Color.SteelBlue;
            this.btnProgramWizard.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnProgramWizard.Location = new System.Drawing.Point(506, 100);
			this.btnProgramWizard.Name = "btnProgramWizard";
			this.btnProgramWizard.TabIndex = 135;
			this.btnProgramWizard.Text = "Wizard...";
			this.btnProgramWizard.Size = new System.Drawing.Size(62, 42);
			this.btnProgramWizard.Click += new System.EventHandler(this.OnClick_Wizard);
			//
			// btnInsertInterval
			//
            this.btnInsertInterval.BackColor = System.Drawing.Color.SteelBlue;
            this.btnInsertInterval.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnInsertInterval.Location = new System.Drawing.Point(576, 100);
			this.btnInsertInterval.Name = "btnInsertInterval";
			this.btnInsertInterval.TabIndex = 136;
			this.btnInsertInterval.Text = "Add Int";
			this.btnInsertInterval.Size = new System.Drawing.Size(62, 42);
			this.btnInsertInterval.Click += new System.EventHandler(this.OnClick_Insert);
			//
			// btnDeleteInterval
			//
            this.btnDeleteInterval.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDeleteInterval.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnDeleteInterval.Location = new System.Drawing.Point(646, 100);
			this.btnDeleteInterval.Name = "btnDeleteInterval";
			this.btnDeleteInterval.TabIndex = 137;
			this.btnDeleteInterval.Text = "Delete";
			this.btnDeleteInterval.Size = new System.Drawing.Size(62, 42);
			this.btnDeleteInterval.Click += new System.EventHandler(this.OnClick_Delete);
			//
			// legendItem4
			//
			this.legendItem4.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.legendItem4.Location = new System.Drawing.Point(552, 347);
			this.legendItem4.Name = "legendItem4";
			this.legendItem4.TabIndex = 180;
			this.legendItem4.Visible = false;
			this.legendItem4.Size = new System.Drawing.Size(90, 17);
			//
			// btnExpand
			//
            this.btnExpand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExpand.BackgroundImage")));
            this.btnExpand.Location = new System.Drawing.Point(658, 330);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnExpand.PressedImage")));
            this.btnExpand.TabIndex = 168;
            this.btnExpand.Text = "Expand";
            this.btnExpand.Size = new System.Drawing.Size(50, 32);
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
			//
			// legendItem3
			//
			this.legendItem3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.legendItem3.Location = new System.Drawing.Point(462, 347);
			this.legendItem3.Name = "legendItem3";
			this.legendItem3.TabIndex = 179;
			this.legendItem3.Visible = false;
			this.legendItem3.Size = new System.Drawing.Size(90, 17);
			//
			// listAux
			//
			this.listAux.BackColor = System.Drawing.SystemColors.Window;
			this.listAux.DisabledForeColor = System.Drawing.Color.Gray;
			this.listAux.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.listAux.Location = new System.Drawing.Point(99, 176);
			this.listAux.Name = "listAux";
			this.listAux.SelectedBackColor = System.Drawing.SystemColors.Highlight;
			this.listAux.SelectedForeColor = System.Drawing.SystemColors.HighlightText;
			this.listAux.TabIndex = 158;
			this.listAux.Text = "multipleSelectionListBox1";
			this.listAux.Size = new System.Drawing.Size(90, 186);
            this.listAux.ListChanged += new System.EventHandler<GarsaRex.Controls.ListChangedEventArgs>(this.OnChange_ListAux);
			//
			// legendItem2
			//
			this.legendItem2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.legendItem2.Location = new System.Drawing.Point(552, 330);
			this.legendItem2.Name = "legendItem2";
			this.legendItem2.TabIndex = 178;
			this.legendItem2.Visible = false;
			this.legendItem2.Size = new System.Drawing.Size(90, 17);
			//
			// legendItem1
			//
			this.legendItem1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.legendItem1.Location = new System.Drawing.Point(462, 330);
			this.legendItem1.Name = "legendItem1";
			this.legendItem1.TabIndex = 177;
			this.legendItem1.Visible = false;
			this.legendItem1.Size = new System.Drawing.Size(90, 17);
			//
			// btnLastInterval
			//
			this.btnLastInterval.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLastInterval.BackgroundImage")));
            this.btnLastInterval.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnLastInterval.DisabledImage")));
            this.btnLastInterval.Location = new System.Drawing.Point(658, 55);
            this.btnLastInterval.Name = "btnLastInterval";
            this.btnLastInterval.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnLastInterval.PressedImage")));
            this.btnLastInterval.TabIndex = 149;
            this.btnLastInterval.TabStop = false;
            this.btnLastInterval.Size = new System.Drawing.Size(50, 32);
            this.btnLastInterval.Click += new System.EventHandler(this.OnClick_LastInterval);
            this.btnLastInterval.DoubleClick += new System.EventHandler(this.OnClick_LastInterval);
			//
			// btnNextInterval
			//
			this.btnNextInterval.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNextInterval.BackgroundImage")));
            this.btnNextInterval.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnNextInterval.DisabledImage")));
            this.btnNextInterval.Location = new System.Drawing.Point(598, 55);
            this.btnNextInterval.Name = "btnNextInterval";
            this.btnNextInterval.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnNextInterval.PressedImage")));
            this.btnNextInterval.TabIndex = 148;
            this.btnNextInterval.TabStop = false;
            this.btnNextInterval.Size = new System.Drawing.Size(50, 32);
            this.btnNextInterval.Click += new System.EventHandler(this.OnClick_NextInterval);
            this.btnNextInterval.DoubleClick += new System.EventHandler(this.OnClick_NextInterval);
			//
			// btnPreviousInterval
			//
			this.btnPreviousInterval.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreviousInterval.BackgroundImage")));
            this.btnPreviousInterval.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnPreviousInterval.DisabledImage")));
            this.btnPreviousInterval.Location = new System.Drawing.Point(496, 55);
            this.btnPreviousInterval.Name = "btnPreviousInterval";
            this.btnPreviousInterval.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnPreviousInterval.PressedImage")));
            this.btnPreviousInterval.TabIndex = 147;
            this.btnPreviousInterval.TabStop = false;
            this.btnPreviousInterval.Size = new System.Drawing.Size(50, 32);
            this.btnPreviousInterval.Click += new System.EventHandler(this.OnClick_PreviousInterval);
            this.btnPreviousInterval.DoubleClick += new System.EventHandler(this.OnClick_PreviousInterval);
			//
			// btnFirstInterval
			//
			this.btnFirstInterval.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFirstInterval.BackgroundImage")));
            this.btnFirstInterval.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnFirstInterval.DisabledImage")));
            this.btnFirstInterval.Location = new System.Drawing.Point(436, 55);
            this.btnFirstInterval.Name = "btnFirstInterval";
            this.btnFirstInterval.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnFirstInterval.PressedImage")));
            this.btnFirstInterval.TabIndex = 146;
            this.btnFirstInterval.TabStop = false;
            this.btnFirstInterval.Size = new System.Drawing.Size(50, 32);
            this.btnFirstInterval.Click += new System.EventHandler(this.OnClick_FirstInterval);
            this.btnFirstInterval.DoubleClick += new System.EventHandler(this.OnClick_FirstInterval);
            //
            // m_Graph
            //
            this.m_Graph.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_Graph.Location = new System.Drawing.Point(436, 160);
            this.m_Graph.Name = "m_Graph";
            this.m_Graph.TabIndex = 167;
            this.m_Graph.Size = new System.Drawing.Size(296, 169);
            //
            // ProgramMode
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.legendItem4);
            this.Controls.Add(this.btnExpand);
            this.Controls.Add(this.legendItem3);
            this.Controls.Add(this.listAux);
            this.Controls.Add(this.legendItem2);
            this.Controls.Add(this.legendItem1);
            this.Controls.Add(this.btnLastInterval);
            this.Controls.Add(this.btnNextInterval);
            this.Controls.Add(this.btnPreviousInterval);
            this.Controls.Add(this.btnFirstInterval);
            this.Controls.Add(this.btnDeleteInterval);
            this.Controls.Add(this.btnInsertInterval);
            this.Controls.Add(this.btnProgramWizard);
            this.Controls.Add(this.btnNewProgram);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.textInterval);
            this.Controls.Add(this.panelChannels);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.listParamGroup);
            this.Controls.Add(this.listRefrig);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.lblParamGroup);
            this.Controls.Add(this.lblAux);
            this.Controls.Add(this.lblRefrig);
            this.Controls.Add(this.m_Graph);
            this.Name = "ProgramMode";
            this.Size = new System.Drawing.Size(718, 380);
            this.panelOptions.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.panelChannels.ResumeLayout(false);
            this.panelChannel1.ResumeLayout(false);
            this.panelChannel2.ResumeLayout(false);
            this.panelChannel3.ResumeLayout(false);
            this.panelChannel4.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion Component Designer generated code

        #endregion Windows Form Designer generated code
    }
}
