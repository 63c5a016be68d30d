/*
 * UDP responder that runs on a thread-pool thread and listens on port 7777. It answers each IDEN?
 * query with one comma-separated line describing this controller and its run mode. Start queues
 * the loop, and Kill closes the socket, signals the stop event and waits on the dead event for the
 * loop to end. The shared Config object supplies the serial number, port, description, run mode
 * and alarm bits at the moment of each query.
 */
using System;
using System.Text;

using System.Threading;

using System.Net;
using System.Net.Sockets;

namespace GarsaRex.ComputerIO
{
	/// <summary>
	/// Answers UDP identification queries from computers on the network.
	/// </summary>
	internal class DiscoveryServer
	{
		private bool Alive = false;
		private Socket server;
		private JalreRo.Config m_JalreRo;
		public bool IsAlive
		{
			get
			{
				return Alive;
			}
		}


		public ManualResetEvent m_ServerDeadEvent = new ManualResetEvent(false);
		public ManualResetEvent m_StopServerEvent = new ManualResetEvent(false);

		public DiscoveryServer(JalreRo.Config ram)
		{
			m_JalreRo = ram;
		}

		public bool Start()
		{
			if(IsAlive) Kill();
			
			m_StopServerEvent.Reset();
			m_ServerDeadEvent.Reset();
			return ThreadPool.QueueUserWorkItem(new WaitCallback(Serve));
		}

		public void Kill()
		{
			try { server.Shutdown(SocketShutdown.Both); } catch (SocketException) { } // a UDP socket that never sent is not connected
			server.Close();
			m_StopServerEvent.Set();
			// Closing the socket makes the blocked ReceiveFrom throw. The loop then falls into its
			// catch and sets the dead event that this line waits for, for up to ten seconds.
			if (m_ServerDeadEvent.WaitOne(10000, false)) {}
		}

		private void Serve(object obj)
		{
			Alive = true;
			try
			{				
				IPEndPoint ep = new IPEndPoint(IPAddress.Any, 7777);
				server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
				server.Bind(ep);

				byte[] data = new byte[1024];

				// Each pass checks the stop event without waiting before it receives, and a set
				// event ends the loop.
				while(false == m_StopServerEvent.WaitOne(0,false))
				{
					IPEndPoint sender = new IPEndPoint(IPAddress.Any,0);
					EndPoint Remote = (EndPoint)(sender);

					int nReceived = server.ReceiveFrom(data, ref Remote);

					string sData = (Encoding.ASCII.GetString(data,0,nReceived));
					// NUL, CR and LF padding are trimmed and the comparison ignores case, so
					// "iden?\r\n" still matches.
					string strRecv = sData.Trim(new char[]{ (char)0, '\r', '\n' });
					if(strRecv.ToUpper() == "IDEN?")
					{
						int nMode = 0;
						// Each run mode maps to a single bit; for example, HP gives 2, and any
						// other mode sends 0.
						if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP)
						{
							nMode = 1;
						}
						else if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
						{
							nMode = 2;
						}
						else if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM)
						{
							nMode = 4;
						}
						else if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM)
						{
							nMode = 8;
						}
						else if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP_DLY)
						{
							nMode = 16;
						}

						string strNetDescription = m_JalreRo.m_strNetDescription;
						if(strNetDescription.Length == 0)
						{
							strNetDescription = "8200+ Chamber Controller";
						}

						byte[] toSend = Encoding.ASCII.GetBytes(
                              "WELTERIX,8200+," +
                              (GlobalMethods.IsDemo() ? "Demo " : "") +
                              GarsaRex.Globalization.Lang.GetString("VERSION") + "," +
                              m_JalreRo.m_nSerialNum + "," +
                              m_JalreRo.m_CompIO.ipPort + "," +
                              strNetDescription + "," + (int)nMode +
                              "," + m_JalreRo.m_PDAAlarmBits);
						
						IPEndPoint respondTo = (IPEndPoint)(object)Remote;
						// respondTo is the same object as Remote, so the reply goes to the
						// sender's address on port 7778 rather than the port the query came from.
						respondTo.Port = 7778;

						server.SendTo(toSend, Remote);
					}
				}
			}
			catch(Exception ex)
			{
				GlobalMethods.LogException( ex );
			}

			Alive = false;
			m_ServerDeadEvent.Set();
		}
	}
}
