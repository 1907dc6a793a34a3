/*
 * Runs the main form with the first command-line argument, or with an empty string.
 */
using System;
using System.Windows.Forms;

namespace RingManagerGUI
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.Run(new RingManager_MainForm(args.Length > 0 ? args[0] : ""));
		}
	}
}
