/*
 * Contract for a sync job that can be started, stopped and polled for its progress.
 */
using PELDEBEX.ServerCluster.Sync.Offline;

namespace PELDEBEX.Client.Access.Proxy
{
	public interface ISyncProcess
	{
		OfflineSyncProgress SyncProgress { get; }

		void StartSync();

		void StopSync();
	}
}
