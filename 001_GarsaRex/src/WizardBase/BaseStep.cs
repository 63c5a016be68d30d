/*
 * The pages of a wizard. A step carries its title and description, the keys of the steps before and
 * after it and whether it is the last one; the hosting BaseWizard reads these to drive its Back, Next
 * and Finish buttons, and re-reads them whenever a step changes them while it is shown. Next, Back
 * and Finish call OnNext, OnBack and OnFinish, which steps override to save their data before
 * calling the base, which moves to NextStep or PreviousStep, or ends the wizard with OK. Each time a
 * step is shown it raises ShowStep. Interior pages leave their title and description to the
 * wizard's header; exterior pages (introduction and completion) draw their description themselves
 * as a heading above their own controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
	public class ShowStepEventArgs : EventArgs
	{
	}

	public interface IStepDescription
	{
		string StepTitle { get; set; }
		string StepDescription { get; set; }
		string NextStep { get; set; }
		string PreviousStep { get; set; }
		bool IsFinished { get; set; }
	}

	[ToolboxItem(false)]
	public class BaseStep : UserControl, IStepDescription
	{
		/// <summary>
		/// NextStep of a completion page: no step has this key, so Next stays disabled there.
		/// </summary>
		protected const string FinishStep = "FinishStep";

		private string m_strStepTitle = "";
		private string m_strStepDescription = "";
		private string m_strNextStep = "";
		private string m_strPreviousStep = "";
		private bool m_bIsFinished = false;
		private int m_nNumLinesToDraw = 0;
		internal BaseWizard m_Wizard;

		public event ShowStepEventHandler ShowStep;

		public BaseStep() : base()
		{
			this.BackColor = Color.White;
		}

		[Category("Wizard")]
		public string StepTitle
		{
			get { return m_strStepTitle; }
			set { m_strStepTitle = value; StepChanged(); }
		}

		[Category("Wizard")]
		public string StepDescription
		{
			get { return m_strStepDescription; }
			set { m_strStepDescription = value; StepChanged(); }
		}

		[Category("Wizard")]
		public string NextStep
		{
			get { return m_strNextStep; }
			set { m_strNextStep = value; StepChanged(); }
		}

		[Category("Wizard")]
		public string PreviousStep
		{
			get { return m_strPreviousStep; }
			set { m_strPreviousStep = value; StepChanged(); }
		}

		[Category("Wizard")]
		public bool IsFinished
		{
			get { return m_bIsFinished; }
			set { m_bIsFinished = value; StepChanged(); }
		}

		/// <summary>
		/// Lines of the description the page shows; 0 shows as many as fit.
		/// </summary>
		[Category("Wizard")]
		public int NumLinesToDraw
		{
			get { return m_nNumLinesToDraw; }
			set { m_nNumLinesToDraw = value; StepChanged(); }
		}

		[Browsable(false)]
		public BaseWizard Wizard
		{
			get { return m_Wizard; }
		}

		internal virtual PageLayout StepLayout
		{
			get { return PageLayout.None; }
		}

		protected virtual void OnNext()
		{
			m_Wizard.GotoStep(NextStep);
		}

		protected virtual void OnBack()
		{
			m_Wizard.GotoStep(PreviousStep);
		}

		protected virtual void OnFinish()
		{
			m_Wizard.FinishWizard();
		}

		internal void PerformNext()
		{
			OnNext();
		}

		internal void PerformBack()
		{
			OnBack();
		}

		internal void PerformFinish()
		{
			OnFinish();
		}

		// A step keeps the focus it is given (Mono's UserControl hands it straight back to its active
		// control), so a value box that moves the focus to its step gets it again at the next touch.
		protected override void WndProc(ref Message m)
		{
			if (m.Msg != 0x0007)	// WM_SETFOCUS
				base.WndProc(ref m);
		}

		internal void RaiseShowStep()
		{
			if (ShowStep != null)
				ShowStep(this, new ShowStepEventArgs());
		}

		/// <summary>
		/// Height of the description box: NumLinesToDraw lines of the font, or all of maxHeight.
		/// </summary>
		internal int DescriptionHeight(Font font, int maxHeight)
		{
			if (m_nNumLinesToDraw > 0)
				return Math.Min(maxHeight, m_nNumLinesToDraw * font.Height);
			return maxHeight;
		}

		private void StepChanged()
		{
			Invalidate();
			if (m_Wizard != null)
				m_Wizard.StepChanged(this);
		}
	}

	[ToolboxItem(false)]
	public class BaseInteriorStep : BaseStep
	{
		public BaseInteriorStep() : base()
		{
		}

		internal override PageLayout StepLayout
		{
			get { return PageLayout.InteriorPage; }
		}
	}

	[ToolboxItem(false)]
	public class BaseExteriorStep : BaseStep
	{
		private Font m_HeadingFont = new Font("Tahoma", 14F, FontStyle.Bold);

		public BaseExteriorStep() : base()
		{
		}

		internal override PageLayout StepLayout
		{
			get { return PageLayout.ExteriorPage; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// The heading sits above the page's own text, which starts about 75 pixels down.
			Rectangle rc = new Rectangle(12, 12, Math.Max(0, this.ClientSize.Width - 24), DescriptionHeight(m_HeadingFont, 60));
			using (SolidBrush brush = new SolidBrush(this.ForeColor))
			{
				e.Graphics.DrawString(StepDescription, m_HeadingFont, brush, rc);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_HeadingFont.Dispose();
			base.Dispose(disposing);
		}
	}
}
