/*
 * Declares the link between an IContactDeclaration and an IEtablissement. It uses Source and
 * Target instance-id naming and LinkTo navigation properties instead of the Id-prefixed names of
 * the calculation associations.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Declarations
{
	public interface IAssociationContactDeclarationEtablissement : IPaieTransactable
	{
		Guid SourceContactDeclarationInstanceId { get; set; }
		Guid TargetEtablissementInstanceId { get; set; }
		[Browsable(false)]
		IContactDeclaration LinkToContactDeclaration{get;}
		[Browsable(false)]
		IEtablissement LinkToEtablissement{get;}

	}
}
