using Valdera.Kernel.Core;
using System.Runtime.CompilerServices;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Transaction mode
	/// Used to set Transaction mode on Business Transaction without declaring "BeginNop" element
	/// in Xml transaction script.
	/// </summary>
	public enum UbiTransactionMode
	{
		/// <summary>
		/// ObjectBuilder is the default mode, the first enum value.
		/// </summary>
		ObjectBuilder,   // "Normal" Mode
		ReplicationFile  // Mode for synchronization of server cache with other data source (offline, webservice, replication file,...)
	}
}
