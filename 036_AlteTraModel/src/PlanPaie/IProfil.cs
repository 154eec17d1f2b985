/*
 * Declares the contract for a pay profile. A profile has a type and a label, and it links to
 * sub-profiles, rubriques, variables and counters. Each link kind follows the same shape: an Add
 * method that takes the target and returns the link object, a list of targets, a list of link
 * objects, and a GetFrom lookup by Guid. Further methods search for 'real' DTO lists at an
 * effective date, write changes as an old/new DTO pair, and offer Get* variants that take a
 * filtreVersion flag.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Profiles take part in whatever IPaieTransactable requires, so implementations must satisfy
	/// both contracts.
	/// </summary>
	public interface IProfil : IPaieTransactable
	{
	   ProfilHelperObject Helper { get; }
	   TypeProfilEnum TypeProfil
	   {
	      get;
	      set;
	   }
	   
	   string Libelle
	   {
	      get;
	      set;
	   }
	   
	   /// <summary>
	   /// Read-only, unlike Libelle, which callers can set through this interface.
	   /// </summary>
	   string Label
	   {
	      get;
	   }
	   
	   /// <summary>
	   /// Returns the association object rather than the sub-profile, so callers work on the link
	   /// record itself.
	   /// </summary>
	   IAssociationProfilSousProfil AddSousProfilsAssocies(IProfilModele profilModele);
	   
	   /// <summary>
	   /// Browsable(false) keeps the list out of property grids and designers; the link records for
	   /// the same relation are in AssociationsProfilSousProfil.
	   /// </summary>
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IProfilModele> SousProfilsAssocies { get; }
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IAssociationProfilSousProfil> AssociationsProfilSousProfil { get; }
	   
	   /// <summary>
	   /// Looks up by a Guid parameter named for the sub-profile; callers pass that id, not a link
	   /// id.
	   /// </summary>
	   IAssociationProfilSousProfil GetFromAssociationsProfilSousProfil(Guid idSousProfil);
	   
	   IAssociationProfilRub AddRubriquesAssociees(IRubrique rubrique);
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IRubrique> RubriquesAssociees { get; }
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IAssociationProfilRub> AssociationsProfilRub { get; }
	   
	   IAssociationProfilRub GetFromAssociationsProfilRub(Guid idRubrique);
	   
	   /// <summary>
	   /// Rubriques link in two distinct ways: Add*Associees yields an IAssociationProfilRub, while
	   /// Add*Modifiees yields an IElementProfilRub, each with its own lists.
	   /// </summary>
	   IElementProfilRub AddRubriquesModifiees(IRubrique rubrique);
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IRubrique> RubriquesModifiees { get; }
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IElementProfilRub> ElementsProfilRub { get; }
	   
	   IElementProfilRub GetFromElementsProfilRub(Guid idRubrique);
	   
	   IElementProfilVariable AddVariablesModifiees(IVariable variable);
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IVariable> VariablesModifiees { get; }
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IElementProfilVariable> ElementsProfilVariable { get; }
	   
	   IElementProfilVariable GetFromElementsProfilVariable(Guid idVariable);
	   /// <summary>
	   /// Parametrage lookups are keyed by the rubrique or variable Guid, like the element lookups
	   /// above.
	   /// </summary>
	   IParametrageProfilRubrique GetFromParametragesProfilRubrique(Guid idRubrique);
	   IParametrageProfilVariable GetFromParametragesProfilVariable(Guid idVariable);
	   
	   IElementProfilCompteur AddCompteursModifies(ICompteur compteur);
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<ICompteur> CompteursModifies { get; }
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IElementProfilCompteur> ElementsProfilCompteur { get; }
	   
	   IElementProfilCompteur GetFromElementsProfilCompteur(Guid idCompteur);
	   
	   IAssociationProfilVariable AddVariablesAssociees(IVariable variable);
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IVariable> VariablesAssociees { get; }
	   
	   [System.ComponentModel.Browsable(false)]
	   UbiList<IAssociationProfilVariable> AssociationsProfilVariable { get; }
	   
	   IAssociationProfilVariable GetFromAssociationsProfilVariable(Guid idVariable);
	   
	   /// <summary>
	   /// Themes and groups are List&lt;string&gt; here, whereas the Front* searches take string
	   /// arrays.
	   /// </summary>
	   UbiList<ICompteurReelDto> ChercheCompteursReelsByThemeGroupe(List<string> themes, List<string> groupes, UbiDate dateEffet);
	   
	   /// <summary>
	   /// One of three ChercheProfilsLies overloads: with an effective date, with no argument, or
	   /// with profiles to ignore and a list of profile types.
	   /// </summary>
	   UbiList<IProfil> ChercheProfilsLies(UbiDate dateEffet);
	   
	   UbiList<IProfilModele> ChercheProfilsModelesDisponiblesSortedByCode(UbiDate dateEffet);
	   
	   UbiList<IRubriqueReelleDto> ChercheRubriquesReellesSortedByCode(UbiDate dateEffet);
	   
	   UbiList<IRubriqueReelleDto> ChercheRubriquesReellesSortedByOrdre(UbiDate dateEffet);
	   
	   UbiList<IRubriqueReelleDto> ChercheRubriquesDisponiblesSortedByCode(UbiDate dateEffet);
	   
	   UbiList<IVariableReelleDto> ChercheVariablesReellesByCode(String aliasUnique, UbiDate dateEffet);
	   
	   /// <summary>
	   /// The toutes/niveau pair recurs in AutoriseVariablePourProfil, which takes the same flag
	   /// and profile type.
	   /// </summary>
	   UbiList<IVariableReelleDto> ChercheVariablesReellesByNiveau(bool toutes, TypeProfilEnum niveau, UbiDate dateEffet);
	   
	   UbiList<IVariableReelleDto> ChercheVariablesReellesByThemeGroupe(List<string> themes, List<string> groupes, UbiDate dateEffet);
	   
	   /// <summary>
	   /// idElement is nullable, so callers can pass null instead of an element id; avecParametrage
	   /// is the same flag taken by IRubrique.GetRubriqueReelle.
	   /// </summary>
	   UbiList<IElementReel> FrontChercheElementsReels(System.Nullable<Guid> idElement, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage);
	   
	   UbiList<IRubriqueReelleDto> FrontChercheRubriquesReelles(System.Nullable<Guid> idRubrique, bool valeurCalculee, UbiDate dateEffet, bool avecParametrage);
	   
	   UbiList<IVariableReelleDto> FrontChercheVariablesReelles(System.Nullable<Guid> idVariable, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage);
	   
	   /// <summary>
	   /// Takes the previous and the new DTO state together and reports the outcome as a bool.
	   /// </summary>
	   bool EcritCompteurReel(ICompteurReelDto oldCompteurReel, ICompteurReelDto newCompteurReel);

	   bool EcritRubriqueReelle(IRubriqueReelleDto oldRubriqueReelle, IRubriqueReelleDto newRubriqueReelle);

	   bool EcritVariableReelle(IVariableReelleDto oldVariableReelle, IVariableReelleDto newVariableReelle);
	   
	   IAssociationProfilRub GetAssociationProfilRubriqueByRubrique(Guid idRubrique);
      
	   IAssociationProfilSousProfil GetAssociationProfilSousProfilBySousProfil(Guid idSousProfil);
      
	   /// <summary>
	   /// The only lookup keyed by an int priority rather than a Guid.
	   /// </summary>
	   IAssociationProfilSousProfil GetAssociationProfilSousProfilByPriorite(int priorite);
	   
	   IElementProfilCompteur GetElementProfilCompteurByCompteur(Guid idCompteur);
	   
	   IElementProfilRub GetElementProfilRubriqueByRubrique(Guid idRubrique);
	   
	   IElementProfilVariable GetElementProfilVariableByVariable(Guid idVariable);
	   
	   /// <summary>
	   /// Each Get*(bool filtreVersion) method mirrors a list property of the same relation, with
	   /// the flag as the only extra input.
	   /// </summary>
	   UbiList<IAssociationProfilRub> GetAssociationsProfilRub(bool filtreVersion);
	   
	   UbiList<IAssociationProfilSousProfil> GetAssociationsProfilSousProfil(bool filtreVersion);
	   
	   UbiList<IAssociationProfilVariable> GetAssociationsProfilVariable(bool filtreVersion);
	   
	   UbiList<IElementProfilRub> GetElementsProfilRub(bool filtreVersion);
	   
	   UbiList<IElementProfilVariable> GetElementsProfilVariable(bool filtreVersion);
	   
	   UbiList<IRubrique> GetRubriquesAssociees(bool filtreVersion);
	   
	   UbiList<IRubrique> GetRubriquesModifiees(bool filtreVersion);
	   
	   UbiList<IProfilModele> GetSousProfilsAssocies(bool filtreVersion);
	   
	   UbiList<IVariable> GetVariablesAssociees(bool filtreVersion);
	   
	   UbiList<IVariable> GetVariablesModifiees(bool filtreVersion);
	   
	   /// <summary>
	   /// The variable is addressed by alias and takes a string value; the rubrique variant below
	   /// takes a code, an ElementEnum kind, a decimal value and a convention code.
	   /// </summary>
	   bool EcritElementVariable(String aliasUnique, String valeur, UbiDate dateEffet);

	   bool EcritElementRubrique(String codeRubrique, ElementEnum typeValeur, decimal valeur, String codeConvention);
		
	   String GetCode();
	   
	   String GetLibelle();
	   
	   UbiList<IProfil> ChercheProfilsLies();
	   
	   /// <summary>
	   /// profilsAIgnorer is a UbiHashtable, and typesProfil is a List of profile types.
	   /// </summary>
	   UbiList<IProfil> ChercheProfilsLies(UbiHashtable profilsAIgnorer, List<TypeProfilEnum> typesProfil);
	   
	   bool StockeProfilsLies { get; set; }
	   
	   UbiList<IRubriqueReelleDto> FrontChercheRubriquesReellesPourConvention(IConventionCollective conventionCollective);
	   
	   UbiList<ICompteurReelDto> BulletinChercheCompteursReels();
	   
	   UbiList<IRubriqueReelleDto> BulletinChercheRubriquesReellesTrieesParOrdre();
	   
	   UbiList<IVariableReelleDto> BulletinChercheVariablesReelles();
	   
	   bool IsCompteurAffecte(ICompteur compteur);
	   
	   /// <summary>
	   /// Both arguments are ref, so the callee may replace the caller's list and origin profile;
	   /// callers must pass assignable variables and read them back afterwards.
	   /// </summary>
	   bool IsRubriqueInProfilOrProfilsLies(IRubrique rubrique, ref UbiList<IProfil> listeProfilsLies, ref IProfil profilOrigine);
	   
	   bool IsVariableAffectee(IVariable variable);
	   
	   bool AutoriseVariablePourProfil(IVariable variable, TypeProfilEnum typeProfil, bool toutes);
      
	   void SetElementModifieVariableByAliasUnique(String aliasUnique, String valeur);
	   
	   /// <summary>
	   /// Overload with extra param and key strings, matching the param/key overload of
	   /// IRubrique.GetRubriqueReelle.
	   /// </summary>
	   bool EcritRubriqueReelle(IRubriqueReelleDto oldRubriqueReelle, IRubriqueReelleDto newRubriqueReelle, string param, string key);

		/// <summary>
		/// These Add methods take only the target's Guid, not the target object.
		/// </summary>
		IElementProfilVariable AddElementProfilVariableAndCheckId(Guid idVariable);
		IElementProfilRub AddElementProfilRubAndCheckId(Guid idRubrique);
		IElementProfilCompteur AddElementProfilCompteurAndCheckId(Guid idCompteur);
		IAssociationProfilRub AddAssociationProfilRubAndCheckId(Guid idRubrique);
		/// <summary>
		/// Unlike the others, the sub-profile variant also needs the sub-profile's TypeProfilEnum.
		/// </summary>
		IAssociationProfilSousProfil AddAssociationProfilSousProfilCheckId(Guid idSousProfil, TypeProfilEnum typeSousProfil);
		IAssociationProfilVariable AddAssociationProfilVariableAndCheckId(Guid idVariable);
	}
}
