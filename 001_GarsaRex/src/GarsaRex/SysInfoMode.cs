/*
 * Builds the system-information tab set: eight status and diagnostic pages, each created against
 * the configuration object held by the main form's tick loop, are added with a localized label
 * looked up from the page's Name. The order of the AddPanel calls fixes each page's tab position.
 * On each load, visibility of four of the tabs is recomputed from configuration and bus
 * diagnostics before the base load lays out the visible tabs and activates a page.
 */
using System.Windows.Forms;
using GarsaRex.SysInfo;

namespace GarsaRex
{
	public class SysInfoMode : TabControlExtreme
	{
		ActivityLogPage pageActivityLog;
		ControlModulePage pageControlModule;
		GarsaRex.SysInfo.SysInfoPage pageSysInfo;
		TBusDiagnosticsPage pageTBusDiag;
		CompIODiagnostics pageCompIODiag;
		MonitorChannels pageMonitorChans;
		RefrigStatusPage pageRefrigStatus;
		DigitalRefrigControlPage pageDRC;

		public SysInfoMode(MainForm mainform)
			: base(mainform)
		{
			pageMonitorChans = new MonitorChannels(mainform.m_TickLoop.m_JalreRo);
			pageRefrigStatus = new RefrigStatusPage(mainform.m_TickLoop.m_JalreRo);
			pageActivityLog = new ActivityLogPage(false, mainform.m_TickLoop.m_JalreRo);
			pageControlModule = new ControlModulePage(mainform.m_TickLoop.m_JalreRo, mainform.m_TickLoop.TBus);
			pageSysInfo = new SysInfoPage(mainform.m_TickLoop.m_JalreRo);
			pageTBusDiag = new TBusDiagnosticsPage(mainform.m_TickLoop.m_JalreRo);
			pageCompIODiag = new CompIODiagnostics(mainform.m_TickLoop.m_JalreRo);
			pageDRC = new DigitalRefrigControlPage(mainform.m_TickLoop.m_JalreRo);

			// Tab index follows call order; AddPanel ignores panels beyond the ten tab buttons, so
			// these eight leave two buttons unused.
			AddPanel(pageMonitorChans, Globalization.Lang.GetString(pageMonitorChans.Name));
			AddPanel(pageRefrigStatus, Globalization.Lang.GetString(pageRefrigStatus.Name));
			AddPanel(pageDRC, Globalization.Lang.GetString(pageDRC.Name));
			AddPanel(pageActivityLog, Globalization.Lang.GetString(pageActivityLog.Name));
			AddPanel(pageControlModule, Globalization.Lang.GetString(pageControlModule.Name));
			AddPanel(pageTBusDiag, Globalization.Lang.GetString(pageTBusDiag.Name));
			AddPanel(pageCompIODiag, Globalization.Lang.GetString(pageCompIODiag.Name));
			AddPanel(pageSysInfo, Globalization.Lang.GetString(pageSysInfo.Name));
		}

		public override void OnLoad()
		{	
			JalreRo.Config ic = m_MainForm.m_TickLoop.m_JalreRo;
			TBusDiag tbusdiag = m_MainForm.m_TickLoop.TBus.m_TbusDiagnostics;

			ShowTab(pageMonitorChans, ic.MonitorChanExists());
			ShowTab(pageRefrigStatus, ic.RefrigSystemExists());
			// Requires drcEnabled plus an access threshold that depends on chamber model:
			// m_CDS5AccessLevel of at least 4 on CDS5 chambers, otherwise m_AccessLevel of at
			// least 8.
			ShowTab(pageDRC, ic.m_DRC.drcEnabled && 
				((((int)ic.m_CDS5AccessLevel >= 4) && (ic.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)) ||
				 (((int)ic.m_AccessLevel >= 8) && (ic.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5))));
			// Shown either when nAvgFailPerHour exceeds 100, whatever the access level, or under
			// the same access rule as the tab above.
			ShowTab(pageTBusDiag, 
				((tbusdiag.nAvgFailPerHour > 100) || 
				((((int)ic.m_CDS5AccessLevel >= 4) && (ic.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)) ||
				(((int)ic.m_AccessLevel >= 8) && (ic.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)))));

			// Called last so that InitTabVisibility in the base class sees the flags set just
			// above.
			base.OnLoad();
		}
	}
}
