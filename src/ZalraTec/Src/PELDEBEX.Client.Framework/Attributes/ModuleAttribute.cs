/*
 * Marks classes that ModuleInfoCollection.LoadModules creates; it checks only that the attribute
 * is present, not its name.
 */
namespace PELDEBEX.Client.Framework.Attributes
{
	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class ModuleAttribute : System.Attribute
	{
		public ModuleAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}
}
