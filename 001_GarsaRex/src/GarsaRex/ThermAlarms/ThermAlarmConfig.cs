/*
 * Edits the alarm settings of up to four slots, indexed 0 to 3, each shown in its own panel whose
 * controls sit at the same index in parallel collections. LoadData copies each slot's flag bits,
 * type, units and limits from m_JalreRo.m_EAConfig into the controls, and SaveData writes them
 * back and raises m_TickLoop.SendEAConfig. Both skip any slot whose m_TAVersion is below 0x100.
 * UpdateControls hides panels for absent or skipped slots and packs the visible ones leftward into
 * the designer's original rectangles. A one-second timer runs only while the page is active; it
 * redoes that layout when the count of present slots changes and refreshes the checksum boxes.
 * Handlers find their slot from the trailing digit of the sender's Name, so designer names must
 * keep that digit.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.ThermAlarms
{
    public class ThermAlarmConfig : TabControlExtremePage
    {
        /// <summary>
        /// Pending type per slot (0 to 3), filled by LoadData and the type dialog and written to
        /// the config only by SaveData; a stored type of 4 or more is held here as 0.
        /// </summary>
        private int[] tempThermTypeIndex = new int[4];
        /// <summary>
        /// Slot count seen on the last timer tick; starts at 0, so the first tick that finds any
        /// present slot triggers a relayout.
        /// </summary>
        private int m_NumEAs;
        /// <summary>
        /// Text box whose input dialog is currently open; a repeat GotFocus for the same box while
        /// it is set opens no second dialog.
        /// </summary>
        private object m_LastFocusControl;
        /// <summary>
        /// True only while LoadData fills the controls, so the change handlers that check it do not
        /// mark the page dirty during loading.
        /// </summary>
        private bool bLoading;
        /// <summary>
        /// This and the following collections hold one control per slot, added in panel order 1 to
        /// 4 so that index 0 is panel 1.
        /// </summary>
        private Collection<Panel> panelTA = new Collection<Panel>();
        private Collection<CheckBox> chkTemp = new Collection<CheckBox>();
        private Collection<CheckBox> chkAnalog = new Collection<CheckBox>();
        private Collection<TextBox> textChecksum = new Collection<TextBox>();
        private Collection<TextBox> textAAUnits = new Collection<TextBox>();
        private Collection<TextBox> textAAHigh = new Collection<TextBox>();
        private Collection<TextBox> textAALow = new Collection<TextBox>();
        private Collection<Button> btnAAType = new Collection<Button>();
        private Collection<Button> btnLoadDefs = new Collection<Button>();
        /// <summary>
        /// Panel bounds as laid out by the designer; UpdateControls gives the k-th visible panel
        /// the k-th rectangle.
        /// </summary>
        private Collection<Rectangle> rect_panelTA = new Collection<Rectangle>();
        /// <summary>
        /// Last result of the type dialog, shared by all four type buttons; only tempThermTypeIndex
        /// keeps a per-slot value.
        /// </summary>
        private int therm_Type1Index;
        private MainForm m_MainForm;
        private TickLoop m_TickLoop;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panelTA1;
        private System.Windows.Forms.CheckBox chkAnalog1;
        private System.Windows.Forms.CheckBox chkTemp1;
        private System.Windows.Forms.Label lblTA1;
        private System.Windows.Forms.Label lblAALow1;
        private System.Windows.Forms.TextBox textAALow1;
        private System.Windows.Forms.TextBox textAAHigh1;
        private System.Windows.Forms.Label lblAAHigh1;
        private System.Windows.Forms.TextBox textAAUnits1;
        private System.Windows.Forms.Label lblAlarmUnits1;
        private System.Windows.Forms.Label lblAlarmType1;
        private System.Windows.Forms.Label lblAAConfig1;
        private System.Windows.Forms.Label lblChecksum1;
        private System.Windows.Forms.TextBox textChecksum1;
        private System.Windows.Forms.Button btnLoadDefs1;
        private System.Windows.Forms.Panel panelTA2;
        private System.Windows.Forms.Label lblChecksum2;
        private System.Windows.Forms.TextBox textChecksum2;
        private System.Windows.Forms.Button btnLoadDefs2;
        private System.Windows.Forms.Label lblAALow2;
        private System.Windows.Forms.TextBox textAALow2;
        private System.Windows.Forms.TextBox textAAHigh2;
        private System.Windows.Forms.Label lblAAHigh2;
        private System.Windows.Forms.TextBox textAAUnits2;
        private System.Windows.Forms.Label lblAlarmUnits2;
        private System.Windows.Forms.Label lblAlarmType2;
        private System.Windows.Forms.Label lblAAConfig2;
        private System.Windows.Forms.CheckBox chkAnalog2;
        private System.Windows.Forms.CheckBox chkTemp2;
        private System.Windows.Forms.Label lblTA2;
        private System.Windows.Forms.Panel panelTA3;
        private System.Windows.Forms.Label lblChecksum3;
        private System.Windows.Forms.TextBox textChecksum3;
        private System.Windows.Forms.Button btnLoadDefs3;
        private System.Windows.Forms.Label lblAALow3;
        private System.Windows.Forms.TextBox textAALow3;
        private System.Windows.Forms.TextBox textAAHigh3;
        private System.Windows.Forms.Label lblAAHigh3;
        private System.Windows.Forms.TextBox textAAUnits3;
        private System.Windows.Forms.Label lblAlarmUnits3;
        private System.Windows.Forms.Label lblAlarmType3;
        private System.Windows.Forms.Label lblAAConfig3;
        private System.Windows.Forms.CheckBox chkAnalog3;
        private System.Windows.Forms.CheckBox chkTemp3;
        private System.Windows.Forms.Label lblTA3;
        private System.Windows.Forms.Panel panelTA4;
        private System.Windows.Forms.Label lblChecksum4;
        private System.Windows.Forms.TextBox textChecksum4;
        private System.Windows.Forms.Button btnLoadDefs4;
        private System.Windows.Forms.Label lblAALow4;
        private System.Windows.Forms.TextBox textAALow4;
        private System.Windows.Forms.TextBox textAAHigh4;
        private System.Windows.Forms.Label lblAAHigh4;
        private System.Windows.Forms.TextBox textAAUnits4;
        private System.Windows.Forms.Label lblAlarmUnits4;
        private System.Windows.Forms.Label lblAlarmType4;
        private System.Windows.Forms.Label lblAAConfig4;
        private System.Windows.Forms.CheckBox chkAnalog4;
        private System.Windows.Forms.CheckBox chkTemp4;
        private System.Windows.Forms.Label lblTA4;
        private System.Windows.Forms.Timer tmr_Update;
        private System.Windows.Forms.Button btnAAType1;
        private System.Windows.Forms.Button btnAAType2;
        private System.Windows.Forms.Button btnAAType3;
        private System.Windows.Forms.Button btnAAType4;
        #region " C O N S T R U C T O R "
        /// <summary>
        /// InitializeComponent must run before InitControlCollections, which reads the Bounds and
        /// references of the controls it creates.
        /// </summary>
        public ThermAlarmConfig(JalreRo.Config jalrero, TickLoop tickloop, MainForm main) : base(jalrero)
        {
            m_TickLoop = tickloop;
            m_MainForm = main;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            LocalizeText();
            InitControlCollections();
        }
        #endregion

        #region " M E T H O D S "

        private void InitControlCollections()
        {
            // Bounds are captured here, before UpdateControls has moved any panel; capturing them
            // after a relayout would record packed positions instead of the four original slots.
            this.rect_panelTA.Add(this.panelTA1.Bounds);
            this.rect_panelTA.Add(this.panelTA2.Bounds);
            this.rect_panelTA.Add(this.panelTA3.Bounds);
            this.rect_panelTA.Add(this.panelTA4.Bounds);
            this.panelTA.Add(this.panelTA1);
            this.panelTA.Add(this.panelTA2);
            this.panelTA.Add(this.panelTA3);
            this.panelTA.Add(this.panelTA4);
            this.chkTemp.Add(this.chkTemp1);
            this.chkTemp.Add(this.chkTemp2);
            this.chkTemp.Add(this.chkTemp3);
            this.chkTemp.Add(this.chkTemp4);
            this.chkAnalog.Add(this.chkAnalog1);
            this.chkAnalog.Add(this.chkAnalog2);
            this.chkAnalog.Add(this.chkAnalog3);
            this.chkAnalog.Add(this.chkAnalog4);
            this.textChecksum.Add(this.textChecksum1);
            this.textChecksum.Add(this.textChecksum2);
            this.textChecksum.Add(this.textChecksum3);
            this.textChecksum.Add(this.textChecksum4);
            this.textAAUnits.Add(this.textAAUnits1);
            this.textAAUnits.Add(this.textAAUnits2);
            this.textAAUnits.Add(this.textAAUnits3);
            this.textAAUnits.Add(this.textAAUnits4);
            this.textAAHigh.Add(this.textAAHigh1);
            this.textAAHigh.Add(this.textAAHigh2);
            this.textAAHigh.Add(this.textAAHigh3);
            this.textAAHigh.Add(this.textAAHigh4);
            this.textAALow.Add(this.textAALow1);
            this.textAALow.Add(this.textAALow2);
            this.textAALow.Add(this.textAALow3);
            this.textAALow.Add(this.textAALow4);
            this.btnAAType.Add(this.btnAAType1);
            this.btnAAType.Add(this.btnAAType2);
            this.btnAAType.Add(this.btnAAType3);
            this.btnAAType.Add(this.btnAAType4);
            this.btnLoadDefs.Add(this.btnLoadDefs1);
            this.btnLoadDefs.Add(this.btnLoadDefs2);
            this.btnLoadDefs.Add(this.btnLoadDefs3);
            this.btnLoadDefs.Add(this.btnLoadDefs4);
        }

        /// <summary>
        /// Fills each qualifying slot's controls from the config, with bLoading set so
        /// handler-driven dirty marking is suppressed; base.LoadData runs after the flag is
        /// cleared.
        /// </summary>
        public override void LoadData()
        {
            this.bLoading = true;
            for (int iTA = 0; iTA < 4; ++iTA)
            {
                // Slots below version 0x100 are left untouched, so their controls keep whatever
                // they held before.
                if(m_TickLoop.TBus.m_TAVersion[iTA] >= 0x100)
                {
                    // Bit 0x01 drives the temperature checkbox and bit 0x02 the analog checkbox;
                    // other bits are not shown on this page.
                    this.chkTemp[iTA].Checked = ((m_JalreRo.m_EAConfig[iTA].AlarmConfig & 0x01) != 0);
                    this.chkAnalog[iTA].Checked = ((m_JalreRo.m_EAConfig[iTA].AlarmConfig & 0x02) != 0);

                    // Out-of-range types display as LINEAR and are held as 0, so a later save
                    // rewrites them: a stored Type 5 becomes 0 after SaveData.
                    if(m_JalreRo.m_EAConfig[iTA].Type >= 4)
                    {
                        this.btnAAType[iTA].Text = Lang.GetString("LINEAR");
                        this.tempThermTypeIndex[iTA] = 0;
                    }
                    else
                    {
                        this.tempThermTypeIndex[iTA] = m_JalreRo.m_EAConfig[iTA].Type;
                        switch(m_JalreRo.m_EAConfig[iTA].Type)
                        {
                            case 0:
                                this.btnAAType[iTA].Text = Lang.GetString("LINEAR");
                                break;
                            case 1:
                                this.btnAAType[iTA].Text = Lang.GetString("RH_TEMP_COMP");
                                break;
                            case 2:
                                this.btnAAType[iTA].Text = Lang.GetString("ALTITUDE");
                                break;
                            case 3:
                                this.btnAAType[iTA].Text = Lang.GetString("VIBRATION");
                                break;
                        }
                    }
                    
                    this.textAAUnits[iTA].Text = m_JalreRo.m_EAConfig[iTA].Units;
                    this.textAAHigh[iTA].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[iTA].HighProgLimit, 0);
                    this.textAALow[iTA].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[iTA].LowProgLimit, 0);
                }
            }
            bLoading = false;

            base.LoadData();
        }

        /// <summary>
        /// Writes every qualifying slot back into m_JalreRo.m_EAConfig. Any exception inside the
        /// loop shows a message and returns false, leaving earlier slots already written,
        /// SendEAConfig unset and base.SaveData not called.
        /// </summary>
        public override bool SaveData()
        {
            try
            {
                for (int iTA = 0; iTA < 4; ++iTA)
                {
                    if(m_TickLoop.TBus.m_TAVersion[iTA] >= 0x100)
                    {
                        if(this.chkTemp[iTA].Checked)
                        {
                            // Sets or clears only the matching flag bit, leaving the others: with
                            // AlarmConfig 0x03 and the temperature box cleared, the mask 0xFE
                            // gives 0x02.
                            m_JalreRo.m_EAConfig[iTA].AlarmConfig |= 0x01;
                        }
                        else
                        {
                            m_JalreRo.m_EAConfig[iTA].AlarmConfig &= 0xFE;
                        }
                        if(this.chkAnalog[iTA].Checked)
                        {
                            m_JalreRo.m_EAConfig[iTA].AlarmConfig |= 0x02;
                        }
                        else
                        {
                            m_JalreRo.m_EAConfig[iTA].AlarmConfig &= 0xFD;
                        }

                        // Comes from the pending index rather than the button text, so a type
                        // picked in the dialog is saved even if its text was not updated.
                        m_JalreRo.m_EAConfig[iTA].Type = (byte)this.tempThermTypeIndex[iTA];
                        m_JalreRo.m_EAConfig[iTA].Units = this.textAAUnits[iTA].Text;
                        m_JalreRo.m_EAConfig[iTA].HighProgLimit = Lang.ParseFloat(this.textAAHigh[iTA].Text);
                        m_JalreRo.m_EAConfig[iTA].LowProgLimit = Lang.ParseFloat(this.textAALow[iTA].Text);
                    }
                }
                // Raised only after every slot has been written, so the flag never accompanies a
                // partly updated set from this method.
                m_TickLoop.SendEAConfig = true;
            }
            catch
            {
                MsgBox.Show("Error Saving TA Data!");
                return false;
            }

            base.SaveData();
            return(true);
        }
        /// <summary>
        /// Starts the timer only while the page is shown, and refreshes at once rather than waiting
        /// a full second for the first tick.
        /// </summary>
        public override void OnSetActive()
        {
            base.OnSetActive();
            tmr_Update.Enabled = true;
            UpdateControls();
        }
        /// <summary>
        /// Stopping the timer here means checksums and layout are not refreshed while another page
        /// is active.
        /// </summary>
        public override void OnKillActive()
        {
            base.OnKillActive();
            tmr_Update.Enabled = false;
        }

        /// <summary>
        /// Re-applies visibility and enablement whenever the base page requests an update.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();
            UpdateControls();
        }

        /// <summary>
        /// Shows a panel only when its slot is present in m_bTA and reports version 0x100 or more.
        /// Because enabled is always true, the units, type and limit controls follow the analog
        /// checkbox alone. iEA counts visible panels to pack them: with only slots 0 and 2 present,
        /// panel 1 takes rectangle 0 and panel 3 takes rectangle 1, while panels 2 and 4 are
        /// hidden.
        /// </summary>
        private void UpdateControls()
        {
            bool enabled = true;
            int iEA = 0;
            for (int iTA = 0; iTA < 4; ++iTA)
            {
                if(m_TickLoop.TBus.m_bTA[iTA] && (m_TickLoop.TBus.m_TAVersion[iTA] >= 0x100))
                {
                    this.chkTemp[iTA].Enabled = enabled;
                    this.chkAnalog[iTA].Enabled = enabled;
                    this.btnLoadDefs[iTA].Enabled = enabled;
                    this.textAAUnits[iTA].Enabled = enabled && this.chkAnalog[iTA].Checked;
                    this.btnAAType[iTA].Enabled = enabled && this.chkAnalog[iTA].Checked;
                    this.textAAHigh[iTA].Enabled = enabled && this.chkAnalog[iTA].Checked;
                    this.textAALow[iTA].Enabled = enabled && this.chkAnalog[iTA].Checked;
                    this.panelTA[iTA].Bounds = this.rect_panelTA[iEA];
                    this.panelTA[iTA].Visible = true;
                    iEA++;
                }
                else
                {
                    this.panelTA[iTA].Visible = false;
                }

                // This block sits inside the slot loop, so it runs on each of the four passes;
                // every pass recolours all four type buttons from their current Enabled state,
                // including buttons on hidden panels.
                if (GlobalMethods.IsWinCE())
                {
                    if (!btnAAType1.Enabled)
                    {
                        this.btnAAType1.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.btnAAType1.BackColor = System.Drawing.SystemColors.Control;
                    }
                    else
                    {
                        this.btnAAType1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                    }
                    if (!btnAAType2.Enabled)
                    {
                        this.btnAAType2.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.btnAAType2.BackColor = System.Drawing.SystemColors.Control;
                    }
                    else
                    {
                        this.btnAAType2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                    }

                    if (!btnAAType3.Enabled)
                    {
                        this.btnAAType3.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.btnAAType3.BackColor = System.Drawing.SystemColors.Control;
                    }
                    else
                    {
                        this.btnAAType3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                    }

                    if (!btnAAType4.Enabled)
                    {
                        this.btnAAType4.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.btnAAType4.BackColor = System.Drawing.SystemColors.Control;
                    }
                    else
                    {
                        this.btnAAType4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                    }
                }
            }
        }

        #endregion

        #region " E V E N T   H A N D L E R S "

        /// <summary>
        /// Shared by both checkboxes of every panel: enablement is refreshed first so the analog
        /// fields follow the new check state, then the page is marked changed.
        /// </summary>
        private void OnCheck(object sender, System.EventArgs e)
        {
            this.UpdateControls();
            this.ConfigChanged = true;
        }

        /// <summary>
        /// Identifies the slot from the last character of the button name, e.g. "btnLoadDefs3"
        /// gives '3' - '1' = 2. It records that slot in m_TACalNum, raises LoadTADefaults, loads
        /// the defaults, then reloads through the parent, which must be a ThermAlarmMode or the
        /// cast throws. ConfigChanged is not set here.
        /// </summary>
        private void OnClick_LoadDefs(object sender, System.EventArgs e)
        {
            Button b = (Button)sender;
            byte iTA = (byte)(b.Name[b.Name.Length-1] - '1');
            m_JalreRo.m_TACalNum = iTA;
            m_TickLoop.LoadTADefaults = true;
            m_JalreRo.LoadDefaults_TA(JalreRo.DISPLAY_DEFS.SE);
            ThermAlarmMode thermAlarmMode = (ThermAlarmMode)this.Parent;
            thermAlarmMode.OnLoad();
        }

        //tricky - this method has no reference into which btnAATypeN it should write to...gotta parse it out of the btnAAType object 
        //text - previous selected type can be found by similar means
        private void Therm_OnTypeSelChange(object sender, EventArgs e)
        {
            // The dialog opens with the button's current text as the preselection. On OK the
            // chosen index goes to the slot's pending type, and the button text is updated only
            // for 0 to 3.
            string configname = "THERM_AA_TYPE";
            DeepConfigOptions cfgOpt = new DeepConfigOptions(m_MainForm);
            cfgOpt.Text = "Type";
            
            //find out which btnAAType was pressed and also the id of the current selected type
            Button thisBtn = sender as Button;
            // "btnAAType" is nine characters, so Substring(9) leaves the trailing number:
            // "btnAAType2" gives 2 - 1 = 1.
            int which = Int32.Parse(thisBtn.Name.Substring(9)) - 1;
            cfgOpt.SetupOptions(configname, false, false, 1, thisBtn.Text, false, false);
            cfgOpt.Size = new Size(380, 338);
            if (cfgOpt.ShowDialog() == DialogResult.OK)
            {
                this.therm_Type1Index = cfgOpt.SetConfigSender(configname);
                // The loop only writes index which; it is equivalent to assigning
                // tempThermTypeIndex[which] directly.
                for (int i = 0; i < this.btnAAType.Count; i++)
                {
                    if (i == which)
                    {
                        this.tempThermTypeIndex[i] = this.therm_Type1Index;
                    }
                }
                switch (therm_Type1Index)
                {
                    case 0:
                        thisBtn.Text = Lang.GetString("LINEAR");
                        break;
                    case 1:
                        thisBtn.Text = Lang.GetString("RH_TEMP_COMP");
                        break;
                    case 2:
                        thisBtn.Text = Lang.GetString("ALTITUDE");
                        break;
                    case 3:
                        thisBtn.Text = Lang.GetString("VIBRATION");
                        break;
                }
            }
            // The dialog is disposed whatever the result, since ShowDialog does not dispose it.
            cfgOpt.Dispose();
            // Reached after Cancel as well as OK, so closing the dialog marks the page changed
            // unless a load is running.
            if(this.bLoading)
            {
                return;
            }
            this.ConfigChanged = true;
        }

        /// <summary>
        /// Marks the page changed on any type change, except while LoadData is filling controls.
        /// </summary>
        private void OnChange_AAType(object sender, System.EventArgs e)
        {
            if(this.bLoading)
            {
                return;
            }
            this.ConfigChanged = true;
        }

        /// <summary>
        /// Opens the numeric input for the focused limit box. Read-only boxes are ignored, and the
        /// guard stops a second GotFocus on the same box from opening another dialog. Focus moves
        /// to the panel before input opens, and the page is marked changed only when the input
        /// reports an accepted value. Clearing the guard afterwards lets the next focus open the
        /// dialog again.
        /// </summary>
        private void GotFocus_Limits(object sender, System.EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if(tb.ReadOnly)
            {
                return;
            }

            if(m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                tb.Parent.Focus();
                if(Input.GetNumericInput(tb, m_JalreRo))
                {
                    this.ConfigChanged = true;
                }
                m_LastFocusControl = null;
            }
        }


        /// <summary>
        /// Same guarded pattern as GotFocus_Limits but with text input, passing 3 to GetTextInput.
        /// </summary>
        private void GotFocus_Units(object sender, System.EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if(tb.ReadOnly)
            {
                return;
            }

            if(m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                tb.Parent.Focus();
                if(Input.GetTextInput(tb, 3))
                {
                    this.ConfigChanged = true;
                }
                m_LastFocusControl = null;
            }
        }

        #endregion

        /// <summary>
        /// Uses the same presence-and-version test as UpdateControls, so the count matches the
        /// number of panels it would show.
        /// </summary>
        private int GetNumEAs()
        {
            int num_ea = 0;

            for(int iTA = 0; iTA < 4; ++iTA)
            {
                if((m_TickLoop.TBus.m_bTA[iTA]) && (m_TickLoop.TBus.m_TAVersion[iTA] >= 0x100))
                {
                    ++num_ea;
                }
            }
            return(num_ea);
        }

        /// <summary>
        /// Relayout happens only when the count changes, e.g. a second slot appearing raises it
        /// from 1 to 2. If one slot disappears and another appears between ticks, the count is
        /// unchanged and no relayout occurs.
        /// </summary>
        private void OnTimer_Update(object sender, System.EventArgs e)
        {
            int num_ea = GetNumEAs();

            if(num_ea != m_NumEAs)
            {
                m_NumEAs = num_ea;
                UpdateControls();
            }

            for(int iTA = 0; iTA < 4; ++iTA)
            {
                // Writes all four slots, hidden ones included, as eight uppercase hex digits with
                // zero padding: 0x1A2B becomes "00001A2B".
                this.textChecksum[iTA].Text = string.Format("{0:X8}", m_JalreRo.m_TAChecksum[iTA]);
            }
        }

        #region " C O M P O N E N T   D E S I G N E R   G E N E R A T E D   C O D E "
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The timer was created without a container, so it is stopped and disposed here rather
            // than through components.
            if( disposing )
            {
                this.tmr_Update.Enabled = false;
                this.tmr_Update.Dispose();
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
#endregion

        #region " W I N D O W S   F O R M   D E S I G N E R   G E N E R A T E D   C O D E "

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTA1 = new System.Windows.Forms.Panel();
            this.btnAAType1 = new System.Windows.Forms.Button();
            this.lblChecksum1 = new System.Windows.Forms.Label();
            this.textChecksum1 = new System.Windows.Forms.TextBox();
            this.btnLoadDefs1 = new System.Windows.Forms.Button();
            this.lblAALow1 = new System.Windows.Forms.Label();
            this.textAALow1 = new System.Windows.Forms.TextBox();
            this.textAAHigh1 = new System.Windows.Forms.TextBox();
            this.lblAAHigh1 = new System.Windows.Forms.Label();
            this.textAAUnits1 = new System.Windows.Forms.TextBox();
            this.lblAlarmUnits1 = new System.Windows.Forms.Label();
            this.lblAlarmType1 = new System.Windows.Forms.Label();
            this.lblAAConfig1 = new System.Windows.Forms.Label();
            this.chkAnalog1 = new System.Windows.Forms.CheckBox();
            this.chkTemp1 = new System.Windows.Forms.CheckBox();
            this.lblTA1 = new System.Windows.Forms.Label();
            this.panelTA2 = new System.Windows.Forms.Panel();
            this.btnAAType2 = new System.Windows.Forms.Button();
            this.lblChecksum2 = new System.Windows.Forms.Label();
            this.textChecksum2 = new System.Windows.Forms.TextBox();
            this.btnLoadDefs2 = new System.Windows.Forms.Button();
            this.lblAALow2 = new System.Windows.Forms.Label();
            this.textAALow2 = new System.Windows.Forms.TextBox();
            this.textAAHigh2 = new System.Windows.Forms.TextBox();
            this.lblAAHigh2 = new System.Windows.Forms.Label();
            this.textAAUnits2 = new System.Windows.Forms.TextBox();
            this.lblAlarmUnits2 = new System.Windows.Forms.Label();
            this.lblAlarmType2 = new System.Windows.Forms.Label();
            this.lblAAConfig2 = new System.Windows.Forms.Label();
            this.chkAnalog2 = new System.Windows.Forms.CheckBox();
            this.chkTemp2 = new System.Windows.Forms.CheckBox();
            this.lblTA2 = new System.Windows.Forms.Label();
            this.panelTA3 = new System.Windows.Forms.Panel();
            this.btnAAType3 = new System.Windows.Forms.Button();
            this.lblChecksum3 = new System.Windows.Forms.Label();
            this.textChecksum3 = new System.Windows.Forms.TextBox();
            this.btnLoadDefs3 = new System.Windows.Forms.Button();
            this.lblAALow3 = new System.Windows.Forms.Label();
            this.textAALow3 = new System.Windows.Forms.TextBox();
            this.textAAHigh3 = new System.Windows.Forms.TextBox();
            this.lblAAHigh3 = new System.Windows.Forms.Label();
            this.textAAUnits3 = new System.Windows.Forms.TextBox();
            this.lblAlarmUnits3 = new System.Windows.Forms.Label();
            this.lblAlarmType3 = new System.Windows.Forms.Label();
            this.lblAAConfig3 = new System.Windows.Forms.Label();
            this.chkAnalog3 = new System.Windows.Forms.CheckBox();
            this.chkTemp3 = new System.Windows.Forms.CheckBox();
            this.lblTA3 = new System.Windows.Forms.Label();
            this.panelTA4 = new System.Windows.Forms.Panel();
            this.btnAAType4 = new System.Windows.Forms.Button();
            this.lblChecksum4 = new System.Windows.Forms.Label();
            this.textChecksum4 = new System.Windows.Forms.TextBox();
            this.btnLoadDefs4 = new System.Windows.Forms.Button();
            this.lblAALow4 = new System.Windows.Forms.Label();
            this.textAALow4 = new System.Windows.Forms.TextBox();
            this.textAAHigh4 = new System.Windows.Forms.TextBox();
            this.lblAAHigh4 = new System.Windows.Forms.Label();
            this.textAAUnits4 = new System.Windows.Forms.TextBox();
            this.lblAlarmUnits4 = new System.Windows.Forms.Label();
            this.lblAlarmType4 = new System.Windows.Forms.Label();
            this.lblAAConfig4 = new System.Windows.Forms.Label();
            this.chkAnalog4 = new System.Windows.Forms.CheckBox();
            this.chkTemp4 = new System.Windows.Forms.CheckBox();
            this.lblTA4 = new System.Windows.Forms.Label();
            this.tmr_Update = new System.Windows.Forms.Timer();
            this.panelTA1.SuspendLayout();
            this.panelTA2.SuspendLayout();
            this.panelTA3.SuspendLayout();
            this.panelTA4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTA1
            // 
            this.panelTA1.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA1.Controls.Add(this.btnAAType1);
            this.panelTA1.Controls.Add(this.lblChecksum1);
            this.panelTA1.Controls.Add(this.textChecksum1);
            this.panelTA1.Controls.Add(this.btnLoadDefs1);
            this.panelTA1.Controls.Add(this.lblAALow1);
            this.panelTA1.Controls.Add(this.textAALow1);
            this.panelTA1.Controls.Add(this.textAAHigh1);
            this.panelTA1.Controls.Add(this.lblAAHigh1);
            this.panelTA1.Controls.Add(this.textAAUnits1);
            this.panelTA1.Controls.Add(this.lblAlarmUnits1);
            this.panelTA1.Controls.Add(this.lblAlarmType1);
            this.panelTA1.Controls.Add(this.lblAAConfig1);
            this.panelTA1.Controls.Add(this.chkAnalog1);
            this.panelTA1.Controls.Add(this.chkTemp1);
            this.panelTA1.Controls.Add(this.lblTA1);
            this.panelTA1.Location = new System.Drawing.Point(3, 3);
            this.panelTA1.Name = "panelTA1";
            this.panelTA1.Size = new System.Drawing.Size(170, 311);
            // 
            // btnAAType1
            // 
            this.btnAAType1.Location = new System.Drawing.Point(71, 190);
            this.btnAAType1.Name = "btnAAType1";
            this.btnAAType1.Size = new System.Drawing.Size(96, 24);
            this.btnAAType1.TabIndex = 23;
            this.btnAAType1.Text = "AAType1";
            this.btnAAType1.Click += new System.EventHandler(Therm_OnTypeSelChange);
            // 
            // lblChecksum1
            // 
            this.lblChecksum1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChecksum1.Location = new System.Drawing.Point(4, 96);
            this.lblChecksum1.Name = "lblChecksum1";
            this.lblChecksum1.Size = new System.Drawing.Size(83, 20);
            this.lblChecksum1.Text = "Checksum:";
            this.lblChecksum1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChecksum1
            // 
            this.textChecksum1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textChecksum1.Location = new System.Drawing.Point(93, 95);
            this.textChecksum1.Name = "textChecksum1";
            this.textChecksum1.ReadOnly = true;
            this.textChecksum1.Size = new System.Drawing.Size(74, 24);
            this.textChecksum1.TabIndex = 16;
            this.textChecksum1.TabStop = false;
            // 
            // btnLoadDefs1
            // 
            this.btnLoadDefs1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLoadDefs1.Location = new System.Drawing.Point(26, 124);
            this.btnLoadDefs1.Name = "btnLoadDefs1";
            this.btnLoadDefs1.Size = new System.Drawing.Size(129, 30);
            this.btnLoadDefs1.TabIndex = 15;
            this.btnLoadDefs1.Text = "Load Defaults";
            this.btnLoadDefs1.Click += new System.EventHandler(this.OnClick_LoadDefs);
            // 
            // lblAALow1
            // 
            this.lblAALow1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAALow1.Location = new System.Drawing.Point(4, 281);
            this.lblAALow1.Name = "lblAALow1";
            this.lblAALow1.Size = new System.Drawing.Size(64, 20);
            this.lblAALow1.Text = "Lo Limit:";
            this.lblAALow1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAALow1
            // 
            this.textAALow1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAALow1.Location = new System.Drawing.Point(74, 278);
            this.textAALow1.Name = "textAALow1";
            this.textAALow1.Size = new System.Drawing.Size(85, 24);
            this.textAALow1.TabIndex = 12;
            this.textAALow1.TabStop = false;
            this.textAALow1.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textAAHigh1
            // 
            this.textAAHigh1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAAHigh1.Location = new System.Drawing.Point(74, 249);
            this.textAAHigh1.Name = "textAAHigh1";
            this.textAAHigh1.Size = new System.Drawing.Size(85, 24);
            this.textAAHigh1.TabIndex = 11;
            this.textAAHigh1.TabStop = false;
            this.textAAHigh1.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // lblAAHigh1
            // 
            this.lblAAHigh1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAAHigh1.Location = new System.Drawing.Point(4, 252);
            this.lblAAHigh1.Name = "lblAAHigh1";
            this.lblAAHigh1.Size = new System.Drawing.Size(64, 20);
            this.lblAAHigh1.Text = "Hi Limit:";
            this.lblAAHigh1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAAUnits1
            // 
            this.textAAUnits1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAAUnits1.Location = new System.Drawing.Point(74, 220);
            this.textAAUnits1.Name = "textAAUnits1";
            this.textAAUnits1.Size = new System.Drawing.Size(85, 24);
            this.textAAUnits1.TabIndex = 8;
            this.textAAUnits1.TabStop = false;
            this.textAAUnits1.GotFocus += new System.EventHandler(this.GotFocus_Units);
            // 
            // lblAlarmUnits1
            // 
            this.lblAlarmUnits1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlarmUnits1.Location = new System.Drawing.Point(4, 223);
            this.lblAlarmUnits1.Name = "lblAlarmUnits1";
            this.lblAlarmUnits1.Size = new System.Drawing.Size(64, 20);
            this.lblAlarmUnits1.Text = "Units:";
            this.lblAlarmUnits1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAlarmType1
            // 
            this.lblAlarmType1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlarmType1.Location = new System.Drawing.Point(4, 193);
            this.lblAlarmType1.Name = "lblAlarmType1";
            this.lblAlarmType1.Size = new System.Drawing.Size(64, 20);
            this.lblAlarmType1.Text = "Type:";
            this.lblAlarmType1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAAConfig1
            // 
            this.lblAAConfig1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAAConfig1.Location = new System.Drawing.Point(0, 167);
            this.lblAAConfig1.Name = "lblAAConfig1";
            this.lblAAConfig1.Size = new System.Drawing.Size(170, 20);
            this.lblAAConfig1.Text = "Analog Alarm Config";
            this.lblAAConfig1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkAnalog1
            // 
            this.chkAnalog1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkAnalog1.Location = new System.Drawing.Point(-1, 61);
            this.chkAnalog1.Name = "chkAnalog1";
            this.chkAnalog1.Size = new System.Drawing.Size(171, 30);
            this.chkAnalog1.TabIndex = 2;
            this.chkAnalog1.TabStop = false;
            this.chkAnalog1.Text = "Enable Analog Alarm";
            this.chkAnalog1.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTemp1
            // 
            this.chkTemp1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkTemp1.Location = new System.Drawing.Point(-1, 25);
            this.chkTemp1.Name = "chkTemp1";
            this.chkTemp1.Size = new System.Drawing.Size(171, 30);
            this.chkTemp1.TabIndex = 1;
            this.chkTemp1.TabStop = false;
            this.chkTemp1.Text = "Enable Temp Alarm";
            this.chkTemp1.Click += new System.EventHandler(this.OnCheck);
            // 
            // lblTA1
            // 
            this.lblTA1.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblTA1.Location = new System.Drawing.Point(0, 3);
            this.lblTA1.Name = "lblTA1";
            this.lblTA1.Size = new System.Drawing.Size(170, 20);
            this.lblTA1.Text = "Therm Alarm 1";
            this.lblTA1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelTA2
            // 
            this.panelTA2.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA2.Controls.Add(this.btnAAType2);
            this.panelTA2.Controls.Add(this.lblChecksum2);
            this.panelTA2.Controls.Add(this.textChecksum2);
            this.panelTA2.Controls.Add(this.btnLoadDefs2);
            this.panelTA2.Controls.Add(this.lblAALow2);
            this.panelTA2.Controls.Add(this.textAALow2);
            this.panelTA2.Controls.Add(this.textAAHigh2);
            this.panelTA2.Controls.Add(this.lblAAHigh2);
            this.panelTA2.Controls.Add(this.textAAUnits2);
            this.panelTA2.Controls.Add(this.lblAlarmUnits2);
            this.panelTA2.Controls.Add(this.lblAlarmType2);
            this.panelTA2.Controls.Add(this.lblAAConfig2);
            this.panelTA2.Controls.Add(this.chkAnalog2);
            this.panelTA2.Controls.Add(this.chkTemp2);
            this.panelTA2.Controls.Add(this.lblTA2);
            this.panelTA2.Location = new System.Drawing.Point(179, 3);
            this.panelTA2.Name = "panelTA2";
            this.panelTA2.Size = new System.Drawing.Size(170, 311);
            // 
            // btnAAType2
            // 
            this.btnAAType2.Location = new System.Drawing.Point(71, 190);
            this.btnAAType2.Name = "btnAAType2";
            this.btnAAType2.Size = new System.Drawing.Size(96, 24);
            this.btnAAType2.TabIndex = 24;
            this.btnAAType2.Text = "AAType2";
            this.btnAAType2.Click += new System.EventHandler(Therm_OnTypeSelChange);
            // 
            // lblChecksum2
            // 
            this.lblChecksum2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChecksum2.Location = new System.Drawing.Point(4, 96);
            this.lblChecksum2.Name = "lblChecksum2";
            this.lblChecksum2.Size = new System.Drawing.Size(83, 20);
            this.lblChecksum2.Text = "Checksum:";
            this.lblChecksum2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChecksum2
            // 
            this.textChecksum2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textChecksum2.Location = new System.Drawing.Point(93, 95);
            this.textChecksum2.Name = "textChecksum2";
            this.textChecksum2.ReadOnly = true;
            this.textChecksum2.Size = new System.Drawing.Size(74, 24);
            this.textChecksum2.TabIndex = 16;
            this.textChecksum2.TabStop = false;
            // 
            // btnLoadDefs2
            // 
            this.btnLoadDefs2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLoadDefs2.Location = new System.Drawing.Point(26, 124);
            this.btnLoadDefs2.Name = "btnLoadDefs2";
            this.btnLoadDefs2.Size = new System.Drawing.Size(129, 30);
            this.btnLoadDefs2.TabIndex = 15;
            this.btnLoadDefs2.Text = "Load Defaults";
            this.btnLoadDefs2.Click += new System.EventHandler(this.OnClick_LoadDefs);
            // 
            // lblAALow2
            // 
            this.lblAALow2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAALow2.Location = new System.Drawing.Point(4, 281);
            this.lblAALow2.Name = "lblAALow2";
            this.lblAALow2.Size = new System.Drawing.Size(64, 20);
            this.lblAALow2.Text = "Lo Limit:";
            this.lblAALow2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAALow2
            // 
            this.textAALow2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAALow2.Location = new System.Drawing.Point(74, 278);
            this.textAALow2.Name = "textAALow2";
            this.textAALow2.Size = new System.Drawing.Size(85, 24);
            this.textAALow2.TabIndex = 12;
            this.textAALow2.TabStop = false;
            this.textAALow2.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textAAHigh2
            // 
            this.textAAHigh2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAAHigh2.Location = new System.Drawing.Point(74, 249);
            this.textAAHigh2.Name = "textAAHigh2";
            this.textAAHigh2.Size = new System.Drawing.Size(85, 24);
            this.textAAHigh2.TabIndex = 11;
            this.textAAHigh2.TabStop = false;
            this.textAAHigh2.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // lblAAHigh2
            // 
            this.lblAAHigh2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAAHigh2.Location = new System.Drawing.Point(4, 252);
            this.lblAAHigh2.Name = "lblAAHigh2";
            this.lblAAHigh2.Size = new System.Drawing.Size(64, 20);
            this.lblAAHigh2.Text = "Hi Limit:";
            this.lblAAHigh2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAAUnits2
            // 
            this.textAAUnits2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAAUnits2.Location = new System.Drawing.Point(74, 220);
            this.textAAUnits2.Name = "textAAUnits2";
            this.textAAUnits2.Size = new System.Drawing.Size(85, 24);
            this.textAAUnits2.TabIndex = 8;
            this.textAAUnits2.TabStop = false;
            this.textAAUnits2.GotFocus += new System.EventHandler(this.GotFocus_Units);
            // 
            // lblAlarmUnits2
            // 
            this.lblAlarmUnits2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlarmUnits2.Location = new System.Drawing.Point(4, 223);
            this.lblAlarmUnits2.Name = "lblAlarmUnits2";
            this.lblAlarmUnits2.Size = new System.Drawing.Size(64, 20);
            this.lblAlarmUnits2.Text = "Units:";
            this.lblAlarmUnits2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAlarmType2
            // 
            this.lblAlarmType2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlarmType2.Location = new System.Drawing.Point(4, 193);
            this.lblAlarmType2.Name = "lblAlarmType2";
            this.lblAlarmType2.Size = new System.Drawing.Size(64, 20);
            this.lblAlarmType2.Text = "Type:";
            this.lblAlarmType2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAAConfig2
            // 
            this.lblAAConfig2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAAConfig2.Location = new System.Drawing.Point(0, 167);
            this.lblAAConfig2.Name = "lblAAConfig2";
            this.lblAAConfig2.Size = new System.Drawing.Size(170, 20);
            this.lblAAConfig2.Text = "Analog Alarm Config";
            this.lblAAConfig2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkAnalog2
            // 
            this.chkAnalog2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkAnalog2.Location = new System.Drawing.Point(-1, 61);
            this.chkAnalog2.Name = "chkAnalog2";
            this.chkAnalog2.Size = new System.Drawing.Size(171, 30);
            this.chkAnalog2.TabIndex = 2;
            this.chkAnalog2.TabStop = false;
            this.chkAnalog2.Text = "Enable Analog Alarm";
            this.chkAnalog2.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTemp2
            // 
            this.chkTemp2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkTemp2.Location = new System.Drawing.Point(-1, 25);
            this.chkTemp2.Name = "chkTemp2";
            this.chkTemp2.Size = new System.Drawing.Size(171, 30);
            this.chkTemp2.TabIndex = 1;
            this.chkTemp2.TabStop = false;
            this.chkTemp2.Text = "Enable Temp Alarm";
            this.chkTemp2.Click += new System.EventHandler(this.OnCheck);
            // 
            // lblTA2
            // 
            this.lblTA2.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblTA2.Location = new System.Drawing.Point(0, 3);
            this.lblTA2.Name = "lblTA2";
            this.lblTA2.Size = new System.Drawing.Size(170, 20);
            this.lblTA2.Text = "Therm Alarm 2";
            this.lblTA2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelTA3
            // 
            this.panelTA3.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA3.Controls.Add(this.btnAAType3);
            this.panelTA3.Controls.Add(this.lblChecksum3);
            this.panelTA3.Controls.Add(this.textChecksum3);
            this.panelTA3.Controls.Add(this.btnLoadDefs3);
            this.panelTA3.Controls.Add(this.lblAALow3);
            this.panelTA3.Controls.Add(this.textAALow3);
            this.panelTA3.Controls.Add(this.textAAHigh3);
            this.panelTA3.Controls.Add(this.lblAAHigh3);
            this.panelTA3.Controls.Add(this.textAAUnits3);
            this.panelTA3.Controls.Add(this.lblAlarmUnits3);
            this.panelTA3.Controls.Add(this.lblAlarmType3);
            this.panelTA3.Controls.Add(this.lblAAConfig3);
            this.panelTA3.Controls.Add(this.chkAnalog3);
            this.panelTA3.Controls.Add(this.chkTemp3);
            this.panelTA3.Controls.Add(this.lblTA3);
            this.panelTA3.Location = new System.Drawing.Point(355, 3);
            this.panelTA3.Name = "panelTA3";
            this.panelTA3.Size = new System.Drawing.Size(170, 311);
            // 
            // btnAAType3
            // 
            this.btnAAType3.Location = new System.Drawing.Point(71, 190);
            this.btnAAType3.Name = "btnAAType3";
            this.btnAAType3.Size = new System.Drawing.Size(96, 24);
            this.btnAAType3.TabIndex = 25;
            this.btnAAType3.Text = "AAType3";
            this.btnAAType3.Click += new System.EventHandler(Therm_OnTypeSelChange);
            // 
            // lblChecksum3
            // 
            this.lblChecksum3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChecksum3.Location = new System.Drawing.Point(4, 96);
            this.lblChecksum3.Name = "lblChecksum3";
            this.lblChecksum3.Size = new System.Drawing.Size(83, 20);
            this.lblChecksum3.Text = "Checksum:";
            this.lblChecksum3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChecksum3
            // 
            this.textChecksum3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textChecksum3.Location = new System.Drawing.Point(93, 95);
            this.textChecksum3.Name = "textChecksum3";
            this.textChecksum3.ReadOnly = true;
            this.textChecksum3.Size = new System.Drawing.Size(74, 24);
            this.textChecksum3.TabIndex = 16;
            this.textChecksum3.TabStop = false;
            // 
            // btnLoadDefs3
            // 
            this.btnLoadDefs3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLoadDefs3.Location = new System.Drawing.Point(26, 124);
            this.btnLoadDefs3.Name = "btnLoadDefs3";
            this.btnLoadDefs3.Size = new System.Drawing.Size(129, 30);
            this.btnLoadDefs3.TabIndex = 15;
            this.btnLoadDefs3.Text = "Load Defaults";
            this.btnLoadDefs3.Click += new System.EventHandler(this.OnClick_LoadDefs);
            // 
            // lblAALow3
            // 
            this.lblAALow3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAALow3.Location = new System.Drawing.Point(4, 281);
            this.lblAALow3.Name = "lblAALow3";
            this.lblAALow3.Size = new System.Drawing.Size(64, 20);
            this.lblAALow3.Text = "Lo Limit:";
            this.lblAALow3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAALow3
            // 
            this.textAALow3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAALow3.Location = new System.Drawing.Point(74, 278);
            this.textAALow3.Name = "textAALow3";
            this.textAALow3.Size = new System.Drawing.Size(85, 24);
            this.textAALow3.TabIndex = 12;
            this.textAALow3.TabStop = false;
            this.textAALow3.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textAAHigh3
            // 
            this.textAAHigh3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAAHigh3.Location = new System.Drawing.Point(74, 249);
            this.textAAHigh3.Name = "textAAHigh3";
            this.textAAHigh3.Size = new System.Drawing.Size(85, 24);
            this.textAAHigh3.TabIndex = 11;
            this.textAAHigh3.TabStop = false;
            this.textAAHigh3.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // lblAAHigh3
            // 
            this.lblAAHigh3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAAHigh3.Location = new System.Drawing.Point(4, 252);
            this.lblAAHigh3.Name = "lblAAHigh3";
            this.lblAAHigh3.Size = new System.Drawing.Size(64, 20);
            this.lblAAHigh3.Text = "Hi Limit:";
            this.lblAAHigh3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAAUnits3
            // 
            this.textAAUnits3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAAUnits3.Location = new System.Drawing.Point(74, 220);
            this.textAAUnits3.Name = "textAAUnits3";
            this.textAAUnits3.Size = new System.Drawing.Size(85, 24);
            this.textAAUnits3.TabIndex = 8;
            this.textAAUnits3.TabStop = false;
            this.textAAUnits3.GotFocus += new System.EventHandler(this.GotFocus_Units);
            // 
            // lblAlarmUnits3
            // 
            this.lblAlarmUnits3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlarmUnits3.Location = new System.Drawing.Point(4, 223);
            this.lblAlarmUnits3.Name = "lblAlarmUnits3";
            this.lblAlarmUnits3.Size = new System.Drawing.Size(64, 20);
            this.lblAlarmUnits3.Text = "Units:";
            this.lblAlarmUnits3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAlarmType3
            // 
            this.lblAlarmType3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlarmType3.Location = new System.Drawing.Point(4, 193);
            this.lblAlarmType3.Name = "lblAlarmType3";
            this.lblAlarmType3.Size = new System.Drawing.Size(64, 20);
            this.lblAlarmType3.Text = "Type:";
            this.lblAlarmType3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAAConfig3
            // 
            this.lblAAConfig3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAAConfig3.Location = new System.Drawing.Point(0, 167);
            this.lblAAConfig3.Name = "lblAAConfig3";
            this.lblAAConfig3.Size = new System.Drawing.Size(170, 20);
            this.lblAAConfig3.Text = "Analog Alarm Config";
            this.lblAAConfig3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkAnalog3
            // 
            this.chkAnalog3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkAnalog3.Location = new System.Drawing.Point(-1, 61);
            this.chkAnalog3.Name = "chkAnalog3";
            this.chkAnalog3.Size = new System.Drawing.Size(171, 30);
            this.chkAnalog3.TabIndex = 2;
            this.chkAnalog3.TabStop = false;
            this.chkAnalog3.Text = "Enable Analog Alarm";
            this.chkAnalog3.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTemp3
            // 
            this.chkTemp3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkTemp3.Location = new System.Drawing.Point(-1, 25);
            this.chkTemp3.Name = "chkTemp3";
            this.chkTemp3.Size = new System.Drawing.Size(171, 30);
            this.chkTemp3.TabIndex = 1;
            this.chkTemp3.TabStop = false;
            this.chkTemp3.Text = "Enable Temp Alarm";
            this.chkTemp3.Click += new System.EventHandler(this.OnCheck);
            // 
            // lblTA3
            // 
            this.lblTA3.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblTA3.Location = new System.Drawing.Point(0, 3);
            this.lblTA3.Name = "lblTA3";
            this.lblTA3.Size = new System.Drawing.Size(170, 20);
            this.lblTA3.Text = "Therm Alarm  3";
            this.lblTA3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelTA4
            // 
            this.panelTA4.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA4.Controls.Add(this.btnAAType4);
            this.panelTA4.Controls.Add(this.lblChecksum4);
            this.panelTA4.Controls.Add(this.textChecksum4);
            this.panelTA4.Controls.Add(this.btnLoadDefs4);
            this.panelTA4.Controls.Add(this.lblAALow4);
            this.panelTA4.Controls.Add(this.textAALow4);
            this.panelTA4.Controls.Add(this.textAAHigh4);
            this.panelTA4.Controls.Add(this.lblAAHigh4);
            this.panelTA4.Controls.Add(this.textAAUnits4);
            this.panelTA4.Controls.Add(this.lblAlarmUnits4);
            this.panelTA4.Controls.Add(this.lblAlarmType4);
            this.panelTA4.Controls.Add(this.lblAAConfig4);
            this.panelTA4.Controls.Add(this.chkAnalog4);
            this.panelTA4.Controls.Add(this.chkTemp4);
            this.panelTA4.Controls.Add(this.lblTA4);
            this.panelTA4.Location = new System.Drawing.Point(531, 3);
            this.panelTA4.Name = "panelTA4";
            this.panelTA4.Size = new System.Drawing.Size(170, 311);
            // 
            // btnAAType4
            // 
            this.btnAAType4.Location = new System.Drawing.Point(71, 190);
            this.btnAAType4.Name = "btnAAType4";
            this.btnAAType4.Size = new System.Drawing.Size(96, 24);
            this.btnAAType4.TabIndex = 26;
            this.btnAAType4.Text = "AAType4";
            this.btnAAType4.Click += new System.EventHandler(Therm_OnTypeSelChange);
            // 
            // lblChecksum4
            // 
            this.lblChecksum4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChecksum4.Location = new System.Drawing.Point(4, 96);
            this.lblChecksum4.Name = "lblChecksum4";
            this.lblChecksum4.Size = new System.Drawing.Size(83, 20);
            this.lblChecksum4.Text = "Checksum:";
            this.lblChecksum4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChecksum4
            // 
            this.textChecksum4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textChecksum4.Location = new System.Drawing.Point(93, 95);
            this.textChecksum4.Name = "textChecksum4";
            this.textChecksum4.ReadOnly = true;
            this.textChecksum4.Size = new System.Drawing.Size(74, 24);
            this.textChecksum4.TabIndex = 16;
            this.textChecksum4.TabStop = false;
            // 
            // btnLoadDefs4
            // 
            this.btnLoadDefs4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLoadDefs4.Location = new System.Drawing.Point(26, 124);
            this.btnLoadDefs4.Name = "btnLoadDefs4";
            this.btnLoadDefs4.Size = new System.Drawing.Size(129, 30);
            this.btnLoadDefs4.TabIndex = 15;
            this.btnLoadDefs4.Text = "Load Defaults";
            this.btnLoadDefs4.Click += new System.EventHandler(this.OnClick_LoadDefs);
            // 
            // lblAALow4
            // 
            this.lblAALow4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAALow4.Location = new System.Drawing.Point(4, 281);
            this.lblAALow4.Name = "lblAALow4";
            this.lblAALow4.Size = new System.Drawing.Size(64, 20);
            this.lblAALow4.Text = "Lo Limit:";
            this.lblAALow4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAALow4
            // 
            this.textAALow4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAALow4.Location = new System.Drawing.Point(74, 278);
            this.textAALow4.Name = "textAALow4";
            this.textAALow4.Size = new System.Drawing.Size(85, 24);
            this.textAALow4.TabIndex = 12;
            this.textAALow4.TabStop = false;
            this.textAALow4.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textAAHigh4
            // 
            this.textAAHigh4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAAHigh4.Location = new System.Drawing.Point(74, 249);
            this.textAAHigh4.Name = "textAAHigh4";
            this.textAAHigh4.Size = new System.Drawing.Size(85, 24);
            this.textAAHigh4.TabIndex = 11;
            this.textAAHigh4.TabStop = false;
            this.textAAHigh4.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // lblAAHigh4
            // 
            this.lblAAHigh4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAAHigh4.Location = new System.Drawing.Point(4, 252);
            this.lblAAHigh4.Name = "lblAAHigh4";
            this.lblAAHigh4.Size = new System.Drawing.Size(64, 20);
            this.lblAAHigh4.Text = "Hi Limit:";
            this.lblAAHigh4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAAUnits4
            // 
            this.textAAUnits4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textAAUnits4.Location = new System.Drawing.Point(74, 220);
            this.textAAUnits4.Name = "textAAUnits4";
            this.textAAUnits4.Size = new System.Drawing.Size(85, 24);
            this.textAAUnits4.TabIndex = 8;
            this.textAAUnits4.TabStop = false;
            this.textAAUnits4.GotFocus += new System.EventHandler(this.GotFocus_Units);
            // 
            // lblAlarmUnits4
            // 
            this.lblAlarmUnits4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlarmUnits4.Location = new System.Drawing.Point(4, 223);
            this.lblAlarmUnits4.Name = "lblAlarmUnits4";
            this.lblAlarmUnits4.Size = new System.Drawing.Size(64, 20);
            this.lblAlarmUnits4.Text = "Units:";
            this.lblAlarmUnits4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAlarmType4
            // 
            this.lblAlarmType4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlarmType4.Location = new System.Drawing.Point(4, 193);
            this.lblAlarmType4.Name = "lblAlarmType4";
            this.lblAlarmType4.Size = new System.Drawing.Size(64, 20);
            this.lblAlarmType4.Text = "Type:";
            this.lblAlarmType4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAAConfig4
            // 
            this.lblAAConfig4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAAConfig4.Location = new System.Drawing.Point(0, 167);
            this.lblAAConfig4.Name = "lblAAConfig4";
            this.lblAAConfig4.Size = new System.Drawing.Size(170, 20);
            this.lblAAConfig4.Text = "Analog Alarm Config";
            this.lblAAConfig4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkAnalog4
            // 
            this.chkAnalog4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkAnalog4.Location = new System.Drawing.Point(-1, 61);
            this.chkAnalog4.Name = "chkAnalog4";
            this.chkAnalog4.Size = new System.Drawing.Size(171, 30);
            this.chkAnalog4.TabIndex = 2;
            this.chkAnalog4.TabStop = false;
            this.chkAnalog4.Text = "Enable Analog Alarm";
            this.chkAnalog4.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkTemp4
            // 
            this.chkTemp4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkTemp4.Location = new System.Drawing.Point(-1, 25);
            this.chkTemp4.Name = "chkTemp4";
            this.chkTemp4.Size = new System.Drawing.Size(171, 30);
            this.chkTemp4.TabIndex = 1;
            this.chkTemp4.TabStop = false;
            this.chkTemp4.Text = "Enable Temp Alarm";
            this.chkTemp4.Click += new System.EventHandler(this.OnCheck);
            // 
            // lblTA4
            // 
            this.lblTA4.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblTA4.Location = new System.Drawing.Point(0, 3);
            this.lblTA4.Name = "lblTA4";
            this.lblTA4.Size = new System.Drawing.Size(170, 20);
            this.lblTA4.Text = "Therm Alarm 4";
            this.lblTA4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tmr_Update
            // 
            this.tmr_Update.Interval = 1000;
            this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // ThermAlarmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelTA4);
            this.Controls.Add(this.panelTA3);
            this.Controls.Add(this.panelTA2);
            this.Controls.Add(this.panelTA1);
            this.Name = "ThermAlarmConfig";
            this.Size = new System.Drawing.Size(705, 338);
            this.panelTA1.ResumeLayout(false);
            this.panelTA2.ResumeLayout(false);
            this.panelTA3.ResumeLayout(false);
            this.panelTA4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
