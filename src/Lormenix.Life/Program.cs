/*
 * Entry point: runs formMain's message loop until that window is closed.
 */
using System;
using System.Windows.Forms;

namespace Lormenix.Life
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new formMain());
		}
	}
}
