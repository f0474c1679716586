using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// The program's entry point: opens the main window.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new MainForm());
	}
}
