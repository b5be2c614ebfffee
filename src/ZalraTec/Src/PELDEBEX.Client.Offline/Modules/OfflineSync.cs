/*
 * Module offering two actions, SyncNow and Cancel, over the server's shared sync process.
 * Initialize must run first: InitControls fetches the process and builds the SyncWorker, then
 * RegisterHandlers maps the action keys to OnSyncNow and OnCancel. SyncNow hands the process to
 * the worker. Cancel asks the process to stop directly.
 */
using System.Reflection;
using log4net;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;

namespace PELDEBEX.Client.Offline
{
	[Module("Offline.Modules.OfflineSync")]
	public class OfflineSync : BaseClass
	{
		protected static readonly ILog m_logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private static readonly object m_instanceLock = new object();
		private ISyncProcess m_syncProcess;
		private SyncWorker m_syncWorker;
		private static OfflineSync m_instance;

		/// <summary>
		/// Each construction overwrites the shared instance, so InstanceOf returns the most
		/// recently created module.
		/// </summary>
		public OfflineSync()
		{
			lock (m_instanceLock)
			{
				m_instance = this;
			}
		}

		public static OfflineSync InstanceOf()
		{
			lock (m_instanceLock)
			{
				// Creates a module only when none has been constructed yet. One created here has
				// not been initialized by this call.
				if (m_instance == null) m_instance = new OfflineSync();
				return m_instance;
			}
		}

		
		protected override void DisposeModule()
		{
		}

		public override void Initialize()
		{
			InitControls();
			InitEvents();
			RegisterHandlers();
		}

		protected virtual void InitControls()
		{
			m_syncProcess = ServerProvider.Server.SyncProcess;
			m_syncWorker = new SyncWorker(this);
		}

		private void InitEvents()
		{
		}

		public override void RegisterHandlers()
		{
			base.RegisterHandlers();
			AddSupportedAction("Offline.SupportedKeys.SyncNow", OnSyncNow);
			AddSupportedAction("Offline.SupportedKeys.Cancel", OnCancel);
		}

		public System.EventArgs OnSyncNow(string key, object sender, System.EventArgs e)
		{
			// The two false flags and null are passed unchanged to the worker's BeginRun.
			m_syncWorker.BeginRun(m_syncProcess, false, false, null);
			return null;
		}

		public System.EventArgs OnCancel(string key, object sender, System.EventArgs e)
		{
			// The null check covers Cancel arriving before InitControls has set the process.
			if (m_syncProcess != null) m_syncProcess.StopSync();
			return null;
		}

	}
}
