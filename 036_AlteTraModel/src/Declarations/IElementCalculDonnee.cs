/*
 * Describes one element feeding a calculated declaration datum: links to a cumul, rubrique,
 * variable, cumul-variable or sub-calculation association, a sign (Sens) and element kind, the
 * value computed over DateDebut–DateFin, and the employee's code and names. Labels, lock state,
 * origin and the parent calculation's code and label are read-only, while the rest are settable.
 */
using System;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
namespace AlteTra.Model.Declarations
{
	public interface IElementCalculDonnee
	{
		AlteTra.Model.Declarations.IAssociationCalculDonneeCumul AssociationCalculDonneeCumul
		{
			get;
			set;
		}
		AlteTra.Model.Declarations.IAssociationCalculDonneeRubrique AssociationCalculDonneeRubrique
		{
			get;
			set;
		}
		string Label
		{
			get;
		}
		AlteTra.Model.PlanPaie.AjoutEnum Sens
		{
			get;
			set;
		}
		/// <summary>
		/// ElementRubrique is nullable, so an element may have no kind. Aliases of that enum such
		/// as ValeurSalariale give the same numbers as their base names.
		/// </summary>
		Nullable<AlteTra.Model.Declarations.TypeElementCalculDonneeEnum> ElementRubrique
		{
			get;
			set;
		}
		AlteTra.Model.Declarations.IAssociationCalculDonneeVariable AssociationCalculDonneeVariable
		{
			get;
			set;
		}
		AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable AssociationCalculDonneeCumulVariable
		{
			get;
			set;
		}
		string Code
		{
			get;
			set;
		}
		string Libelle
		{
			get;
		}
		string Nature
		{
			get;
			set;
		}
		string LibelleNature
		{
			get;
		}
		string SensLabel
		{
			get;
			set;
		}
		string ElementRubriqueLabel
		{
			get;
			set;
		}
		decimal ValeurCalculee
		{
			get;
			set;
		}
		UbiDate DateDebut
		{
			get;
			set;
		}
		UbiDate DateFin
		{
			get;
			set;
		}
		string CodeSalarie
		{
			get;
			set;
		}
		string NomSalarie
		{
			get;
			set;
		}
		string PrenomSalarie
		{
			get;
			set;
		}
		bool Desactive
		{
			get;
			set;
		}
		Nullable<bool> Verrouille
		{
			get;
		}
		AlteTra.Model.Outils.OrigineObjet Origine
		{
			get;
		}
		AlteTra.Model.Declarations.IAssociationCalculDonneeSousCalculDonnee AssociationCalculDonneeSousCalculDonnee
		{
			get;
			set;
		}
		string CodeCalcul
		{
			get;
		}
		string LibelleCalcul
		{
			get;
		}
	}
}
