/*
 * Runs the export wizard, whose steps fill in the public fields, then either copies one program
 * file or writes selected logged data as a CSV file. Export chooses the path from m_iOptions. Each
 * path builds a status object from the wizard's fields, queues a worker on the thread pool and
 * shows a modal ProgressWindow, which the worker drives through Begin, SetText, Increment and End.
 * The data path first copies every setting into its own struct, so the worker reads no wizard
 * fields. The worker writes a header whose column order matches the order in which log types and
 * sub-channels are collected. It then asks the tick loop's data log for samples in that range and
 * writes one row per timestamp.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Threading;
using JalreRo;
using WizardBase;
using GarsaRex.Progress;

namespace GarsaRex.ExportWizard
{
    public class ExportWizard : BaseWizard
    {
        /// <summary>
        /// Variable designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Private variable(s)
        #endregion

        #region Public/Protected variable(s)

        // The JalreRo reference
        private Config m_Config;

        // Reference to the Tick Loop
        private TickLoop m_Tick;

        //Has alrms been checked
        public bool m_bThermAlarms;

        // Options: 0 = Export program, 1 = Export Data
        public int m_iOptions = 1;

        // Selected program name
        public string m_strSelectedProgram = "";

        // Destination path
        public string m_strDestinationPath = "";

        // Analog inputs to export
        public bool[] m_bProcVar = new bool[4];
        public bool[] m_bSetpoint = new bool[4];
        public bool[] m_bThrottle = new bool[4];
        public bool[] m_bMonChan = new bool[16];
        public bool[] m_bIntChan = new bool[4];

        // Refrigeration circuits to export
        public bool[] m_bRefrigSys = new bool[4];

        // Date range
        public DateTime m_StartDate = DateTime.Now.AddHours(-1);
        /// <summary>
        /// By default the range runs from one hour before to one hour after the moment the wizard
        /// is built.
        /// </summary>
        public DateTime m_EndDate = DateTime.Now.AddHours(1);

        // Log interval
        public float m_fLogInterval = 0.1f;

        // Comment
        public string m_strComment = "";

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(488, 365);
            this.ControlBox = false;
            this.FirstStepName = "ExportWiz_Intro";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportWizard";
            this.Text = "Export Wizard";
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// The flag arrays already start false; the loop sets them again so the starting state is
        /// explicit. Each pass clears one entry of every 4-element array and four entries of the
        /// 16-element monitor array, at i, i+4, i+8 and i+12, so four passes reach monitor indexes
        /// 0 to 15.
        /// </summary>
        public ExportWizard(Config ram, TickLoop tick)
            : base(ram)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // save these references
            m_Config = ram;
            m_Tick = tick;

            // Initialize configuration parameters here.
            for (int i = 0; i < 4; i++)
            {
                m_bProcVar[i] = false;
                m_bSetpoint[i] = false;
                m_bThrottle[i] = false;
                m_bIntChan[i] = false;
                m_bRefrigSys[i] = false;

                m_bMonChan[i] = false;
                m_bMonChan[i + 4] = false;
                m_bMonChan[i + 8] = false;
                m_bMonChan[i + 12] = false;
            }

            m_bThermAlarms = false;            


            // These are the steps that are to be added to the control
            //      The key MUST be unique (this is checked for at run-time).
            AddStep("ExportWiz_Intro", new ExportWiz_Intro(Globalization.Lang.GetString("ExportWiz_Intro_Title"), Globalization.Lang.GetString("ExportWiz_Intro_Desc")));
            // The first key must match FirstStepName set in InitializeComponent, and the other
            // steps link to each other by these key strings.
            AddStep("ExportWiz_ProgSelect", new ExportWiz_ProgSelect(Globalization.Lang.GetString("ExportWiz_ProgSelect_Title"),Globalization.Lang.GetString("ExportWiz_ProgSelect_Desc")));
            AddStep("ExportWiz_Destination", new ExportWiz_Destination(Globalization.Lang.GetString("ExportWiz_Destination_Title"),Globalization.Lang.GetString("ExportWiz_Destination_Desc")));
            AddStep("ExportWiz_DataSelect", new ExportWiz_DataSelect(Globalization.Lang.GetString("ExportWiz_DataSelect_Title"),Globalization.Lang.GetString("ExportWiz_DataSelect_Desc")));
            AddStep("ExportWiz_DataRange", new ExportWiz_DataRange(Globalization.Lang.GetString("ExportWiz_DataRange_Title"), Globalization.Lang.GetString("ExportWiz_DataRange_Desc")));
            AddStep("ExportWiz_Comment", new ExportWiz_Comment(Globalization.Lang.GetString("ExportWiz_Comment_Title"), Globalization.Lang.GetString("ExportWiz_Comment_Desc")));
            AddStep("ExportWiz_Finish", new ExportWiz_Finish(Globalization.Lang.GetString("ExportWiz_Finish_Title"), Globalization.Lang.GetString("ExportWiz_Finish_Desc")));
        }

        #endregion
        #region Properties
        /// <summary>
        /// Gives the steps access to the configuration and the tick loop passed to the constructor.
        /// </summary>
        public Config m_JalreRo
        {
            get { return m_Config; }
        }

        public TickLoop m_TickLoop
        {
            get { return m_Tick; }
        }

        #endregion
        /// <summary>
        /// Only 0 selects the program export; any other value, including the default 1, exports
        /// data.
        /// </summary>
        public void Export()
        {
            if (m_iOptions == 0)
                ExportProgram();
            else
                ExportData();
        }

        #region Private Methods

        private void ExportProgram()
        {
            ProgressWindow progress = new ProgressWindow();
            progress.Text = Globalization.Lang.GetString("EXPORT_PROGRAM");
            ExportProgramStruct status = new ExportProgramStruct(m_strSelectedProgram, m_strDestinationPath, progress);
            // The copy runs on a pool thread, and ShowDialog blocks here until the progress window
            // closes. The window is disposed only after the dialog returns.
            ThreadPool.QueueUserWorkItem(ThreadedExportProgram, status);
            progress.ShowDialog();
            progress.Dispose();
        }

        /// <summary>
        /// Reads the whole source file into one buffer, then writes it one byte at a time so that
        /// each byte advances the progress bar by one. A 2,000-byte file gives a range of 0 to
        /// 2,000 and 2,000 increments.
        /// </summary>
        private void ThreadedExportProgram(object status)
        {
            ExportProgramStruct prog = (ExportProgramStruct)status;
            string strFile = Path.GetFileName(prog.DestinationFile);

            prog.ProgressCallback.SetText(String.Format(Globalization.Lang.GetString("EXPORTING_PROG"), strFile));

            FileStream fsRead = null;
            FileStream fsWrite = null;

            try
            {
                fsRead = File.OpenRead(prog.SourceFile);
                // FileMode.Create overwrites an existing destination file.
                fsWrite = File.Open(prog.DestinationFile, FileMode.Create);

                byte[] buf = new byte[fsRead.Length];

                prog.ProgressCallback.Begin(0, (int)fsRead.Length);

                fsRead.Read(buf, 0, (int)fsRead.Length);
                for (int i = 0; i < fsRead.Length; i++)
                {
                    fsWrite.Write(buf, i, 1);
                    prog.ProgressCallback.Increment(1);
                }

                prog.ProgressCallback.End();
            }
            catch
            {
                // Any failure, whether opening, reading or writing, ends the progress with an
                // error message in place of End.
                prog.ProgressCallback.EndWithError(Globalization.Lang.GetString("EXPORT_ERROR_CAPTION"), Globalization.Lang.GetString("EXPORT_ERROR"));
            }
            finally
            {
                // Both streams are closed even after a failure, and a stream that was never opened
                // stays null and is skipped.
                if (fsRead != null)
                    fsRead.Close();
                if (fsWrite != null)
                    fsWrite.Close();
            }
        }

        #endregion

        #region Private Export Data

        private void ExportData()
        {
            ProgressWindow progress = new ProgressWindow();
            progress.Text = Globalization.Lang.GetString("EXPORT_DATA");
            // The worker gets its own copy of every setting, so changes to the wizard's fields
            // after queuing do not affect the export.
            ExportDataStruct prog = new ExportDataStruct();
            // Same index scheme as in the constructor: four passes copy all 16 monitor flags by
            // using offsets of 0, 4, 8 and 12.
            for (int i = 0; i < 4; i++)
            {
                prog.m_bProcVar[i] = m_bProcVar[i];
                prog.m_bSetpoint[i] = m_bSetpoint[i];
                prog.m_bThrottle[i] = m_bThrottle[i];
                prog.m_bIntChan[i] = m_bIntChan[i];
                prog.m_bRefrigSys[i] = m_bRefrigSys[i];

                prog.m_bMonChan[i] = m_bMonChan[i];
                prog.m_bMonChan[i + 4] = m_bMonChan[i + 4];
                prog.m_bMonChan[i + 8] = m_bMonChan[i + 8];
                prog.m_bMonChan[i + 12] = m_bMonChan[i + 12];
            }
            prog.m_bThermAlarms = m_bThermAlarms;
            prog.m_StartDate = m_StartDate;
            prog.m_EndDate = m_EndDate;
            prog.m_fLogInterval = m_fLogInterval;
            prog.m_strComment = m_strComment;
            prog.m_strDestinationPath = m_strDestinationPath;
            prog.ProgressCallback = progress;
            ThreadPool.QueueUserWorkItem(ThreadedExportData, prog);
            progress.ShowDialog();
            progress.Dispose();
        }

        /// <summary>
        /// Writes the CSV in three parts: comment line, header, then data rows. Any exception shows
        /// an error text for four seconds, and End is called in every case.
        /// </summary>
        private void ThreadedExportData(object status)
        {
            ExportDataStruct prog = (ExportDataStruct)status;

            // These two lists are kept in step: each selected column adds one log type and one
            // sub-channel at the same index, in the same order as its header name.
            Collection<LOG_TYPE> logTypes = new Collection<LOG_TYPE>();
            Collection<byte> subChannels = new Collection<byte>();

            // Begin is called with no range; SetRange is set later, once the number of rows is
            // known.
            prog.ProgressCallback.Begin();
            prog.ProgressCallback.SetText(Globalization.Lang.GetString("EXPORTING_DATA"));

            try
            {
                // write comma seperated file (csv)
                using (StreamWriter sw = File.CreateText(prog.m_strDestinationPath))
                {
                    sw.Write(Globalization.Lang.GetString("COMMENT"));
                    sw.Write(":,");
                    sw.WriteLine(prog.m_strComment);

                    sw.WriteLine("");

                    // write header
                    sw.Write(Globalization.Lang.GetString("DATE"));
                    // Date and time become two columns, matching the two comma-separated parts
                    // each data row starts with.
                    sw.Write(", ");
                    sw.Write(Globalization.Lang.GetString("TIME"));
                    sw.Write(", ");

                    // determine configuration
                    for (byte i = 0; i < 4; i++)
                    {
                        // process variable?
                        if (prog.m_bProcVar[i])
                        {
                            // add log type and channel info
                            logTypes.Add(LOG_TYPE.PROCESS_VARIABLE1);
                            subChannels.Add(i);

                            // Each header name ends in a comma, so every line ends with a trailing
                            // separator.
                            sw.Write(m_JalreRo.m_AIConfig[i].name + ",");
                        }

                        //// setpoint?
                        if (prog.m_bSetpoint[i])
                        {
                            logTypes.Add(LOG_TYPE.SETPOINT1);
                            subChannels.Add(i);

                            sw.Write(m_JalreRo.m_AIConfig[i].name + " " +
                                Globalization.Lang.GetString("SETPOINT") + ",");
                        }

                        // throttle?
                        if (prog.m_bThrottle[i])
                        {
                            logTypes.Add(LOG_TYPE.THROTTLE1);
                            subChannels.Add(i);

                            sw.Write(m_JalreRo.m_AIConfig[i].name + " " +
                                Globalization.Lang.GetString("THROTTLE") + ",");
                        }

                    }

                    for (byte i = 0; i < 16; i++)
                    {
                        // monitor channel?
                        if (prog.m_bMonChan[i])
                        {
                            logTypes.Add(LOG_TYPE.MONITOR_CHANNEL_4_1);
                            subChannels.Add(i);

                            // Monitor channel names start at index 12 of the analog input
                            // configuration, so monitor channel 0 uses m_AIConfig[12]; the
                            // sub-channel recorded is still i.
                            sw.Write(m_JalreRo.m_AIConfig[i + 12].name + ",");
                        }
                    }

                    for (byte i = 0; i < 4; i++)
                    {
                        // internal channel?
                        if (prog.m_bIntChan[i])
                        {
                            logTypes.Add(LOG_TYPE.INTERNAL_CHANNEL_1);
                            subChannels.Add(i);

                            // Internal channel names come from configuration entries 4 to 7.
                            sw.Write(m_JalreRo.m_AIConfig[i + 4].name + ",");
                        }
                    }

                    // Reftig Circ
                    for (int i = 0; i < 4; i++)
                    {
                        // refrigeration sytem?
                        if (prog.m_bRefrigSys[i])
                        {
                            // One circuit adds eight pairs that share the circuit's log type,
                            // offset by i from REFRIG13_1, with sub-channels 0 to 7. These match
                            // the eight header names written below.
                            for (byte j = 0; j < 8; j++)
                            {
                                logTypes.Add(LOG_TYPE.REFRIG13_1 + (byte)i);
                                subChannels.Add(j);
                            }

                            // The circuit number in the header is zero-based, so circuit 0 gives
                            // "CM0:HSSP" and so on.
                            sw.Write(String.Format("CM{0:D}:HSSP, CM{0:D}:HSDP, CM{0:D}:LSSP, CM{0:D}:LSDP, CM{0:D}:HSST, CM{0:D}:HSDT, CM{0:D}:LSST, CM{0:D}:LSDT, ", i));
                        }
                    }

                    // Therm. Alarms
                    if (prog.m_bThermAlarms)
                    {
                        for (byte i = 0; i < 4; i++)
                        {
                            // Log type and sub-channel are both offset by i, while the header name
                            // is one-based: i = 0 gives "TA1".
                            logTypes.Add(LOG_TYPE.THERM_ALARM1 + i);
                            subChannels.Add(i);

                            sw.Write(String.Format("TA{0:D},", i + 1));
                        }
                    }

                    // Ends the header line before any data row is written.
                    sw.WriteLine("");


                    Collection<DateTime> dates;
                    Collection<float>[] values;
                    Collection<float> samples;
                    // The sample interval is passed as the last argument, and the collected log
                    // types and sub-channels choose the series.
                    m_TickLoop.DataLog.LoadPlotData(prog.m_StartDate, prog.m_EndDate, logTypes, subChannels,
                        out dates, out values, out samples, prog.m_fLogInterval);


                    // One step per date column plus one per value in each row. For example, 10
                    // timestamps and 3 series give a range of 40, and each row advances it by 4.
                    prog.ProgressCallback.SetRange(0, dates.Count * (values.Length + 1));

                    // write data
                    if (values.Length > 0 && dates.Count > 0)
                    {
                        for (int j = 0; j < dates.Count; j++)
                        {
                            // date and time columns (MM/dd/yyyy).
                            sw.Write(dates[j].ToString("MM/dd/yyyy,HH:mm:ss,"));
                            // In the format string, '/' and ':' follow the current culture's
                            // separators, while the commas are written as they are.
                            prog.ProgressCallback.Increment(1);

                            for (int i = 0; i < values.Length; i++)
                            {
                                // Values use the invariant culture with one decimal, so 12.345 is
                                // written as "12.3" and no locale comma breaks the CSV columns.
                                sw.Write(values[i][j].ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + ",");
                                prog.ProgressCallback.Increment(1);
                            }

                            sw.WriteLine("");
                        }
                    }
                }
            }
            catch
            {
                // An exception while setting the error text is swallowed, so the pause and End
                // still run.
                try
                {
                    prog.ProgressCallback.SetText(Globalization.Lang.GetString("ERROR_WRITING_DATA"));
                }
                catch
                {
                }
                // Keeps the error text on screen for four seconds before the progress window is
                // ended.
                Thread.Sleep(4000);
            }

            prog.ProgressCallback.End();
        }
        #endregion
    }
}
