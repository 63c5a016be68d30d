/*
 * The progress window of Prepare To Ship (Config.PrepareToShip, run on its own thread): besides the
 * bar of the current step it has a bar for the five steps of the job (save the configuration, make
 * it the factory configuration, back up, tidy up, remove the user's programs), which
 * IncrementMajorStep moves on. The job ends, with success or not, through EndWithError.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Progress
{
	public interface IShipPrepProgressCallback
	{
		void Begin(int minimum, int maximum);
		void Increment(int val);
		void IncrementMajorStep();
		void EndWithError(string caption, string msg);
		void DirectoryProcessed(object sender, ICSharpCode.SharpZipLib.Core.DirectoryEventArgs e);
		void FileProcessed(object sender, ICSharpCode.SharpZipLib.Core.ScanEventArgs e);
	}

	public class ShipPrepProgressWindow : ZipProgressWindow, IShipPrepProgressCallback
	{
		private System.Windows.Forms.ProgressBar progressMajor;

		public ShipPrepProgressWindow()
		{
			InitializeComponent();
		}

		public void IncrementMajorStep()
		{
			Run(delegate { progressMajor.Value = Math.Min(progressMajor.Maximum, progressMajor.Value + 1); });
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.progressMajor = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// progressMajor
			// 
			this.progressMajor.Location = new System.Drawing.Point(8, 72);
			this.progressMajor.Maximum = 5;
			this.progressMajor.Name = "progressMajor";
			this.progressMajor.Size = new System.Drawing.Size(384, 16);
			// 
			// ShipPrepProgressWindow
			// 
			this.ClientSize = new System.Drawing.Size(400, 96);
			this.Controls.Add(this.progressMajor);
			this.Name = "ShipPrepProgressWindow";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
