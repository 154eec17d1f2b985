/*
 * Declares the manager contract for DSIJ declarations in the payroll model. Its lifecycle
 * operations build, load, save, duplicate and send a declaration. Further lookups resolve the
 * emitting, employing and subrogated parties from an establishment or an employee, and a
 * data-access set covers each related entity. A loaded DSIJ is handled as a DSIJPaieManager:
 * ChargerDSIJ yields one, and SauverDSIJ and the first EnvoyerDSIJ overload take it by reference.
 * Those three methods and the Guid-keyed EnvoyerDSIJ overload also take the error container by
 * reference. Most entity regions repeat one pattern: fetch by primary key, fetch by a secondary
 * key, list all, list with text filters, and delete. A final create region holds one parameterless
 * factory per entity type.
 */
using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSIJ
{
    /// <summary>
    /// Extends UbiManager. Every filtered list method takes the three strings suchThat, distinctOn
    /// and sortedBy in that order, and each has an overload that takes an SbfQueryContext first.
    /// </summary>
    public interface IDeclarationDSIJManager : UbiManager
    {
        /// <summary>
        /// Exposes the payroll main manager; the contract gives no setter, so callers cannot
        /// reassign it through this interface.
        /// </summary>
        IPaieMainManager MainManager
        {
            get;
        }

        /// <summary>
        /// Starts a declaration for one employee over a start and an end date and returns it as an
        /// IDSIJ, not as a DSIJPaieManager. This differs from CreateDSIJ further down, which takes
        /// no employee or period.
        /// </summary>
        IDSIJ NouvelleDSIJ(ISalarie salarie, UbiDate dateDebut, UbiDate dateFin);
        /// <summary>
        /// Loads the declaration with this id into a DSIJPaieManager. The error container is by
        /// reference, so the method may replace it; read errors from the caller's variable after
        /// the call, not from a copy taken before it.
        /// </summary>
        DSIJPaieManager ChargerDSIJ(Guid idDSIJ, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Both arguments are by reference, so the manager variable may come back holding a
        /// different instance. Callers should keep using that variable rather than an earlier alias
        /// of it.
        /// </summary>
        void SauverDSIJ(ref DSIJPaieManager dsijPaieManager, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Produces a declaration from the one with this id, tagged with the given action. Creation
        /// shares Initiale's value, and Modification and Intercalaire share Rectificative's, so
        /// those names pass identical arguments here.
        /// </summary>
        IDSIJ DupliquerDSIJ(Guid idDSIJ, TypeActionDSIJ action);
        /// <summary>
        /// Sends a declaration held in a DSIJPaieManager and returns a string. As in SauverDSIJ,
        /// the manager and the error container are both by reference and may be replaced.
        /// </summary>
        string EnvoyerDSIJ(ref DSIJPaieManager dsijPaieManager, bool definitif, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Sending by declaration id: this overload takes no manager, so no loaded DSIJPaieManager
        /// the caller holds is passed to it.
        /// </summary>
        string EnvoyerDSIJ(Guid idDsij, bool definitif, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// The emitting party can be resolved from an establishment or from an employee, and it
        /// comes back only as an IPaieTransactable. Callers must check its concrete type before
        /// using members specific to that type.
        /// </summary>
        IPaieTransactable GetEmetteurPourEtablissementDSIJ(IEtablissement etablissement);
        IPaieTransactable GetEmetteurPourSalarieDSIJ(ISalarie salarie);

        /// <summary>
        /// The employer, and the subrogated party just below, are resolved the same two ways but
        /// typed as IEtablissement.
        /// </summary>
        IEtablissement GetEmployeurPourEtablissementDSIJ(IEtablissement etablissement);
        IEtablissement GetEmployeurPourSalarieDSIJ(ISalarie salarie);

        IEtablissement GetSubrogePourEtablissementDSIJ(IEtablissement etablissement);
        IEtablissement GetSubrogePourSalarieDSIJ(ISalarie salarie);

        #region DSIJ
            IDSIJ GetDSIJByPK(Guid instanceId);
            /// <summary>
            /// Returns one declaration for the combination of employee id, stop type, start date,
            /// action and rectification number. Two declarations that match on the first four
            /// fields are told apart only by noRectificative.
            /// </summary>
            IDSIJ GetDSIJBySK(Guid idSalarie, TypeArretDSIJ typeArret, UbiDate dateDebut, TypeActionDSIJ action, int noRectificative);
            UbiList<IDSIJ> GetAllDSIJs();
            UbiList<IDSIJ> GetAllDSIJs(SbfQueryContext queryContext);
            UbiList<IDSIJ> GetDSIJs(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJ> GetDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            /// <summary>
            /// Returns a bool and takes the error container by value, unlike ChargerDSIJ and
            /// SauverDSIJ. The method can therefore add to the caller's container but cannot swap
            /// in a new one; every Delete method in this interface follows this shape.
            /// </summary>
            bool DeleteDSIJ(IDSIJ dSIJ, UbiErrorContainer errorContainer);
            /// <summary>
            /// Looks up with a nullable previous-declaration id together with an instance id; the
            /// first argument is a Guid?, so null compiles as a value for it.
            /// </summary>
            IDSIJ GetDSIJByIdxDSIJPrecedente(Guid? idDSIJPrecedente, Guid instanceId);
        #endregion

        #region DSIJSubrogation
            IDSIJSubrogation GetDSIJSubrogationByPK(Guid instanceId);
            /// <summary>
            /// The subrogation, employee, employer, stop and emitter records each have a
            /// secondary-key lookup that takes only the declaration id and returns a single record.
            /// </summary>
            IDSIJSubrogation GetDSIJSubrogationBySK(Guid idDSIJ);
            UbiList<IDSIJSubrogation> GetAllDSIJSubrogations();
            UbiList<IDSIJSubrogation> GetAllDSIJSubrogations(SbfQueryContext queryContext);
            UbiList<IDSIJSubrogation> GetDSIJSubrogations(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJSubrogation> GetDSIJSubrogations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJSubrogation(IDSIJSubrogation dSIJSubrogation, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJSalarie
            IDSIJSalarie GetDSIJSalarieByPK(Guid instanceId);
            IDSIJSalarie GetDSIJSalarieBySK(Guid idDSIJ);
            UbiList<IDSIJSalarie> GetAllDSIJSalaries();
            UbiList<IDSIJSalarie> GetAllDSIJSalaries(SbfQueryContext queryContext);
            UbiList<IDSIJSalarie> GetDSIJSalaries(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJSalarie> GetDSIJSalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJSalarie(IDSIJSalarie dSIJSalarie, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJEmployeur
            IDSIJEmployeur GetDSIJEmployeurByPK(Guid instanceId);
            IDSIJEmployeur GetDSIJEmployeurBySK(Guid idDSIJ);
            UbiList<IDSIJEmployeur> GetAllDSIJEmployeurs();
            UbiList<IDSIJEmployeur> GetAllDSIJEmployeurs(SbfQueryContext queryContext);
            UbiList<IDSIJEmployeur> GetDSIJEmployeurs(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJEmployeur> GetDSIJEmployeurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJEmployeur(IDSIJEmployeur dSIJEmployeur, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJArret
            IDSIJArret GetDSIJArretByPK(Guid instanceId);
            IDSIJArret GetDSIJArretBySK(Guid idDSIJ);
            UbiList<IDSIJArret> GetAllDSIJArrets();
            UbiList<IDSIJArret> GetAllDSIJArrets(SbfQueryContext queryContext);
            UbiList<IDSIJArret> GetDSIJArrets(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJArret> GetDSIJArrets(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJArret(IDSIJArret dSIJArret, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJRevenu
            IDSIJRevenu GetDSIJRevenuByPK(Guid instanceId);
            /// <summary>
            /// Revenue lines are keyed by declaration id and salary type, then the end date before
            /// the start date. Both dates are UbiDate, so swapping them compiles and looks up a
            /// different key.
            /// </summary>
            IDSIJRevenu GetDSIJRevenuBySK(Guid idDSIJ, TypeSalaireDSIJ typeRevenu, UbiDate fin, UbiDate debut);
            UbiList<IDSIJRevenu> GetAllDSIJRevenus();
            UbiList<IDSIJRevenu> GetAllDSIJRevenus(SbfQueryContext queryContext);
            UbiList<IDSIJRevenu> GetDSIJRevenus(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJRevenu> GetDSIJRevenus(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJRevenu(IDSIJRevenu dSIJRevenu, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJEmetteur
            IDSIJEmetteur GetDSIJEmetteurByPK(Guid instanceId);
            IDSIJEmetteur GetDSIJEmetteurBySK(Guid idDSIJ);
            UbiList<IDSIJEmetteur> GetAllDSIJEmetteurs();
            UbiList<IDSIJEmetteur> GetAllDSIJEmetteurs(SbfQueryContext queryContext);
            UbiList<IDSIJEmetteur> GetDSIJEmetteurs(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJEmetteur> GetDSIJEmetteurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJEmetteur(IDSIJEmetteur dSIJEmetteur, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJInterruptionActivite
            IDSIJInterruptionActivite GetDSIJInterruptionActiviteByPK(Guid instanceId);
            /// <summary>
            /// Activity interruptions are keyed by a DSIJRevenu id rather than a declaration id,
            /// plus an int index. Several interruptions under one revenue line are therefore told
            /// apart by indice.
            /// </summary>
            IDSIJInterruptionActivite GetDSIJInterruptionActiviteBySK(Guid idDSIJRevenu, int indice);
            UbiList<IDSIJInterruptionActivite> GetAllDSIJInterruptionActivites();
            UbiList<IDSIJInterruptionActivite> GetAllDSIJInterruptionActivites(SbfQueryContext queryContext);
            UbiList<IDSIJInterruptionActivite> GetDSIJInterruptionActivites(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJInterruptionActivite> GetDSIJInterruptionActivites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJInterruptionActivite(IDSIJInterruptionActivite dSIJInterruptionActivite, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJJustificatifDroits
            IDSIJJustificatifDroits GetDSIJJustificatifDroitsByPK(Guid instanceId);
            /// <summary>
            /// Rights justifications are keyed by the declaration id plus an int index, which
            /// leaves room for several under one declaration.
            /// </summary>
            IDSIJJustificatifDroits GetDSIJJustificatifDroitsBySK(Guid idDSIJ, int indice);
            UbiList<IDSIJJustificatifDroits> GetAllDSIJJustificatifDroits();
            UbiList<IDSIJJustificatifDroits> GetAllDSIJJustificatifDroits(SbfQueryContext queryContext);
            UbiList<IDSIJJustificatifDroits> GetDSIJJustificatifDroits(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJJustificatifDroits> GetDSIJJustificatifDroits(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJJustificatifDroits(IDSIJJustificatifDroits dSIJJustificatifDroits, UbiErrorContainer errorContainer);
        #endregion

        #region SalarieDSIJ
            ISalarieDSIJ GetSalarieDSIJByPK(Guid instanceId);
            /// <summary>
            /// Per-employee DSIJ data is keyed by the employee id alone, matching
            /// ISalarieDSIJ.IdSalarie.
            /// </summary>
            ISalarieDSIJ GetSalarieDSIJBySK(Guid idSalarie);
            UbiList<ISalarieDSIJ> GetAllSalarieDSIJs();
            UbiList<ISalarieDSIJ> GetAllSalarieDSIJs(SbfQueryContext queryContext);
            UbiList<ISalarieDSIJ> GetSalarieDSIJs(string suchThat, string distinctOn, string sortedBy);
            UbiList<ISalarieDSIJ> GetSalarieDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteSalarieDSIJ(ISalarieDSIJ salarieDSIJ, UbiErrorContainer errorContainer);
        #endregion

        #region EtablissementDSIJ
            IEtablissementDSIJ GetEtablissementDSIJByPK(Guid instanceId);
            /// <summary>
            /// Per-establishment DSIJ data is keyed by the declarations-establishment id, matching
            /// IEtablissementDSIJ.IdEtablissementDeclarations.
            /// </summary>
            IEtablissementDSIJ GetEtablissementDSIJBySK(Guid idEtablissementDeclarations);
            UbiList<IEtablissementDSIJ> GetAllEtablissementDSIJs();
            UbiList<IEtablissementDSIJ> GetAllEtablissementDSIJs(SbfQueryContext queryContext);
            UbiList<IEtablissementDSIJ> GetEtablissementDSIJs(string suchThat, string distinctOn, string sortedBy);
            UbiList<IEtablissementDSIJ> GetEtablissementDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteEtablissementDSIJ(IEtablissementDSIJ etablissementDSIJ, UbiErrorContainer errorContainer);
        #endregion

        #region ParametrageDSIJEmetteur
            /// <summary>
            /// Emitter settings are exposed as a single read-only instance, with no key lookup,
            /// list or delete; apart from this property, the interface offers only
            /// CreateParametrageDSIJEmetteur for this type.
            /// </summary>
            IParametrageDSIJEmetteur ParametrageDSIJEmetteur { get; }
        #endregion

        #region ParametrageDSIJEmployeur
            /// <summary>
            /// The employer settings follow the same single-property shape as the emitter settings.
            /// </summary>
            IParametrageDSIJEmployeur ParametrageDSIJEmployeur { get; }
        #endregion

        #region ParametrageDSIJDestinataireReglement
            /// <summary>
            /// The payment-recipient settings follow the same single-property shape.
            /// </summary>
            IParametrageDSIJDestinataireReglement ParametrageDSIJDestinataireReglement { get; }
        #endregion

        #region DSIJEtablissementAttache
            UbiList<IDSIJEtablissementAttache> GetAllDSIJEtablissementAttaches();
            UbiList<IDSIJEtablissementAttache> GetAllDSIJEtablissementAttaches(SbfQueryContext queryContext);
            /// <summary>
            /// This region has a single Get by instance id in place of a ByPK and BySK pair, as do
            /// the occupational-doctor, AT-interruption and attachment regions that follow.
            /// </summary>
            IDSIJEtablissementAttache GetDSIJEtablissementAttache(Guid instanceId);
            UbiList<IDSIJEtablissementAttache> GetDSIJEtablissementAttaches(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJEtablissementAttache> GetDSIJEtablissementAttaches(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJEtablissementAttache(IDSIJEtablissementAttache dSIJEtablissementAttache, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJMedecinTravail
            UbiList<IDSIJMedecinTravail> GetAllDSIJMedecinTravails();
            UbiList<IDSIJMedecinTravail> GetAllDSIJMedecinTravails(SbfQueryContext queryContext);
            IDSIJMedecinTravail GetDSIJMedecinTravail(Guid instanceId);
            UbiList<IDSIJMedecinTravail> GetDSIJMedecinTravails(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJMedecinTravail> GetDSIJMedecinTravails(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJMedecinTravail(IDSIJMedecinTravail dSIJMedecinTravail, UbiErrorContainer errorContainer);
        #endregion

        #region MedecinTravailDSIJ
            IMedecinTravailDSIJ GetMedecinTravailDSIJByPK(Guid instanceId);
            /// <summary>
            /// Occupational-doctor data is keyed by the establishment DSIJ id, the same field as
            /// IMedecinTravailDSIJ.IdEtablissementDSIJ.
            /// </summary>
            IMedecinTravailDSIJ GetMedecinTravailDSIJBySK(Guid idEtablissementDSIJ);
            UbiList<IMedecinTravailDSIJ> GetAllMedecinTravailDSIJs();
            UbiList<IMedecinTravailDSIJ> GetAllMedecinTravailDSIJs(SbfQueryContext queryContext);
            UbiList<IMedecinTravailDSIJ> GetMedecinTravailDSIJs(string suchThat, string distinctOn, string sortedBy);
            UbiList<IMedecinTravailDSIJ> GetMedecinTravailDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteMedecinTravailDSIJ(IMedecinTravailDSIJ medecinTravailDSIJ, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJInterruptionActivite_AT
            UbiList<IDSIJInterruptionActivite_AT> GetAllDSIJInterruptionActivite_ATs();
            UbiList<IDSIJInterruptionActivite_AT> GetAllDSIJInterruptionActivite_ATs(SbfQueryContext queryContext);
            /// <summary>
            /// The AT interruption records have no secondary-key lookup, only retrieval by instance
            /// id.
            /// </summary>
            IDSIJInterruptionActivite_AT GetDSIJInterruptionActivite_AT(Guid instanceId);
            UbiList<IDSIJInterruptionActivite_AT> GetDSIJInterruptionActivite_ATs(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJInterruptionActivite_AT> GetDSIJInterruptionActivite_ATs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJInterruptionActivite_AT(IDSIJInterruptionActivite_AT dSIJInterruptionActivite_AT, UbiErrorContainer errorContainer);
        #endregion

        #region DSIJPieceJointe
            UbiList<IDSIJPieceJointe> GetAllDSIJPieceJointes();
            UbiList<IDSIJPieceJointe> GetAllDSIJPieceJointes(SbfQueryContext queryContext);
            /// <summary>
            /// Attachments also have no secondary-key lookup; retrieval is by instance id or
            /// through the filtered lists.
            /// </summary>
            IDSIJPieceJointe GetDSIJPieceJointe(Guid instanceId);
            UbiList<IDSIJPieceJointe> GetDSIJPieceJointes(string suchThat, string distinctOn, string sortedBy);
            UbiList<IDSIJPieceJointe> GetDSIJPieceJointes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteDSIJPieceJointe(IDSIJPieceJointe dSIJPieceJointe, UbiErrorContainer errorContainer);
        #endregion

        #region CalculDSIJ
            ICalculDSIJ GetCalculDSIJByPK(Guid instanceId);
            /// <summary>
            /// Calculation definitions are keyed by a string code rather than a Guid.
            /// </summary>
            ICalculDSIJ GetCalculDSIJBySK(string code);
            UbiList<ICalculDSIJ> GetAllCalculDSIJs();
            UbiList<ICalculDSIJ> GetAllCalculDSIJs(SbfQueryContext queryContext);
            UbiList<ICalculDSIJ> GetCalculDSIJs(string suchThat, string distinctOn, string sortedBy);
            UbiList<ICalculDSIJ> GetCalculDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
            bool DeleteCalculDSIJ(ICalculDSIJ calculDSIJ, UbiErrorContainer errorContainer);
        #endregion

        #region create
            #region DSIJ
                /// <summary>
                /// None of the factories here takes a parent id or key value. Link keys such as
                /// IdSalarie or IdEtablissementDSIJ, shown on the entity interfaces, therefore
                /// cannot come from the arguments.
                /// </summary>
                IDSIJ CreateDSIJ();
            #endregion

            #region DSIJSubrogation
                IDSIJSubrogation CreateDSIJSubrogation();
            #endregion

            #region DSIJSalarie
                IDSIJSalarie CreateDSIJSalarie();
            #endregion

            #region DSIJEmployeur
                IDSIJEmployeur CreateDSIJEmployeur();
            #endregion

            #region DSIJArret
                IDSIJArret CreateDSIJArret();
            #endregion

            #region DSIJRevenu
                IDSIJRevenu CreateDSIJRevenu();
            #endregion

            #region DSIJEmetteur
                IDSIJEmetteur CreateDSIJEmetteur();
            #endregion

            #region DSIJInterruptionActivite
                IDSIJInterruptionActivite CreateDSIJInterruptionActivite();
            #endregion

            #region DSIJJustificatifDroits
                IDSIJJustificatifDroits CreateDSIJJustificatifDroits();
            #endregion

            #region SalarieDSIJ
                ISalarieDSIJ CreateSalarieDSIJ();
            #endregion

            #region EtablissementDSIJ
                IEtablissementDSIJ CreateEtablissementDSIJ();
            #endregion

            #region ParametrageDSIJEmetteur
                /// <summary>
                /// The settings types can be created here, even though the lookup side only exposes
                /// one instance of each through a property.
                /// </summary>
                IParametrageDSIJEmetteur CreateParametrageDSIJEmetteur();
            #endregion

            #region ParametrageDSIJEmployeur
                IParametrageDSIJEmployeur CreateParametrageDSIJEmployeur();
            #endregion

            #region ParametrageDSIJDestinataireReglement
                IParametrageDSIJDestinataireReglement CreateParametrageDSIJDestinataireReglement();
            #endregion

            #region DSIJEtablissementAttache
                IDSIJEtablissementAttache CreateDSIJEtablissementAttache();
            #endregion

            #region DSIJMedecinTravail
                IDSIJMedecinTravail CreateDSIJMedecinTravail();
            #endregion

            #region MedecinTravailDSIJ
                /// <summary>
                /// The establishment DSIJ id that GetMedecinTravailDSIJBySK searches on is not
                /// among this factory's arguments.
                /// </summary>
                IMedecinTravailDSIJ CreateMedecinTravailDSIJ();
            #endregion

            #region DSIJInterruptionActivite_AT
                IDSIJInterruptionActivite_AT CreateDSIJInterruptionActivite_AT();
            #endregion

            #region DSIJPieceJointe
                IDSIJPieceJointe CreateDSIJPieceJointe();
            #endregion

            #region CalculDSIJ
                /// <summary>
                /// The string code that GetCalculDSIJBySK searches on is not passed to this
                /// factory.
                /// </summary>
                ICalculDSIJ CreateCalculDSIJ();
            #endregion
        #endregion
    }
}
