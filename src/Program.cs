/*
 * Starts the app with the settings form as its main window.
 */
using System;
using System.Windows.Forms;

namespace AOQBClient2016Net
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new frmSettings());
		}
	}
}
