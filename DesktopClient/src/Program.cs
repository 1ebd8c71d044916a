using System;
using System.Windows.Forms;

namespace DesktopClient
{
	static class Program
	{
		/// <summary>
		/// The main entry point: runs Form_main on a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form_main());
		}
	}
}
