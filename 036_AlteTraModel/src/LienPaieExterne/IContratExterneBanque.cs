/*
 * Describes a bank record attached to one external contract, extending IBanque with a repartition
 * type, a nullable decimal repartition value and an int order, plus the contract link as Guid and
 * object.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IContratExterneBanque : AlteTra.Model.Outils.IBanque, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		System.Guid IdContratExterne
		{
			get;
			set;
		}

		global::AlteTra.Model.Outils.TypeRepartitionEnum TypeRepartition
		{
			get;
			set;
		}

		System.Nullable<decimal> ValeurRepartition
		{
			get;
			set;
		}

		int Ordre
		{
			get;
			set;
		}

		/// <summary>
		/// Hidden from property browsing; the same link is held as IdContratExterne.
		/// </summary>
		[Browsable(false)]
		global::AlteTra.Model.LienPaieExterne.IContratExterne ContratExterne
		{
			get;
			set;
		}
	}
}
