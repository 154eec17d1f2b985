/*
 * Describes a dated, coded event on an external contract, with an Exclu flag, a motif type and one
 * IContratExterneValeurs holding its values, and links back to the contract by Guid and object.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IContratExterneEvenement : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		/// <summary>
		/// Code and Date together form the key that IContratExterne.GetFromContratExterneEvenements
		/// looks events up by.
		/// </summary>
		string Code
		{
			get;
			set;
		}

		Valdera.Kernel.DateTime.UbiDate Date
		{
			get;
			set;
		}

		System.Guid IdContratExterne
		{
			get;
			set;
		}

		bool Exclu
		{
			get;
			set;
		}

		global::AlteTra.Model.LienPaieExterne.TypeMotifContratExterneEvenement Type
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

		[Browsable(false)]
		global::AlteTra.Model.LienPaieExterne.IContratExterne ContratExterne
		{
			get;
			set;
		}
	}
}
