using System;
using System.Collections.Generic;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;

namespace AlteTra.Model.DeclarationMSA
{
	/// <summary>
	/// Entry point for the agricultural quarterly declarations; each long task has a sync form, a
	/// form taking isAsyncCall, and a Begin/End pair.
	/// </summary>
	public interface IDeclarationMSAManager : UbiManager
	{
		#region Manager properties

		IPaieMainManager MainManager { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Each Begin call must be matched by its End call with the same IAsyncResult, so that the
		/// call's errors and state are collected.
		/// </summary>
		UbiErrorContainer SupprimerDTSMSAs(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress);
		UbiErrorContainer SupprimerDTSMSAs(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginSupprimerDTSMSAs(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndSupprimerDTSMSAs(IAsyncResult ar);

		/// <summary>
		/// The asyncProgress byte is passed along on every long operation to drive progress
		/// display.
		/// </summary>
		UbiErrorContainer RegenererDTSMSA(Guid idMSA, byte asyncProgress);
		UbiErrorContainer RegenererDTSMSA(Guid idMSA, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginRegenererDTSMSA(Guid idMSA, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndRegenererDTSMSA(IAsyncResult ar);

		ResultatAsync CreerDTSMSAs(CreationMSAParametres parametres, Guid idClient, byte asyncProgress);
		ResultatAsync CreerDTSMSAs(CreationMSAParametres parametres, Guid idClient, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginCreerDTSMSAs(CreationMSAParametres parametres, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndCreerDTSMSAs(IAsyncResult ar);

		/// <summary>
		/// When reel is false the flow is built without being the real submission; the string
		/// returned is the generated flow.
		/// </summary>
		string GenererFluxDTSMSA(Guid idMSA, bool reel, byte asyncProgress);
		string GenererFluxDTSMSA(Guid idMSA, bool reel, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginGenererFluxDTSMSA(Guid idMSA, bool reel, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndGenererFluxDTSMSA(IAsyncResult ar);

		ResultatAsync ChargerDTSMSA(Guid idMSA, byte asyncProgress);
		ResultatAsync ChargerDTSMSA(Guid idMSA, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginChargerDTSMSA(Guid idMSA, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndChargerDTSMSA(IAsyncResult ar);

		UbiErrorContainer GenererDTSMSA(Guid idMSA, byte asyncProgress);
		UbiErrorContainer GenererDTSMSA(Guid idMSA, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginGenererDTSMSA(Guid idMSA, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndGenererDTSMSA(IAsyncResult ar);

		UbiErrorContainer EnregistrerDTSMSA(DeclarationDtsMsa declarationDtsMsa, byte asyncProgress);
		UbiErrorContainer EnregistrerDTSMSA(DeclarationDtsMsa declarationDtsMsa, byte asyncProgress, bool isAsyncCall);
		IAsyncResult BeginEnregistrerDTSMSA(DeclarationDtsMsa declarationDtsMsa, byte asyncProgress, AsyncCallback callback, object asyncState);
		void EndEnregistrerDTSMSA(IAsyncResult ar);

		/// <summary>
		/// The key of the new copy is written back through the ref argument; errors come back in
		/// the container.
		/// </summary>
		UbiErrorContainer DupliquerDTSMSA(Guid idMSA, ref Guid idMsaDupliquee);
		#endregion

		#region Access to MSAs methods

		/// <summary>
		/// give the list of all IMSA existing in the persistence device
		/// </summary>
		UbiList<IMSA> GetAllMSAs();

		/// <summary>
		/// give the list of all IMSA existing in the persistence device
		/// </summary>
		UbiList<IMSA> GetAllMSAs(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the IMSA in function of its primary key
		/// </summary>
		IMSA GetMSAByPK(Guid instanceId);

		/// <summary>
		/// give the list of IMSA fetch with some selection criteria
		/// </summary>
		UbiList<IMSA> GetMSAs(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of IMSA fetch with some selection criteria
		/// </summary>
		UbiList<IMSA> GetMSAs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		#endregion
		#region Ligne_MSA_Ancetre (abstract)

		/// <summary>
		/// give the list of all ILigneMSAAncetre existing in the persistence device
		/// </summary>
		UbiList<ILigneMSAAncetre> GetAllLigneMSAAncetres();

		/// <summary>
		/// give the list of all ILigneMSAAncetre existing in the persistence device
		/// </summary>
		UbiList<ILigneMSAAncetre> GetAllLigneMSAAncetres(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSAAncetre in function of its primary key
		/// </summary>
		ILigneMSAAncetre GetLigneMSAAncetreByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSAAncetre fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSAAncetre> GetLigneMSAAncetres(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSAAncetre fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSAAncetre> GetLigneMSAAncetres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_Entreprise (non fils de Ligne_MSA_Ancetre)

		/// <summary>
		/// give the list of all ILigneMSAEntreprise existing in the persistence device
		/// </summary>
		UbiList<ILigneMSAEntreprise> GetAllLigneMSAEntreprises();

		/// <summary>
		/// give the list of all ILigneMSAEntreprise existing in the persistence device
		/// </summary>
		UbiList<ILigneMSAEntreprise> GetAllLigneMSAEntreprises(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSAEntreprise in function of its primary key
		/// </summary>
		ILigneMSAEntreprise GetLigneMSAEntrepriseByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSAEntreprise fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSAEntreprise> GetLigneMSAEntreprises(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSAEntreprise fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSAEntreprise> GetLigneMSAEntreprises(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_Situation_DatesActivite

		/// <summary>
		/// give the list of all ILigneMSASituationDatesActivite existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASituationDatesActivite> GetAllLigneMSASituationDatesActivites();

		/// <summary>
		/// give the list of all ILigneMSASituationDatesActivite existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASituationDatesActivite> GetAllLigneMSASituationDatesActivites(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSASituationDatesActivite in function of its primary key
		/// </summary>
		ILigneMSASituationDatesActivite GetLigneMSASituationDatesActiviteByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSASituationDatesActivite fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASituationDatesActivite> GetLigneMSASituationDatesActivites(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSASituationDatesActivite fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASituationDatesActivite> GetLigneMSASituationDatesActivites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_Situation_SuspensionContrat

		/// <summary>
		/// give the list of all ILigneMSASituationSuspensionContrat existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASituationSuspensionContrat> GetAllLigneMSASituationSuspensionContrats();

		/// <summary>
		/// give the list of all ILigneMSASituationSuspensionContrat existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASituationSuspensionContrat> GetAllLigneMSASituationSuspensionContrats(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSASituationSuspensionContrat in function of its primary key
		/// </summary>
		ILigneMSASituationSuspensionContrat GetLigneMSASituationSuspensionContratByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSASituationSuspensionContrat fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASituationSuspensionContrat> GetLigneMSASituationSuspensionContrats(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSASituationSuspensionContrat fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASituationSuspensionContrat> GetLigneMSASituationSuspensionContrats(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_Situation_EltsContrat

		/// <summary>
		/// give the list of all ILigneMSASituationEltsContrat existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASituationEltsContrat> GetAllLigneMSASituationEltsContrats();

		/// <summary>
		/// give the list of all ILigneMSASituationEltsContrat existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASituationEltsContrat> GetAllLigneMSASituationEltsContrats(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSASituationEltsContrat in function of its primary key
		/// </summary>
		ILigneMSASituationEltsContrat GetLigneMSASituationEltsContratByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSASituationEltsContrat fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASituationEltsContrat> GetLigneMSASituationEltsContrats(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSASituationEltsContrat fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASituationEltsContrat> GetLigneMSASituationEltsContrats(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_ElementComplementaire

		/// <summary>
		/// give the list of all ILigneMSASituationEltsComplementaires existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASituationEltsComplementaires> GetAllLigneMSAElementComplementaires();

		/// <summary>
		/// give the list of all ILigneMSASituationEltsComplementaires existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASituationEltsComplementaires> GetAllLigneMSAElementComplementaires(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSASituationEltsComplementaires in function of its primary key
		/// </summary>
		ILigneMSASituationEltsComplementaires GetLigneMSAElementComplementaireByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSASituationEltsComplementaires fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASituationEltsComplementaires> GetLigneMSAElementComplementaires(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSASituationEltsComplementaires fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASituationEltsComplementaires> GetLigneMSAElementComplementaires(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_Remuneration_Salaires1

		/// <summary>
		/// give the list of all ILigneMSARemunerationSalaires1 existing in the persistence device
		/// </summary>
		UbiList<ILigneMSARemunerationSalaires1> GetAllLigneMSARemunerationSalaires1s();

		/// <summary>
		/// give the list of all ILigneMSARemunerationSalaires1 existing in the persistence device
		/// </summary>
		UbiList<ILigneMSARemunerationSalaires1> GetAllLigneMSARemunerationSalaires1s(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSARemunerationSalaires1 in function of its primary key
		/// </summary>
		ILigneMSARemunerationSalaires1 GetLigneMSARemunerationSalaires1ByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSARemunerationSalaires1 fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSARemunerationSalaires1> GetLigneMSARemunerationSalaires1s(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSARemunerationSalaires1 fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSARemunerationSalaires1> GetLigneMSARemunerationSalaires1s(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_Remuneration_Salaires2

		/// <summary>
		/// give the list of all ILigneMSARemunerationSalaires2 existing in the persistence device
		/// </summary>
		UbiList<ILigneMSARemunerationSalaires2> GetAllLigneMSARemunerationSalaires2s();

		/// <summary>
		/// give the list of all ILigneMSARemunerationSalaires2 existing in the persistence device
		/// </summary>
		UbiList<ILigneMSARemunerationSalaires2> GetAllLigneMSARemunerationSalaires2s(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSARemunerationSalaires2 in function of its primary key
		/// </summary>
		ILigneMSARemunerationSalaires2 GetLigneMSARemunerationSalaires2ByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSARemunerationSalaires2 fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSARemunerationSalaires2> GetLigneMSARemunerationSalaires2s(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSARemunerationSalaires2 fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSARemunerationSalaires2> GetLigneMSARemunerationSalaires2s(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_Etablissement

		/// <summary>
		/// give the list of all ILigneMSAEtablissement existing in the persistence device
		/// </summary>
		UbiList<ILigneMSAEtablissement> GetAllLigneMSAEtablissements();

		/// <summary>
		/// give the list of all ILigneMSAEtablissement existing in the persistence device
		/// </summary>
		UbiList<ILigneMSAEtablissement> GetAllLigneMSAEtablissements(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSAEtablissement in function of its primary key
		/// </summary>
		ILigneMSAEtablissement GetLigneMSAEtablissementByPK(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSAEtablissement fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSAEtablissement> GetLigneMSAEtablissements(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSAEtablissement fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSAEtablissement> GetLigneMSAEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Calcul_MSA

		/// <summary>
		/// give the list of all ICalculMSA existing in the persistence device
		/// </summary>
		UbiList<ICalculMSA> GetAllCalculMSAs();

		/// <summary>
		/// give the list of all ICalculMSA existing in the persistence device
		/// </summary>
		UbiList<ICalculMSA> GetAllCalculMSAs(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ICalculMSA in function of its primary key
		/// </summary>
		ICalculMSA GetCalculMSAByPK(Guid instanceId);

		/// <summary>
		/// give the list of ICalculMSA fetch with some selection criteria
		/// </summary>
		UbiList<ICalculMSA> GetCalculMSAs(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ICalculMSA fetch with some selection criteria
		/// </summary>
		UbiList<ICalculMSA> GetCalculMSAs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give access to an instance of the ICalculMSA in function of its secondary key
		/// </summary>
		ICalculMSA GetCalculMSABySK(string code);

		#endregion

		#region Parametrage_MSA_Emetteur

		/// <summary>
		/// give access to the parametrage MSA émetteur
		/// </summary>
		IParametrageMSAEmetteur ParametrageMSAEmetteur { get; }


		#endregion

		#region MSA_Etablissement

		/// <summary>
		/// give the list of all IMSAEtablissement existing in the persistence device
		/// </summary>
		UbiList<IMSAEtablissement> GetAllMSAEtablissements();

		/// <summary>
		/// give the list of all IMSAEtablissement existing in the persistence device
		/// </summary>
		UbiList<IMSAEtablissement> GetAllMSAEtablissements(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the IMSAEtablissement in function of its primary key
		/// </summary>
		IMSAEtablissement GetMSAEtablissementByPK(Guid instanceId);

		/// <summary>
		/// give the list of IMSAEtablissement fetch with some selection criteria
		/// </summary>
		UbiList<IMSAEtablissement> GetMSAEtablissements(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of IMSAEtablissement fetch with some selection criteria
		/// </summary>
		UbiList<IMSAEtablissement> GetMSAEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region MSA_Salarie

		/// <summary>
		/// give the list of all IMSASalarie existing in the persistence device
		/// </summary>
		UbiList<IMSASalarie> GetAllMSASalaries();

		/// <summary>
		/// give the list of all IMSASalarie existing in the persistence device
		/// </summary>
		UbiList<IMSASalarie> GetAllMSASalaries(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the IMSASalarie in function of its primary key
		/// </summary>
		IMSASalarie GetMSASalarieByPK(Guid instanceId);

		/// <summary>
		/// give the list of IMSASalarie fetch with some selection criteria
		/// </summary>
		UbiList<IMSASalarie> GetMSASalaries(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of IMSASalarie fetch with some selection criteria
		/// </summary>
		UbiList<IMSASalarie> GetMSASalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Ligne_MSA_Facteur_Risque_Penibilite

		/// <summary>
		/// give the list of all ILigneMSAFacteurRisquePenibilite existing in the persistence device
		/// </summary>
		UbiList<ILigneMSAFacteurRisquePenibilite> GetAllLigneMSAFacteursRisquePenibilite();

		/// <summary>
		/// give the list of all ILigneMSAFacteurRisquePenibilite existing in the persistence device
		/// </summary>
		UbiList<ILigneMSAFacteurRisquePenibilite> GetAllLigneMSAFacteursRisquePenibilite(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSAFacteurRisquePenibilite in function of its primary key
		/// </summary>
		ILigneMSAFacteurRisquePenibilite GetLigneMSAFacteurRisquePenibilite(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSAFacteurRisquePenibilite fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSAFacteurRisquePenibilite> GetLigneMSAFacteursRisquePenibilites(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSAFacteurRisquePenibilite fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSAFacteurRisquePenibilite> GetLigneMSAFacteursRisquePenibilites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region LigneMSASalarie

		/// <summary>
		/// give the list of all ILigneMSASalarie existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASalarie> GetAllLigneMSASalaries();

		/// <summary>
		/// give the list of all ILigneMSASalarie existing in the persistence device
		/// </summary>
		UbiList<ILigneMSASalarie> GetAllLigneMSASalaries(SbfQueryContext queryContext);

		/// <summary>
		/// give access to an instance of the ILigneMSASalarie in function of its primary key
		/// </summary>
		ILigneMSASalarie GetLigneMSASalarie(Guid instanceId);

		/// <summary>
		/// give the list of ILigneMSASalarie fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASalarie> GetLigneMSASalaries(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// give the list of ILigneMSASalarie fetch with some selection criteria
		/// </summary>
		UbiList<ILigneMSASalarie> GetLigneMSASalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region Generated methods

		/// <summary>
		/// create a new instance of the IMSA
		/// </summary>
		IMSA CreateMSA();

		/// <summary>
		/// create a new instance of the ILigneMSAEntreprise
		/// </summary>
		ILigneMSAEntreprise CreateLigneMSAEntreprise();

		/// <summary>
		/// create a new instance of the ILigneMSASituationDatesActivite
		/// </summary>
		ILigneMSASituationDatesActivite CreateLigneMSASituationDatesActivite();

		/// <summary>
		/// create a new instance of the ILigneMSASituationSuspensionContrat
		/// </summary>
		ILigneMSASituationSuspensionContrat CreateLigneMSASituationSuspensionContrat();

		/// <summary>
		/// create a new instance of the ILigneMSASituationEltsContrat
		/// </summary>
		ILigneMSASituationEltsContrat CreateLigneMSASituationEltsContrat();

		/// <summary>
		/// create a new instance of the ILigneMSASituationEltsComplementaires
		/// </summary>
		ILigneMSASituationEltsComplementaires CreateLigneMSASituationEltsComplementaires();

		/// <summary>
		/// create a new instance of the ILigneMSARemunerationSalaires1
		/// </summary>
		ILigneMSARemunerationSalaires1 CreateLigneMSARemunerationSalaires1();

		/// <summary>
		/// create a new instance of the ILigneMSARemunerationSalaires2
		/// </summary>
		ILigneMSARemunerationSalaires2 CreateLigneMSARemunerationSalaires2();

		/// <summary>
		/// create a new instance of the ILigneMSAEtablissement
		/// </summary>
		ILigneMSAEtablissement CreateLigneMSAEtablissement();

		/// <summary>
		/// create a new instance of the ICalculMSA
		/// </summary>
		ICalculMSA CreateCalculMSA();

		/// <summary>
		/// create a new instance of the IParametrageMSAEmetteur
		/// </summary>
		IParametrageMSAEmetteur CreateParametrageMSAEmetteur();

		/// <summary>
		/// create a new instance of the IMSAEtablissement
		/// </summary>
		IMSAEtablissement CreateMSAEtablissement();

		/// <summary>
		/// create a new instance of the IMSASalarie
		/// </summary>
		IMSASalarie CreateMSASalarie();

		/// <summary>
		/// create a new instance of the ILigneMSAFacteurRisquePenibilite
		/// </summary>
		ILigneMSAFacteurRisquePenibilite CreateLigneMSAFacteurRisquePenibilite();

		#endregion

	}
}
