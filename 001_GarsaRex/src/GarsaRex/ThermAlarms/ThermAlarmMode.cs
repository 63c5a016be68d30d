/*
 * Builds the thermal-alarm screen as a tab control with three pages: status, setup and
 * configuration. All three share the tick loop's JalreRo and tick loop. On load, the screen asks
 * the tick loop for fresh thermal-alarm data and waits briefly for it, then shows the
 * configuration tab only when a suitable alarm module is present and the user's access level is
 * high enough.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using GarsaRex.Globalization;

namespace GarsaRex.ThermAlarms
{
	public class ThermAlarmMode : TabControlExtreme
	{
		private System.ComponentModel.IContainer components;

		private ThermAlarmStatus pageTAStatus;
		private ThermAlarmSetup pageSetup;
		private ThermAlarmConfig pageConfig;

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		}
		#endregion


		public ThermAlarmMode(MainForm mainform)
			: base(mainform)
		{
			// All three pages get the same JalreRo and tick loop, so what one page shows or edits
			// is the shared instrument state.
			pageTAStatus = new ThermAlarmStatus(mainform.m_TickLoop.m_JalreRo,
				mainform.m_TickLoop);
			pageSetup = new ThermAlarmSetup(mainform.m_TickLoop.m_JalreRo,mainform.m_TickLoop,
				m_MainForm);
			pageConfig = new ThermAlarmConfig(mainform.m_TickLoop.m_JalreRo,
				mainform.m_TickLoop, m_MainForm);

			// Tab captions come from the localized string table, keyed by each page's Name.
			AddPanel(pageTAStatus, Lang.GetString(pageTAStatus.Name));
			AddPanel (pageSetup, Lang.GetString(pageSetup.Name));
			AddPanel(pageConfig, Lang.GetString(pageConfig.Name));

		}

		public override void OnLoad()
		{
			// Asks the tick loop for thermal-alarm data, then waits up to 5 seconds on its event.
			// The event is reset first so an earlier signal cannot end the wait early; on timeout
			// the screen still loads.
			m_MainForm.m_TickLoop.GetTAData = true;
			m_MainForm.m_TickLoop.GetTADataEvent.Reset();
			m_MainForm.m_TickLoop.GetTADataEvent.WaitOne(5000, false);

			int TACount = 0;
			for ( int i = 0; i < 4; ++i )
				if ( m_MainForm.m_TickLoop.TBus.m_bTA[i] 
					&& (m_MainForm.m_TickLoop.TBus.m_TAVersion[i] >= 0x100))
					TACount++;
			// The configuration tab is visible only with at least one TA of version 0x100 or later
			// and an access level of 9 or above.
			ShowTab(pageConfig, TACount > 0 && (byte)m_MainForm.m_TickLoop.m_JalreRo.m_AccessLevel >= 9);
			
			base.OnLoad ();


		}
		



	}
}
