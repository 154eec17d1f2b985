/*
 * Defines a world type for scripts that only passes its name and version to UbiBaseWorld.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions
{
	/// <summary>
	/// Summary description for UbiScriptWorld.
	/// </summary>
	public sealed class UbiScriptWorld : UbiBaseWorld
	{
		public UbiScriptWorld(string name, string version) : base(name, version)
		{
		}		
	}
}
