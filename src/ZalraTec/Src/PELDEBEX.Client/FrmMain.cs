/*
 * Main window. Toolbar buttons send sync-now and cancel keys to every loaded module or open the
 * sync log, and the status strip shows the account sync events raised on the default module. Those
 * events can arrive on a worker thread, so OnAccountSync moves the work to the UI thread with
 * BeginInvoke before it touches any controls.
 */
using System.Windows.Forms;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Outlook.Sync;

namespace PELDEBEX.Client
{
	public class FrmMain : Form
	{
		private readonly ToolStripProgressBar m_progressBar = new ToolStripProgressBar();
		private readonly ToolStripStatusLabel m_statusLabel = new ToolStripStatusLabel();

		public FrmMain()
		{
			Text = "PELDEBEX";
			ToolStrip toolStrip = new ToolStrip();
			toolStrip.Items.Add("Sync Now", null, delegate { ModuleInfoCollection.RunSupportedAction("Offline.SupportedKeys.SyncNow", this, System.EventArgs.Empty); });
			toolStrip.Items.Add("Cancel", null, delegate { ModuleInfoCollection.RunSupportedAction("Offline.SupportedKeys.Cancel", this, System.EventArgs.Empty); });
			toolStrip.Items.Add("Sync Log", null, delegate { FrmSyncLog.Instance.Show(); });
			StatusStrip statusStrip = new StatusStrip();
			statusStrip.Items.Add(m_progressBar);
			statusStrip.Items.Add(m_statusLabel);
			Controls.Add(toolStrip);
			Controls.Add(statusStrip);
			ModuleInfoCollection.DefaultModule.AddEventHandler("Default.EventKeys.AccountSyncStart", OnAccountSync);
			ModuleInfoCollection.DefaultModule.AddEventHandler("Default.EventKeys.AccountSyncProgress", OnAccountSync);
			ModuleInfoCollection.DefaultModule.AddEventHandler("Default.EventKeys.AccountSyncDone", OnAccountSync);
		}

		private System.EventArgs OnAccountSync(string key, object sender, System.EventArgs e)
		{
			// BeginInvoke only queues the work and needs the window handle to exist; null is
			// returned because event results are ignored.
			BeginInvoke((MethodInvoker)delegate { ShowAccountSync((AccountSyncArgs)e); });
			return null;
		}

		private void ShowAccountSync(AccountSyncArgs e)
		{
			FrmSyncLog.AddMessage(e.Message);
			m_statusLabel.Text = e.Message;
			AccountSyncProgressArgs progress = e as AccountSyncProgressArgs;
			// Start and done events update only the text; the bar keeps its last values.
			if (progress == null) return;
			// Maximum is set first because setting Value to 150 while Maximum is still the default
			// 100 would throw.
			m_progressBar.Maximum = progress.Total;
			m_progressBar.Value = progress.Current;
		}
	}
}
