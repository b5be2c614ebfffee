/*
 * Base for work run on a background thread. BeginRun can first call the subclass's _Cancel, then
 * starts a thread that runs _Run and passes the result to the callback, and can block until that
 * thread ends.
 */
using System.Threading;
using log4net;

namespace PELDEBEX.Client.Framework
{
	public abstract class AsyncWorker<TParam, TResult>
	{
		private static readonly ILog m_logger = LogManager.GetLogger(typeof(AsyncWorker<TParam, TResult>));

		public void BeginRun(TParam param, bool cancelRunning, bool waitForResult, System.Action<TResult> callback)
		{
			if (cancelRunning) _Cancel();
			Thread thread = new Thread(() => Run(param, callback)) {IsBackground = true};
			thread.Start();
			if (waitForResult) thread.Join();
		}

		private void Run(TParam param, System.Action<TResult> callback)
		{
			// Exceptions from _Run or the callback are logged and swallowed, so the callback is
			// skipped when _Run throws.
			try
			{
				TResult result = _Run(param);
				if (callback != null) callback(result);
			}
			catch (System.Exception ex)
			{
				m_logger.Error(ex.Message, ex);
			}
		}

		protected abstract TResult _Run(TParam param);

		protected abstract void _Cancel();
	}
}
