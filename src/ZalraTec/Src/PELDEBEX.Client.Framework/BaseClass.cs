/*
 * Base for modules that route string keys to handlers. Actions keep one handler per key and return
 * its result, while events chain any number of handlers per key and return nothing to the caller.
 */
using System.Collections.Generic;

namespace PELDEBEX.Client.Framework
{
	public delegate System.EventArgs SupportedHandler(string key, object sender, System.EventArgs e);

	public abstract class BaseClass
	{
		private readonly Dictionary<string, SupportedHandler> m_actions = new Dictionary<string, SupportedHandler>();
		private readonly Dictionary<string, SupportedHandler> m_events = new Dictionary<string, SupportedHandler>();

		public abstract void Initialize();

		protected abstract void DisposeModule();

		public virtual void RegisterHandlers()
		{
		}

		public void AddSupportedAction(string key, SupportedHandler handler)
		{
			// Registering a key again replaces the earlier handler.
			m_actions[key] = handler;
		}

		public System.EventArgs RunSupportedAction(string key, object sender, System.EventArgs e)
		{
			SupportedHandler handler;
			// An unknown key gives null rather than throwing.
			return m_actions.TryGetValue(key, out handler) ? handler(key, sender, e) : null;
		}

		public void AddEventHandler(string key, SupportedHandler handler)
		{
			SupportedHandler handlers;
			m_events.TryGetValue(key, out handlers);
			// For a new key, handlers is null, and null plus handler yields just handler.
			m_events[key] = handlers + handler;
		}

		public void RaiseSupportedEvent(string key, object sender, System.EventArgs e)
		{
			SupportedHandler handlers;
			if (m_events.TryGetValue(key, out handlers)) handlers(key, sender, e);
		}
	}
}
