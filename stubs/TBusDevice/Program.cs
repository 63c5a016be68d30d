// Stands in for the chamber's control-module hardware: the control modules (CM 0-3) and thermal-alarm modules
// (16-19) that the controller drives over the serial TBus (CMInterface, TBusCom). This machine has none, so this
// program opens the device end of a pseudo-terminal pair (socat) and answers each request as a module does.
// A request is: address byte (module + 0x50), command number, data, checksum; its length is the send size of the
// controller's command table for that command, plus the checksum byte. The reply has the table's receive size
// plus the checksum byte: [0] address, [1] command, [2] status (0; 'U' for command 0 to a control module), data,
// and a checksum that makes bytes 1..n-1 sum to 0. Everything not named here is answered with zeros:
// - what a set command was last sent comes back from its get command (output, input, analog-output and alarm
//   configuration), and the EEROM checksum is the sum of that kept configuration;
// - command 4 (SET_THROTTLE, the controller's setSetpoint) drives a thermocouple channel as the chamber would:
//   its temperature moves toward 25 degrees plus one per percent of output (heat above 0, cool below), with a
//   one-minute time constant, as the controller's own simulator drives its channels; command 22 reads the 8
//   thermocouples;
// - the processor type is the 586, the version "V2.24.01"; two seconds after RESET_CM the module sends '*' as it
//   starts again.
// - a thermal-alarm module leaves the factory with alarm config 1 (a temperature alarm).
// A module not named on the command line doesn't answer; when this program stops, nothing answers.
// Usage: mono TBusDevice.exe DEVICE [MODULE...]   (0-3 control modules, 16-19 thermal alarms; default: 0 16)
// With HUD in place of the modules it stands in for the heads-up display on COM4 (HeadsUpDisplay) instead: it
// answers the probe (254, 55) with 9, and prints the brightness, contrast and each value drawn in large digits.
// Usage: mono TBusDevice.exe DEVICE HUD
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace TBusDevice
{
	static class Program
	{
		// CMInterface's command table, without the checksum byte: rows 0-51 control-module commands,
		// rows 52-85 thermal-alarm commands 0-33.
		static readonly int[] SendSize = { 4,2,7,3,5,4,4,4,3,2,3,3,4,5,4,4,6,3,3,4,2,3,2,2,2,3,2,6,3,3,3,8,3,3,4,3,2,2,4,2,4,2,4,3,19,11,3,5,5,5,3,2,
			2,2,6,2,8,3,2,4,2,2,2,6,2,2,10,2,14,7,2,2,2,3,2,7,2,2,2,2,7,2,3,2,0,2 };
		static readonly int[] RecSize = { 5,5,3,8,3,3,3,3,3,6,3,3,3,3,3,3,3,3,3,3,3,3,27,15,5,20,8,3,3,7,3,3,8,4,3,3,20,4,3,5,3,6,3,5,3,3,12,3,3,3,3,4,
			5,7,3,9,3,3,5,3,5,5,5,3,7,11,3,15,3,3,5,7,4,3,8,3,5,7,4,8,3,5,3,19,0,4 };

		// Set command -> get command that reports it: { thermal alarm?, set, get, keyed by data byte 2?, first kept
		// request byte, where the reply carries it }
		static readonly int[][] Kept = {
			new[] { 0, 2, 3, 1, 3, 4 },  new[] { 0, 45, 46, 1, 3, 4 }, new[] { 0, 8, 37, 0, 2, 3 },  new[] { 0, 14, 33, 1, 3, 3 },
			new[] { 0, 31, 32, 1, 3, 3 }, new[] { 0, 40, 39, 0, 2, 3 }, new[] { 0, 21, 26, 0, 2, 4 },
			new[] { 1, 2, 1, 0, 2, 3 },  new[] { 1, 4, 3, 0, 2, 3 },   new[] { 1, 14, 13, 0, 2, 3 }, new[] { 1, 16, 15, 0, 2, 3 },
			new[] { 1, 21, 20, 0, 2, 3 }, new[] { 1, 23, 22, 0, 2, 3 }, new[] { 1, 28, 27, 0, 2, 3 } };

		class Module
		{
			public float[] Temp = { 25, 25, 25, 25, 25, 25, 25, 25 };
			public float[] Target = { 25, 25, 25, 25, 25, 25, 25, 25 };
			public DateTime Last = DateTime.UtcNow;
			public Dictionary<int, byte[]> Config = new Dictionary<int, byte[]>();

			// temperatures move toward where the outputs hold them with a one-minute time constant
			public void Step()
			{
				float k = (float)(1 - Math.Exp(-(DateTime.UtcNow - Last).TotalSeconds / 60));
				Last = DateTime.UtcNow;
				for (int i = 0; i < 8; i++)
					Temp[i] += (Target[i] - Temp[i]) * k;
			}

			public int Checksum()
			{
				int sum = 0x4D32;
				foreach (byte[] v in Config.Values)
					foreach (byte b in v)
						sum += b;
				return sum & 0xFFFF;
			}
		}

		static FileStream s_Port;
		static readonly BlockingCollection<int> s_In = new BlockingCollection<int>();
		static readonly Dictionary<int, Module> s_Modules = new Dictionary<int, Module>();

		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: mono TBusDevice.exe DEVICE [MODULE...]");
				return 2;
			}
			bool hud = args.Length > 1 && args[1] == "HUD";
			for (int i = 1; i < args.Length && !hud; i++)
				s_Modules[int.Parse(args[i])] = new Module();
			if (args.Length == 1)
			{
				s_Modules[0] = new Module();
				s_Modules[16] = new Module();
			}
			foreach (int ta in s_Modules.Keys)
				if (ta >= 16)
					s_Modules[ta].Config[20 << 8] = new byte[] { 1 };	// TA_GET_ALARM_CONFIG: temperature alarm
			s_Port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
			new Thread(ReadBytes) { IsBackground = true }.Start();
			Thread.Sleep(200);	// what the controller sent while no module was there is gone when one starts
			int b;
			while ((b = Next(0)) >= 0)
			{
			}
			if (b == -1)
				return 1;
			// a module answers within the controller's 50 ms: compile each method now, not on its first request
			foreach (Type t in new[] { typeof(Program), typeof(Module) })
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					RuntimeHelpers.PrepareMethod(mi.MethodHandle);
			if (hud)
				return HeadsUpDisplay(args[0]);
			Console.WriteLine("TBusDevice: modules " + string.Join(" ", s_Modules.Keys) + " on " + args[0]);
			Send(new byte[] { (byte)'*' });	// a module announces itself as it starts

			byte[] req;
			while ((req = NextRequest()) != null)
			{
				Module m;
				if (s_Modules.TryGetValue(req[0] - 0x50, out m))
					Send(Answer(m, req));
			}
			return 0;
		}

		// The heads-up display: 254 and a command byte with its data, any other byte a character at the cursor. A value
		// is drawn as large digits (254, 35, column, digit) and a minus sign as three character-0 cells on row 2; it is
		// printed once the display has been idle for 200 ms.
		static int HeadsUpDisplay(string device)
		{
			Console.WriteLine("TBusDevice: heads-up display on " + device);
			SortedDictionary<int, char> shown = new SortedDictionary<int, char>();	// column -> digit or '-'
			int x = 0, y = 0, zeros = 0, b;
			bool drawn = false;
			while ((b = Next(drawn ? 200 : -1)) != -1)
			{
				if (b == -2)
				{
					Console.WriteLine("HUD: " + string.Concat(shown.Values));
					drawn = false;
				}
				else if (b != 254)
				{
					zeros = b == 0 && y == 2 ? zeros + 1 : 0;
					if (zeros == 3)
					{
						shown[x - 2] = '-';
						drawn = true;
					}
					x++;
				}
				else
				{
					switch (Next(100))
					{
					case 55:	// anybody home
						Send(new byte[] { 9 });
						break;
					case 88:	// clear screen
						shown.Clear();
						break;
					case 152:
						Console.WriteLine("HUD: brightness " + Next(100));
						break;
					case 145:
						Console.WriteLine("HUD: contrast " + Next(100));
						break;
					case 71:	// cursor to column, row (1-based)
						x = Next(100);
						y = Next(100);
						zeros = 0;
						break;
					case 35:	// large digit at column
						shown[Next(100)] = (char)('0' + Next(100));
						drawn = true;
						break;
					}
				}
			}
			return 1;
		}

		static void ReadBytes()
		{
			byte[] buf = new byte[256];
			try
			{
				int n;
				while ((n = s_Port.Read(buf, 0, buf.Length)) > 0)
					for (int i = 0; i < n; i++)
						s_In.Add(buf[i]);
			}
			catch (IOException)
			{
			}
			s_In.Add(-1);
		}

		static void Send(byte[] bytes)
		{
			lock (s_Port)
			{
				s_Port.Write(bytes, 0, bytes.Length);
				s_Port.Flush();
			}
		}

		// next byte, -2 after timeout ms, -1 when the link is gone
		static int Next(int timeout)
		{
			int b;
			return s_In.TryTake(out b, timeout) ? b : -2;
		}

		static bool IsUpdate(bool ta, int cmd)
		{
			return ta ? cmd == 33 : cmd == 51;
		}

		// Reads one request with a valid checksum; null when the link is gone.
		static byte[] NextRequest()
		{
			while (true)
			{
				int a = Next(-1);
				if (a == -1)
					return null;
				int module = a - 0x50;
				if (!(module >= 0 && module <= 3) && !(module >= 16 && module <= 19))
					continue;	// not the start of a request
				List<byte> req = new List<byte> { (byte)a };
				bool ta = module >= 16;
				int len = 2;
				for (int i = 1; i < len; i++)
				{
					int b = Next(100);
					if (b == -1)
						return null;
					if (b < 0)
						break;
					req.Add((byte)b);
					if (i == 1)		// the command says how long the request is
					{
						len = (ta ? 52 + b : b) < SendSize.Length ? SendSize[ta ? 52 + b : b] + 1 : 0;
						if (!ta && b == 61)	// CMInterface.GetOutputStatusEx
							len = 3;
						if (!ta && b == 68)	// CMInterface.EnableExternalADConverter
							len = 4;
						if (IsUpdate(ta, b))	// are-you-here / reset for update: 4 bytes; a software record: its count + 4
							len = 4;
					}
					if (i == 3 && IsUpdate(ta, req[1]) && (req[2] == 0 || req[2] == 3 || req[2] == 7))
						len = req[3] + 4;
				}
				if (len < 3 || req.Count != len)
					continue;
				byte sum = 0;
				for (int i = 1; i < len; i++)
					sum += req[i];
				if (sum == 0)
					return req.ToArray();
				Console.Error.WriteLine("TBusDevice: bad checksum: " + BitConverter.ToString(req.ToArray()));
			}
		}

		static byte[] Answer(Module m, byte[] req)
		{
			bool ta = req[0] >= 0x60;
			int cmd = req[1];
			int size = IsUpdate(ta, cmd) ? 5 : !ta && cmd == 61 ? 9 : !ta && cmd == 68 ? 4 : RecSize[ta ? 52 + cmd : cmd] + 1;
			byte[] r = new byte[size];
			r[0] = req[0];
			r[1] = (byte)cmd;

			foreach (int[] k in Kept)
			{
				if (k[0] != (ta ? 1 : 0))
					continue;
				int key = k[2] << 8 | (k[3] != 0 ? req[2] : 0);
				if (cmd == k[1])
				{
					byte[] v = new byte[req.Length - 1 - k[4]];
					Array.Copy(req, k[4], v, 0, v.Length);
					m.Config[key] = v;
				}
				byte[] kept;
				if (cmd == k[2] && m.Config.TryGetValue(key, out kept))
					Array.Copy(kept, 0, r, k[5], Math.Min(kept.Length, size - 1 - k[5]));
			}

			if (!ta)
			{
				switch (cmd)
				{
				case 0:		// status: the module answers 'U' when it is OK
					r[2] = (byte)'U';
					break;
				case 1:		// EEROM checksum
					r[3] = (byte)(m.Checksum() >> 8);
					r[4] = (byte)m.Checksum();
					break;
				case 4:		// channel, output -100..100 % x256: 0 lets the channel settle at 25 degrees, each % moves it one
					m.Step();
					m.Target[req[2] & 7] = 25 + (short)(req[3] << 8 | req[4]) / 256f;
					break;
				case 22:	// the 8 thermocouples, x256, 3 bytes each
					m.Step();
					for (int i = 0; i < 8; i++)
					{
						int t = (int)(m.Temp[i] * 256);
						r[i * 3 + 3] = (byte)(t >> 16);
						r[i * 3 + 4] = (byte)(t >> 8);
						r[i * 3 + 5] = (byte)t;
					}
					break;
				case 24:	// processor type: 1, 0xd6 is the 586
					r[3] = 1;
					r[4] = 0xd6;
					break;
				case 26:	// status byte: module version 2 in bits 1-3
					r[3] = 2 << 1;
					break;
				case 36:
					for (int i = 0; i < 8; i++)
						r[3 + i] = (byte)"V2.24.01"[i];
					break;
				case 42:	// reset: the module starts again and says so
					ThreadPool.QueueUserWorkItem(delegate { Thread.Sleep(2000); Send(new byte[] { (byte)'*' }); });
					break;
				}
			}
			else
			{
				switch (cmd)
				{
				case 0:		// temperature, whole degrees
					r[4] = 25;
					break;
				case 8:		// alive: version
				case 24:	// version 1.00
					r[3] = 1;
					break;
				case 25:	// configuration checksum
					r[5] = (byte)(m.Checksum() >> 8);
					r[6] = (byte)m.Checksum();
					break;
				}
			}
			if (IsUpdate(ta, cmd) && req[2] == 9)	// are you here
				r[2] = 0x5A;

			byte sum = 0;
			for (int i = 1; i < size - 1; i++)
				sum += r[i];
			r[size - 1] = (byte)-sum;
			return r;
		}
	}
}
