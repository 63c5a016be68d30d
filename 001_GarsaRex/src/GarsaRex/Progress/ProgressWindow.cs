/*
 * A modal window with a line of text and a progress bar for a job that runs on another thread. The
 * job reports through IProgressCallback; its calls wait until the window is up and are then carried
 * out on the window's thread. End closes the window; EndWithError first shows the message in a
 * MsgBox. Calls that come after the window has closed are dropped.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GarsaRex.Progress
{
	public interface IProgressCallback
	{
		void Begin();
		void Begin(int minimum, int maximum);
		void SetRange(int minimum, int maximum);
		void SetText(string text);
		void Increment(int val);
		void End();
		void EndWithError(string caption, string msg);
	}

	public class ProgressWindow : CenteredForm, IProgressCallback
	{
		private ManualResetEvent m_Loaded = new ManualResetEvent(false);
		private int m_nThreadId;

		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.Label lblText;
		protected System.Windows.Forms.ProgressBar progressBar;

		public ProgressWindow()
		{
			InitializeComponent();
			m_nThreadId = Thread.CurrentThread.ManagedThreadId;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			m_Loaded.Set();
		}

		/// <summary>
		/// Runs action on the window's thread, once the window has loaded when called from another.
		/// </summary>
		protected void Run(MethodInvoker action)
		{
			if (Thread.CurrentThread.ManagedThreadId == m_nThreadId)
			{
				action();
				return;
			}

			m_Loaded.WaitOne();
			try
			{
				Invoke(action);
			}
			catch (InvalidOperationException)
			{
				// The window has already closed.
			}
		}

		public void Begin()
		{
			Run(delegate { progressBar.Value = progressBar.Minimum; });
		}

		public void Begin(int minimum, int maximum)
		{
			SetRange(minimum, maximum);
		}

		public void SetRange(int minimum, int maximum)
		{
			Run(delegate
			{
				progressBar.Minimum = minimum;
				progressBar.Maximum = Math.Max(minimum, maximum);
				progressBar.Value = minimum;
			});
		}

		public void SetText(string text)
		{
			Run(delegate { lblText.Text = text; });
		}

		public void StepTo(int val)
		{
			Run(delegate { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, val)); });
		}

		public void Increment(int val)
		{
			Run(delegate { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, progressBar.Value + val)); });
		}

		public void End()
		{
			Run(delegate { this.DialogResult = DialogResult.OK; });
		}

		public void EndWithError(string caption, string msg)
		{
			Run(delegate
			{
				MsgBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				this.DialogResult = DialogResult.Abort;
			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblText = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblText.Location = new System.Drawing.Point(8, 8);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(384, 24);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(8, 40);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(384, 24);
			// 
			// ProgressWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(400, 72);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.lblText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressWindow";
			this.Text = "Progress";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
