using System;
using System.Windows.Forms;

namespace MZUpdater
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main(string[] args)
		{
			Application.Run(new MainForm(args));		
		}
	}
}
