/*
 * Lets the user pick which of the monitor channels to calibrate (m_AIConfig[12] to [27]): the
 * process-variable selection step over the monitor channels' range.
 */
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
	public class AICalWiz_MonSelect : AICalWiz_PVSelect
	{
		public AICalWiz_MonSelect(string title, string desc) : base(title, desc)
		{
			FIRST_CHAN = 12;
			NUM_CHANS = 16;
			this.lblProcessVariables.Name = "lblMonitorChannels";
			this.lblProcessVariables.Text = "Monitor Channels";
			this.Name = "AICalWiz_MonSelect";
			Lang.LoadStrings(this);
			this.StepTitle = title;
			this.StepDescription = desc;
		}
	}
}
