/*
 * Runs one offline sync pass as an AsyncWorker and reports it through events on the default
 * module. _Run raises a start event and refuses to begin unless the process status is Stopped. It
 * then starts the sync and keeps reading progress snapshots, raising one progress event per
 * message, until the status is Stopped again. Finally it raises a done event. _Cancel stops the
 * process that _Run stored.
 */
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Sync.Offline;

namespace PELDEBEX.Client.Offline
{
	public class SyncWorker : AsyncWorker<ISyncProcess, bool>
	{
		private OfflineSync m_offlineSync;
		private ISyncProcess m_syncProcess;

		public SyncWorker(OfflineSync offlineSync)
		{
			m_offlineSync = offlineSync;
		}

		protected override bool _Run(ISyncProcess param)
		{
			// Stored so that _Cancel reaches the same process. _Cancel depends on _Run having set
			// it.
			m_syncProcess = param;

			ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(
				"Default.EventKeys.AccountSyncStart", m_offlineSync, new AccountSyncStartArgs {Message = "Starting Offline Sync..."});

			// Any status other than Stopped shows a message box on the main form and returns
			// false. The start event has already been raised at this point.
			if (m_syncProcess.SyncProgress.Status != SyncProcessStatus.Stopped)
			{
				PELDEBEXMessageBox.Show(Global.Global.FrmMain, "Offline sync server is busy, please try again later.", "Sync Busy",
				                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}

			m_syncProcess.StartSync();

			while (true)
			{
				OfflineSyncProgress offlineSyncProgress = m_syncProcess.SyncProgress;
				// Each message carries its snapshot's Total and Current, so three messages produce
				// three events with the same counts.
				foreach (string message in offlineSyncProgress.Message)
					ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(
					"Default.EventKeys.AccountSyncProgress", m_offlineSync,
					new AccountSyncProgressArgs {Total = offlineSyncProgress.Total, Current = offlineSyncProgress.Current, Message = message});

				// Status is checked after the messages are sent, so messages in the final Stopped
				// snapshot are still reported.
				if (offlineSyncProgress.Status == SyncProcessStatus.Stopped)
					break;
			}

			ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(
				"Default.EventKeys.AccountSyncDone", m_offlineSync,
				new AccountSyncDoneArgs
					{
						Message = string.Format("Last Offline Sync at: {0}\r\n", System.DateTime.UtcNow.ToShortTimeString())
					});

			return true;
		}

		protected override void _Cancel()
		{
			m_syncProcess.StopSync();
		}
	}
}
