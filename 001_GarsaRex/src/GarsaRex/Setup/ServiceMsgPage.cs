/*
 * Edits the eight service-message entries of a JalreRo.Config on a setup tab page that shows them
 * two at a time, picked by four radio buttons. LoadData copies the configuration's service-message
 * and time-left arrays into page-local arrays. The screen handlers then write each edit back into
 * the local array through SaveScreen and set ConfigChanged. SaveData range-checks the digital I/O
 * entries and, only if all pass, copies the entries back and applies any resets queued by the
 * Reset buttons. LoadScreen must run after LoadData, because it reads the local array; OnSetActive
 * and a change of radio selection both trigger it.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.UserInput;
using GarsaRex.Globalization;

namespace GarsaRex.Setup
{
    /// <summary>
    ///  TabControlExtremePage object (Service Message page).
    /// </summary>
    /// <lm ACT_REF="N/A" ACT_DATE="25-Oct-2006" COMMENT="Added" />
    public class ServiceMsgPage : TabControlExtremePage
    {

        /// <summary>
        /// One reset request per service message (index 0 to 7), set by OnClickReset and consumed
        /// and cleared by SaveData, so a reset reaches the configuration only when the page is
        /// saved.
        /// </summary>
        private bool[] bNeedReset = new bool[8];

        /// <summary>
        /// Re-entry guard for the focus handlers: it holds the text box whose input dialog is open,
        /// so a second GotFocus on the same box while the dialog runs does not open another dialog.
        /// </summary>
        private Object m_LastFocusControl;
        private MainForm m_MainForm;
        /// <summary>
        /// True while LoadScreen fills the controls, so change handlers that check it do not write
        /// half-loaded screen values back through SaveScreen.
        /// </summary>
        private bool bLoading;
        /// <summary>
        /// Index of the visible pair, 0 to 3. Slot i on screen shows message i + selection * 2; for
        /// example selection 2, slot 1 shows message index 5, labelled "6".
        /// </summary>
        private int selection;
        /// <summary>
        /// Type index of the left slot (24) and the right slot (27), as an int cast from
        /// SRV_MSG_TYPES; SaveScreen writes these back as the entry's type.
        /// </summary>
        private int msg_Type1Index;
        private int tempMSGTypeIndex;
        /// <summary>
        /// Last value picked in the system dialog; copied into tempMSGSystemIndex for the slot
        /// whose button was pressed.
        /// </summary>
        private int msg_System1Index;
        private int msg_Type2Index;
        private int tempMSGType2Index;
        /// <summary>
        /// Each of these collections holds the left-slot control at index 0 and the right-slot
        /// control at index 1, so a slot number can address any control of the pair.
        /// </summary>
        private Collection<TextBox> textCM = new Collection<TextBox>();
        private Collection<TextBox> textInput = new Collection<TextBox>();
        private Collection<TextBox> textInterval = new Collection<TextBox>();
        private Collection<TextBox> textNext = new Collection<TextBox>();
        private Collection<TextBox> textMessage = new Collection<TextBox>();
        private Collection<Label> lblMessageNumber = new Collection<Label>();
        private Collection<Button> msg_btnType = new Collection<Button>();
        private Collection<Button> msg_btnSystem = new Collection<Button>();
        private Collection<int> msg_TypeIndex = new Collection<int>();
        private Collection<Button> msg_btnReset = new Collection<Button>();
        private Collection<Button> msg_btnDate = new Collection<Button>();
        /// <summary>
        /// System index per visible slot, filled by LoadScreen and the system dialog and written to
        /// the entry's system field by SaveScreen.
        /// </summary>
        private int[] tempMSGSystemIndex = new int[2];
        private Collection<Label> label_IOType = new Collection<Label>();
        /// <summary>
        /// Page-local working copy of the eight entries: edits go here and reach m_JalreRo only in
        /// SaveData.
        /// </summary>
        private JalreRo.ServiceMessage[] m_ServiceMessage = new JalreRo.ServiceMessage[8];
        /// <summary>
        /// Page-local time-left values; OnClickReset sets an entry to its interval and SaveData
        /// passes it on for entries flagged in bNeedReset.
        /// </summary>
        private int[] m_SrvMsgTimeLeft = new int[8];
        private int timeDisplay;

        private System.ComponentModel.IContainer components;
        private Label lblType1;
        private Label lblMsgInterval1;
        private Label lblNextMsg1;
        private Label lblDate1;
        private Label lblCM1;
        private Label lblInput1;
        private Label lblRunTimeSystem1;
        private Label lblMsg1;
        private TextBox textInterval1;
        private TextBox textCM1;
        private TextBox textInput1;
        private TextBox textMessage1;
        private Label lblMessage1;
        private TextBox textNext1;
        private Button btnReset1;
        private Button btnReset2;
        private TextBox textNext2;
        private Label lblMessage2;
        private TextBox textMessage2;
        private TextBox textInput2;
        private TextBox textCM2;
        private TextBox textInterval2;
        private Label lblMsg2;
        private Label lblRunTimeSystem2;
        private Label lblInput2;
        private Label lblCM2;
        private Label lblDate2;
        private Label lblNextMsg2;
        private Label lblMsgInterval2;
        private Label lblType2;
        private Panel panelSelect;
        private RadioButton radioMsg1;
        private RadioButton radioMsg4;
        private RadioButton radioMsg3;
        private RadioButton radioMsg2;
        private Button btnType1;
        private Button btnType2;
        private Button btnSystem1;
        private Button btnSystem2;
        private Button btnServiceDate1;
        private Button btnServiceDate2;
        #region CONSTRUCTORS

        /// <summary>
        /// InitializeComponent must run before InitControlCollections, because the collections
        /// store references to the designer-created controls and would otherwise receive nulls.
        /// </summary>
        public ServiceMsgPage(JalreRo.Config jalrero, MainForm main) : base( jalrero ) 
        {
            m_MainForm = main;
            InitializeComponent();
            LocalizeText();

            InitControlCollections();
            bLoading = false;

            // Start on the first pair, matching radioMsg1 being checked in the designer.
            selection = 0;

            lblMessage1.BackColor = Color.SteelBlue;
            lblMessage2.BackColor = Color.SteelBlue;
            lblType1.BackColor = Color.SteelBlue;
            lblType2.BackColor = Color.SteelBlue;
            lblRunTimeSystem1.BackColor = Color.SteelBlue;
            lblRunTimeSystem2.BackColor = Color.SteelBlue;
            lblCM1.BackColor = Color.SteelBlue;
            lblCM2.BackColor = Color.SteelBlue;
            lblInput1.BackColor = Color.SteelBlue;
            lblInput2.BackColor = Color.SteelBlue;
            lblMsgInterval1.BackColor = Color.SteelBlue;
            lblMsgInterval2.BackColor = Color.SteelBlue;
            lblDate1.BackColor = Color.SteelBlue;
            lblDate2.BackColor = Color.SteelBlue;
            lblNextMsg1.BackColor = Color.SteelBlue;
            lblNextMsg2.BackColor = Color.SteelBlue;
            lblMsg1.BackColor = Color.SteelBlue;
            lblMsg2.BackColor = Color.SteelBlue;

            // Start with no reset queued for any of the eight messages.
            for (int idx = 0; idx < 8; idx++)
            {
                bNeedReset[idx] = false;
            }
        }
        /// <summary>
        ///  Initializes collection objects by adding controls to corresponding collection.
        /// </summary>
        private void InitControlCollections()
        {
            // The order of each Add pair fixes the slot mapping: first add is slot 0 (left),
            // second is slot 1 (right).
            this.lblMessageNumber.Add(this.lblMessage1);
            this.lblMessageNumber.Add(this.lblMessage2);

            this.msg_TypeIndex.Add(this.msg_Type1Index);
            this.msg_TypeIndex.Add(this.msg_Type2Index);

            this.textCM.Add(this.textCM1);
            this.textCM.Add(this.textCM2);
            this.textInput.Add(this.textInput1);
            this.textInput.Add(this.textInput2);
            this.textInterval.Add(this.textInterval1);
            this.textInterval.Add(this.textInterval2);
            this.textNext.Add(this.textNext1);
            this.textNext.Add(this.textNext2);
            this.textMessage.Add(this.textMessage1);
            this.textMessage.Add(this.textMessage2);
            
            this.msg_btnType.Add(this.btnType1);
            this.msg_btnType.Add(this.btnType2);
            this.msg_btnSystem.Add(this.btnSystem1);
            this.msg_btnSystem.Add(this.btnSystem2);
            this.msg_btnReset.Add(this.btnReset1);
            this.msg_btnReset.Add(this.btnReset2);
            this.msg_btnDate.Add(this.btnServiceDate1);
            this.msg_btnDate.Add(this.btnServiceDate2);

            // The input header labels are kept separately because UpdateControls relabels them as
            // input, output or generic I/O per message type.
            this.label_IOType.Add(this.lblInput1);
            this.label_IOType.Add(this.lblInput2);

        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        ///  Load data from the jalreRo to the array.
        /// </summary>
        public override void LoadData()
        {
            // Only this.m_ServiceMessage.Length (8) entries are copied, so the configuration
            // arrays must hold at least eight entries or Array.Copy throws.
            Array.Copy(m_JalreRo.m_ServiceMessage, m_ServiceMessage, this.m_ServiceMessage.Length);
            Array.Copy(m_JalreRo.m_SrvMsgTimeLeft, m_SrvMsgTimeLeft, this.m_SrvMsgTimeLeft.Length);
            base.LoadData();
        }
        /// <summary>
        ///  Saves the updates in array about Service Message to the jalreRo.
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            bool bFlag = false;

            // Starts with the general failure text; a line is appended for each entry that fails
            // the range check below.
            string strCfgErrMsg = Lang.GetString("IDS_SERV_FAIL");
            bool bConfigError = false;

            // before start save, validate input data range
            for (int i = 0; i < 8; i++)
            {
                // Every entry is checked, not only the two on screen. Example: message 3 of
                // DIGITAL_INPUT type whose cm makes TBus.IsCMX true, with input 4, exceeds the
                // maximum of 2 and fails, adding a line formatted with 3 and 2.
                if (CheckServiceMessageCofiguration(i, m_ServiceMessage[i].type, m_ServiceMessage[i].cm, m_ServiceMessage[i].input) == false)
                {
                    bConfigError = true;

                    if (m_ServiceMessage[i].type == JalreRo.SRV_MSG_TYPES.DIGITAL_INPUT)
                    {
                        strCfgErrMsg += "\r\n";
                        strCfgErrMsg += string.Format(Lang.GetString("IDS_SERV_DI_FAIL"), i + 1, m_MainForm.m_TickLoop.TBus.IsCMX (m_ServiceMessage[i].cm) ? 2 : 6);
                    }
                    else if (m_ServiceMessage[i].type == JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT)
                    {
                        strCfgErrMsg += "\r\n";
                        strCfgErrMsg += string.Format(Lang.GetString("IDS_SERV_DO_FAIL"), i + 1, m_MainForm.m_TickLoop.TBus.IsCMX(m_ServiceMessage[i].cm) ? 16 : 40);
                    }
                }
            }

            // On any failure nothing is copied to the configuration, queued resets stay pending,
            // ConfigChanged is kept true so the page stays unsaved, and false is returned.
            if (bConfigError)
            {
                MsgBox.Show(strCfgErrMsg, Lang.GetString("IDS_ATTENTION"));
                this.ConfigChanged = true;
                return bFlag;
            }

            // Entries are copied back before the reset pass so the reset flags apply to the saved
            // configuration.
            Array.Copy(m_ServiceMessage, m_JalreRo.m_ServiceMessage, this.m_ServiceMessage.Length);

            # region serviceMessage / ResetNow check
            for (int nIndex = 0; nIndex < 8; nIndex++)
            {
                // A calendar entry's reset only zeroes its 24-hour timer; other types also take
                // the local time-left value (the interval, set by OnClickReset) and zero the
                // runtime minutes.
                if (m_ServiceMessage[nIndex].type == JalreRo.SRV_MSG_TYPES.CALENDAR)
                {
                    if (bNeedReset[nIndex])
                    {
                        m_JalreRo.m_i24HrSrvTimer[nIndex] = 0;

                        // Clearing the flag after applying it keeps a later save from resetting
                        // the counters again.
                        bNeedReset[nIndex] = false;

                    }
                }
                else
                {
                    if (bNeedReset[nIndex])
                    {
                        m_JalreRo.m_SrvMsgTimeLeft[nIndex] = this.m_SrvMsgTimeLeft[nIndex];

                        m_JalreRo.m_ServiceRTMin[nIndex] = 0;

                        m_JalreRo.m_i24HrSrvTimer[nIndex] = 0;

                        bNeedReset[nIndex] = false;
                    }
                }
            }
            #endregion
            // Reached only when every entry passed validation.
            bFlag = true;

            base.SaveData();

            return bFlag;
        }
        /// <summary>
        ///  Representing data in the array in the GUI and update the configuration data if there is modification.
        /// </summary>
        private void LoadScreen()
        {
            // Suppresses handlers that honour bLoading while the controls are rewritten.
            bLoading = true;

            for (int i = 0; i < this.textInterval.Count; i++)
            {
                // Example: selection 1, slot 0 gives message index 2, labelled with SRV_MSG and
                // "3".
                int temp = i + selection * 2;
                this.lblMessageNumber[i].Text = Lang.GetString("SRV_MSG") + " " + (temp + 1).ToString();
                // Hours are shown with an "h" suffix; SaveScreen passes the text through
                // GlobalMethods.TrimUnits before parsing it back.
                this.textInterval[i].Text = String.Format("{0:D}h", m_ServiceMessage[temp].interval);
                // The next-message value is read from m_JalreRo.m_SrvMsgTimeLeft, the
                // configuration's array, not from the page-local m_SrvMsgTimeLeft.
                this.textNext[i].Text = String.Format("{0:D}h", m_JalreRo.m_SrvMsgTimeLeft[temp]);
                this.textCM[i].Text = m_ServiceMessage[temp].cm.ToString();
                this.textInput[i].Text = m_ServiceMessage[temp].input.ToString();
                this.textMessage[i].Text = m_ServiceMessage[temp].message;

                // Each slot has its own type field, so the slot number picks which one to fill.
                if (i == 0)
                {
                    this.msg_Type1Index = (int)m_ServiceMessage[temp].type;
                }
                else if (i == 1)
                {
                    this.msg_Type2Index = (int)m_ServiceMessage[temp].type;
                }
               
                // Type values 0 to 4 map to the five label keys; any other value leaves the button
                // text as it was.
                int MsgType = (int)this.m_ServiceMessage[temp].type;
                switch (MsgType)
                {
                    case 0:
                        this.msg_btnType[i].Text = Lang.GetString("UNUSED");
                        break;
                    case 1:
                        this.msg_btnType[i].Text = Lang.GetString("CALENDAR");
                        break;
                    case 2:
                        this.msg_btnType[i].Text = Lang.GetString("DIGITAL_INPUT");
                        break;
                    case 3:
                        this.msg_btnType[i].Text = Lang.GetString("SYS_RUN_TIME");
                        break;
                    case 4:
                        this.msg_btnType[i].Text = Lang.GetString("DIGITAL_OUTPUT");
                        break;
                }

                int MsgSystem = (int)this.m_ServiceMessage[temp].system;
                this.tempMSGSystemIndex[i] = MsgSystem;

                // System values 0 to 2 are fixed systems; 3 and above name an analog input config
                // entry at MsgSystem - 3, so system 4 shows m_AIConfig[1].
                if (MsgSystem < 3)
                {
                    switch (MsgSystem)
                    {
                        case 0:
                            this.msg_btnSystem[i].Text = Lang.GetString("SERV_MSG_SYSTEM1");
                            break;
                        case 1:
                            this.msg_btnSystem[i].Text = Lang.GetString("SERV_MSG_SYSTEM2");
                            break;
                        case 2:
                            this.msg_btnSystem[i].Text = Lang.GetString("SERV_MSG_SYSTEM3");
                            break;
                    }
                }
                else
                {
                    this.msg_btnSystem[i].Text = new ComboData(MsgSystem,
                        m_JalreRo.m_AIConfig[MsgSystem - 3].name).ToString();
                }

                // An unset date (MinValue or MaxValue) is replaced with the current time in the
                // local entry, so a later save stores that date.
                if (m_ServiceMessage[temp].date == DateTime.MinValue || m_ServiceMessage[temp].date == DateTime.MaxValue)
                {
                    m_ServiceMessage[temp].date = DateTime.Now;
                }
                this.msg_btnDate[i].Text = m_ServiceMessage[temp].date.ToShortDateString();
            }

            bLoading = false;
        }
        /// <summary>
        ///  Store the configuration data in the GUI to Service Message array.
        /// </summary>
        private void SaveScreen()
        {
            // Any parse failure in any slot jumps to the catch; fields assigned before the failure
            // keep their new values, so an entry can be left partly updated.
            try
            {
                for (int i = 0; i < this.textInterval.Count; i++)
                {
                    int temp = i + selection * 2;
                    // Example: "500h" from LoadScreen goes through TrimUnits and then Int32.Parse,
                    // giving an interval of 500.
                    this.m_ServiceMessage[temp].interval = Int32.Parse(GlobalMethods.TrimUnits(this.textInterval[i].Text));
                    // cm and input are parsed as bytes, so text outside 0 to 255 or non-numeric
                    // text throws and is caught below.
                    this.m_ServiceMessage[temp].cm = Byte.Parse(textCM[i].Text);
                    m_ServiceMessage[temp].input = Byte.Parse(textInput[i].Text);
                    m_ServiceMessage[temp].message = this.textMessage[i].Text;

                    if (i == 0)
                    {
                        m_ServiceMessage[temp].type = (JalreRo.SRV_MSG_TYPES)msg_Type1Index;

                    }
                    if (i == 1)
                    {
                        m_ServiceMessage[temp].type = (JalreRo.SRV_MSG_TYPES)msg_Type2Index;
                    }
                    // Slot i reads tempMSGSystemIndex[i], which LoadScreen and the system dialog
                    // keep for the visible pair.
                    m_ServiceMessage[temp].system = (JalreRo.SRV_MSG_SYSTEMS)tempMSGSystemIndex[i];

                    // The date round-trips through the button text written with ToShortDateString,
                    // so parsing depends on the current culture's short date format.
                    m_ServiceMessage[temp].date = Convert.ToDateTime(this.msg_btnDate[i].Text.ToString());
                }
            }
            catch
            {
                MsgBox.Show("Saving Service Message ERROR!");
            }

        }

        /// <summary>
        ///  Page control method when this page is active.
        /// </summary>
        public override void OnSetActive()
        {
            // The existing comment gives the reason for disabling Open and Save As; they are
            // turned off each time the page becomes active.
            base.OnSetActive();
            // Disable File Save As and Open to prevent recursion problems
            Program.GetMainForm().EnableOpenButton(false);
            Program.GetMainForm().EnableSaveAsButton(false);

            // The screen is reloaded from the local array on every activation, then control
            // enablement is set from each visible entry's type.
            LoadScreen();

            int Temp = this.selection * 2; //Temp = the serial position of the first service message of current page

            UpdateControls(0, this.m_ServiceMessage[Temp].type);
            UpdateControls(1, this.m_ServiceMessage[Temp + 1].type);
        }
        /// <summary>
        /// Refreshes only the enabled state of the visible pair from the stored types, without
        /// reloading any text.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            int Temp = this.selection * 2; //Temp = the serial position of the first service message of current page

            UpdateControls(0, this.m_ServiceMessage[Temp].type);
            UpdateControls(1, this.m_ServiceMessage[Temp + 1].type);
        }

        /// <summary>
        /// Sets which controls of slot index (0 or 1) can be edited for the given type, and the
        /// wording of that slot's I/O header. The next-message box is disabled for every type.
        /// </summary>
        private void UpdateControls(int index, JalreRo.SRV_MSG_TYPES type)
        {
            bool bAccess;
            bool bWritable;

            if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {
                bAccess = m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.SERVICE;
                bWritable = m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.SERVICE;
            }
            else
            {
                bAccess = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ENGINEERING;
                bWritable = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ENGINEERING;
            }

            switch (type)
            {
                // An unused entry has every field and the Reset button disabled.
                case JalreRo.SRV_MSG_TYPES.UNUSED:
                    msg_btnDate[index].Enabled = false;
                    this.textMessage[index].Enabled = false;
                    this.textCM[index].Enabled = false;
                    this.textInput[index].Enabled = false;
                    this.textNext[index].Enabled = false;
                    this.textInterval[index].Enabled = false;
                    msg_btnReset[index].Enabled = false;
                    msg_btnSystem[index].Enabled = false;
                    label_IOType[index].Text = Lang.GetString("IDS_IO");
                    break;
                // A calendar entry edits only its date and message text and can be reset.
                case JalreRo.SRV_MSG_TYPES.CALENDAR:
                    msg_btnDate[index].Enabled = true;
                    this.textMessage[index].Enabled = true;
                    this.textCM[index].Enabled = false;
                    this.textInput[index].Enabled = false;
                    this.textNext[index].Enabled = false;
                    this.textInterval[index].Enabled = false;
                    msg_btnReset[index].Enabled = true;
                    msg_btnSystem[index].Enabled = false;
                    label_IOType[index].Text = Lang.GetString("IDS_IO");
                    break;
                // Digital input and output entries edit cm, input and message; only the header
                // text differs between them.
                case JalreRo.SRV_MSG_TYPES.DIGITAL_INPUT:
                    msg_btnDate[index].Enabled = false;
                    this.textMessage[index].Enabled = true;
                    this.textCM[index].Enabled = true;
                    this.textInput[index].Enabled = true;
                    this.textNext[index].Enabled = false;
                    this.textInterval[index].Enabled = false;
                    msg_btnReset[index].Enabled = true;
                    msg_btnSystem[index].Enabled = false;
                    label_IOType[index].Text = Lang.GetString("labelInput");
                    break;
                // A run-time entry edits its interval, message and system and can be reset.
                case JalreRo.SRV_MSG_TYPES.RUN_TIME:
                    msg_btnDate[index].Enabled = false;
                    this.textMessage[index].Enabled = true;
                    this.textCM[index].Enabled = false;
                    this.textInput[index].Enabled = false;
                    this.textNext[index].Enabled = false;
                    this.textInterval[index].Enabled = true;
                    msg_btnReset[index].Enabled = true;
                    msg_btnSystem[index].Enabled = true;
                    label_IOType[index].Text = Lang.GetString("IDS_IO");
                    break;
                case JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT:
                    msg_btnDate[index].Enabled = false;
                    this.textMessage[index].Enabled = true;
                    this.textCM[index].Enabled = true;
                    this.textInput[index].Enabled = true;
                    this.textNext[index].Enabled = false;
                    this.textInterval[index].Enabled = false;
                    msg_btnReset[index].Enabled = true;
                    msg_btnSystem[index].Enabled = false;
                    label_IOType[index].Text = Lang.GetString("lblOutput");
                    break;
            }
            // On Windows CE the type and system buttons of both slots are restyled after each
            // call, by their current Enabled state, whichever slot index was passed in.
            if (GlobalMethods.IsWinCE())
            {
                if (this.btnType1.Enabled == false)
                {
                    this.btnType1.ForeColor = SystemColors.WindowText;
                    this.btnType1.BackColor = SystemColors.Control;
                }
                else
                {
                    this.btnType1.BackColor = SystemColors.ActiveCaptionText;
                }

                if (this.btnSystem1.Enabled == false)
                {
                    this.btnSystem1.ForeColor = SystemColors.WindowText;
                    this.btnSystem1.BackColor = SystemColors.Control;
                }
                else
                {
                    this.btnSystem1.BackColor = SystemColors.ActiveCaptionText;
                }

                if (this.btnType2.Enabled == false)
                {
                    this.btnType2.ForeColor = SystemColors.WindowText;
                    this.btnType2.BackColor = SystemColors.Control;
                }
                else
                {
                    this.btnType2.BackColor = SystemColors.ActiveCaptionText;
                }

                if (this.btnSystem2.Enabled == false)
                {
                    this.btnSystem2.ForeColor = SystemColors.WindowText;
                    this.btnSystem2.BackColor = SystemColors.Control;
                }
                else
                {
                    this.btnSystem2.BackColor = SystemColors.ActiveCaptionText;
                }
               
            }

        }
        #endregion

        #region EVENT HANDLERS
        /// <summary>
        ///  This event handler is called whenever the user made a change to any controls detailed to Service messages.
        ///  This will disable Apply button and Default button and turn ConfigChanged to true, store the
        ///  values from screen to m_ServiceMessage array immediatley.
        /// </summary>
        private void OnSelChangeType(object sender, EventArgs e)
        {
            // Ignores changes caused by LoadScreen filling the controls.
            if (bLoading)
            {
                return;
            }

            ComboBox combobox = (ComboBox)sender;
            // The slot comes from the last character of the control name: a name ending in "1"
            // gives 0 and one ending in "2" gives 1.
            int index = combobox.Name[combobox.Name.Length - 1] - '1';
            

            // The combo's selected index is cast directly to SRV_MSG_TYPES, so list order must
            // match the enum values.
            UpdateControls(index, (JalreRo.SRV_MSG_TYPES)combobox.SelectedIndex);

            SaveScreen();
            this.ConfigChanged = true;
            
        }

        /// <summary>
        ///  This event handler is called whenever the user made a change to message type
        /// using the T9 method. This will disable Apply button and Default button and 
        ///  turn ConfigChanged to true, store the values from screen to m_ServiceMessage array.
        /// </summary>
        private void Msg_OnTypeChangeClick(object sender, EventArgs e)
        {

            // Key passed both to SetupOptions and to SetConfigSender to identify the type list in
            // the options dialog.
            var id = "SETUP_TYPE";

            DeepConfigOptions dco = new DeepConfigOptions(m_MainForm);
            dco.Text = Lang.GetString("Type");

            Button secondBtn = sender as Button;

            // The button's current text is passed in with the options.
            dco.SetupOptions(id, false, false, 1, secondBtn.Text, false, false);

            if (dco.ShowDialog() == DialogResult.OK)
            {
                // "btnType1".Substring(7) is "1", giving slot 0; "btnType2" gives slot 1.
                int secondBTNNum = Int32.Parse(secondBtn.Name.Substring(7)) - 1;

                if (secondBTNNum == 0)
                {
                    // SetConfigSender's return value is taken as the chosen type index for this
                    // slot and the slot's controls are re-enabled to match.
                    msg_Type1Index = dco.SetConfigSender(id);
                    tempMSGTypeIndex = msg_Type1Index;
                    Button buttonSender = (Button)sender;
                    int index = buttonSender.Name[buttonSender.Name.Length - 1] - '1';
                    UpdateControls(index, (JalreRo.SRV_MSG_TYPES)msg_Type1Index);
                }
                else
                {
                    msg_Type2Index = dco.SetConfigSender(id);
                    tempMSGType2Index = msg_Type2Index;
                    Button buttonSender = (Button)sender;
                    int index = buttonSender.Name[buttonSender.Name.Length - 1] - '1';
                    UpdateControls(index, (JalreRo.SRV_MSG_TYPES)msg_Type2Index);
                }
                
                // Button text follows the same 0 to 4 mapping as LoadScreen; other values leave it
                // unchanged.
                switch (dco.SetConfigSender(id))
                {
                    case 0:
                        secondBtn.Text = Lang.GetString("UNUSED");
                        break;
                    case 1:
                        secondBtn.Text = Lang.GetString("CALENDAR");
                        break;
                    case 2:
                        secondBtn.Text = Lang.GetString("DIGITAL_INPUT");
                        break;
                    case 3:
                        secondBtn.Text = Lang.GetString("SYS_RUN_TIME");
                        break;
                    case 4:
                        secondBtn.Text = Lang.GetString("DIGITAL_OUTPUT");
                        break;
                }

                //---- If OK, button indicating type becomes the type chosen.
            }
            // The dialog is disposed whether or not OK was pressed.
            dco.Dispose();

            //
            // Save state if we aren't loading anything new.
            //---------------------------------------------------
            if (bLoading)
            {
                return;
            }

            // This runs after a cancelled dialog too, so the screen is written back and
            // ConfigChanged is set even when nothing was chosen.
            SaveScreen();
            this.ConfigChanged = true;
            
        }

        private void Msg_OnSystemChangeClick(object sender, EventArgs e)
        {

            var id = "MSG_SYSTEM";

            DeepConfigOptions dco = new DeepConfigOptions(m_MainForm);
            dco.Text = Lang.GetString("System");

            Button secondBtn = sender as Button;

            // "btnSystem1".Substring(9) is "1", giving slot 0; "btnSystem2" gives slot 1.
            int secondBTNNum = Int32.Parse(secondBtn.Name.Substring(9)) - 1;

            // Apart from the key, this call differs from the type dialog's only in its sixth
            // argument, which is true here.
            dco.SetupOptions(id, false, false, 1, secondBtn.Text, true, false);

            if (dco.ShowDialog() == DialogResult.OK)
            {
                msg_System1Index = dco.SetConfigSender(id);
                // Only the slot whose button was pressed gets the new system index.
                for (int a = 0; a < this.msg_btnSystem.Count; a++)
                {
                    if (a == secondBTNNum)
                    {
                        tempMSGSystemIndex[a] = msg_System1Index;
                    }
                }

                switch (dco.SetConfigSender(id))
                {

                    // Values 0 to 2 show the fixed system names.
                    case 0:

                        secondBtn.Text = new ComboData(0, Lang.GetString("SERV_MSG_SYSTEM1")).ToString();

                        break;

                    case 1:

                        secondBtn.Text = new ComboData(1, Lang.GetString("SERV_MSG_SYSTEM2")).ToString();

                        break;

                    case 2:

                        secondBtn.Text = new ComboData(2, Lang.GetString("SERV_MSG_SYSTEM3")).ToString();

                        break;

                    // Values 3 to 10 all show analog input config entry value - 3, with that
                    // number in ComboData; for example 5 gives m_AIConfig[2]. Values above 10
                    // leave the text unchanged.
                    case 3:

                        secondBtn.Text = new ComboData(msg_System1Index - 3, m_JalreRo.m_AIConfig[msg_System1Index - 3].name).ToString(); 

                        break;
                    case 4:

                        secondBtn.Text = new ComboData(msg_System1Index - 3, m_JalreRo.m_AIConfig[msg_System1Index - 3].name).ToString();

                        break;

                    case 5:

                        secondBtn.Text = new ComboData(msg_System1Index - 3, m_JalreRo.m_AIConfig[msg_System1Index - 3].name).ToString(); 

                        break;

                    case 6:

                        secondBtn.Text = new ComboData(msg_System1Index - 3, m_JalreRo.m_AIConfig[msg_System1Index - 3].name).ToString(); 

                        break;

                    case 7:

                        secondBtn.Text = new ComboData(msg_System1Index - 3, m_JalreRo.m_AIConfig[msg_System1Index - 3].name).ToString(); 

                        break;

                    case 8:

                        secondBtn.Text = new ComboData(msg_System1Index - 3, m_JalreRo.m_AIConfig[msg_System1Index - 3].name).ToString(); 

                        break;

                    case 9:

                        secondBtn.Text = new ComboData(msg_System1Index - 3, m_JalreRo.m_AIConfig[msg_System1Index - 3].name).ToString(); 

                        break;

                    case 10:

                        secondBtn.Text = new ComboData(msg_System1Index - 3, m_JalreRo.m_AIConfig[msg_System1Index - 3].name).ToString(); 

                        break;

                }
                //---- If OK, button indicating type becomes the type chosen.
            }
            dco.Dispose();

            //
            // Save state if we aren't loading anything new.
            //---------------------------------------------------
            if (bLoading)
            {
                return;
            }

            // As in the type handler, this runs after a cancelled dialog too.
            SaveScreen();
            this.ConfigChanged = true;
        }
        /// <summary>
        ///  This event handler is called whenever the user made a change to any controls detailed to Service messages.
        ///  This will disable Apply button and Default button and turn ConfigChanged to true,  store the
        ///  values from screen to m_ServiceMessage array immediatley.
        /// </summary>


        private void OnSelChangeSystem(object sender, EventArgs e)
        {

            // Ignores changes made while LoadScreen fills the screen.
            if (bLoading)
            {
                return;
            }

            SaveScreen();
            this.ConfigChanged = true;
        }

        /// <summary>
        ///  This event handler is called whenever the user enters a numeric field textbox.
        /// </summary>
        private void OnSetFocus(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;

            // Read-only boxes such as the next-message fields never open input.
            if (textbox.ReadOnly == true) return;
            
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                // Cause focus to move to ensure KillFocus event of control takes, 
                // which initiates user input.
                //----------------------------------------
                this.btnType1.Focus();

                // Input numbers get a range that depends on the slot's type; other numeric fields
                // use GetNumericInput without explicit bounds.
                if (textbox.Name.StartsWith("textInput"))
                {
                    int lower = 1;
                    // Default range 1 to 6 applies to types other than 2 and 4.
                    int upper = 6;
                    int index = textbox.Name[textbox.Name.Length - 1] - '1';
                    // msgIndex picks the entry whose stored cm decides the limit, so a cm edit
                    // must already be saved, which this handler does after each accepted entry.
                    int msgIndex = index + selection * 2;

                    // Type index 4 is the one shown as DIGITAL_OUTPUT: the limit is 16 when
                    // TBus.IsCMX is true for the cm, else 40, the same limits SaveData checks.
                    if ((index == 0 && this.msg_Type1Index == 4) || (index == 1 && this.msg_Type2Index == 4)) //DO Max
                    {
                        upper = m_MainForm.m_TickLoop.TBus.IsCMX(m_ServiceMessage[msgIndex].cm) ? 16 : 40;
                    }
                    else if ((index == 0 && this.msg_Type1Index == 2) || (index == 1 && this.msg_Type2Index == 2)) //DI Max
                    {
                        upper = m_MainForm.m_TickLoop.TBus.IsCMX(m_ServiceMessage[msgIndex].cm) ? 2 : 6;
                    }

                    // Only when the input call returns true is the page marked changed and the
                    // screen written back.
                    if (Input.GetNumericInput(lower, upper, 0, (Control)sender, m_JalreRo))
                    {
                        this.ConfigChanged = true;
                        SaveScreen();
                    }
                }
                else if (Input.GetNumericInput((Control)sender, m_JalreRo))
                {
                    this.ConfigChanged = true;
                    SaveScreen();
                }

                // Clearing the guard lets the same box open input again the next time it gains
                // focus.
                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Text counterpart of OnSetFocus for the message boxes, with the same re-entry guard and
        /// the same focus move to btnType1.
        /// </summary>
        private void OnSetFocusMessage(object sender, EventArgs e)
        {
            TextBox textbox = (TextBox)sender;

           
            if (textbox.ReadOnly == true) return;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                this.btnType1.Focus();

                if (Input.GetTextInput((Control)sender))
                {
                    this.ConfigChanged = true;
                    SaveScreen();
                }
                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Writes the screen back after a date change unless LoadScreen is filling the controls.
        /// </summary>
        private void OnDateChanged(object sender, EventArgs e)
        {
            if (bLoading)
            {
                return;
            }
            
            this.ConfigChanged = true;
            SaveScreen();
        }
        /// <summary>
        ///  Invoked when the reset button is clicked.
        /// The Next Maintenance value is set to start from first and the m_bNeedReset flag is set to true.
        /// </summary>
        private void OnClickReset(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Slot from the last character of "btnReset1" or "btnReset2", then the message index
            // within the visible pair.
            int index = btn.Name[btn.Name.Length - 1] - '1';
            int index1 = index + selection * 2;

            // Example: interval 500 shows "500h" in the next-message box and sets the local time
            // left to 500; the configuration changes only when SaveData applies the queued reset.
            textNext[index].Text = textInterval[index].Text;
            m_SrvMsgTimeLeft[index1] = (int)m_ServiceMessage[index1].interval;
            bNeedReset[index1] = true;
            this.ConfigChanged = true;
        }
        /// <summary>
        ///  Changes the selection of radio buttons.
        /// </summary>
        private void OnChangeMsgSel(object sender, System.EventArgs e)
        {
            // The radio buttons are checked in order, so if none of the first three is checked the
            // last pair (3) is chosen.
            int old_selection = selection;
            int new_selection;
            if (radioMsg1.Checked)
            {
                new_selection = 0;
            }
            else if (radioMsg2.Checked)
            {
                new_selection = 1;
            }
            else if (radioMsg3.Checked)
            {
                new_selection = 2;
            }
            else
            {
                new_selection = 3;
            }

            // The screen reloads only on a real change. Edits need no save here, because every
            // edit handler already wrote them to the local array through SaveScreen.
            if (new_selection != old_selection)
            {
                this.selection = new_selection;
                LoadScreen();

                int Temp = this.selection * 2; //Temp = the serial position of the first service message of current page

                UpdateControls(0, this.m_ServiceMessage[Temp].type);
                UpdateControls(1, this.m_ServiceMessage[Temp + 1].type);
            }
        }

        /// <summary>
        ///  Show the dats selector and set the date selected.
        /// </summary>
        private void setSrvMsgDate(object sender, System.EventArgs e)
        {
            int nScreenNum; //1-based serial number of the button on the page.
            
            Button btnMessageDate = sender as Button;
            // "btnServiceDate1".Substring(14) is "1"; the 1-based number is parsed from the name.
            nScreenNum = Int32.Parse(btnMessageDate.Name.Substring(14));
            
            DateTime ServiceDateTime;
            try
            {
                // Unparsable button text, such as the designer's "Date", falls back to the current
                // time as the selector's start value.
                ServiceDateTime = Convert.ToDateTime(btnMessageDate.Text);
            }
            catch
            {
                ServiceDateTime = DateTime.Now;
            }
            DateTimeSelector timeSelector = new DateTimeSelector(ServiceDateTime, true, true, true, this.m_JalreRo);
            DialogResult dateResult = timeSelector.ShowDialog();
            // ChosenDateTime is read before Dispose; the button text changes only on OK.
            DateTime chosenDate = timeSelector.ChosenDateTime;
            timeSelector.Dispose();
            if (dateResult == DialogResult.OK)
            {
                btnMessageDate.Text = chosenDate.ToShortDateString();
           
                // The date text is updated even while loading; only the write-back is skipped
                // then.
                if (bLoading) return;
                this.ConfigChanged = true;
                SaveScreen();
            }
        }
      
        /// <summary>
        /// Range check used by SaveData: digital input allows 1 to 2 or 1 to 6 and digital output 1
        /// to 16 or 1 to 40, the smaller limit when TBus.IsCMX is true for the cm; every other type
        /// passes.
        /// </summary>
        private bool CheckServiceMessageCofiguration(int nServNum, 
                                                                                               JalreRo.SRV_MSG_TYPES type,
                                                                                               byte nCM,
                                                                                               int nIO)
        {
            bool bRet = true;
            if (type == JalreRo.SRV_MSG_TYPES.DIGITAL_INPUT)
            {
                int nMaxIONum = m_MainForm.m_TickLoop.TBus.IsCMX(nCM) ? 2 : 6;
                if (nIO < 1 || nIO > nMaxIONum)
                {
                    bRet = false;
                }
            }
            else if (type == JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT)
            {
                int nMaxIONum = m_MainForm.m_TickLoop.TBus.IsCMX(nCM) ? 16 : 40;
                if (nIO < 1 || nIO > nMaxIONum)
                {
                    bRet = false;
                }
            }

            return bRet;
        }

     
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed resources are released only on an explicit Dispose, not from a finalizer;
            // the base class always runs.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose( );
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support; do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {

            this.lblType1 = new System.Windows.Forms.Label();
            this.lblMsgInterval1 = new System.Windows.Forms.Label();
            this.lblNextMsg1 = new System.Windows.Forms.Label();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.lblCM1 = new System.Windows.Forms.Label();
            this.lblInput1 = new System.Windows.Forms.Label();
            this.lblRunTimeSystem1 = new System.Windows.Forms.Label();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.textInterval1 = new System.Windows.Forms.TextBox();
            this.textCM1 = new System.Windows.Forms.TextBox();
            this.textInput1 = new System.Windows.Forms.TextBox();
            this.textMessage1 = new System.Windows.Forms.TextBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.textNext1 = new System.Windows.Forms.TextBox();
            this.btnReset1 = new System.Windows.Forms.Button();
            this.btnReset2 = new System.Windows.Forms.Button();
            this.textNext2 = new System.Windows.Forms.TextBox();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.textMessage2 = new System.Windows.Forms.TextBox();
            this.textInput2 = new System.Windows.Forms.TextBox();
            this.textCM2 = new System.Windows.Forms.TextBox();
            this.textInterval2 = new System.Windows.Forms.TextBox();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.lblRunTimeSystem2 = new System.Windows.Forms.Label();
            this.lblInput2 = new System.Windows.Forms.Label();
            this.lblCM2 = new System.Windows.Forms.Label();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.lblNextMsg2 = new System.Windows.Forms.Label();
            this.lblMsgInterval2 = new System.Windows.Forms.Label();
            this.lblType2 = new System.Windows.Forms.Label();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.radioMsg4 = new System.Windows.Forms.RadioButton();
            this.radioMsg3 = new System.Windows.Forms.RadioButton();
            this.radioMsg2 = new System.Windows.Forms.RadioButton();
            this.radioMsg1 = new System.Windows.Forms.RadioButton();
            this.btnType1 = new System.Windows.Forms.Button();
            this.btnType2 = new System.Windows.Forms.Button();
            this.btnSystem1 = new System.Windows.Forms.Button();
            this.btnSystem2 = new System.Windows.Forms.Button();
            this.btnServiceDate1 = new System.Windows.Forms.Button();
            this.btnServiceDate2 = new System.Windows.Forms.Button();
            this.panelSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblType1
            // 
            this.lblType1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblType1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblType1.Location = new System.Drawing.Point(211, 43);
            this.lblType1.Name = "lblType1";
            this.lblType1.Size = new System.Drawing.Size(100, 20);
            this.lblType1.Text = "Type";
            // 
            // lblMsgInterval1
            // 
            this.lblMsgInterval1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMsgInterval1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsgInterval1.Location = new System.Drawing.Point(171, 155);
            this.lblMsgInterval1.Name = "lblMsgInterval1";
            this.lblMsgInterval1.Size = new System.Drawing.Size(112, 20);
            this.lblMsgInterval1.Text = "Message Interval";
            // 
            // lblNextMsg1
            // 
            this.lblNextMsg1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblNextMsg1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNextMsg1.Location = new System.Drawing.Point(171, 211);
            this.lblNextMsg1.Name = "lblNextMsg1";
            this.lblNextMsg1.Size = new System.Drawing.Size(100, 20);
            this.lblNextMsg1.Text = "Next Message";
            // 
            // lblDate1
            // 
            this.lblDate1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblDate1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDate1.Location = new System.Drawing.Point(289, 155);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(100, 20);
            this.lblDate1.Text = "Date";
            // 
            // lblCM1
            // 
            this.lblCM1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCM1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCM1.Location = new System.Drawing.Point(289, 99);
            this.lblCM1.Name = "lblCM1";
            this.lblCM1.Size = new System.Drawing.Size(30, 20);
            this.lblCM1.Text = "CM";
            // 
            // lblInput1
            // 
            this.lblInput1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblInput1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInput1.Location = new System.Drawing.Point(360, 99);
            this.lblInput1.Name = "lblInput1";
            this.lblInput1.Size = new System.Drawing.Size(47, 20);
            this.lblInput1.Text = "Input";
            // 
            // lblRunTimeSystem1
            // 
            this.lblRunTimeSystem1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblRunTimeSystem1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblRunTimeSystem1.Location = new System.Drawing.Point(171, 99);
            this.lblRunTimeSystem1.Name = "lblRunTimeSystem1";
            this.lblRunTimeSystem1.Size = new System.Drawing.Size(112, 20);
            this.lblRunTimeSystem1.Text = "Run Time System";
            // 
            // lblMsg1
            // 
            this.lblMsg1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMsg1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsg1.Location = new System.Drawing.Point(171, 267);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(131, 20);
            this.lblMsg1.Text = "Message";
            // 
            // textInterval1
            // 
            this.textInterval1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textInterval1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInterval1.Location = new System.Drawing.Point(171, 178);
            this.textInterval1.Name = "textInterval1";
            this.textInterval1.Size = new System.Drawing.Size(100, 26);
            this.textInterval1.TabIndex = 15;
            this.textInterval1.TabStop = false;
            this.textInterval1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textCM1
            // 
            this.textCM1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textCM1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCM1.Location = new System.Drawing.Point(289, 122);
            this.textCM1.Name = "textCM1";
            this.textCM1.Size = new System.Drawing.Size(39, 26);
            this.textCM1.TabIndex = 16;
            this.textCM1.TabStop = false;
            this.textCM1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textInput1
            // 
            this.textInput1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textInput1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInput1.Location = new System.Drawing.Point(360, 122);
            this.textInput1.Name = "textInput1";
            this.textInput1.Size = new System.Drawing.Size(47, 26);
            this.textInput1.TabIndex = 17;
            this.textInput1.TabStop = false;
            this.textInput1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textMessage1
            // 
            this.textMessage1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textMessage1.Location = new System.Drawing.Point(171, 290);
            this.textMessage1.Name = "textMessage1";
            this.textMessage1.Size = new System.Drawing.Size(218, 26);
            this.textMessage1.TabIndex = 19;
            this.textMessage1.TabStop = false;
            this.textMessage1.GotFocus += new System.EventHandler(this.OnSetFocusMessage);
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMessage1.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblMessage1.Location = new System.Drawing.Point(163, 16);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(250, 306);
            this.lblMessage1.Text = "Service Message 1";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textNext1
            // 
            this.textNext1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textNext1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNext1.Location = new System.Drawing.Point(171, 234);
            this.textNext1.Name = "textNext1";
            this.textNext1.ReadOnly = true;
            this.textNext1.Size = new System.Drawing.Size(100, 26);
            this.textNext1.TabIndex = 21;
            this.textNext1.TabStop = false;
            // 
            // btnReset1
            // 
            this.btnReset1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnReset1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnReset1.Location = new System.Drawing.Point(299, 230);
            this.btnReset1.Name = "btnReset1";
            this.btnReset1.Size = new System.Drawing.Size(108, 40);
            this.btnReset1.TabIndex = 22;
            this.btnReset1.Text = "Reset";
            this.btnReset1.Click += new System.EventHandler(this.OnClickReset);
            // 
            // btnReset2
            // 
            this.btnReset2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnReset2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnReset2.Location = new System.Drawing.Point(570, 230);
            this.btnReset2.Name = "btnReset2";
            this.btnReset2.Size = new System.Drawing.Size(108, 40);
            this.btnReset2.TabIndex = 40;
            this.btnReset2.Text = "Reset";
            this.btnReset2.Click += new System.EventHandler(this.OnClickReset);
            // 
            // textNext2
            // 
            this.textNext2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textNext2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNext2.Location = new System.Drawing.Point(442, 234);
            this.textNext2.Name = "textNext2";
            this.textNext2.ReadOnly = true;
            this.textNext2.Size = new System.Drawing.Size(100, 26);
            this.textNext2.TabIndex = 39;
            this.textNext2.TabStop = false;
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMessage2.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblMessage2.Location = new System.Drawing.Point(434, 16);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(250, 306);
            this.lblMessage2.Text = "Service Message 2";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textMessage2
            // 
            this.textMessage2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textMessage2.Location = new System.Drawing.Point(442, 290);
            this.textMessage2.Name = "textMessage2";
            this.textMessage2.Size = new System.Drawing.Size(218, 26);
            this.textMessage2.TabIndex = 38;
            this.textMessage2.TabStop = false;
            this.textMessage2.GotFocus += new System.EventHandler(this.OnSetFocusMessage);
            // 
            // textInput2
            // 
            this.textInput2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textInput2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInput2.Location = new System.Drawing.Point(631, 122);
            this.textInput2.Name = "textInput2";
            this.textInput2.Size = new System.Drawing.Size(47, 26);
            this.textInput2.TabIndex = 36;
            this.textInput2.TabStop = false;
            this.textInput2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textCM2
            // 
            this.textCM2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textCM2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCM2.Location = new System.Drawing.Point(560, 122);
            this.textCM2.Name = "textCM2";
            this.textCM2.Size = new System.Drawing.Size(39, 26);
            this.textCM2.TabIndex = 35;
            this.textCM2.TabStop = false;
            this.textCM2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // textInterval2
            // 
            this.textInterval2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textInterval2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInterval2.Location = new System.Drawing.Point(442, 178);
            this.textInterval2.Name = "textInterval2";
            this.textInterval2.Size = new System.Drawing.Size(100, 26);
            this.textInterval2.TabIndex = 34;
            this.textInterval2.TabStop = false;
            this.textInterval2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblMsg2
            // 
            this.lblMsg2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMsg2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsg2.Location = new System.Drawing.Point(442, 267);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(131, 20);
            this.lblMsg2.Text = "Message";
            // 
            // lblRunTimeSystem2
            // 
            this.lblRunTimeSystem2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblRunTimeSystem2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblRunTimeSystem2.Location = new System.Drawing.Point(442, 99);
            this.lblRunTimeSystem2.Name = "lblRunTimeSystem2";
            this.lblRunTimeSystem2.Size = new System.Drawing.Size(112, 20);
            this.lblRunTimeSystem2.Text = "Run Time System";
            // 
            // lblInput2
            // 
            this.lblInput2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblInput2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInput2.Location = new System.Drawing.Point(631, 99);
            this.lblInput2.Name = "lblInput2";
            this.lblInput2.Size = new System.Drawing.Size(47, 20);
            this.lblInput2.Text = "Input";
            // 
            // lblCM2
            // 
            this.lblCM2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCM2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCM2.Location = new System.Drawing.Point(560, 99);
            this.lblCM2.Name = "lblCM2";
            this.lblCM2.Size = new System.Drawing.Size(30, 20);
            this.lblCM2.Text = "CM";
            // 
            // lblDate2
            // 
            this.lblDate2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblDate2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDate2.Location = new System.Drawing.Point(560, 155);
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.Size = new System.Drawing.Size(88, 20);
            this.lblDate2.Text = "Date";
            // 
            // lblNextMsg2
            // 
            this.lblNextMsg2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblNextMsg2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNextMsg2.Location = new System.Drawing.Point(442, 211);
            this.lblNextMsg2.Name = "lblNextMsg2";
            this.lblNextMsg2.Size = new System.Drawing.Size(100, 20);
            this.lblNextMsg2.Text = "Next Message";
            // 
            // lblMsgInterval2
            // 
            this.lblMsgInterval2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMsgInterval2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMsgInterval2.Location = new System.Drawing.Point(442, 155);
            this.lblMsgInterval2.Name = "lblMsgInterval2";
            this.lblMsgInterval2.Size = new System.Drawing.Size(112, 20);
            this.lblMsgInterval2.Text = "Message Interval";
            // 
            // lblType2
            // 
            this.lblType2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblType2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblType2.Location = new System.Drawing.Point(482, 43);
            this.lblType2.Name = "lblType2";
            this.lblType2.Size = new System.Drawing.Size(100, 20);
            this.lblType2.Text = "Type";
            // 
            // panelSelect
            // 
            this.panelSelect.BackColor = System.Drawing.Color.SteelBlue;
            this.panelSelect.Controls.Add(this.radioMsg4);
            this.panelSelect.Controls.Add(this.radioMsg3);
            this.panelSelect.Controls.Add(this.radioMsg2);
            this.panelSelect.Controls.Add(this.radioMsg1);
            this.panelSelect.Location = new System.Drawing.Point(11, 66);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(146, 165);
            // 
            // radioMsg4
            // 
            this.radioMsg4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMsg4.Location = new System.Drawing.Point(3, 124);
            this.radioMsg4.Name = "radioMsg4";
            this.radioMsg4.Size = new System.Drawing.Size(130, 30);
            this.radioMsg4.TabIndex = 3;
            this.radioMsg4.TabStop = false;
            this.radioMsg4.Text = "Messages 7-8";
            this.radioMsg4.Click += new System.EventHandler(this.OnChangeMsgSel);
            // 
            // radioMsg3
            // 
            this.radioMsg3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMsg3.Location = new System.Drawing.Point(3, 85);
            this.radioMsg3.Name = "radioMsg3";
            this.radioMsg3.Size = new System.Drawing.Size(130, 30);
            this.radioMsg3.TabIndex = 2;
            this.radioMsg3.TabStop = false;
            this.radioMsg3.Text = "Messages 5-6";
            this.radioMsg3.Click += new System.EventHandler(this.OnChangeMsgSel);
            // 
            // radioMsg2
            // 
            this.radioMsg2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMsg2.Location = new System.Drawing.Point(3, 46);
            this.radioMsg2.Name = "radioMsg2";
            this.radioMsg2.Size = new System.Drawing.Size(130, 30);
            this.radioMsg2.TabIndex = 1;
            this.radioMsg2.TabStop = false;
            this.radioMsg2.Text = "Messages 3-4";
            this.radioMsg2.Click += new System.EventHandler(this.OnChangeMsgSel);
            // 
            // radioMsg1
            // 
            this.radioMsg1.Checked = true;
            this.radioMsg1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioMsg1.Location = new System.Drawing.Point(3, 7);
            this.radioMsg1.Name = "radioMsg1";
            this.radioMsg1.Size = new System.Drawing.Size(130, 30);
            this.radioMsg1.TabIndex = 0;
            this.radioMsg1.TabStop = false;
            this.radioMsg1.Text = "Messages 1-2";
            this.radioMsg1.Click += new System.EventHandler(this.OnChangeMsgSel);
            // 
            // btnType1
            // 
            this.btnType1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnType1.Location = new System.Drawing.Point(211, 66);
            this.btnType1.Name = "btnType1";
            this.btnType1.Size = new System.Drawing.Size(138, 26);
            this.btnType1.TabIndex = 59;
            this.btnType1.Text = "Type1";
            this.btnType1.Click += new System.EventHandler(this.Msg_OnTypeChangeClick);
            // 
            // btnType2
            // 
            this.btnType2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnType2.Location = new System.Drawing.Point(482, 66);
            this.btnType2.Name = "btnType2";
            this.btnType2.Size = new System.Drawing.Size(138, 26);
            this.btnType2.TabIndex = 60;
            this.btnType2.Text = "Type2";
            this.btnType2.Click += new System.EventHandler(this.Msg_OnTypeChangeClick);
            // 
            // btnSystem1
            // 
            this.btnSystem1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSystem1.Location = new System.Drawing.Point(171, 122);
            this.btnSystem1.Name = "btnSystem1";
            this.btnSystem1.Size = new System.Drawing.Size(100, 26);
            this.btnSystem1.TabIndex = 80;
            this.btnSystem1.Text = "System1";
            this.btnSystem1.Click += new System.EventHandler(this.Msg_OnSystemChangeClick);
            // 
            // btnSystem2
            // 
            this.btnSystem2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSystem2.Location = new System.Drawing.Point(442, 122);
            this.btnSystem2.Name = "btnSystem2";
            this.btnSystem2.Size = new System.Drawing.Size(100, 26);
            this.btnSystem2.TabIndex = 81;
            this.btnSystem2.Text = "System2";
            this.btnSystem2.Click += new System.EventHandler(this.Msg_OnSystemChangeClick);
            // 
            // btnServiceDate1
            // 
            this.btnServiceDate1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnServiceDate1.Location = new System.Drawing.Point(289, 177);
            this.btnServiceDate1.Name = "btnServiceDate1";
            this.btnServiceDate1.Size = new System.Drawing.Size(118, 27);
            this.btnServiceDate1.TabIndex = 101;
            this.btnServiceDate1.Text = "Date";
            this.btnServiceDate1.Click += new System.EventHandler(this.setSrvMsgDate);
            // 
            // btnServiceDate2
            // 
            this.btnServiceDate2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnServiceDate2.Location = new System.Drawing.Point(560, 178);
            this.btnServiceDate2.Name = "btnServiceDate2";
            this.btnServiceDate2.Size = new System.Drawing.Size(118, 27);
            this.btnServiceDate2.TabIndex = 102;
            this.btnServiceDate2.Text = "Date";
            this.btnServiceDate2.Click += new System.EventHandler(this.setSrvMsgDate);
            // 
            // ServiceMsgPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnServiceDate2);
            this.Controls.Add(this.btnServiceDate1);
            this.Controls.Add(this.btnSystem2);
            this.Controls.Add(this.btnSystem1);
            this.Controls.Add(this.btnType2);
            this.Controls.Add(this.btnType1);
            this.Controls.Add(this.panelSelect);
            this.Controls.Add(this.btnReset2);
            this.Controls.Add(this.textNext2);
            this.Controls.Add(this.textMessage2);
            this.Controls.Add(this.textInput2);
            this.Controls.Add(this.textCM2);
            this.Controls.Add(this.textInterval2);
            this.Controls.Add(this.lblMsg2);
            this.Controls.Add(this.lblRunTimeSystem2);
            this.Controls.Add(this.lblInput2);
            this.Controls.Add(this.lblCM2);
            this.Controls.Add(this.lblDate2);
            this.Controls.Add(this.lblNextMsg2);
            this.Controls.Add(this.lblMsgInterval2);
            this.Controls.Add(this.lblType2);
            this.Controls.Add(this.btnReset1);
            this.Controls.Add(this.textNext1);
            this.Controls.Add(this.textMessage1);
            this.Controls.Add(this.textInput1);
            this.Controls.Add(this.textCM1);
            this.Controls.Add(this.textInterval1);
            this.Controls.Add(this.lblMsg1);
            this.Controls.Add(this.lblRunTimeSystem1);
            this.Controls.Add(this.lblInput1);
            this.Controls.Add(this.lblCM1);
            this.Controls.Add(this.lblDate1);
            this.Controls.Add(this.lblNextMsg1);
            this.Controls.Add(this.lblMsgInterval1);
            this.Controls.Add(this.lblType1);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblMessage2);
            this.Name = "ServiceMsgPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.panelSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
