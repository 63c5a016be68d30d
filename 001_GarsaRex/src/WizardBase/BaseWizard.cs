/*
 * The wizard form. Steps are registered under unique keys with AddStep (a repeated key throws) and
 * the one named by FirstStepName is shown when the form loads. Back and Next are enabled while the
 * current step's PreviousStep and NextStep name registered steps; Finish replaces Next on a step
 * whose IsFinished is set. The buttons call the step's OnBack, OnNext and OnFinish; a completed
 * wizard closes with DialogResult.OK, Cancel raises the Cancel event and closes it with
 * DialogResult.Cancel. Interior pages get a white header with the step's title and description;
 * exterior (introduction and completion) pages get a coloured band down the left side instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace WizardBase
{
	public class BaseWizard : Form
	{
		private Dictionary<string, BaseStep> m_Steps = new Dictionary<string, BaseStep>();
		private BaseStep m_CurrentStep;
		private string m_strFirstStepName = "";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Panel panelSide;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelStep;
		private GarsaRex.Controls.EtchedLine lineHeader;
		private GarsaRex.Controls.EtchedLine lineButtons;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnFinish;
		private System.Windows.Forms.Button btnCancel;
		private System.Drawing.Font m_TitleFont;

		/// <summary>
		/// Raised when the user cancels the wizard, before it closes.
		/// </summary>
		public event EventHandler Cancel;

		/// <param name="cfg">The chamber configuration every wizard is built on; its steps reach it
		/// through their own wizard class.</param>
		public BaseWizard(JalreRo.Config cfg)
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		[Category("Wizard")]
		public string FirstStepName
		{
			get { return m_strFirstStepName; }
			set { m_strFirstStepName = value; }
		}

		public void AddStep(string key, IStepDescription step)
		{
			BaseStep page = (BaseStep)step;

			// Dictionary.Add throws on a key that is already registered.
			m_Steps.Add(key, page);
			page.m_Wizard = this;
			page.Visible = false;
			page.Dock = DockStyle.Fill;
			this.panelStep.Controls.Add(page);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			GotoStep(m_strFirstStepName);
		}

		/// <summary>
		/// Shows the step registered under key; a key that names no step leaves the current one.
		/// </summary>
		internal void GotoStep(string key)
		{
			BaseStep next;
			if (key == null || !m_Steps.TryGetValue(key, out next))
				return;

			if (m_CurrentStep != null)
				m_CurrentStep.Visible = false;
			m_CurrentStep = next;

			this.panelHeader.Visible = (next.StepLayout == PageLayout.InteriorPage);
			this.panelSide.Visible = (next.StepLayout == PageLayout.ExteriorPage);
			next.Visible = true;
			next.BringToFront();

			next.RaiseShowStep();
			UpdateButtons();
			this.panelHeader.Invalidate();
		}

		internal void FinishWizard()
		{
			this.DialogResult = DialogResult.OK;
		}

		internal void StepChanged(BaseStep step)
		{
			if (step != m_CurrentStep)
				return;
			UpdateButtons();
			this.panelHeader.Invalidate();
		}

		private void UpdateButtons()
		{
			if (m_CurrentStep == null)
				return;

			this.btnBack.Enabled = m_Steps.ContainsKey(m_CurrentStep.PreviousStep ?? "");
			this.btnNext.Enabled = m_Steps.ContainsKey(m_CurrentStep.NextStep ?? "");
			this.btnNext.Visible = !m_CurrentStep.IsFinished;
			this.btnFinish.Visible = m_CurrentStep.IsFinished;
		}

		private void OnClick_Back(object sender, EventArgs e)
		{
			if (m_CurrentStep != null)
				m_CurrentStep.PerformBack();
		}

		private void OnClick_Next(object sender, EventArgs e)
		{
			if (m_CurrentStep != null)
				m_CurrentStep.PerformNext();
		}

		private void OnClick_Finish(object sender, EventArgs e)
		{
			if (m_CurrentStep != null)
				m_CurrentStep.PerformFinish();
		}

		private void OnClick_Cancel(object sender, EventArgs e)
		{
			if (Cancel != null)
				Cancel(this, EventArgs.Empty);
			this.DialogResult = DialogResult.Cancel;
		}

		private void OnPaint_Header(object sender, PaintEventArgs e)
		{
			if (m_CurrentStep == null)
				return;

			int width = Math.Max(0, this.panelHeader.ClientSize.Width - 24);
			using (SolidBrush brush = new SolidBrush(this.panelHeader.ForeColor))
			{
				e.Graphics.DrawString(m_CurrentStep.StepTitle, m_TitleFont, brush,
					new RectangleF(12, 4, width, m_TitleFont.Height));
				e.Graphics.DrawString(m_CurrentStep.StepDescription, this.panelHeader.Font, brush,
					new RectangleF(24, 6 + m_TitleFont.Height, width - 12,
						m_CurrentStep.DescriptionHeight(this.panelHeader.Font, this.lineHeader.Top - 8 - m_TitleFont.Height)));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
				m_TitleFont.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panelHeader = new System.Windows.Forms.Panel();
			this.lineHeader = new GarsaRex.Controls.EtchedLine();
			this.panelSide = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.lineButtons = new GarsaRex.Controls.EtchedLine();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnFinish = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelStep = new System.Windows.Forms.Panel();
			this.m_TitleFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.panelHeader.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.White;
			this.panelHeader.Controls.Add(this.lineHeader);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.panelHeader.ForeColor = System.Drawing.Color.Black;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(488, 58);
			this.panelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint_Header);
			// 
			// lineHeader
			// 
			this.lineHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lineHeader.Location = new System.Drawing.Point(0, 56);
			this.lineHeader.Name = "lineHeader";
			this.lineHeader.Size = new System.Drawing.Size(488, 2);
			// 
			// panelSide
			// 
			this.panelSide.BackColor = System.Drawing.Color.MidnightBlue;
			this.panelSide.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelSide.Location = new System.Drawing.Point(0, 0);
			this.panelSide.Name = "panelSide";
			this.panelSide.Size = new System.Drawing.Size(164, 307);
			this.panelSide.Visible = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.lineButtons);
			this.panelButtons.Controls.Add(this.btnBack);
			this.panelButtons.Controls.Add(this.btnNext);
			this.panelButtons.Controls.Add(this.btnFinish);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 307);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(488, 48);
			// 
			// lineButtons
			// 
			this.lineButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.lineButtons.Location = new System.Drawing.Point(0, 0);
			this.lineButtons.Name = "lineButtons";
			this.lineButtons.Size = new System.Drawing.Size(488, 2);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnBack.Enabled = false;
			this.btnBack.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnBack.Location = new System.Drawing.Point(196, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(90, 34);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "< Back";
			this.btnBack.Click += new System.EventHandler(this.OnClick_Back);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnNext.Enabled = false;
			this.btnNext.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnNext.Location = new System.Drawing.Point(292, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(90, 34);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next >";
			this.btnNext.Click += new System.EventHandler(this.OnClick_Next);
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnFinish.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnFinish.Location = new System.Drawing.Point(292, 8);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(90, 34);
			this.btnFinish.TabIndex = 2;
			this.btnFinish.Text = "Finish";
			this.btnFinish.Visible = false;
			this.btnFinish.Click += new System.EventHandler(this.OnClick_Finish);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCancel.Location = new System.Drawing.Point(390, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 34);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.OnClick_Cancel);
			// 
			// panelStep
			// 
			this.panelStep.BackColor = System.Drawing.Color.White;
			this.panelStep.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStep.Location = new System.Drawing.Point(164, 58);
			this.panelStep.Name = "panelStep";
			this.panelStep.Size = new System.Drawing.Size(324, 249);
			// 
			// BaseWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(488, 355);
			this.Controls.Add(this.panelStep);
			this.Controls.Add(this.panelSide);
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.panelButtons);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BaseWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.panelHeader.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
