/*
 * Runs the settings form on a new session with default settings until the form closes.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			AppSession session = new AppSession("bazarbg", "Bazar.bg", new AppSettings());
			Application.Run(new FrmBazarBgSetting(session));
		}
	}
}
