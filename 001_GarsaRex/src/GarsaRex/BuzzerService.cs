/*
 * Drives a buzzer on one GPIO output pin from a background thread. Callers set alarm and key-beep
 * flags through the public methods, and the thread polls those flags. Each pass plays any pending
 * key beep first, then at most one alarm pattern: refrigeration wins over thermal (steady or
 * warning), and thermal wins over deviation. Flags have no audible effect until StartThread runs.
 * KillThread stops the loop and leaves the buzzer off.
 */
using System.Threading;
using GarsaRex.Buzzer.GPIO;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for BuzzerService.
	/// </summary>
	public class BuzzerService
	{
		private const GPIOPin GPIO_BUZZER_PIN = GPIOPin.GPIO1_28;		// gpio pin

		private GPIO buzzGpio;						// gpio class

		public bool m_bKeyBeepEnabled = false;

		private ManualResetEvent m_KillThread = new ManualResetEvent(false);

		protected bool			m_bTAWarning = false;
		protected bool			m_bTABuzzer = false;
		protected bool			m_bREFGBuzzer = false;
		protected bool			m_bDeviationBuzzer = false;
		protected bool			m_bSoundKeyBeep = false;
		protected Thread		m_BuzzerThread = null;

		public BuzzerService()
		{
			{
				//set up the gpio port pin as output and turn the buzzer off
				buzzGpio = new GPIO();
				buzzGpio.SetMode( GPIO_BUZZER_PIN, false );		// false = output
				BuzzerOff();
			}
		}

		public void StartThread()
		{
			{
				m_KillThread.Reset();

				m_BuzzerThread = new Thread(new ThreadStart(BuzzerThread));
				m_BuzzerThread.Start();		// start the buzzer
			}
		}

		public void KillThread()
		{
			{
				if (m_BuzzerThread != null)
				{
					m_KillThread.Set();
					// Waits up to 5 seconds. The longest pass is a key beep plus a steady alarm
					// plus the closing sleep (100 + 800 + 100 + 100 = 1100 ms), so the join has
					// ample time.
					m_BuzzerThread.Join(5000);
				}

				// make sure buzzer is off
				BuzzerOff();
			}
		}

		public void SoundDevAlarm(bool sound)
		{
			m_bDeviationBuzzer = sound;
		}
		
		public void SoundThermAlarm(bool sound)
		{
			SoundThermAlarm(sound, false);
		}

		public void SoundThermAlarm(bool sound, bool warning)
		{
			m_bTABuzzer = sound;
			m_bTAWarning = warning;
		}
		
		public void SoundRefrigAlarm(bool sound)
		{
			m_bREFGBuzzer = sound;
		}

		/// <summary>
		/// Clears the request when beeps are disabled, so a key press with beeps off never sounds.
		/// </summary>
		public void KeyBeep()
		{
			if (m_bKeyBeepEnabled)
			{
				m_bSoundKeyBeep = true;
				return;
			}

			m_bSoundKeyBeep = false;
		}

		protected void BuzzerThread()
		{
			// WaitOne(0) only tests the kill event without blocking. For example, a thermal
			// warning pass is 200 ms on, 700 ms off and 100 ms more, giving about a one-second
			// cycle.
			while (!m_KillThread.WaitOne(0, false))
			{
				if (m_bSoundKeyBeep)
				{
					BuzzerOn();
					Thread.Sleep(100);
					BuzzerOff();
					m_bSoundKeyBeep = false;
				}
				if (m_bREFGBuzzer)
				{
					BuzzerOn();
					Thread.Sleep(800);
					BuzzerOff();
					Thread.Sleep(100);
				}
				else if (m_bTABuzzer)
				{
					if (m_bTAWarning)
					{
						BuzzerOn();
						Thread.Sleep(200);
						BuzzerOff();
						Thread.Sleep(700);
					}
					else
					{
						BuzzerOn();
						Thread.Sleep(800);
						BuzzerOff();
						Thread.Sleep(100);
					}
				}
				else if (m_bDeviationBuzzer)
				{
					BuzzerOn();
					Thread.Sleep(100);
					BuzzerOff();
					Thread.Sleep(800);
				}
				Thread.Sleep(100);
			}
		}

		public void BuzzerOn()
		{
			{
				// GPIO errors are swallowed, so a failing pin does not end the buzzer thread or
				// throw to callers.
				try
				{
					buzzGpio.SetBit( GPIO_BUZZER_PIN );
				}
				catch
				{}
			}
		}

		public void BuzzerOff()
		{
			{
				try
				{
					buzzGpio.ClearBit( GPIO_BUZZER_PIN );
				}
				catch
				{}
			}
		}

	}
}
