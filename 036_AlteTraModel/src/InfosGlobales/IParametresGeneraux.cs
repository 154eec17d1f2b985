/*
 * Declares a general-parameter entry identified by a Guid and a string Key, whose value is exposed
 * three ways (nullable long, raw object and UbiVariant), together with a string TypeFactory.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	public interface IParametresGeneraux : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		System.Guid IdElement
		{
			get;
			set;
		}

		string Key
		{
			get;
			set;
		}

		System.Nullable<long> ValeurDomaine
		{
			get;
			set;
		}

		object ValeurStockee
		{
			get;
			set;
		}

		/// <summary>
		/// This is the same value trio as IDonneeExterne, but only this interface adds
		/// VariantValueEquals.
		/// </summary>
		Valdera.Kernel.Core.UbiVariant Valeur
		{
			get;
			set;
		}

		string TypeFactory
		{
			get;
			set;
		}

		bool VariantValueEquals(Valdera.Kernel.Core.UbiVariant variant);
	}
}
