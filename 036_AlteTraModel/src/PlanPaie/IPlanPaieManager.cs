/*
 * Declares the contract for the manager of the payroll plan: it reads, looks up and creates the
 * plan's entities and links, and runs plan-wide jobs such as script generation, formula checks and
 * server-side payslip calculation. Most entity kinds follow one pattern: a GetAll list, a ByPK
 * lookup by instance Guid, a BySK lookup by a code or a tuple of ids, and an argument-free Create
 * factory. The many Version types and IMiseAJourPlanPaie tie each entity's state to a dated plan
 * update, so most version lookups need both the entity id and an update id. The Risque and
 * SousRisque families use a different query style with filter strings and optional SbfQueryContext
 * overloads.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Script;
using Valdera.Kernel.Core;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Extends UbiManager, so any implementation must also satisfy that contract, and an
    /// IPlanPaieManager can be passed wherever a UbiManager is expected.
    /// </summary>
    public interface IPlanPaieManager: UbiManager
    {
        /// <summary>
        /// The GetAll lists for the five group and theme association kinds are declared here. Their
        /// ByPK and BySK lookups and their Create factories are declared further down with the
        /// other entities.
        /// </summary>
        UbiList<IAssociationGroupeVariable> GetAllAssociationGroupeVariables();
        UbiList<IAssociationThemeGroupe> GetAllAssociationThemeGroupes();
        UbiList<IAssociationGroupeCumul> GetAllAssociationGroupeCumuls();
        UbiList<IAssociationGroupeRubrique> GetAllAssociationGroupeRubriques();
        UbiList<IAssociationGroupeCompteur> GetAllAssociationGroupeCompteurs();
        /// <summary>
        /// Read-only: callers get the ScriptEngine but cannot swap it through this interface.
        /// </summary>
        ScriptEngine CalculationEngine
        {
            get;
        }
        /// <summary>
        /// Runs a calculation for one bulletin, taking an array of input structs and returning an
        /// array of output structs. Nothing in the signature ties the output length or order to the
        /// input, so check both arrays before pairing entries by index.
        /// </summary>
        ServerCalculationOutStruct[] ServerCalculation(IBulletin bulletin, ServerCalculationInStruct[] inStructs);
        /// <summary>
        /// Has the same signature shape as GetMiseAJourPlanPaieBySK, both taking one UbiDate and
        /// returning one IMiseAJourPlanPaie. The types alone do not show which date-matching rule
        /// each applies, so do not swap one for the other on the strength of the signature.
        /// </summary>
        IMiseAJourPlanPaie GetMiseAJourPlanPaieByDate(UbiDate date);
        /// <summary>
        /// This overload writes findings into the caller's UbiErrorContainer. The parameterless
        /// overload further down gives the caller no container to inspect.
        /// </summary>
        void VerificationFormulesEtScripts(UbiErrorContainer errors);
        /// <summary>
        /// Read-only link to the main payroll manager, giving code that holds only this manager a
        /// path to it.
        /// </summary>
        IPaieMainManager MainManager
        {
            get;
        }
        /// <summary>
        /// Read-only link to the editions manager, declared in the Editions namespace imported
        /// above.
        /// </summary>
        IEditionsManager EditionsManager
        {
            get;
        }
        /// <summary>
        /// The five GenerationScript methods share one shape: a single inTransaction flag and no
        /// return value. Boolean in GenerationScriptCumuls is the same System.Boolean as bool, so
        /// all five fit one Action&lt;bool&gt; delegate, for example to run them in a loop.
        /// </summary>
        void GenerationScriptVariables(bool inTransaction);
        void GenerationScriptGrilles(bool inTransaction);
        void GenerationScriptCompteurs(bool inTransaction);
        void GenerationScriptCumuls(Boolean inTransaction);
        void GenerationScriptCumulsVariables(bool inTransaction);
        /// <summary>
        /// This overload takes no error container, unlike the overload above, so the caller gets no
        /// list of findings back from it.
        /// </summary>
        void VerificationFormulesEtScripts();
        /// <summary>
        /// Takes no arguments and returns nothing, so callers cannot limit the renumbering to a
        /// subset of Rubrique entities.
        /// </summary>
        void RenumerotationOrdreRubriques();
        /// <summary>
        /// Returns the same IMiseAJourPlanPaie type as the dated lookups, so the initial plan can
        /// be handled by any code written for a plan update.
        /// </summary>
        IMiseAJourPlanPaie GetPlanPaieInitial();

        /// <summary>
        /// Returns a two-level map with Guid keys at both levels, so reading one IElementReel needs
        /// an outer key and an inner key. The contract does not promise an entry for every
        /// requested profile or id, so use TryGetValue at both levels. The two bool flags are
        /// passed through as named.
        /// </summary>
        Dictionary<Guid, Dictionary<Guid, IElementReel>> GetElementsReelsProfils(List<IProfil> listeProfils, List<Guid> listeRubriques, List<Guid> listeVariables, bool valeurCalculee, bool avecRecalcul);

        /// <summary>
        /// Accepts any IPaieTransactable rather than one concrete entity type, so one call serves
        /// every transactable entity.
        /// </summary>
        string GetCodeSuffix(IPaieTransactable entity);
        /// <summary>
        /// ByPK lookups take the instance Guid. BySK lookups take a business key: a string code for
        /// Rubrique, or a tuple of ids for the link types.
        /// </summary>
        IRubrique GetRubriqueByPK(Guid instanceId);
        IRubrique GetRubriqueBySK(string code);
        UbiList<IRubrique> GetAllRubriques();
        /// <summary>
        /// Returns the same element type as GetAllRubriques. The two differ only in the ordering
        /// named by the method.
        /// </summary>
        UbiList<IRubrique> GetAllRubriquesByOrdre();

        /// <summary>
        /// The job that brings the payslip models up to date with the payroll plan.
        /// </summary>
        IJobPayslipModelUpdater JobPayslipModelUpdater { get; }
        /// <summary>
        /// The tranche id is nullable, so callers may pass null. The declaration alone does not
        /// state the result for null.
        /// </summary>
        Boolean ExisteRubriqueByIdTranche(System.Guid? idTranche);
        ICumul GetCumulByPK(Guid instanceId);
        ICumul GetCumulBySK(string code);
        UbiList<ICumul> GetAllCumuls();
        IVariable GetVariableByPK(Guid instanceId);
        UbiList<IVariable> GetAllVariables();
        /// <summary>
        /// Variables have two string lookups, by unique alias and by alias, and no string BySK of
        /// their own.
        /// </summary>
        IVariable GetVariableByAliasUnique(string aliasUnique);
        IVariable GetVariableByAlias(string alias);
        IProfilModele GetProfilModeleByPK(Guid instanceId);
        UbiList<IProfilModele> GetAllProfilsModeles();
        IProfilModele GetProfilModeleBySK(string code);
        ICompteur GetCompteurByPK(Guid instanceId);
        ICompteur GetCompteurBySK(string code);
        UbiList<ICompteur> GetAllCompteurs();
        IModuleScript GetModuleScriptByPK(Guid instanceId);
        IModuleScript GetModuleScriptBySK(string nom);
        UbiList<IModuleScript> GetAllModuleScripts();
        IAssociationProfilSousProfil GetAssociationProfilSousProfilByPK(Guid instanceId);
        /// <summary>
        /// Link lookups take two Guids of the same type, here profile then sub-profile. Swapping
        /// the arguments still compiles but looks up a different pair, so keep the declared order
        /// here and in every other two-id BySK.
        /// </summary>
        IAssociationProfilSousProfil GetAssociationProfilSousProfilBySK(Guid idProfil, Guid idSousProfil);
        UbiList<IAssociationProfilSousProfil> GetAllAssociationProfilSousProfils();
        IAssociationProfilRub GetAssociationProfilRubByPK(Guid instanceId);
        IAssociationProfilRub GetAssociationProfilRubBySK(Guid idProfil, Guid idRubrique);
        UbiList<IAssociationProfilRub> GetAllAssociationProfilRubs();
        IElementProfilRub GetElementProfilRubByPK(Guid instanceId);
        IElementProfilRub GetElementProfilRubBySK(Guid idProfil, Guid idRubrique);
        UbiList<IElementProfilRub> GetAllElementProfilRubs();
        IAssociationCumulRub GetAssociationCumulRubByPK(Guid instanceId);
        IAssociationCumulRub GetAssociationCumulRubBySK(Guid idCumul, Guid idRubrique);
        UbiList<IAssociationCumulRub> GetAllAssociationCumulRubs();
        IAssociationCumulSousCumul GetAssociationCumulSousCumulByPK(Guid instanceId);
        IAssociationCumulSousCumul GetAssociationCumulSousCumulBySK(Guid idCumul, Guid idSousCumul);
        UbiList<IAssociationCumulSousCumul> GetAllAssociationCumulSousCumuls();
        IProfil GetProfilByPK(Guid instanceId);
        UbiList<IProfil> GetAllProfils();
        ITranche GetTrancheByPK(Guid instanceId);
        ITranche GetTrancheBySK(string code);
        UbiList<ITranche> GetAllTranches();
        IElementProfilVariable GetElementProfilVariableByPK(Guid instanceId);
        IElementProfilVariable GetElementProfilVariableBySK(Guid idProfil, Guid idVariable);
        UbiList<IElementProfilVariable> GetAllElementProfilVariables();
        IElementProfilCompteur GetElementProfilCompteurByPK(Guid instanceId);
        IElementProfilCompteur GetElementProfilCompteurBySK(Guid idProfil, Guid idCompteur);
        UbiList<IElementProfilCompteur> GetAllElementProfilCompteurs();
        IAssociationProfilVariable GetAssociationProfilVariableByPK(Guid instanceId);
        IAssociationProfilVariable GetAssociationProfilVariableBySK(Guid idProfil, Guid idVariable);
        UbiList<IAssociationProfilVariable> GetAllAssociationProfilVariables();
        IGroupeVariable GetGroupeVariableByPK(Guid instanceId);
        IGroupeVariable GetGroupeVariableBySK(string code);
        UbiList<IGroupeVariable> GetAllGroupeVariables();
        ICalcul GetCalculByPK(Guid instanceId);
        UbiList<ICalcul> GetAllCalculs();
        IThemeVariable GetThemeVariableByPK(Guid instanceId);
        IThemeVariable GetThemeVariableBySK(string code);
        UbiList<IThemeVariable> GetAllThemeVariables();
        IAssociationThemeGroupe GetAssociationThemeGroupeByPK(Guid instanceId);
        IAssociationThemeGroupe GetAssociationThemeGroupeBySK(Guid idThemeVariable, Guid idGroupeVariable);
        IAssociationGroupeVariable GetAssociationGroupeVariableByPK(Guid instanceId);
        IAssociationGroupeVariable GetAssociationGroupeVariableBySK(Guid idGroupeVariable, Guid idVariable);
        /// <summary>
        /// Read-only: the shared profile is reached through this property, and CreateProfilCommun
        /// below is the only way this interface offers to make a new one.
        /// </summary>
        IProfilCommun ProfilCommun
        {
            get;
        }
        IGrille GetGrilleByPK(Guid instanceId);
        IGrille GetGrilleBySK(string code);
        UbiList<IGrille> GetAllGrilles();
        IGrilleTranche GetGrilleTrancheByPK(Guid instanceId);
        UbiList<IGrilleTranche> GetAllGrilleTranches();
        IGrilleTrancheLigne GetGrilleTrancheLigneByPK(Guid instanceId);
        /// <summary>
        /// A tranche line is keyed by its parent tranche id plus an Int32 line number, so numbering
        /// is local to each IGrilleTranche.
        /// </summary>
        IGrilleTrancheLigne GetGrilleTrancheLigneBySK(System.Guid idGrilleTranche, System.Int32 numero);
        UbiList<IGrilleTrancheLigne> GetAllGrilleTrancheLignes();
        IGrilleResultat GetGrilleResultatByPK(Guid instanceId);
        /// <summary>
        /// A grid result is keyed by the grid version plus two nullable line ids, one per axis.
        /// Passing null for an axis is part of the key, not a wildcard, as far as the signature
        /// shows.
        /// </summary>
        IGrilleResultat GetGrilleResultatBySK(Guid idGrilleVersion, Guid? idGrilleTrancheLigneHorizontale, Guid? idGrilleTrancheLigneVerticale);
        UbiList<IGrilleResultat> GetAllGrilleResultats();
        ICumulVariable GetCumulVariableByPK(Guid instanceId);
        ICumulVariable GetCumulVariableBySK(string code);
        UbiList<ICumulVariable> GetAllCumulVariables();
        IAssociationCumulVariable GetAssociationCumulVariableByPK(Guid instanceId);
        IAssociationCumulVariable GetAssociationCumulVariableBySK(System.Guid idCumulVariable, System.Guid idVariable);
        UbiList<IAssociationCumulVariable> GetAllAssociationCumulVariables();
        IAssociationCumulVariableSousCumulVariable GetAssociationCumulVariableSousCumulVariableByPK(Guid instanceId);
        IAssociationCumulVariableSousCumulVariable GetAssociationCumulVariableSousCumulVariableBySK(System.Guid idCumulVariable, System.Guid idSousCumulVariable);
        UbiList<IAssociationCumulVariableSousCumulVariable> GetAllAssociationCumulVariableSousCumulVariables();
        UbiList<IRubriqueVersion> GetAllRubriqueVersions();
        IRubriqueVersion GetRubriqueVersionByPK(Guid instanceId);
        IRubriqueVersion GetRubriqueVersionBySK(Guid idRubrique, Guid idMiseAJourPlanPaie);
        IAssociationGroupeRubrique GetAssociationGroupeRubriqueByPK(Guid instanceId);
        IAssociationGroupeRubrique GetAssociationGroupeRubriqueBySK(Guid idGroupeVariable, Guid idRubrique);
        UbiList<IVariableVersion> GetAllVariableVersions();
        IVariableVersion GetVariableVersionByPK(Guid instanceId);
        IVariableVersion GetVariableVersionBySK(Guid idVariable, Guid idMiseAJourPlanPlaie);
        UbiList<ICompteurVersion> GetAllCompteurVersions();
        ICompteurVersion GetCompteurVersionByPK(Guid instanceId);
        ICompteurVersion GetCompteurVersionBySK(Guid idCompteur, Guid idMiseAJourPlanPaie);
        UbiList<ITrancheVersion> GetAllTrancheVersions();
        ITrancheVersion GetTrancheVersionByPK(Guid instanceId);
        ITrancheVersion GetTrancheVersionBySK(Guid idTranche, Guid idMiseAJourPlanPaie);
        UbiList<IMiseAJourPlanPaie> GetAllMiseAJourPlanPaies();
        IMiseAJourPlanPaie GetMiseAJourPlanPaieByPK(Guid instanceId);
        IMiseAJourPlanPaie GetMiseAJourPlanPaieBySK(UbiDate date);
        UbiList<IGrilleVersion> GetAllGrilleVersions();
        IGrilleVersion GetGrilleVersionByPK(Guid instanceId);
        IGrilleVersion GetGrilleVersionBySK(Guid idGrille, Guid idMiseAJourPlanPaie);
        UbiList<IAssociationCumulRubVersion> GetAllAssociationCumulRubVersions();
        IAssociationCumulRubVersion GetAssociationCumulRubVersionByPK(Guid instanceId);
        /// <summary>
        /// Link versions are keyed by the link id plus the starting plan update
        /// (idMiseAJourPlanPaieDebut), not by a plain update id as entity versions are.
        /// </summary>
        IAssociationCumulRubVersion GetAssociationCumulRubVersionBySK(Guid idAssociationCumulRub, Guid idMiseAJourPlanPaieDebut);
        UbiList<IAssociationCumulSousCumulVersion> GetAllAssociationCumulSousCumulVersions();
        IAssociationCumulSousCumulVersion GetAssociationCumulSousCumulVersionByPK(Guid instanceId);
        IAssociationCumulSousCumulVersion GetAssociationCumulSousCumulVersionBySK(Guid idAssociationCumulSousCumul, Guid idMiseAJourPlanPaieDebut);
        IAssociationCumulVariableVersion GetAssociationCumulVariableVersionByPK(Guid instanceId);
        IAssociationCumulVariableVersion GetAssociationCumulVariableVersionBySK(Guid idAssociationCumulVariable, Guid idMiseAJourPlanPaieDebut);
        UbiList<IAssociationCumulVariableVersion> GetAllAssociationCumulVariableVersions();
        UbiList<IAssociationCumulVariableSousCumulVariableVersion> GetAllAssociationCumulVariableSousCumulVariableVersions();
        IAssociationCumulVariableSousCumulVariableVersion GetAssociationCumulVariableSousCumulVariableVersionByPK(Guid instanceId);
        IAssociationCumulVariableSousCumulVariableVersion GetAssociationCumulVariableSousCumulVariableVersionBySK(Guid idAssociationCumulVariableSousCumulVariable, Guid idMiseAJourPlanPaieDebut);
        UbiList<IAssociationProfilRubVersion> GetAllAssociationProfilRubVersions();
        IAssociationProfilRubVersion GetAssociationProfilRubVersionByPK(Guid instanceId);
        /// <summary>
        /// Profile-level versions take a nullable starting update id plus a UbiDate start, so a
        /// version can be found by date even when no update id applies.
        /// </summary>
        IAssociationProfilRubVersion GetAssociationProfilRubVersionBySK(Guid idAssociationProfilRub, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);
        UbiList<IElementProfilRubVersion> GetAllElementProfilRubVersions();
        IElementProfilRubVersion GetElementProfilRubVersionByPK(Guid instanceId);
        IElementProfilRubVersion GetElementProfilRubVersionBySK(Guid idElementProfilRub, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);
        UbiList<IAssociationProfilSousProfilVersion> GetAllAssociationProfilSousProfilVersions();
        IAssociationProfilSousProfilVersion GetAssociationProfilSousProfilVersionBySK(Guid idAssociationProfilSousProfil, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);
        IAssociationProfilSousProfilVersion GetAssociationProfilSousProfilVersionByPK(Guid instanceId);
        UbiList<IAssociationProfilVariableVersion> GetAllAssociationProfilVariableVersions();
        IAssociationProfilVariableVersion GetAssociationProfilVariableVersionByPK(Guid instanceId);
        IAssociationProfilVariableVersion GetAssociationProfilVariableVersionBySK(Guid idAssociationProfilVariable, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);
        UbiList<IElementProfilVariableVersion> GetAllElementProfilVariableVersions();
        IElementProfilVariableVersion GetElementProfilVariableVersionByPK(Guid instanceId);
        IElementProfilVariableVersion GetElementProfilVariableVersionBySK(Guid idElementProfilVariable, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);
        IAssociationGroupeCompteur GetAssociationGroupeCompteurByPK(Guid instanceId);
        IAssociationGroupeCompteur GetAssociationGroupeCompteurBySK(Guid idGroupeVariable, Guid idCompteur);
        UbiList<IElementProfilCompteurVersion> GetAllElementProfilCompteurVersions();
        IElementProfilCompteurVersion GetElementProfilCompteurVersionByPK(Guid instanceId);
        IElementProfilCompteurVersion GetElementProfilCompteurVersionBySK(Guid idElementProfilCompteur, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);
        UbiList<IModeleSaisieGrille> GetAllModeleSaisieGrilles();
        IModeleSaisieGrille GetModeleSaisieGrilleByPK(Guid instanceId);
        IModeleSaisieGrille GetModeleSaisieGrilleBySK(string code);
        UbiList<IModeleSaisieGrilleLigne> GetAllModeleSaisieGrilleLignes();
        IModeleSaisieGrilleLigne GetModeleSaisieGrilleLigneByPK(Guid instanceId);
        /// <summary>
        /// The key includes instanceId itself alongside the model id and column order, so this
        /// lookup cannot be used to find a line whose instance id is not already known.
        /// </summary>
        IModeleSaisieGrilleLigne GetModeleSaisieGrilleLigneBySK(Guid idModeleSaisie, int ordreColonne, Guid instanceId);
        /// <summary>
        /// The only delete operation in this interface. It reports through both the bool result and
        /// the passed UbiErrorContainer, so callers should check both.
        /// </summary>
        bool DeleteModeleSaisieGrilleLigne(IModeleSaisieGrilleLigne modeleSaisieGrilleLigne, UbiErrorContainer errorContainer);
        UbiList<IModeleSaisieGrilleSelection> GetAllModeleSaisieGrilleSelections();
        IModeleSaisieGrilleSelection GetModeleSaisieGrilleSelectionByPK(Guid instanceId);
        IAssociationGroupeCumul GetAssociationGroupeCumulByPK(Guid instanceId);
        IAssociationGroupeCumul GetAssociationGroupeCumulBySK(System.Guid idGroupeVariable, System.Guid idCumul);
        /// <summary>
        /// Risque and SousRisque use a query style unlike the rest. Each lookup has an overload
        /// with and without an SbfQueryContext, and free-form lists are filtered by suchThat,
        /// distinctOn and sortedBy strings.
        /// </summary>
        UbiList<IRisque> GetAllRisques();
        UbiList<IRisque> GetAllRisques(SbfQueryContext queryContext);
        IRisque GetRisque(System.Guid instanceId);
        /// <summary>
        /// The three strings are passed as query fragments. The signature gives no typed check of
        /// their content, so mistakes show only when the call runs.
        /// </summary>
        UbiList<IRisque> GetRisques(string suchThat, string distinctOn, string sortedBy);
        UbiList<IRisque> GetRisques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        IRisque GetRisqueBySK(string code);
        UbiList<IRisqueVersion> GetAllRisqueVersions();
        UbiList<IRisqueVersion> GetAllRisqueVersions(SbfQueryContext queryContext);
        IRisqueVersion GetRisqueVersion(System.Guid instanceId);
        UbiList<IRisqueVersion> GetRisqueVersions(string suchThat, string distinctOn, string sortedBy);
        UbiList<IRisqueVersion> GetRisqueVersions(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// Risque versions keep the entity id plus update id key used by the other entity versions.
        /// </summary>
        IRisqueVersion GetRisqueVersionBySK(System.Guid idRisque, System.Guid idMiseAJourPlanPaie);
        UbiList<ISousRisque> GetAllSousRisques();
        UbiList<ISousRisque> GetAllSousRisques(SbfQueryContext queryContext);
        ISousRisque GetSousRisque(System.Guid instanceId);
        UbiList<ISousRisque> GetSousRisques(string suchThat, string distinctOn, string sortedBy);
        UbiList<ISousRisque> GetSousRisques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        ISousRisque GetSousRisqueBySK(string code);
        UbiList<ISousRisqueVersion> GetAllSousRisqueVersions();
        UbiList<ISousRisqueVersion> GetAllSousRisqueVersions(SbfQueryContext queryContext);
        ISousRisqueVersion GetSousRisqueVersion(System.Guid instanceId);
        UbiList<ISousRisqueVersion> GetSousRisqueVersions(string suchThat, string distinctOn, string sortedBy);
        UbiList<ISousRisqueVersion> GetSousRisqueVersions(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// Takes the parent Risque id, not a SousRisque id, and returns a list: every SousRisque
        /// version under that risk, with a query-context overload below.
        /// </summary>
        UbiList<ISousRisqueVersion> GetSousRisqueVersionByIdRisque(Guid idRisque);
        UbiList<ISousRisqueVersion> GetSousRisqueVersionByIdRisque(SbfQueryContext queryContext, Guid idRisque);
        ISousRisqueVersion GetSousRisqueVersionBySK(System.Guid idSousRisque, System.Guid idMiseAJourPlanPaie);

        /// <summary>
        /// Factories take no arguments, so any key fields such as codes and ids must be set on the
        /// returned object before it is looked up by BySK.
        /// </summary>
        IRubrique CreateRubrique();
        ICumul CreateCumul();
        IVariable CreateVariable();
        IProfilModele CreateProfilModele();
        ICompteur CreateCompteur();
        IModuleScript CreateModuleScript();
        IAssociationProfilSousProfil CreateAssociationProfilSousProfil();
        IAssociationProfilRub CreateAssociationProfilRub();
        IElementProfilRub CreateElementProfilRub();
        IAssociationCumulRub CreateAssociationCumulRub();
        IAssociationCumulSousCumul CreateAssociationCumulSousCumul();
        ITranche CreateTranche();
        IElementProfilVariable CreateElementProfilVariable();
        /// <summary>
        /// The two Parametrage factories have no matching GetAll, ByPK or BySK lookup in this
        /// interface, so their objects can be created here but not read back through it.
        /// </summary>
        IParametrageProfilRubrique CreateParametrageProfilRubrique();
        IParametrageProfilVariable CreateParametrageProfilVariable();
        IElementProfilCompteur CreateElementProfilCompteur();
        IAssociationProfilVariable CreateAssociationProfilVariable();
        IGroupeVariable CreateGroupeVariable();
        IThemeVariable CreateThemeVariable();
        IAssociationThemeGroupe CreateAssociationThemeGroupe();
        IAssociationGroupeVariable CreateAssociationGroupeVariable();
        IProfilCommun CreateProfilCommun();
        IGrille CreateGrille();
        IGrilleTranche CreateGrilleTranche();
        IGrilleTrancheLigne CreateGrilleTrancheLigne();
        IGrilleResultat CreateGrilleResultat();
        ICumulVariable CreateCumulVariable();
        IAssociationCumulVariable CreateAssociationCumulVariable();
        IAssociationCumulVariableSousCumulVariable CreateAssociationCumulVariableSousCumulVariable();
        /// <summary>
        /// Version factories are separate from entity factories: creating an IRubrique does not
        /// give it an IRubriqueVersion, so a version for a given plan update is created through its
        /// own factory.
        /// </summary>
        IRubriqueVersion CreateRubriqueVersion();
        IAssociationGroupeRubrique CreateAssociationGroupeRubrique();
        IVariableVersion CreateVariableVersion();
        ICompteurVersion CreateCompteurVersion();
        ITrancheVersion CreateTrancheVersion();
        IMiseAJourPlanPaie CreateMiseAJourPlanPaie();
        IGrilleVersion CreateGrilleVersion();
        IAssociationCumulRubVersion CreateAssociationCumulRubVersion();
        IAssociationCumulSousCumulVersion CreateAssociationCumulSousCumulVersion();
        IAssociationCumulVariableVersion CreateAssociationCumulVariableVersion();
        IAssociationCumulVariableSousCumulVariableVersion CreateAssociationCumulVariableSousCumulVariableVersion();
        /// <summary>
        /// Profile-level version factories return objects whose BySK key is the parent link id, an
        /// optional starting update id and a start date, so those fields must be filled in before
        /// lookup.
        /// </summary>
        IAssociationProfilRubVersion CreateAssociationProfilRubVersion();
        IElementProfilRubVersion CreateElementProfilRubVersion();
        IAssociationProfilSousProfilVersion CreateAssociationProfilSousProfilVersion();
        IAssociationProfilVariableVersion CreateAssociationProfilVariableVersion();
        IElementProfilVariableVersion CreateElementProfilVariableVersion();
        IAssociationGroupeCompteur CreateAssociationGroupeCompteur();
        IElementProfilCompteurVersion CreateElementProfilCompteurVersion();
        IModeleSaisieGrille CreateModeleSaisieGrille();
        IModeleSaisieGrilleLigne CreateModeleSaisieGrilleLigne();
        IModeleSaisieGrilleSelection CreateModeleSaisieGrilleSelection();
        IAssociationGroupeCumul CreateAssociationGroupeCumul();
        /// <summary>
        /// Risque and SousRisque factories close the list, each with its own version factory,
        /// following the same entity and version split as the other types.
        /// </summary>
        IRisque CreateRisque();
        IRisqueVersion CreateRisqueVersion();
        ISousRisque CreateSousRisque();
        ISousRisqueVersion CreateSousRisqueVersion();
    }
}
