/*
 * Lets the user pick which of the process variable channels to calibrate. When the step is shown it lists every
 * configured channel (m_AIConfig[0] to [11]) whose control module is present, with
 * the channel's position in the group as the row's Data. Next is offered only while at least one
 * channel is selected and all selected channels sit on the same kind of input (thermocouple inputs
 * 0-7 or analog inputs 8-11). On Next, SaveData fills the wizard's m_bCalChan, m_nCM and m_nInput
 * entries and the per-module summaries, sets the calibration type and calls SendCalStat before the
 * base class advances.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.Controls;

namespace GarsaRex.AICalWizard
{
	public class AICalWiz_PVSelect : WizardBase.BaseInteriorStep
	{
		/// <summary>
		/// Index into m_AIConfig of the group's first channel, and the number of channels.
		/// </summary>
		protected int FIRST_CHAN = 0;
		protected int NUM_CHANS = 12;

		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.Label lblProcessVariables;
		private GarsaRex.Controls.EtchedLine etchedLine1;
		/// <summary>
		/// Each row holds the channel name and, in Data, the channel's position in the group, which
		/// is also its index into the wizard's m_bCalChan, m_nCM and m_nInput.
		/// </summary>
		private GarsaRex.Controls.MultipleSelectionListBox listChannels;

		public AICalWiz_PVSelect()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		public AICalWiz_PVSelect(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);
			this.StepTitle = title;
			this.StepDescription = desc;
		}

		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			AICalWizard wiz = (AICalWizard)Wizard;

			listChannels.Items.Clear();
			for (int i = 0; i < NUM_CHANS; i++)
			{
				JalreRo.CfgData cfg = wiz.m_JalreRo.m_AIConfig[FIRST_CHAN + i];
				if (cfg.nType != 0 && cfg.nSourceCM < 4 && wiz.m_TickLoop.TBus.m_bCM[cfg.nSourceCM])
				{
					ListItem item = new ListItem(cfg.name, i);
					item.Selected = wiz.m_bCalChan[i];
					listChannels.Items.Add(item);
				}
			}

			UpdateNavButtons();
		}

		private void OnListChanged(object sender, GarsaRex.Controls.ListChangedEventArgs e)
		{
			UpdateNavButtons();
		}

		private void UpdateNavButtons()
		{
			AICalWizard wiz = (AICalWizard)Wizard;
			int nTC = 0;
			int nAI = 0;

			for (int i = 0; i < listChannels.Items.Count; i++)
			{
				if (listChannels.Items[i].Selected)
				{
					if (wiz.m_JalreRo.m_AIConfig[FIRST_CHAN + listChannels.Items[i].Data].nSourceInput < 8)
						nTC++;
					else
						nAI++;
				}
			}

			// one calibration runs on one kind of input
			if ((nTC == 0 && nAI == 0) || (nTC != 0 && nAI != 0))
				NextStep = "";
			else
				NextStep = "AICalWiz_Zero";

			PreviousStep = "AICalWiz_Intro";
		}

		private void SaveData()
		{
			AICalWizard wiz = (AICalWizard)Wizard;
			bool bAnalog = false;
			int i;

			wiz.m_JalreRo.m_CalData.index = 1;
			for (i = 0; i < wiz.m_bCalChan.Length; i++)
				wiz.m_bCalChan[i] = false;

			for (i = 0; i < listChannels.Items.Count; i++)
			{
				int n = listChannels.Items[i].Data;
				if (listChannels.Items[i].Selected)
				{
					wiz.m_bCalChan[n] = true;
					wiz.m_nCM[n] = wiz.m_JalreRo.m_AIConfig[FIRST_CHAN + n].nSourceCM;
					wiz.m_nInput[n] = wiz.m_JalreRo.m_AIConfig[FIRST_CHAN + n].nSourceInput;
					bAnalog = (wiz.m_nInput[n] >= 8);
				}
			}

			// one summary per module, for example "CM1: 2, 9"; input numbers count from 1
			for (int cm = 0; cm < 4; cm++)
			{
				string str = "";
				for (i = 0; i < NUM_CHANS; i++)
				{
					if (wiz.m_bCalChan[i] && wiz.m_nCM[i] == cm)
					{
						if (str == "")
							str = string.Format("CM{0:D}: {1:D}", cm, wiz.m_nInput[i] + 1);
						else
							str = string.Format("{0:S}, {1:D}", str, wiz.m_nInput[i] + 1);
					}
				}
				wiz.m_strCMInputs[cm] = str;
			}

			if (bAnalog)
				wiz.m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.ANALOG_INPUT;
			else
				wiz.m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.THERMOCOUPLE;

			wiz.SendCalStat();
		}

		protected override void OnNext()
		{
			SaveData();
			base.OnNext();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProcessVariables = new System.Windows.Forms.Label();
			this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
			this.listChannels = new GarsaRex.Controls.MultipleSelectionListBox();
			this.SuspendLayout();
			// 
			// lblProcessVariables
			// 
			this.lblProcessVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblProcessVariables.Location = new System.Drawing.Point(24, 10);
			this.lblProcessVariables.Name = "lblProcessVariables";
			this.lblProcessVariables.Size = new System.Drawing.Size(140, 20);
			this.lblProcessVariables.Text = "Process Variables";
			// 
			// etchedLine1
			// 
			this.etchedLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.etchedLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.etchedLine1.Location = new System.Drawing.Point(164, 20);
			this.etchedLine1.Name = "etchedLine1";
			this.etchedLine1.Size = new System.Drawing.Size(196, 2);
			this.etchedLine1.TabIndex = 1;
			this.etchedLine1.Text = "etchedLine1";
			// 
			// listChannels
			// 
			this.listChannels.BackColor = System.Drawing.SystemColors.Window;
			this.listChannels.DisabledForeColor = System.Drawing.Color.Gray;
			this.listChannels.Location = new System.Drawing.Point(40, 34);
			this.listChannels.Name = "listChannels";
			this.listChannels.SelectedBackColor = System.Drawing.SystemColors.Highlight;
			this.listChannels.SelectedForeColor = System.Drawing.SystemColors.HighlightText;
			this.listChannels.Size = new System.Drawing.Size(300, 186);
			this.listChannels.TabIndex = 2;
			this.listChannels.Text = "listChannels";
			this.listChannels.ListChanged += new System.EventHandler<GarsaRex.Controls.ListChangedEventArgs>(this.OnListChanged);
			// 
			// AICalWiz_PVSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.listChannels);
			this.Controls.Add(this.etchedLine1);
			this.Controls.Add(this.lblProcessVariables);
			this.Name = "AICalWiz_PVSelect";
			this.NextStep = "AICalWiz_Zero";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AICalWiz_Intro";
			this.Size = new System.Drawing.Size(381, 230);
			this.StepDescription = "Select the Process Variables you wish to calibrate.";
			this.StepTitle = "Process Variables";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
