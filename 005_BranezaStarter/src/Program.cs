using System;
using System.Windows.Forms;

namespace Braneza.Starter
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Starter());
		}
	}
}
