using System;
using System.Threading;
using System.Windows.Forms;

namespace EasyXviD
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			// An exception in a window message ends Mono's message loop, and with it the program, where Windows
			// offers to go on: go on, and say it on stderr. Pause is one: Mono's Process.Threads holds no threads.
			Application.ThreadException += delegate (object sender, ThreadExceptionEventArgs e)
			{
				Console.Error.WriteLine(e.Exception);
			};
			Application.EnableVisualStyles();
			// Runs the message loop on this STA thread and returns only once the main form is
			// closed.
			Application.Run(new main());
		}
	}
}
