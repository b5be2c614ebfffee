/*
 * Keeps one log window whose read-only memo collects timestamped lines. AddMessage stamps the text
 * and appends it through the lazily created Instance. AppendLog marshals to the form's thread once
 * its handle exists. Closing the window only hides it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELDEBEX.Client.Outlook.Sync
{
	public partial class FrmSyncLog : XtraForm
	{
		private delegate void AppendLogDelegate(string log);
		private bool m_isActivated = false;
		private AppendLogDelegate m_appendLog;

		/// <summary>
		/// Created on first Instance access and then reused, because FrmSyncLog_FormClosing hides
		/// the form instead of letting it close.
		/// </summary>
		private static FrmSyncLog m_instance;

		public static void AddMessage(string message)
		{
			// Prefixes the current UTC time in year-month-day hours:minutes:seconds form, then a
			// colon and a space.
			message = string.Format("{0:yyyy-MM-dd HH:mm:ss}: {1}", System.DateTime.UtcNow, message);
			Instance.AppendLog(message);
		}

		public static FrmSyncLog Instance
		{
			get
			{
				if (m_instance == null) m_instance = new FrmSyncLog();
				return m_instance;
			}
		}

		private FrmSyncLog()
		{
			InitializeComponent();
			Activated += FrmSyncLog_Activated;
			FormClosing += FrmSyncLog_FormClosing;
		}

		public void AppendLog(string log)
		{
			// Before the handle exists the text is written directly. Afterwards, calls from other
			// threads are queued with BeginInvoke and return without waiting.
			if (Created && InvokeRequired)
			{
				// The delegate is built once and reused for later queued calls.
				if (m_appendLog == null) m_appendLog = _AppendLog;
				BeginInvoke(m_appendLog, log);
			}
			else _AppendLog(log);
		}

		private void _AppendLog(string log)
		{
			m_memoEdit.Text += log + "\r\n";
			// Clearing the selection and moving the caret to the end before scrolling keeps the
			// newest line in view.
			m_memoEdit.SelectionLength = 0;
			m_memoEdit.SelectionStart = m_memoEdit.Text.Length;
			m_memoEdit.ScrollToCaret();
		}

		#region Event Handler

		private void FrmSyncLog_Activated(object sender, System.EventArgs e)
		{
			// Only the first activation moves focus and the caret to the end.
			if (m_isActivated) return;
			m_isActivated = true;
			m_memoEdit.Focus();
			m_memoEdit.SelectionLength = 0;
			m_memoEdit.SelectionStart = m_memoEdit.Text.Length;
			m_memoEdit.ScrollToCaret();
		}

		private void FrmSyncLog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the close and hiding keeps the single instance alive, so earlier lines
			// are still there when it is shown again.
			e.Cancel = true;
			Hide();
		}

		#endregion
	}
}
