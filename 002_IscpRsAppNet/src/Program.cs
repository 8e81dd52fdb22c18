using System;
using System.Windows.Forms;

namespace IscpRsApp_Net
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// ISCPApp is the main form; the application exits when it closes.
			Application.Run(new ISCPApp());
		}
	}
}
