/*
 * The setup screen: a tab control with the system setup, control parameter, computer I/O,
 * channel and auxiliary name, service message and system event pages. Loading, saving and the
 * Open/Save As buttons go through TabControlExtreme to the pages.
 */
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.Setup
{
	public class SetupMode : TabControlExtreme
	{
		private SystemSetupPage pageSystemSetup;
		private ControlParamsPage pageControlParams;
		private ComputerIOPage pageComputerIO;
		private ChanAuxNamesPage pageChanAuxNames;
		private ServiceMsgPage pageServiceMsg;
		private SystemEventsPage pageSystemEvents;

		public SetupMode(MainForm mainform)
			: base(mainform)
		{
			JalreRo.Config cfg = mainform.m_TickLoop.m_JalreRo;

			pageSystemSetup = new SystemSetupPage(cfg, mainform);
			pageControlParams = new ControlParamsPage(cfg);
			pageComputerIO = new ComputerIOPage(cfg, mainform);
			pageChanAuxNames = new ChanAuxNamesPage(cfg);
			pageServiceMsg = new ServiceMsgPage(cfg, mainform);
			pageSystemEvents = new SystemEventsPage(cfg, mainform);

			AddPanel(pageSystemSetup, Lang.GetString(pageSystemSetup.Name));
			AddPanel(pageControlParams, Lang.GetString(pageControlParams.Name));
			AddPanel(pageComputerIO, Lang.GetString(pageComputerIO.Name));
			AddPanel(pageChanAuxNames, Lang.GetString(pageChanAuxNames.Name));
			AddPanel(pageServiceMsg, Lang.GetString(pageServiceMsg.Name));
			AddPanel(pageSystemEvents, Lang.GetString(pageSystemEvents.Name));
		}

		// The jalreRo's control parameters were changed elsewhere (a computer I/O command or a
		// program interval): the control parameter page reloads them if it is showing.
		public void UpdateScreen(SETUP_MSG msg, int param)
		{
			if (msg == SETUP_MSG.UPDATE_CTRL_PARAM && ActivePanel == pageControlParams)
			{
				pageControlParams.LoadScreen();
			}
		}
	}
}
