/*
 * Records synchronisation state for the dossier identified by IdDossierPaie.
 */
using System;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IInfosSynchronisation : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		System.Guid IdDossierPaie
		{
			get;
			set;
		}

		/// <summary>
		/// DateDerniereSynchro is a UbiTimestamp, whereas DerniereDateMetierEnvoyee is a UbiDate,
		/// so set each with a value of its own type.
		/// </summary>
		Valdera.Kernel.DateTime.UbiTimestamp DateDerniereSynchro
		{
			get;
			set;
		}

		Valdera.Kernel.DateTime.UbiDate DerniereDateMetierEnvoyee
		{
			get;
			set;
		}
	}
}
