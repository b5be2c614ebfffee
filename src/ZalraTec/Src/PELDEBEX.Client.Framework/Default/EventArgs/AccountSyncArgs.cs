/*
 * Event data for account sync notifications: a message, with start, done and progress variants,
 * the last adding Total and Current counts.
 */
namespace PELDEBEX.Client.Framework.Default.EventArgs
{
	public class AccountSyncArgs : System.EventArgs
	{
		public string Message { get; set; }
	}

	public class AccountSyncStartArgs : AccountSyncArgs
	{
	}

	public class AccountSyncDoneArgs : AccountSyncArgs
	{
	}

	public class AccountSyncProgressArgs : AccountSyncArgs
	{
		public int Total { get; set; }
		public int Current { get; set; }
	}
}
