using Sage.Common.Tools.Services;

namespace Valdera.Kernel.Meta.Information
{
	/// <summary>
	/// Meta model version information of one world.
	/// </summary>
	public interface IUbiInformation
	{
		/// <summary>
		/// Both versions are settable so they can be updated after a model change, but the velnefen
		/// name is read only.
		/// </summary>
		int VelnefenMetaModelVersion { get; set; }
		string VelnefenMetaModelName { get; }
		int FrameworkMetaModelVersion { get; set; }
	}
}
