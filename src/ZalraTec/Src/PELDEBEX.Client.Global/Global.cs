/*
 * Static slot holding the main form, set by Program.Main and by the test fixture.
 */
namespace PELDEBEX.Client.Global
{
	public static class Global
	{
		public static System.Windows.Forms.Form FrmMain;
	}
}
