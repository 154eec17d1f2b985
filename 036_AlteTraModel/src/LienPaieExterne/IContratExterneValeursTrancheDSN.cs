/*
 * Describes one DSN band of a contract's values, identified by the CodeEnumere string that
 * GetFromContratExterneValeursTranchesDSN searches, with a ZeroADeclarer flag.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IContratExterneValeursTrancheDSN : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		/// <summary>
		/// Named IdContratExterne, while the navigation property leads to IContratExterneValeurs.
		/// </summary>
		System.Guid IdContratExterne
		{
			get;
			set;
		}

		string CodeEnumere
		{
			get;
			set;
		}

		bool ZeroADeclarer
		{
			get;
			set;
		}

		[Browsable(false)]
		global::AlteTra.Model.LienPaieExterne.IContratExterneValeurs ContratExterneValeurs
		{
			get;
			set;
		}
	}
}
