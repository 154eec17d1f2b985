/*
 * Declaring third party: a tiers that also supplies a SIRET and is persisted like the other
 * declaration records, with one optional contact id and its hidden contact object.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
namespace AlteTra.Model.Declarations
{
	public interface ITiersDeclarant :
		AlteTra.Model.Outils.ITiers,
		AlteTra.Model.Main.IPaieTransactable,
		UbiTransactable,
		UbiPropertyContainer,
		UbiBindable,
		UbiClassInstance,
		UbiScriptable,
		IUbiInstanceIdHolder,
		AlteTra.Model.Main.ISiretProvider
	{
		Nullable<System.Guid> IdContactDeclarations
		{
			get;
			set;
		}		
		[Browsable(false)]
		AlteTra.Model.Declarations.IContactDeclaration ContactDeclarations
		{
			get;
			set;
		}
	}
}
