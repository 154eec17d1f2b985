using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Sage.Shared.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Contract for printing the control reports of the annual declaration. Each control-list
    /// helper comes in two overloads, one for a single establishment and one for a list of
    /// establishments, with the same meaning and the same flag for printing item numbers. Per their
    /// summaries, the Heures and PrevoyanceMutuelle lists are keyed by pay item number, and every
    /// other list is keyed by employee number. A caller that groups rows must therefore check which
    /// helper it called. ImprimerZeros is settable state held on the manager rather than a
    /// parameter, so setting it affects every later report built from the same instance.
    /// GetListePaieRubrique produces the rows that both totals methods take as input, so it must
    /// run first. GetListPaieTotauxParCode also needs the selected pay items with a DADSU
    /// calculation, whereas GetListPaieTotauxParRubrique works from the rows alone. The
    /// asyncProgress argument is a byte, so any progress value passed through it is limited to 0 to
    /// 255.
    /// </summary>
    public interface IEditionManager : UbiManager
    {
       
        #region Propriétés

        /// <summary>
        /// Manager principal de la paie.
        /// </summary>
        IPaieMainManager MainManager { get; }

        /// <summary>
        /// Spécifie si les zeros doivent être imprimés.
        /// </summary>
        bool ImprimerZeros { get; set; }

        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Renvoit une instance de FicheAED avec les données de controle renseignées et le manager DADSU en paramètre.
        /// </summary>
        /// <param name="dadsuManager"></param>
        IFicheAEDControle GetFicheAED(DADSUPaieManager dadsuManager);

        #region Helpers pour Contrôle Métier

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuBaseSecuriteSociale(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuBaseSecuriteSociale(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuBaseImpots(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuBaseImpots(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuExonerationURSSAF(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuExonerationURSSAF(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuReductionFillonCICE(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuReductionFillonCICE(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuExonerationHSHC(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuExonerationHSHC(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de rubrique.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissement"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuHeures(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de rubrique.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuHeures(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuRetraiteComplementaire(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuRetraiteComplementaire(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de rubrique.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuPrevoyanceMutuelle(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de rubrique.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuPrevoyanceMutuelle(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuHonoraire(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuHonoraire(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuBTP(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        /// <summary>
        /// Renvoit la liste de Contrôle de Métier dont la valeur de la clé est le numéro de salarié.
        /// </summary>
        /// <param name="dadsuPaieManager"></param>
        /// <param name="etablissements"></param>
        /// <param name="imprimerNumerosRubrique"></param>
        ICtrlMtDadsuListHelper GetListCtlMtDadsuBTP(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique);

        #endregion Helpers pour Contrôle Métier

        /// <summary>
        /// Renvoit la liste des bulletins de salaires ayant une rubrique de type DADSU, avec les elements calculés.
        /// </summary>
        /// <param name="mainManager">PaieMainManager.</param>
        /// <param name="dadsuManager">DADSUPaieManager.</param>
        /// <param name="listeRubriquesAvecCalculDADSU">Liste de rubrique paie avec algo DADSU associé.</param>
        /// <param name="salariesDemandes">Liste des salariés demandés.</param>
        /// <param name="etablissementsDemandes">Liste des établissements demandés.</param>
        /// <param name="asyncProgress"></param>
        List<ICtrlMtPaieRubrique> GetListePaieRubrique(IPaieMainManager mainManager, DADSUPaieManager dadsuManager, List<SxxBase> listeRubriquesAvecCalculDADSU, List<FSalarie> salariesDemandes, List<FEtablissement> etablissementsDemandes, byte asyncProgress);

        /// <summary>
        /// Renvoit la liste des clés... rubrique Numeroet Numero de salarié.
        /// </summary>
        /// <param name="list">List<CtrlMtPaieRubrique></param>
        /// <param name="dadsuManager">DADSUPaieManager</param>
        /// <param name="listeRubriquesAvecCalculDADSUSelected">List<SxxBase></param>
        List<ICtrlMtPaieRubriqueTotal> GetListPaieTotauxParCode(List<ICtrlMtPaieRubrique> list, List<SxxBase> listeRubriquesAvecCalculDADSUSelected, DADSUPaieManager dadsuManager);

        /// <summary>
        /// Renvoit la liste des clés... rubrique Numero et Numero de salarié.
        /// </summary>
        /// <param name="dadsuManager">DADSUPaieManager</param>
        /// <param name="list">List<CtrlMtPaieRubrique></param>
        List<ICtrlMtPaieRubriqueTotal> GetListPaieTotauxParRubrique(List<ICtrlMtPaieRubrique> list, DADSUPaieManager dadsuManager);

        #endregion Méthodes
    }
}
