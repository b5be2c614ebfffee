/*
 * Tests of offline sync at the UI level. A shared fixture shows the main form with modules loaded,
 * and each sync test works in a fresh temporary folder seeded with Server files. The tests start
 * sync through a toolbar click or a module action, then check the time-stamped log text, the
 * copied Offline files and the cancel message.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Outlook.Sync;
using Xunit;

[assembly: CollectionBehavior(MaxParallelThreads = 1)]

namespace PELDEBEX.Client.Tests
{
	public class Start : System.IDisposable
	{
		public readonly FrmMain FrmMain = new FrmMain();

		public Start()
		{
			Global.Global.FrmMain = FrmMain;
			ModuleInfoCollection.LoadModules(typeof(FrmMain).Assembly);
			FrmMain.Show();
		}

		public void Dispose()
		{
			FrmMain.Dispose();
			FrmSyncLog.Instance.Dispose();
		}
	}

	public class OfflineTests : IClassFixture<Start>
	{
		private const string Stamp = @"\d{4}-\d\d-\d\d \d\d:\d\d:\d\d: ";

		private static void ServerWith(int files)
		{
			// This changes the whole process's working folder, and the sync copies relative to it,
			// so the tests run on one thread.
			Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
			Directory.CreateDirectory("Server");
			for (int i = 0; i < files; i++) File.WriteAllText("Server/f" + i, "data " + i);
		}

		[Fact]
		public void SyncNowFromMainWindowCopiesFilesAndLogsEach()
		{
			ServerWith(3);
			Control log = FrmSyncLog.Instance.Controls[0];
			// The log persists across tests in the shared fixture, so only text added after this
			// point is checked.
			int start = log.Text.Length;
			((ToolStrip)Global.Global.FrmMain.Controls[0]).Items[0].PerformClick();
			// Polls up to 1000 times, 10 ms apart, pumping messages so the queued BeginInvoke
			// updates run, until the completion line appears.
			for (int i = 0; i < 1000 && !log.Text.Contains("Last Offline Sync"); i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.Matches("^" + Stamp + "Starting Offline Sync...\r\n(" + Stamp + "Copied f\\d\r\n){3}" + Stamp + "Last Offline Sync", log.Text.Substring(start));
			for (int i = 0; i < 3; i++) Assert.Equal("data " + i, File.ReadAllText("Offline/f" + i));
		}

		[Fact]
		public void CancelStopsRunningSyncAfterCurrentFile()
		{
			ServerWith(300);
			List<string> messages = new List<string>();
			ManualResetEvent done = new ManualResetEvent(false);
			ModuleInfoCollection.DefaultModule.AddEventHandler("Default.EventKeys.AccountSyncProgress", (key, sender, e) =>
			{
				// Cancelling on the first progress event stops the sync early, so the message
				// count is the copied files plus one stop message.
				if (messages.Count == 0) ModuleInfoCollection.RunSupportedAction("Offline.SupportedKeys.Cancel", this, e);
				messages.Add(((AccountSyncProgressArgs)e).Message);
				return null;
			});
			ModuleInfoCollection.DefaultModule.AddEventHandler("Default.EventKeys.AccountSyncDone", (key, sender, e) =>
			{
				done.Set();
				return null;
			});
			ModuleInfoCollection.RunSupportedAction("Offline.SupportedKeys.SyncNow", this, System.EventArgs.Empty);
			Assert.True(done.WaitOne(30000));
			Assert.Equal(Directory.GetFiles("Offline").Length, messages.Count - 1);
			// The pattern allows 1 to 99 files to be copied before the stop takes effect.
			Assert.Matches("^Sync stopped after [1-9][0-9]? of 300 files$", messages[messages.Count - 1]);
		}

		[Fact]
		public void SyncLogStampsMessagesAndHidesOnClose()
		{
			FrmSyncLog.AddMessage("first");
			FrmSyncLog.AddMessage("second");
			Assert.Matches(Stamp + "first\r\n" + Stamp + "second\r\n", FrmSyncLog.Instance.Controls[0].Text);
			FrmSyncLog.Instance.Show();
			FrmSyncLog.Instance.Close();
			Assert.False(FrmSyncLog.Instance.Visible);
			Assert.False(FrmSyncLog.Instance.IsDisposed);
		}
	}
}
