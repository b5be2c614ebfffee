/*
 * Configures log4net, creates and publishes the main form, loads modules from this assembly, then
 * runs the form's message loop.
 */
using PELDEBEX.Client.Framework;

namespace PELDEBEX.Client
{
	public static class Program
	{
		[System.STAThread]
		public static void Main()
		{
			log4net.Config.BasicConfigurator.Configure();
			Global.Global.FrmMain = new FrmMain();
			ModuleInfoCollection.LoadModules(typeof(Program).Assembly);
			System.Windows.Forms.Application.Run(Global.Global.FrmMain);
		}
	}
}
