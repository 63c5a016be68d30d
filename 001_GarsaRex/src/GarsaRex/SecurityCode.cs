/*
 * Names for the access levels that screens test against (ThermAlarmSetup, the deep
 * configuration); each is one of the levels Config keeps in m_AccessLevel / m_CDS5AccessLevel.
 */
namespace GarsaRex
{
	public class SecurityCode
	{
		public enum AccessLevel : byte
		{
			ALARM = (byte)JalreRo.ACCESSLEVEL.LEVEL3,
			PROCESS_ENG = (byte)JalreRo.ACCESSLEVEL.ENGINEERING,
			E_SERV = (byte)JalreRo.ACCESSLEVEL.FACTORY,
		}

		public enum AccessLevel_CDS5 : byte
		{
			AccessLevel_Supervisor = (byte)JalreRo.CDS5ACCESSLEVEL.DEVELOPER,
		}
	}
}
