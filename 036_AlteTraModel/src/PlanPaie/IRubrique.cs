/*
 * Declares the contract for a rubrique. It holds a code, an order, and base, rate and amount
 * expressions kept as strings, together with activation and regularisation months, DUCS
 * declaration codes, versions, and links to profiles, cumuls, entries, conventional statuses,
 * groups, calculations, organisations and contracts. Each link kind follows the Add / target list
 * / link list / GetFrom pattern. Further methods build 'real' rubrique DTOs for a profile and
 * resolve DUCS and pension codes for a given bulletin.
 */
using System;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface IRubrique : IPaieTransactable, IEntiteVersions
	{
		RubriqueHelperObject Helper { get; }
		string Code { get; set; }
		
		string Libelle { get; set; }
		
		/// <summary>
		/// Ordre is a long, as is the return of GetOrdreRubriqueCliente, whereas
		/// RubriquePrecedenteOrdre is an int.
		/// </summary>
		long Ordre { get; set; }

		/// <summary>
		/// The base, rates and amounts are strings rather than numeric types.
		/// </summary>
		string Base { get; set; }
		
		string TauxSalarial { get; set; }
		
		string MontantSalarial { get; set; }
		
		string TauxPatronal { get; set; }
		
		string MontantPatronal { get; set; }
		
		SensEnum Sens { get; set; }
		
		ModeCalculEnum ModeCalcul { get; set; }
		
		MoisEnum MoisInitialisation { get; set; }
		
		bool Active { get; set; }
		
		TypeRubriqueEnum TypeRubrique { get; set; }
		
		UbiDate DateRegularisation { get; set; }
		
		string ConditionApplication { get; set; }
		
		/// <summary>
		/// Read-only, while IdTranche and Tranche are settable.
		/// </summary>
		string CodeTranche { get; }
		
		string CodeAssiette { get; }
		
		MoisEnum MoisRegularisation { get; set; }
		
		MoisEnum MoisActivation { get; set; }
		
		string ConditionAffectation { get; set; }
		
		bool FrontSaisieElements { get; set; }
		
		bool FrontActivee { get; set; }
		
		/// <summary>
		/// These nullable ids pair with the Assiette and Tranche navigation properties declared
		/// further down.
		/// </summary>
		Guid? IdAssiette { get; set; }
		
		Guid? IdTranche { get; set; }

		string CodeDUCS { get; set; }
		
		/// <summary>
		/// Nullable, so a rubrique can have no organisation type set.
		/// </summary>
		TypeOrganismeEnum? TypeOrganisme { get; set; }

		Guid? IdOrganisme { get; set; }
		
		IRubriqueVersion VersionEnCours { get; set; }

		bool ExclueGarantieNetAPayer { get; set; }

		bool FrontFavori { get; set; }

		bool ReinitialisationSortieDuSalarie { get; set; }

		string LibelleCodeDUCS { get; set; }

		string Aide { get; set; }

		Guid? IdCodeDUCS { get; set; }

		string LibelleCourt { get; set; }

		string CodeInseeCommune { get; set; }

		string QualifiantLigneCotisationDUCS { get; set; }

		string QualifiantAGFFAPEC { get; set; }

		string CodeAssietteDUCS { get; set; }

		string QualifiantAssietteDUCS { get; set; }
		string CodePopulationNormeDUCS { get; set; }
		string CodeConditionSpecialeCotisationDUCS { get; set; }
		
		/// <summary>
		/// Periodicity and payment mode are enums and not nullable, so every rubrique carries a
		/// value for each.
		/// </summary>
		PeriodiciteEnum Periodicite { get; set; }
		
		VersementEnum Versement { get; set; }
		
		/// <summary>
		/// The nullable id and the SousRisque object below express the same link.
		/// </summary>
		Guid? IdSousRisque { get; set; }
		
		ISousRisque SousRisque { get; set; }
		
		bool EstFiscal { get; set; }
		
		bool ForceAffichage { get; set; }
		
		bool VersementTransport { get; set; }
		
		String LibelleAssistant { get; set; }
		
		TypeModeleEnum? TypeModele { get; set; }
		
		String AideAssistant { get; set; }
		
		bool IsFromWizard { get; set; }
		
		/// <summary>
		/// The nullable id pairs with the RubriqueModele navigation property.
		/// </summary>
		Guid? IdRubriqueModele { get; set; }

		[System.ComponentModel.Browsable(false)]
		ITranche Tranche { get; set; }

		[System.ComponentModel.Browsable(false)]
		IVariable Assiette { get; set; }

		[System.ComponentModel.Browsable(false)]
		IOrganisme Organisme { get; set; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IRubriqueVersion> Versions { get; }

		IRubriqueVersion GetFromVersions(Guid idMiseAJourPlanPaie);

		void DeleteAllVersions();

		[System.ComponentModel.Browsable(false)]
		ISuffixeRubriqueDUCS SuffixeRubriqueDUCS { get; set; }

		[System.ComponentModel.Browsable(false)]
		ICodeDUCS CodeDUCSEdi { get; set; }

		[System.ComponentModel.Browsable(false)]
		IRubrique RubriqueModele { get; set; }

		/// <summary>
		/// The profile link returns IAssociationProfilRub, the same type that
		/// IProfil.AddRubriquesAssociees returns.
		/// </summary>
		IAssociationProfilRub AddProfils(IProfil profil);

		[System.ComponentModel.Browsable(false)]
		UbiList<IProfil> Profils { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationProfilRub> AssociationsProfilRub { get; }

		IAssociationProfilRub GetFromAssociationsProfilRub(Guid idProfil);

		/// <summary>
		/// Mirrors IProfil.AddRubriquesModifiees from the rubrique's side.
		/// </summary>
		IElementProfilRub AddProfilsModificateurs(IProfil profil);

		[System.ComponentModel.Browsable(false)]
		UbiList<IProfil> ProfilsModificateurs { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IElementProfilRub> ElementsProfilRub { get; }

		IElementProfilRub GetFromElementsProfilRub(Guid idProfil);

		IAssociationCumulRub AddCumuls(ICumul cumul);

		[System.ComponentModel.Browsable(false)]
		UbiList<ICumul> Cumuls { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationCumulRub> AssociationsCumulRub { get; }

		IAssociationCumulRub GetFromAssociationsCumulRub(Guid idCumul);
		
		IAssociationEcritureRub AddEcritures(IEcriture ecriture);

		[System.ComponentModel.Browsable(false)]
		UbiList<IEcriture> Ecritures { get; }
		
		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationEcritureRub> AssociationsEcritureRub { get; }
		
		IAssociationEcritureRub GetFromAssociationsEcritureRub(Guid idEcriture);

		IAssociationStatutRubrique AddStatutsConventionnels(IStatutConventionnel statutConventionnel);

		[System.ComponentModel.Browsable(false)]
		UbiList<IStatutConventionnel> StatutsConventionnels { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationStatutRubrique> AssociationsStatutRubrique { get; }

		IAssociationStatutRubrique GetFromAssociationsStatutRubrique(Guid idStatutConventionnel);

		IAssociationGroupeRubrique AddGroupes(IGroupeVariable groupeVariable);

		[System.ComponentModel.Browsable(false)]
		UbiList<IGroupeVariable> Groupes { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationGroupeRubrique> AssociationsGroupeRubrique { get; }

		IAssociationGroupeRubrique GetFromAssociationsGroupeRubrique(Guid idGroupeVariable);

		IAssociationCalculDonneeRubrique AddCalculsDonnees(ICalculDonnee calculDonnee);

		[System.ComponentModel.Browsable(false)]
		UbiList<ICalculDonnee> CalculsDonnees { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationCalculDonneeRubrique> AssociationsCalculDonneeRubrique { get; }

		/// <summary>
		/// The only lookup here that needs nature and unite strings besides the Guid, so a
		/// calculation can be linked more than once under different nature/unit pairs.
		/// </summary>
		IAssociationCalculDonneeRubrique GetFromAssociationsCalculDonneeRubrique(string nature, string unite, Guid idCalculDonnee);

		IAssociationOrganismeRubrique AddOrganismes(IOrganisme organisme);

		[System.ComponentModel.Browsable(false)]
		UbiList<IOrganisme> Organismes { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationOrganismeRubrique> AssociationsOrganismeRubrique { get; }
		
		IAssociationOrganismeRubrique GetFromAssociationsOrganismeRubrique(Guid idOrganisme);

		IAssociationDossierContratSocialRubrique AddDossierContratsSociaux(IDossierContratSocial dossierContratSocial);

		[System.ComponentModel.Browsable(false)]
		UbiList<IDossierContratSocial> DossierContratsSociaux { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationDossierContratSocialRubrique> AssociationsDossierContratSocialRubrique { get; }

		IAssociationDossierContratSocialRubrique GetFromAssociationsDossierContratSocialRubrique(Guid idDossierContratSocial);

		//Calculs de régularisation
		IAssociationCalculDonneeRubriqueRegularisation AddCalculDonneeRegularisation(ICalculDonneeRegularisation calculDonneeRegularisation);

		[System.ComponentModel.Browsable(false)]
		UbiList<ICalculDonneeRegularisation> CalculDonneeRegularisation { get; }

		[System.ComponentModel.Browsable(false)]
		UbiList<IAssociationCalculDonneeRubriqueRegularisation> Links { get; }

		/// <summary>
		/// Needs an instanceId besides the calculation's Guid, so several links to one
		/// regularisation calculation can coexist.
		/// </summary>
		IAssociationCalculDonneeRubriqueRegularisation GetFromLinks(Guid idCalculDonneeRegularisation, Guid instanceId);

		/// <summary>
		/// Takes both a profile type and a TousProfilsEnum list kind to choose which linked real
		/// rubriques to return.
		/// </summary>
		UbiList<IRubriqueReelleDto> ChercheRubriquesReellesLiees(TypeProfilEnum typeProfil, TousProfilsEnum typeListe);
		
		/// <summary>
		/// The totale flag chooses between two copying modes from the rubrique identified by the
		/// Guid.
		/// </summary>
		void Recopie(Guid idRubrique, bool totale);

		IAssociationGroupeRubrique GetAssociationGroupeRubriqueByGroupe(Guid idGroupe);

		void InitialiseEdition(IListeRubriques etatRubriques);

		UbiList<IAssociationCumulRub> GetAssociationsCumulRub(bool filtreVersion);

		UbiList<IAssociationProfilRub> GetAssociationsProfilRub(bool filtreVersion);

		UbiList<IElementProfilRub> GetElementsProfilRub(bool filtreVersion);

		UbiList<ICumul> GetCumuls(bool filtreVersion);

		UbiList<IProfil> GetProfils(bool filtreVersion);

		UbiList<IProfil> GetProfilsModificateurs(bool filtreVersion);

		/// <summary>
		/// DUCS code, organisation and pension code are resolved per bulletin, so the same rubrique
		/// can yield different results on different bulletins.
		/// </summary>
		ICodeDUCS GetCodeDUCS(IBulletin bulletin);
		
		IOrganisme GetOrganisme(IBulletin bulletin);

		String GetCodeDUCSRetraite(IBulletin bulletin);
		
		/// <summary>
		/// The seven strings are ref outputs the callee may overwrite; the bool reports the
		/// outcome.
		/// </summary>
		bool GetCodesRetraite(IBulletin bulletin, ref String cpn, ref String cpi, ref String qualifiantAssiette, ref String codeAssiette, ref String qualifiantCotisation, ref String codeCSC, ref String qualifiantAGFFAPEC);

		long GetOrdreRubriqueCliente();

		/// <summary>
		/// listeProfilsLies is ref, so the callee may build or replace the caller's list for later
		/// calls to reuse.
		/// </summary>
		IRubriqueReelleDto GetRubriqueReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage);

		IRubriqueReelleDto GetRubriqueReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage, string param, string key);

		/// <summary>
		/// Unlike GetRubriqueReelle, this takes no linked-profile list.
		/// </summary>
		IRubriqueReelleDto CreeRubriqueReelle(IProfil profil, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeRubrique associationGroupeRubrique, bool avecParametrage);

		/// <summary>
		/// Errors are added to the passed container rather than thrown or returned.
		/// </summary>
		void VerificationFormuleEtScripts(UbiErrorContainer errors);

		IRubrique GetRubriqueSagePrecedente();

		/// <summary>
		/// The code and order of a preceding rubrique are stored as plain values, not as a link.
		/// </summary>
		string RubriquePrecedenteCode { get; set; }

		int RubriquePrecedenteOrdre { get; set; }
	}
}
