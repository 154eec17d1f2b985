/*
 * Extends the profile contract for model profiles, adding a code, an assignment condition, the
 * profiles that use it as a sub-profile, and expression validation.
 */
using System;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface IProfilModele : IProfil
	{
		/// <summary>
		/// Redeclares Helper with a different type, so code holding only an IProfil reference sees
		/// the ProfilHelperObject member instead.
		/// </summary>
		ProfilModeleHelperObject Helper { get; }
		string ConditionAffectation { get ; set; }
		
		string Code { get; set; }
		
		/// <summary>
		/// Returns the same IAssociationProfilSousProfil type that IProfil.AddSousProfilsAssocies
		/// returns, seen from the model's side.
		/// </summary>
		IAssociationProfilSousProfil AddProfils(IProfil profil);
		
		[System.ComponentModel.Browsable(false)]
		UbiList<IProfil> Profils { get; }
		
		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationProfilSousProfil> AssociationsSousProfilProfil { get; }
		
		IAssociationProfilSousProfil GetFromAssociationsSousProfilProfil(Guid idProfil);
		
		void InitialiseEdition(IListeProfilsModeles etatProfilModele);

		/// <summary>
		/// Errors are added to the passed container rather than returned.
		/// </summary>
		void ValidateCompleteExpressions(UbiErrorContainer errors);
	}
}
