/*
 * Shows live input and output buffer text for the serial, computer I/O and TCP links, together
 * with a newest-first list of logged communication errors, all read through m_JalreRo. While the
 * page is active, a timer refreshes the buffers on every tick and the error list on every tenth
 * tick. The buttons clear the error log, delete commlog.txt from UserPath, or export it. Export
 * copies the file on a thread-pool thread while a modal ProgressWindow on the UI thread shows the
 * progress.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using GarsaRex.ExportWizard;
using GarsaRex.Globalization;
using GarsaRex.Progress;
using GarsaRex.FileBrowser;
using GarsaRex.ComputerIO;

namespace GarsaRex.SysInfo
{
	public class CompIODiagnostics : GarsaRex.TabControlExtremePage
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblCOM1;
		private System.Windows.Forms.TextBox textSerialOutput;
		private System.Windows.Forms.TextBox textSerialInput;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textTCPOutput;
		private System.Windows.Forms.TextBox textTCPInput;
		private System.Windows.Forms.Label lblTCP;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox textCMOutput;
		private System.Windows.Forms.TextBox textCMInput;
		private System.Windows.Forms.Label lblCIO;
		private System.Windows.Forms.Label lblInputBuffer;
		private System.Windows.Forms.Label lblOutputBuffer;
		private System.Windows.Forms.ListView listCommErrors;
		private System.Windows.Forms.ColumnHeader colTime;
		private System.Windows.Forms.ColumnHeader colInterface;
		private System.Windows.Forms.ColumnHeader colBuffer;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.ColumnHeader colError;
		private System.Windows.Forms.Timer tmr_Update;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panelBuffers;
		private System.Windows.Forms.Label lblIOBuffers;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblErrorLog;

		/// <summary>
		/// Counts timer ticks since the last error-list refresh and returns to 0 after the tenth.
		/// </summary>
		private int counter = 0;
		/// <summary>
		/// The error count shown by the last rebuild, compared with the live count to decide
		/// whether the list needs rebuilding.
		/// </summary>
		private int num_errors = 0;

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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.textSerialOutput = new System.Windows.Forms.TextBox();
			this.textSerialInput = new System.Windows.Forms.TextBox();
			this.lblCOM1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textTCPOutput = new System.Windows.Forms.TextBox();
			this.textTCPInput = new System.Windows.Forms.TextBox();
			this.lblTCP = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.textCMOutput = new System.Windows.Forms.TextBox();
			this.textCMInput = new System.Windows.Forms.TextBox();
			this.lblCIO = new System.Windows.Forms.Label();
			this.lblInputBuffer = new System.Windows.Forms.Label();
			this.lblOutputBuffer = new System.Windows.Forms.Label();
			this.listCommErrors = new System.Windows.Forms.ListView();
			this.colTime = new System.Windows.Forms.ColumnHeader();
			this.colInterface = new System.Windows.Forms.ColumnHeader();
			this.colBuffer = new System.Windows.Forms.ColumnHeader();
			this.colError = new System.Windows.Forms.ColumnHeader();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.tmr_Update = new System.Windows.Forms.Timer();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panelBuffers = new System.Windows.Forms.Panel();
			this.lblIOBuffers = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblErrorLog = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelBuffers.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SteelBlue;
			this.panel1.Controls.Add(this.textSerialOutput);
			this.panel1.Controls.Add(this.textSerialInput);
			this.panel1.Controls.Add(this.lblCOM1);
			this.panel1.Location = new System.Drawing.Point(495, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(183, 83);
			this.panel1.Visible = false;
			// 
			// textSerialOutput
			// 
			this.textSerialOutput.Location = new System.Drawing.Point(7, 55);
			this.textSerialOutput.Name = "textSerialOutput";
			this.textSerialOutput.Size = new System.Drawing.Size(167, 23);
			this.textSerialOutput.TabIndex = 2;
			this.textSerialOutput.TabStop = false;
			// 
			// textSerialInput
			// 
			this.textSerialInput.Location = new System.Drawing.Point(7, 26);
			this.textSerialInput.Name = "textSerialInput";
			this.textSerialInput.Size = new System.Drawing.Size(167, 23);
			this.textSerialInput.TabIndex = 1;
			this.textSerialInput.TabStop = false;
			// 
			// lblCOM1
			// 
			this.lblCOM1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblCOM1.Location = new System.Drawing.Point(3, 3);
			this.lblCOM1.Name = "lblCOM1";
			this.lblCOM1.Size = new System.Drawing.Size(163, 20);
			this.lblCOM1.Text = "COM1";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.SteelBlue;
			this.panel2.Controls.Add(this.textTCPOutput);
			this.panel2.Controls.Add(this.textTCPInput);
			this.panel2.Controls.Add(this.lblTCP);
			this.panel2.Location = new System.Drawing.Point(117, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(183, 83);
			// 
			// textTCPOutput
			// 
			this.textTCPOutput.Location = new System.Drawing.Point(7, 55);
			this.textTCPOutput.Name = "textTCPOutput";
			this.textTCPOutput.Size = new System.Drawing.Size(167, 23);
			this.textTCPOutput.TabIndex = 2;
			this.textTCPOutput.TabStop = false;
			// 
			// textTCPInput
			// 
			this.textTCPInput.Location = new System.Drawing.Point(7, 26);
			this.textTCPInput.Name = "textTCPInput";
			this.textTCPInput.Size = new System.Drawing.Size(167, 23);
			this.textTCPInput.TabIndex = 1;
			this.textTCPInput.TabStop = false;
			// 
			// lblTCP
			// 
			this.lblTCP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTCP.Location = new System.Drawing.Point(3, 3);
			this.lblTCP.Name = "lblTCP";
			this.lblTCP.Size = new System.Drawing.Size(163, 20);
			this.lblTCP.Text = "TCP/IP Communications";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.SteelBlue;
			this.panel3.Controls.Add(this.textCMOutput);
			this.panel3.Controls.Add(this.textCMInput);
			this.panel3.Controls.Add(this.lblCIO);
			this.panel3.Location = new System.Drawing.Point(306, 1);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(183, 83);
			// 
			// textCMOutput
			// 
			this.textCMOutput.Location = new System.Drawing.Point(7, 55);
			this.textCMOutput.Name = "textCMOutput";
			this.textCMOutput.Size = new System.Drawing.Size(167, 23);
			this.textCMOutput.TabIndex = 2;
			this.textCMOutput.TabStop = false;
			// 
			// textCMInput
			// 
			this.textCMInput.Location = new System.Drawing.Point(7, 26);
			this.textCMInput.Name = "textCMInput";
			this.textCMInput.Size = new System.Drawing.Size(167, 23);
			this.textCMInput.TabIndex = 1;
			this.textCMInput.TabStop = false;
			// 
			// lblCIO
			// 
			this.lblCIO.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblCIO.Location = new System.Drawing.Point(3, 3);
			this.lblCIO.Name = "lblCIO";
			this.lblCIO.Size = new System.Drawing.Size(163, 20);
			this.lblCIO.Text = "Computer I/O Comm";
			// 
			// lblInputBuffer
			// 
			this.lblInputBuffer.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblInputBuffer.Location = new System.Drawing.Point(11, 30);
			this.lblInputBuffer.Name = "lblInputBuffer";
			this.lblInputBuffer.Size = new System.Drawing.Size(100, 20);
			this.lblInputBuffer.Text = "Input Buffer:";
			this.lblInputBuffer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblOutputBuffer
			// 
			this.lblOutputBuffer.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblOutputBuffer.Location = new System.Drawing.Point(11, 59);
			this.lblOutputBuffer.Name = "lblOutputBuffer";
			this.lblOutputBuffer.Size = new System.Drawing.Size(100, 20);
			this.lblOutputBuffer.Text = "Output Buffer:";
			this.lblOutputBuffer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// listCommErrors
			// 
			this.listCommErrors.Columns.Add(this.colTime);
			this.listCommErrors.Columns.Add(this.colInterface);
			this.listCommErrors.Columns.Add(this.colBuffer);
			this.listCommErrors.Columns.Add(this.colError);
			this.listCommErrors.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.listCommErrors.FullRowSelect = true;
			this.listCommErrors.Location = new System.Drawing.Point(121, 5);
			this.listCommErrors.Name = "listCommErrors";
			this.listCommErrors.Size = new System.Drawing.Size(561, 237);
			this.listCommErrors.TabIndex = 22;
			this.listCommErrors.TabStop = false;
			this.listCommErrors.View = System.Windows.Forms.View.Details;
			// 
			// colTime
			// 
			this.colTime.Text = "Time";
			this.colTime.Width = 135;
			// 
			// colInterface
			// 
			this.colInterface.Text = "Interface";
			this.colInterface.Width = 80;
			// 
			// colBuffer
			// 
			this.colBuffer.Text = "Buffer";
			this.colBuffer.Width = 196;
			// 
			// colError
			// 
			this.colError.Text = "Error";
			this.colError.Width = 145;
			// 
			// btnClear
			// 
			this.btnClear.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClear.Location = new System.Drawing.Point(1, 9);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(110, 42);
			this.btnClear.TabIndex = 23;
			this.btnClear.Text = "Clear Errors";
			this.btnClear.Click += new System.EventHandler(this.OnClick_Clear);
			// 
			// btnExport
			// 
			this.btnExport.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnExport.Location = new System.Drawing.Point(1, 62);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(110, 42);
			this.btnExport.TabIndex = 24;
			this.btnExport.Text = "Export Log...";
			this.btnExport.Click += new System.EventHandler(this.OnClick_Export);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDelete.Location = new System.Drawing.Point(1, 115);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(110, 42);
			this.btnDelete.TabIndex = 25;
			this.btnDelete.Text = "Delete Log";
			this.btnDelete.Click += new System.EventHandler(this.OnClick_Delete);
			// 
			// tmr_Update
			// 
			this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.SteelBlue;
			this.panel4.Controls.Add(this.btnClear);
			this.panel4.Controls.Add(this.btnExport);
			this.panel4.Controls.Add(this.btnDelete);
			this.panel4.Location = new System.Drawing.Point(4, 47);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(111, 164);
			// 
			// panelBuffers
			// 
			this.panelBuffers.BackColor = System.Drawing.Color.SteelBlue;
			this.panelBuffers.Controls.Add(this.lblIOBuffers);
			this.panelBuffers.Controls.Add(this.panel2);
			this.panelBuffers.Controls.Add(this.panel1);
			this.panelBuffers.Controls.Add(this.lblOutputBuffer);
			this.panelBuffers.Controls.Add(this.panel3);
			this.panelBuffers.Controls.Add(this.lblInputBuffer);
			this.panelBuffers.Location = new System.Drawing.Point(9, 3);
			this.panelBuffers.Name = "panelBuffers";
			this.panelBuffers.Size = new System.Drawing.Size(687, 84);
			// 
			// lblIOBuffers
			// 
			this.lblIOBuffers.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblIOBuffers.Location = new System.Drawing.Point(4, 3);
			this.lblIOBuffers.Name = "lblIOBuffers";
			this.lblIOBuffers.Size = new System.Drawing.Size(100, 20);
			this.lblIOBuffers.Text = "I/O Buffers";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.SteelBlue;
			this.panel5.Controls.Add(this.lblErrorLog);
			this.panel5.Controls.Add(this.panel4);
			this.panel5.Controls.Add(this.listCommErrors);
			this.panel5.Location = new System.Drawing.Point(9, 91);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(687, 245);
			// 
			// lblErrorLog
			// 
			this.lblErrorLog.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblErrorLog.Location = new System.Drawing.Point(4, 3);
			this.lblErrorLog.Name = "lblErrorLog";
			this.lblErrorLog.Size = new System.Drawing.Size(100, 20);
			this.lblErrorLog.Text = "Error Log";
			// 
			// CompIODiagnostics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panelBuffers);
			this.Name = "CompIODiagnostics";
			this.Size = new System.Drawing.Size(705, 338);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panelBuffers.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region CONSTRUCTION AND DESTRUCTION
		public CompIODiagnostics( JalreRo.Config ram )
			:base(ram)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Localize
			LocalizeText();
		
		}

		protected override void LocalizeText()
		{
			base.LocalizeText ();


			listCommErrors.Columns[0].Text = Lang.GetString("TIME") ;
			listCommErrors.Columns[1].Text = Lang.GetString("INTERFACE") ;
			listCommErrors.Columns[2].Text = Lang.GetString("BUFFER") ;
			listCommErrors.Columns[3].Text = Lang.GetString("ERROR") ;

		}

		#endregion

		#region COMMON EVENT FUNCTIONS
		
		/// <summary>
		/// Refreshes both views at once, so the page is not stale while it waits for the first
		/// tick, and only then starts the timer.
		/// </summary>
		public override void OnSetActive ()
		{
			base.OnSetActive ();
			UpdateList ();
			UpdateBuffers ();

			textSerialInput.BackColor = Color.WhiteSmoke;
			textSerialOutput.BackColor = Color.WhiteSmoke;
			textCMInput.BackColor = Color.WhiteSmoke;
			textCMOutput.BackColor = Color.WhiteSmoke;
			textTCPInput.BackColor = Color.WhiteSmoke;
			textTCPOutput.BackColor = Color.WhiteSmoke;

			tmr_Update.Enabled = true;
		}

		public override void OnKillActive ()
		{
			// The timer stops before the base handler runs, so no tick reads m_JalreRo for a page
			// that is no longer shown.
			tmr_Update.Enabled = false;
			base.OnKillActive ();
		}

		public override void OnUpdate ()
		{
			base.OnUpdate ();
		}
		
		#endregion

		/// <summary>
		/// Ticks 1 to 9 refresh only the buffers. Tick 10 also refreshes the error list and resets
		/// counter, so the list is polled ten times less often.
		/// </summary>
		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			counter++;
			if (counter == 10)
			{
				UpdateList();
				counter = 0;
			}
			
			UpdateBuffers();
		}

		private void UpdateBuffers()
		{
			textSerialInput.Text = m_JalreRo.GetCIOInputBuffer (COMM_INTERFACE.RS232);
			textSerialOutput.Text = m_JalreRo.GetCIOOutputBuffer (COMM_INTERFACE.RS232);

			textCMInput.Text = m_JalreRo.GetCIOInputBuffer (COMM_INTERFACE.CM_IO);
			textCMOutput.Text = m_JalreRo.GetCIOOutputBuffer (COMM_INTERFACE.CM_IO);

			textTCPInput.Text = m_JalreRo.GetCIOInputBuffer (COMM_INTERFACE.TCP);
			textTCPOutput.Text = m_JalreRo.GetCIOOutputBuffer (COMM_INTERFACE.TCP);
		}

		/// <summary>
		/// Rebuilds the list only when the error count has changed or NewCIOErrors reports new
		/// entries. This avoids clearing and repainting the ListView on every poll.
		/// </summary>
		private void UpdateList()
		{
			int num_items = m_JalreRo.GetNumCIOErrors();

			// Only update list if there were any changes
			if (num_errors != num_items || m_JalreRo.NewCIOErrors() ) 
			{
				num_errors = num_items;

				listCommErrors.Items.Clear();

				// With no errors the list holds a single localized placeholder row instead of
				// staying empty.
				if (num_items == 0)
				{
					ListViewItem noerror_item = new ListViewItem();
					noerror_item.Text = Lang.GetString("NO_ERRORS");
					listCommErrors.Items.Add(noerror_item);
				}
				else
				{
					// Walks the indices backwards so the newest entry comes first. With three
					// errors the rows come from indices 2, 1 and 0.
					for (int k=num_items-1; k>=0; k--)
					{
						JalreRo.CIOErrorLogEntry temp_error = m_JalreRo.GetCIOError (k);

						ListViewItem temp_item = new ListViewItem();

						temp_item.Text = temp_error.date_time.ToString ("MM/dd/yyyy HH:mm:ss");
						temp_item.SubItems.Add (temp_error.comm_interface.ToString ());
						temp_item.SubItems.Add (temp_error.buffer);
						temp_item.SubItems.Add (temp_error.error.ToString ());
			
						listCommErrors.Items.Add (temp_item);
					}
				}
			}
		}

		private void OnClick_Clear(object sender, System.EventArgs e)
		{
			m_JalreRo.ClearCIOErrors();
			// Clearing usually changes the count, and that change makes UpdateList rebuild the
			// list.
			UpdateList();
		}

		private void OnClick_Export(object sender, System.EventArgs e)
		{
			string filename = m_JalreRo.UserPath + "commlog.txt";

			//if the comm log file isnt there just return
			if(!File.Exists(filename))
			{				
				// Export needs the log to exist before the save dialog opens, so a missing file
				// stops here with a message.
				MsgBox.Show("The comm log file does not exist.", "Comm Log", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);	
				return;	
			}

			// Get the destination file
			string path = "";
			string[] filter = { ".txt" };
			if( Explorer.Save( BROWSER_ACCESS.Remote, filter, m_JalreRo, ref path) )
			{
				// The check ignores case. "LOG.TXT" is kept as it is, while "log" becomes
				// "log.txt".
				if (! path.ToLower().EndsWith(".txt"))
					path += ".txt";

				// If file exists, delete it.
				if( File.Exists( path ) )
					File.Delete( path );
			
				CopyCommLog( path );
			}
		}

		private void CopyCommLog(string path)
		{
			// The copy is queued before ShowDialog, because ShowDialog blocks this thread until
			// the progress window closes. The window is disposed only after that.
			ProgressWindow pw = new ProgressWindow();
			pw.Text = Lang.GetString("EXPORT") + " commlog.txt";
							
			ExportProgramStruct temp = new ExportProgramStruct ((m_JalreRo.UserPath + "commlog.txt"), path, pw);
			ThreadPool.QueueUserWorkItem (new WaitCallback (ThreadedCopyCommLog ), temp);
			pw.ShowDialog ();
			pw.Dispose ();
		}

		/// <summary>
		/// Runs on a pool thread and reports only through ProgressCallback. Every exit path calls
		/// End or EndWithError on it.
		/// </summary>
		private void ThreadedCopyCommLog(object status)
		{
			ExportProgramStruct temp = (ExportProgramStruct)status;

			// Create the destination path
			string file_name = Path.GetFileName (temp.DestinationFile);

			temp.ProgressCallback.SetText (string.Format (Lang.GetString("SAVING_X"), file_name));


			// Open input and output files
			FileStream input = null;
			FileStream output = null;
    
			try
			{
				input = File.OpenRead (temp.SourceFile);
			}
			catch
			{
				temp.ProgressCallback.EndWithError (Lang.GetString("FILE_ERROR"), Lang.GetString("INVALID_SOURCE_FILE"));
				return;
			}

			try 
			{
				output = File.Open (temp.DestinationFile, FileMode.Create);
			}
			catch
			{
				// The input is closed by hand here, because the finally block below is not reached
				// on this path.
				input.Close ();
				temp.ProgressCallback.EndWithError (Lang.GetString("FILE_ERROR"), Lang.GetString("INVALID_DEST_FILE"));
				return;
			}
			// The whole log goes into one buffer sized to the file, which is then written one byte
			// at a time. For a 2000-byte file, progress begins at 0..2000 and gets 2000
			// single-step increments.
			byte[] data = new byte[input.Length];
    
			temp.ProgressCallback.Begin (0,(int)input.Length);
    
			try 
			{
				input.Read (data, 0, (int)input.Length);
				for (int k=0; k<input.Length; k ++)
				{
					output.Write (data, k, 1);
					temp.ProgressCallback.Increment (1);
				}
    
				temp.ProgressCallback.End ();
			}
			catch (Exception e)
			{
				Trace.WriteLine (e.Message);
				temp.ProgressCallback.EndWithError (Lang.GetString("COMM_LOG"), string.Format (Lang.GetString("ERROR_WHILE_SAVING"),file_name));
			}
			finally
			{
				// Runs after success and after a read or write error, so both streams are always
				// closed once opened.
				input.Close ();
				output.Close ();
			}
		}

		private void OnClick_Delete(object sender, System.EventArgs e)
		{
			// The second button, No, is the default, so the log is deleted only after an explicit
			// Yes.
			if (MsgBox.Show (Lang.GetString("CONFIRM_COMMLOG_DELETE"), Lang.GetString("COMM_LOG"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				string filename = m_JalreRo.UserPath + "commlog.txt";
				File.Delete (filename);
			}
		}
	}
}
