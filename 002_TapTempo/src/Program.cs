using System;
using System.Windows.Forms;

namespace TapTempo
{
	/// <summary>
	/// Starts the program with its main window.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Form());
		}
	}
}
