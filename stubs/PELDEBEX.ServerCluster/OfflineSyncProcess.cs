// Stand-in for the PELDEBEX server's offline sync process: copies each file of Server/ into Offline/, both in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Threading;
using PELDEBEX.Client.Access.Proxy;

namespace PELDEBEX.ServerCluster.Sync.Offline
{
	public enum SyncProcessStatus
	{
		Stopped,
		Running
	}

	public class OfflineSyncProgress
	{
		public SyncProcessStatus Status;
		public int Total;
		public int Current;
		public List<string> Message;
	}

	public class OfflineSyncProcess : ISyncProcess
	{
		private readonly object m_lock = new object();
		private List<string> m_messages = new List<string>();
		private SyncProcessStatus m_status;
		private int m_total;
		private int m_current;
		private volatile bool m_stop;

		public OfflineSyncProgress SyncProgress
		{
			get
			{
				lock (m_lock)
				{
					OfflineSyncProgress progress = new OfflineSyncProgress {Status = m_status, Total = m_total, Current = m_current, Message = m_messages};
					m_messages = new List<string>();
					return progress;
				}
			}
		}

		public void StartSync()
		{
			lock (m_lock)
			{
				m_status = SyncProcessStatus.Running;
				m_stop = false;
			}
			new Thread(Sync) {IsBackground = true}.Start();
		}

		public void StopSync()
		{
			m_stop = true;
		}

		private void Sync()
		{
			try
			{
				string[] files = Directory.GetFiles("Server");
				Directory.CreateDirectory("Offline");
				lock (m_lock) m_total = files.Length;
				for (int i = 0; i < files.Length; i++)
				{
					if (m_stop)
					{
						Report(i, string.Format("Sync stopped after {0} of {1} files", i, files.Length));
						break;
					}
					File.Copy(files[i], Path.Combine("Offline", Path.GetFileName(files[i])), true);
					Report(i + 1, "Copied " + Path.GetFileName(files[i]));
				}
			}
			catch (System.Exception ex)
			{
				Report(m_current, ex.Message);
			}
			lock (m_lock) m_status = SyncProcessStatus.Stopped;
		}

		private void Report(int current, string message)
		{
			lock (m_lock)
			{
				m_current = current;
				m_messages.Add(message);
			}
		}
	}
}
