using System;
using System.Windows.Forms;

namespace EasyXviD
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new main());
		}
	}
}
