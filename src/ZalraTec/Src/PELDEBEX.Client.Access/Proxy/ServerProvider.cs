/*
 * Exposes one static ServerProvider whose SyncProcess field holds an OfflineSyncProcess created
 * along with that instance.
 */
using PELDEBEX.ServerCluster.Sync.Offline;

namespace PELDEBEX.Client.Access.Proxy
{
	public class ServerProvider
	{
		public static readonly ServerProvider Server = new ServerProvider();

		public readonly ISyncProcess SyncProcess = new OfflineSyncProcess();
	}
}
