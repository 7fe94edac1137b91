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
			// The encoding threads set the window's controls directly. Windows hands that to the window's thread;
			// Mono does not, and now and then paints a control while a thread changes it. An exception in a window
			// message then ends Mono's message loop, where Windows offers to go on: go on, and say it on stderr.
			Application.ThreadException += delegate (object sender, ThreadExceptionEventArgs e)
			{
				Console.Error.WriteLine(e.Exception);
			};
			Application.EnableVisualStyles();
			Application.Run(new main());
		}
	}
}
