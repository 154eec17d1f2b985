/*
 * Declares ISalarieContratExterne, an IContratExterne that also implements ISiretProvider. It adds
 * a salarie id, a dossier title string, a Desactive flag, an ISalarie reference and a list of
 * IDADSUSalarieContratOrganisme entries with a lookup into them.
 */
namespace AlteTra.Model.LienPaieExterne
{
	using System;
	using System.ComponentModel;
	using Sage.Shared.Core;

	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;

		public interface ISalarieContratExterne : AlteTra.Model.LienPaieExterne.IContratExterne, AlteTra.Model.Main.ISiretProvider
		{
			#region Properties Exposed
			System.Guid			IdSalarie			{get ; set ;}
			string				IntituleDossierContratSocial			{get ; set ;}
			bool				Desactive			{get ; set ;}
			/// <summary>
			/// [Browsable(false)] keeps this property out of property grids and similar designers.
			/// The list has only a getter, so it cannot be replaced through this interface.
			/// </summary>
			[Browsable(false)]
			UbiList<AlteTra.Model.DeclarationDADSU.IDADSUSalarieContratOrganisme>	DADSUSalarieContratsOrganismes	{  get; }
			AlteTra.Model.DeclarationDADSU.IDADSUSalarieContratOrganisme GetFromDADSUSalarieContratsOrganismes(System.Guid idSalarieContratExterne, UbiDate dateDebut, UbiDate dateFin);
			[Browsable(false)]
			AlteTra.Model.Salaries.ISalarie	Salarie			{get ; set ;}
			#endregion Properties
		}
}
