/*
 * Describes a region by a settable code and label and links it to one IRegionProfil, which points
 * back through Region and IdRegion, so either side can be reached from the other.
 */
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	public interface IRegion : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		string Code
		{
			get;
			set;
		}

		string Libelle
		{
			get;
			set;
		}

		/// <summary>
		/// Browsable(false) keeps the profile out of property-grid editors, so it is reached
		/// through code.
		/// </summary>
		[Browsable(false)]
		global::AlteTra.Model.InfosGlobales.IRegionProfil RegionProfil
		{
			get;
			set;
		}
	}
}
