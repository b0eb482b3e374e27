/*
 * Entry point: runs the update window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace MX_5004V
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new ExploreISP.ISP_GUI());
		}
	}
}
