/*
 * Static registry of modules. LoadModules creates, initializes and stores each class in an
 * assembly marked with ModuleAttribute, and RunSupportedAction passes a key to every stored module
 * and discards their results. DefaultModule is not in that list, so the broadcast skips it; it
 * serves as a shared hub for event handlers.
 */
using System.Collections.Generic;
using PELDEBEX.Client.Framework.Attributes;

namespace PELDEBEX.Client.Framework
{
	public static class ModuleInfoCollection
	{
		private static readonly List<BaseClass> m_modules = new List<BaseClass>();

		public static readonly BaseClass DefaultModule = new Default();

		public static void LoadModules(System.Reflection.Assembly assembly)
		{
			foreach (System.Type type in assembly.GetTypes())
			{
				if (!type.IsDefined(typeof(ModuleAttribute), false)) continue;
				BaseClass module = (BaseClass)System.Activator.CreateInstance(type);
				module.Initialize();
				m_modules.Add(module);
			}
		}

		public static void RunSupportedAction(string key, object sender, System.EventArgs e)
		{
			foreach (BaseClass module in m_modules) module.RunSupportedAction(key, sender, e);
		}

		private class Default : BaseClass
		{
			public override void Initialize()
			{
			}

			protected override void DisposeModule()
			{
			}
		}
	}
}
