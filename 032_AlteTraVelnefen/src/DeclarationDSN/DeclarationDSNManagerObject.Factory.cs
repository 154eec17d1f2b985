/*
 * Builds the DSN declaration manager model and runs three batch operations on employee
 * variable-data seedings; it also looks up bank identities and prepares a declaration archive. The
 * Factory constructor calls the base model, and InitSubFactories, an override, fills every
 * sub-model. Delete, exclude and include share one pattern: start progress, then for each id read
 * the seeding, lock that id for the processing kind, read it again, and check its origin and
 * state. Where needed, the operation then locks and checks the linked declaration and commits the
 * change in its own transaction. Errors are collected in one container per batch, and the finally
 * block releases that kind's locks and finalises progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Service.ControlDsn;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.DeclarationDSN
{
    public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager
    {
        #region MODEL
        [Serializable]
        public new sealed partial class Factory : DeclarationDSNManagerModel
        {
            /// <summary>
            /// Passes the manager type and its name twice to the base model. ConstructorUserCode
            /// runs after the base constructor has finished.
            /// </summary>
            public Factory(PaieModel model)
                : base(model,
                       typeof(DeclarationDSNManagerObject),
                       "DeclarationDSNManager",
                       "DeclarationDSNManager")
            {
                ConstructorUserCode();
            }

            /// <summary>
            /// Each of these lines re-declares a base sub-model with its concrete factory type. The
            /// getter casts the base value and the private setter writes to the base, so within
            /// this class only the factory assigns them. The getter's cast throws if the base holds
            /// a factory of another type.
            /// </summary>
            public new DSNAncetreObject.Factory DSNAncetreModel { get { return (DSNAncetreObject.Factory)base.DSNAncetreModel; } private set { base.DSNAncetreModel = value; } }
            public new DSNRubriqueObject.Factory DSNRubriqueModel { get { return (DSNRubriqueObject.Factory)base.DSNRubriqueModel; } private set { base.DSNRubriqueModel = value; } }
            public new DSNGroupeObject.Factory DSNGroupeModel { get { return (DSNGroupeObject.Factory)base.DSNGroupeModel; } private set { base.DSNGroupeModel = value; } }
            public new CalculDSNObject.Factory CalculDSNModel { get { return (CalculDSNObject.Factory)base.CalculDSNModel; } private set { base.CalculDSNModel = value; } }
            public new DSNGroupeAncetreObject.Factory DSNGroupeAncetreModel { get { return (DSNGroupeAncetreObject.Factory)base.DSNGroupeAncetreModel; } private set { base.DSNGroupeAncetreModel = value; } }
            public new DSNGroupeEnvoiObject.Factory DSNGroupeEnvoiModel { get { return (DSNGroupeEnvoiObject.Factory)base.DSNGroupeEnvoiModel; } private set { base.DSNGroupeEnvoiModel = value; } }
            public new DSNGroupeEtablissementObject.Factory DSNGroupeEtablissementModel { get { return (DSNGroupeEtablissementObject.Factory)base.DSNGroupeEtablissementModel; } private set { base.DSNGroupeEtablissementModel = value; } }
            public new DSNGroupeSalarieObject.Factory DSNGroupeSalarieModel { get { return (DSNGroupeSalarieObject.Factory)base.DSNGroupeSalarieModel; } private set { base.DSNGroupeSalarieModel = value; } }
            public new DSNGroupeDeclarationObject.Factory DSNGroupeDeclarationModel { get { return (DSNGroupeDeclarationObject.Factory)base.DSNGroupeDeclarationModel; } private set { base.DSNGroupeDeclarationModel = value; } }
            public new DSNGroupeMensuelleObject.Factory DSNGroupeMensuelleModel { get { return (DSNGroupeMensuelleObject.Factory)base.DSNGroupeMensuelleModel; } private set { base.DSNGroupeMensuelleModel = value; } }
            public new DSNGroupeArretTravailObject.Factory DSNGroupeArretTravailModel { get { return (DSNGroupeArretTravailObject.Factory)base.DSNGroupeArretTravailModel; } private set { base.DSNGroupeArretTravailModel = value; } }
            public new DSNGroupeFinContratObject.Factory DSNGroupeFinContratModel { get { return (DSNGroupeFinContratObject.Factory)base.DSNGroupeFinContratModel; } private set { base.DSNGroupeFinContratModel = value; } }
            public new DSNGroupeChomageSansRuptureObject.Factory DSNGroupeChomageSansRuptureModel { get { return (DSNGroupeChomageSansRuptureObject.Factory)base.DSNGroupeChomageSansRuptureModel; } private set { base.DSNGroupeChomageSansRuptureModel = value; } }
            public new AssociationDSNGroupeDeclarationDSNGroupeSalarieObject.Factory AssociationDSNGroupeDeclarationDSNGroupeSalarieModel { get { return (AssociationDSNGroupeDeclarationDSNGroupeSalarieObject.Factory)base.AssociationDSNGroupeDeclarationDSNGroupeSalarieModel; } private set { base.AssociationDSNGroupeDeclarationDSNGroupeSalarieModel = value; } }
            public new SalarieEvenementDSNObject.Factory SalarieEvenementDSNModel { get { return (SalarieEvenementDSNObject.Factory)base.SalarieEvenementDSNModel; } private set { base.SalarieEvenementDSNModel = value; } }
            public new SalarieArretTravailDSNObject.Factory SalarieArretTravailDSNModel { get { return (SalarieArretTravailDSNObject.Factory)base.SalarieArretTravailDSNModel; } private set { base.SalarieArretTravailDSNModel = value; } }
            public new SalarieContratTravailDSNObject.Factory SalarieContratTravailDSNModel { get { return (SalarieContratTravailDSNObject.Factory)base.SalarieContratTravailDSNModel; } private set { base.SalarieContratTravailDSNModel = value; } }
            /// <summary>
            /// Creates the sub-models in a fixed order, all on the same WorldObject. The first
            /// seventeen go through the typed setters above; the entries after that have no typed
            /// property here and are assigned using fully qualified factory names.
            /// </summary>
            protected override void InitSubFactories()
            {
               DSNAncetreModel = new DSNAncetreObject.Factory(WorldObject);
               DSNRubriqueModel = new DSNRubriqueObject.Factory(WorldObject);
               DSNGroupeModel = new DSNGroupeObject.Factory(WorldObject);
               CalculDSNModel = new CalculDSNObject.Factory(WorldObject);
               DSNGroupeAncetreModel = new DSNGroupeAncetreObject.Factory(WorldObject);
               DSNGroupeEnvoiModel = new DSNGroupeEnvoiObject.Factory(WorldObject);
               DSNGroupeEtablissementModel = new DSNGroupeEtablissementObject.Factory(WorldObject);
               DSNGroupeSalarieModel = new DSNGroupeSalarieObject.Factory(WorldObject);
               DSNGroupeDeclarationModel = new DSNGroupeDeclarationObject.Factory(WorldObject);
               DSNGroupeMensuelleModel = new DSNGroupeMensuelleObject.Factory(WorldObject);
               DSNGroupeArretTravailModel = new DSNGroupeArretTravailObject.Factory(WorldObject);
               DSNGroupeFinContratModel = new DSNGroupeFinContratObject.Factory(WorldObject);
               DSNGroupeChomageSansRuptureModel = new DSNGroupeChomageSansRuptureObject.Factory(WorldObject);
               AssociationDSNGroupeDeclarationDSNGroupeSalarieModel = new AssociationDSNGroupeDeclarationDSNGroupeSalarieObject.Factory(WorldObject);
               SalarieEvenementDSNModel = new SalarieEvenementDSNObject.Factory(WorldObject);
               SalarieArretTravailDSNModel = new SalarieArretTravailDSNObject.Factory(WorldObject);
               SalarieContratTravailDSNModel = new SalarieContratTravailDSNObject.Factory(WorldObject);
               // As seen for DSNGroupeSalarieContratTravailObject.Factory and
               // DSNMensuelleObject.Factory, each of these constructors also creates its own
               // FactoryContext, so a sub-model is complete once it is assigned.
               DSNGroupeSalarieContratTravailModel = new AlteTra.Velnefen.DeclarationDSN.DSNGroupeSalarieContratTravailObject.Factory(WorldObject);
               SalarieFinContratDSNModel = new AlteTra.Velnefen.DeclarationDSN.SalarieFinContratDSNObject.Factory(WorldObject);
               DSNMensuelleModel = new AlteTra.Velnefen.DeclarationDSN.DSNMensuelleObject.Factory(WorldObject);
               DSNSignalementAncetreModel = new AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject.Factory(WorldObject);
               DSNArretTravailModel = new AlteTra.Velnefen.DeclarationDSN.DSNArretTravailObject.Factory(WorldObject);
               DSNFinContratModel = new AlteTra.Velnefen.DeclarationDSN.DSNFinContratObject.Factory(WorldObject);
               DSNChomageSansRuptureModel = new AlteTra.Velnefen.DeclarationDSN.DSNChomageSansRuptureObject.Factory(WorldObject);
               SalarieChomageSansRuptureDSNModel = new AlteTra.Velnefen.DeclarationDSN.SalarieChomageSansRuptureDSNObject.Factory(WorldObject);
               DSNGroupeSalarieAbsenceModel = new AlteTra.Velnefen.DeclarationDSN.DSNGroupeSalarieAbsenceObject.Factory(WorldObject);
               ParametrageDSNEmetteurModel = new AlteTra.Velnefen.DeclarationDSN.ParametrageDSNEmetteurObject.Factory(WorldObject);
               ParametrageDSNIdentiteBancaireModel = new AlteTra.Velnefen.DeclarationDSN.ParametrageDSNIdentiteBancaireObject.Factory(WorldObject);
               AutreBanqueIndemniteMaladieModel = new AlteTra.Velnefen.DeclarationDSN.AutreBanqueIndemniteMaladieObject.Factory(WorldObject);
               ParametrageDSNContactDeclareModel = new AlteTra.Velnefen.DeclarationDSN.ParametrageDSNContactDeclareObject.Factory(WorldObject);
               AutreContactDeclareModel = new AlteTra.Velnefen.DeclarationDSN.AutreContactDeclareObject.Factory(WorldObject);
               SalarieContratTravailDSNHistoriqueModel = new AlteTra.Velnefen.DeclarationDSN.SalarieContratTravailDSNHistoriqueObject.Factory(WorldObject);
               IdentifiantEnvoiModel = new AlteTra.Velnefen.DeclarationDSN.IdentifiantEnvoiObject.Factory(WorldObject);
               SalarieContratTravailDSNPenibiliteModel = new AlteTra.Velnefen.DeclarationDSN.SalarieContratTravailDSNPenibiliteObject.Factory(WorldObject);
               ParametrageVersementModel = new AlteTra.Velnefen.DeclarationDSN.ParametrageVersementObject.Factory(WorldObject);
               CaisseExterneParametrageVersementModel = new AlteTra.Velnefen.DeclarationDSN.CaisseExterneParametrageVersementObject.Factory(WorldObject);
               ContratExterneParametrageVersementModel = new AlteTra.Velnefen.DeclarationDSN.ContratExterneParametrageVersementObject.Factory(WorldObject);
               VersementOpsDSNModel = new AlteTra.Velnefen.DeclarationDSN.VersementOpsDSNObject.Factory(WorldObject);
               AssociationVersementOpsDSNToDSNAncetreModel = new AlteTra.Velnefen.DeclarationDSN.AssociationVersementOpsDSNToDSNAncetreObject.Factory(WorldObject);
               CotisationEtablissementDSNModel = new AlteTra.Velnefen.DeclarationDSN.CotisationEtablissementDSNObject.Factory(WorldObject);
               ParametrageDSNCVAEModel = new AlteTra.Velnefen.DeclarationDSN.ParametrageDSNCVAEObject.Factory(WorldObject);
               RapportControleDsnModel = new AlteTra.Velnefen.DeclarationDSN.RapportControleDsnObject.Factory(WorldObject);
               CotisationEtablissementModel = new AlteTra.Velnefen.DeclarationDSN.CotisationEtablissementObject.Factory(WorldObject);
               SalarieActionsDSNModel = new AlteTra.Velnefen.DeclarationDSN.SalarieActionsDSNObject.Factory(WorldObject);
               SalarieOptionsDSNModel = new AlteTra.Velnefen.DeclarationDSN.SalarieOptionsDSNObject.Factory(WorldObject);
               SalarieBonsSouscriptionDSNModel = new AlteTra.Velnefen.DeclarationDSN.SalarieBonsSouscriptionDSNObject.Factory(WorldObject);
               SalarieContratTravailDSNLieuTravailModel = new AlteTra.Velnefen.DeclarationDSN.SalarieContratTravailDSNLieuTravailObject.Factory(WorldObject);
               DSNGroupeBeneficiaireModel = new AlteTra.Velnefen.DeclarationDSN.DSNGroupeBeneficiaireObject.Factory(WorldObject);
               DSNSelectionHonoraireModel = new AlteTra.Velnefen.DeclarationDSN.DSNSelectionHonoraireObject.Factory(WorldObject);
               AutreContactDeclareCRMModel = new AlteTra.Velnefen.DeclarationDSN.AutreContactDeclareCRMObject.Factory(WorldObject);
               AssociationAutreContactDeclareCRMEtablissementModel = new AlteTra.Velnefen.DeclarationDSN.AssociationAutreContactDeclareCRMEtablissementObject.Factory(WorldObject);
               SalarieAmorcageDonneesVariablesDSNModel = new AlteTra.Velnefen.DeclarationDSN.SalarieAmorcageDonneesVariablesDSNObject.Factory(WorldObject);
               DSNAmorcageDonneesVariablesModel = new AlteTra.Velnefen.DeclarationDSN.DSNAmorcageDonneesVariablesObject.Factory(WorldObject);
               DSNGroupeAmorcageDonneesModel = new AlteTra.Velnefen.DeclarationDSN.DSNGroupeAmorcageDonneesObject.Factory(WorldObject);
               ParametrageDSNIdentiteBancaireSpecifiqueModel = new AlteTra.Velnefen.DeclarationDSN.ParametrageDSNIdentiteBancaireSpecifiqueObject.Factory(WorldObject);
               AutreBanqueDSNModel = new AlteTra.Velnefen.DeclarationDSN.AutreBanqueDSNObject.Factory(WorldObject);
               ComplementOETHModel = new AlteTra.Velnefen.DeclarationDSN.ComplementOETHObject.Factory(WorldObject);
               // The three entry models are not created here. They are the static FACTORY
               // singletons, so every manager model shares the same instances.
               DSNGroupeSaisieModel = AlteTra.Velnefen.DeclarationDSN.DSNGroupeSaisie.FACTORY;
               DSNRubriqueSaisieModel = AlteTra.Velnefen.DeclarationDSN.DSNRubriqueSaisie.FACTORY;
               DSNTypeGroupeSaisieModel = AlteTra.Velnefen.DeclarationDSN.DSNTypeGroupeSaisie.FACTORY;
            }

            /// <summary>
            /// Creates the manager object with this factory and the given main manager.
            /// </summary>
            public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
            {
               return new DeclarationDSNManagerObject(this, mainManager);
            }

            /// <summary>
            /// Empty, so construction does nothing beyond the base constructor; code added here
            /// runs at the end of the Factory constructor.
            /// </summary>
            private void ConstructorUserCode()
            {
            }
        }
        #endregion

        /// <summary>
        /// Deletes hand-created seedings by id, together with their declaration when there is one.
        /// Each id is handled on its own: a failure adds an error and the loop moves to the next
        /// id, so a batch can end partly done. asyncProgress and isAsyncCall are passed only to the
        /// progress calls. Example: for ids a and b, where a comes from payroll and b was created
        /// by hand and is not locked, a gets the message saying it comes from payroll and b is
        /// deleted with its declaration.
        /// </summary>
        private UbiErrorContainer SupprimerAmorcagesDonneesDSNImplementation(List<Guid> idsAmorcageDonnees, Guid idClient,
                                                                           byte asyncProgress, bool isAsyncCall)
        {
            // Created before the try, so the finally block can still pass it to
            // Traitement_Finalise after an exception.
            UbiErrorContainer erreurs = new UbiErrorContainer();
            try
            {
                // Progress starts inside the try, so even a failure on the list itself is reported
                // through Traitement_Exception and finalised.
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                // Count is read once before the loop. A null list throws here, and the catch turns
                // that into a null result.
                int nombreTotal = idsAmorcageDonnees.Count;
                int nombreTraite = 0;

                foreach (var idAmorcage in idsAmorcageDonnees)
                {
                    // Progress is reported only for a batch of more than one id and only when
                    // asyncProgress is 1; otherwise nombreTraite stays at zero and no message is
                    // sent.
                    if (asyncProgress == 1 && nombreTotal > 1)
                    {
                        nombreTraite++;
                        string message = string.Format("Amorçage des données variables {0}/{1} ...", nombreTraite, nombreTotal);
                        // Progress is computed in integer arithmetic before the decimal cast, so
                        // it is already truncated; for 2 of 3 items, 200 / 3 gives 66. The
                        // numerator overflows only past about 21 million items.
                        int pourcentage = (int)Math.Truncate((decimal)((nombreTraite * 100) / nombreTotal));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, message, pourcentage);
                    }

                    // This first read happens outside any lock. An id with no seeding is skipped
                    // without taking a lock.
                    ISalarieAmorcageDonneesVariablesDSN amorcage = MainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(idAmorcage);
                    if (amorcage != null)
                    {
                        // One server lock per id, for this processing kind and client, released by
                        // the using block when the item is done.
                        using (var blocageDeclaration = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.SuppressionAmorcagesDonneesDSN, idAmorcage, idClient, MainManager))
                        {
                            // When the lock is refused, the else branch below reports the item as
                            // in use and nothing is changed.
                            if (blocageDeclaration.OK)
                            {
                                // Re-read only after the server lock is held, so the origin and
                                // exclusion checks see the state no other post can change until
                                // the lock is released; the first read before the lock only
                                // filters out ids that no longer exist.
                                amorcage = MainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(idAmorcage); //recharger l'amorcage depuis la base 
                                if (amorcage != null)
                                {
                                    // Only seedings created by hand can be deleted; those coming
                                    // from payroll can only be excluded, so they stay available to
                                    // be re-included.
                                    if (amorcage.Origine == OrigineObjet.Creation)
                                    {
                                        // hasError chains the checks in order: once one check
                                        // fails, the later checks and the deletion are skipped.
                                        bool hasError = false;
                                        IDSNAmorcageDonneesVariables dsn = null;
                                        DeclarationsHelper.Blocage blocageAmorcage = null;
                                        // Reads the linked declaration and takes its own lock; a
                                        // null dsn means there is no declaration to check or
                                        // delete, and the seeding itself can still be deleted.
                                        dsn = LitEtBloqueDSNAmorcage(amorcage.InstanceId, idClient, TypeTraitementPourBlocageEnum.SuppressionAmorcagesDonneesDSN, out blocageAmorcage);
                                        if (!hasError && dsn != null)
                                        {
                                            // When dsn is not null, blocageAmorcage is expected to
                                            // be set by the call above; a declaration locked by
                                            // another post stops the deletion.
                                            if (!hasError && !blocageAmorcage.OK)
                                            {
                                                // The message is built from the reloaded seeding
                                                // plus a sentence describing the cause.
                                                erreurs.AddError(MessageErreurSupprimerAmorcage(amorcage, "Le signalement d'amorçage des données variables est en cours d'utilisation."));
                                                hasError = true;
                                            }
                                            // A declaration that has already been sent must not be
                                            // deleted, so its seeding is kept as well.
                                            if (!hasError && SignalementEnvoye(dsn))
                                            {
                                                erreurs.AddError(MessageErreurSupprimerAmorcage(amorcage, "Le signalement d'amorçage des données variables a été envoyé."));
                                                hasError = true;
                                            }
                                        }

                                        if (!hasError)
                                        {
                                            // The seeding and its declaration are deleted in one
                                            // transaction, so neither one is removed without the
                                            // other; commit errors are added to the returned
                                            // container instead of being thrown.
                                            using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                            {
                                                // Inside the scope, the seeding is deleted first,
                                                // then the declaration if one was found.
                                                amorcage.Delete();
                                                if (dsn != null) { dsn.Delete(); }
                                                UbiErrorContainer deletion = new UbiErrorContainer();
                                                // Each commit gets a fresh container, and CopyFrom
                                                // is called only when that container holds errors.
                                                transaction.Commit(deletion, true);
                                                if (deletion.ErrorCount > 0) { erreurs.CopyFrom(deletion); }
                                            }
                                        }
                                        // The declaration lock is released here as soon as this
                                        // item is done, not at the end of the batch, so other
                                        // posts can take the declaration while the remaining ids
                                        // are processed.
                                        if (blocageAmorcage != null) { blocageAmorcage.Dispose(); blocageAmorcage = null; }
                                    }
                                    else
                                    {
                                        // Payroll seedings reach this branch, and the message
                                        // points to exclusion instead.
                                        erreurs.AddError(MessageErreurSupprimerAmorcage(amorcage, "L'amorçage des données variables provient de la paie. Il ne peut être qu'exclu."));
                                    }
                                }
                            }
                            else
                            {
                                // Another post holds the lock on this id. Here amorcage is still
                                // the first read, taken before the lock attempt.
                                erreurs.AddError(MessageErreurSupprimerAmorcage(amorcage, "L'amorçage des données variables est en cours d'utilisation."));
                            }
                        }
                    }
                }
                // An empty id list gives an empty container; an id that is not found at all is
                // skipped with no error.
                return erreurs;
            }
            catch (Exception e)
            {
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression Amorçage des données variables", e);
                // On an exception the caller gets null rather than a container, and any errors
                // collected before the exception are only passed to Traitement_Finalise.
                return null;
            }
            finally
            {
                // Runs on every exit path, so the locks of this kind of processing held by the
                // posts are released even after an exception.
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.SuppressionAmorcagesDonneesDSN, MainManager);
                // Receives the same container the method returns, or the errors gathered so far
                // when an exception occurred.
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, erreurs);
            }
        }

        /// <summary>
        /// Empty completion callback; the result is not used.
        /// </summary>
        private void SupprimerAmorcagesDonneesDSNImplementationEndAsync(UbiErrorContainer result)
        {

        }

        /// <summary>
        /// Builds an exclusion error through MessageErreurActionAmorcage.
        /// MessageErreurInclureAmorcage below differs only in the wording it passes.
        /// </summary>
        private string MessageErreurExclureAmorcage(ISalarieAmorcageDonneesVariablesDSN amorcage, string messageComplement)
        {
            return MessageErreurActionAmorcage(amorcage, "ne peut être exclu", messageComplement);
        }

        /// <summary>
        /// Marks payroll seedings as excluded and deletes their declaration, following the same
        /// per-id lock, reload and check sequence as the deletion but with its own lock kind.
        /// Example: a payroll seeding that is already excluded gets the 'déjà exclu' error and
        /// stays unchanged, and a hand-entered seeding gets the message saying it can only be
        /// deleted.
        /// </summary>
        private UbiErrorContainer ExclureAmorcagesDonneesDSNImplementation(List<Guid> idsAmorcageDonnees, Guid idClient,
                                                                           byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer erreurs = new UbiErrorContainer();
            try
            {
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                int nombreTotal = idsAmorcageDonnees.Count;
                int nombreTraite = 0;

                foreach (var idAmorcage in idsAmorcageDonnees)
                {
                    // Same progress rule as the deletion: messages are sent only with
                    // asyncProgress 1 and more than one id. For 3 ids the percentages sent are 33,
                    // 66 and 100.
                    if (asyncProgress == 1 && nombreTotal > 1)
                    {
                        nombreTraite++;
                        string message = string.Format("Amorçage des données variables {0}/{1} ...", nombreTraite, nombreTotal);
                        int pourcentage = (int)Math.Truncate((decimal)((nombreTraite * 100) / nombreTotal));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, message, pourcentage);
                    }

                    ISalarieAmorcageDonneesVariablesDSN amorcage = MainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(idAmorcage);
                    if (amorcage != null)
                    {
                        // This lock kind matches the one passed to
                        // DebloqueToutesDeclarationsPosteClient in the finally block.
                        using (var blocageDeclaration = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.ExclureAmorcagesDonneesDSN, idAmorcage, idClient, MainManager))
                        {
                            if (blocageDeclaration.OK)
                            {
                                // Re-read under the lock, as in the deletion, so Origine and Exclu
                                // are checked against the current state.
                                amorcage = MainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(idAmorcage); //recharger l'amorcage depuis la base 
                                if (amorcage != null)
                                {
                                    // Exclusion applies only to seedings from payroll; seedings
                                    // entered by hand have to be deleted instead.
                                    if (amorcage.Origine == OrigineObjet.Paie)
                                    {
                                        // Checked on the reloaded object, so a seeding excluded by
                                        // another post before this lock was taken is reported
                                        // rather than excluded again.
                                        if (!amorcage.Exclu)
                                        {
                                            bool hasError = false;
                                            IDSNAmorcageDonneesVariables dsn = null;
                                            DeclarationsHelper.Blocage blocageAmorcage = null;
                                            // Same declaration read and lock as in the deletion.
                                            // The disposal below checks for null, so it also copes
                                            // with no lock being returned.
                                            dsn = LitEtBloqueDSNAmorcage(amorcage.InstanceId, idClient, TypeTraitementPourBlocageEnum.ExclureAmorcagesDonneesDSN, out blocageAmorcage);
                                            if (!hasError && dsn != null)
                                            {
                                                if (!hasError && !blocageAmorcage.OK)
                                                {
                                                    erreurs.AddError(MessageErreurExclureAmorcage(amorcage, "Le signalement d'amorçage est en cours d'utilisation."));
                                                    hasError = true;
                                                }
                                                // An already sent declaration stops the exclusion;
                                                // the seeding then stays included and its
                                                // declaration is kept.
                                                if (!hasError && SignalementEnvoye(dsn))
                                                {
                                                    erreurs.AddError(MessageErreurExclureAmorcage(amorcage, "Le signalement d'amorçage a été envoyé."));
                                                    hasError = true;
                                                }
                                            }

                                            if (!hasError)
                                            {
                                                using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                                {
                                                    // The seeding is only flagged as excluded and kept
                                                    // in the base, while its declaration is deleted in
                                                    // the same transaction, so a later inclusion starts
                                                    // with no declaration.
                                                    amorcage.Exclu = true;
                                                    if (dsn != null) { dsn.Delete(); }
                                                    UbiErrorContainer deletion = new UbiErrorContainer();
                                                    transaction.Commit(deletion, true);
                                                    if (deletion.ErrorCount > 0) { erreurs.CopyFrom(deletion); }
                                                }
                                            }
                                            // The declaration lock is released per item, as in the
                                            // deletion, whether or not the exclusion was
                                            // committed.
                                            if (blocageAmorcage != null) { blocageAmorcage.Dispose(); blocageAmorcage = null; }
                                        }
                                        else
                                        {
                                            // This message uses the deletion wording even though
                                            // the action is exclusion.
                                            erreurs.AddError(MessageErreurSupprimerAmorcage(amorcage, "L'amorçage de données variables est déjà exclu."));
                                        }
                                    }
                                    else
                                    {
                                        // Hand-entered seedings end up in this branch.
                                        erreurs.AddError(MessageErreurSupprimerAmorcage(amorcage, "L'amorçage de données variables a été saisi. Il ne peut être que supprimé."));
                                    }
                                }
                            }
                            else
                            {
                                // Lock refused by another post, so nothing is changed for this id.
                                erreurs.AddError(MessageErreurSupprimerAmorcage(amorcage, "L'amorçage de données variables est en cours d'utilisation."));
                            }
                        }
                    }
                }
                // Same outcome rule as the deletion: an empty list gives an empty container, and
                // unknown ids are skipped without an error.
                return erreurs;
            }
            catch (Exception e)
            {
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Exclure L'amorçage de données variables", e);
                // On an exception the caller gets null, as in the deletion.
                return null;
            }
            finally
            {
                // Runs on every exit path, including the null return above, and releases the
                // exclusion-kind locks before progress is finalised.
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.ExclureAmorcagesDonneesDSN, MainManager);
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, erreurs);
            }
        }

        /// <summary>
        /// Empty completion callback; the result is not used.
        /// </summary>
        private void ExclureAmorcagesDonneesDSNImplementationEndAsync(UbiErrorContainer result)
        {

        }

        /// <summary>
        /// Builds the inclusion error through MessageErreurActionAmorcage with the 'ne peut être
        /// inclus' wording.
        /// </summary>
        private string MessageErreurInclureAmorcage(ISalarieAmorcageDonneesVariablesDSN amorcage, string messageComplement)
        {
            return MessageErreurActionAmorcage(amorcage, "ne peut être inclus", messageComplement);
        }

        /// <summary>
        /// Clears the excluded flag on payroll seedings. Unlike deletion and exclusion, it reads no
        /// declaration and takes no declaration lock, because only the seeding changes. Example:
        /// for an excluded payroll seeding, Exclu goes from true to false and is committed; for a
        /// seeding that is not excluded, the 'n'est pas exclu' error is added and nothing is saved.
        /// </summary>
        private UbiErrorContainer InclureAmorcageDonneesDSNImplementation(List<Guid> idsAmorcage, Guid idClient,
                                                                        byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer erreurs = new UbiErrorContainer();
            try
            {
                PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);
                int nombreTotal = idsAmorcage.Count;
                int nombreTraite = 0;

                foreach (Guid idAmorcage in idsAmorcage)
                {
                    // Same progress rule as above; with a single id, no progress message is sent
                    // at all.
                    if (asyncProgress == 1 && nombreTotal > 1)
                    {
                        nombreTraite++;
                        string message = string.Format("Amorçage de données variables {0}/{1} ...", nombreTraite, nombreTotal);
                        int pourcentage = (int)Math.Truncate((decimal)((nombreTraite * 100) / nombreTotal));
                        PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, message, pourcentage);
                    }

                    // First read outside the lock; an unknown id is skipped silently.
                    ISalarieAmorcageDonneesVariablesDSN amorcage = MainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(idAmorcage);
                    if (amorcage != null)
                    {
                        // The inclusion lock kind, matching the kind passed in the finally block.
                        using (var blocageDeclaration = DeclarationsHelper.Blocage.NewBlocagePosteServeur(TypeTraitementPourBlocageEnum.InclureAmorcageDonneesDSN, idAmorcage, idClient, MainManager))
                        {
                            if (blocageDeclaration.OK)
                            {
                                // Re-read under the lock, so the origin and excluded checks see
                                // the current state.
                                amorcage = MainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(idAmorcage); //recharger l'amorcage depuis la base 
                                if (amorcage != null)
                                {
                                    // Only a payroll seeding that is currently excluded can be
                                    // included again; every other case, including a hand-entered
                                    // seeding, gets the same "not excluded" message.
                                    if (amorcage.Origine == OrigineObjet.Paie && amorcage.Exclu)
                                    {
                                        // One transaction per item, so each seeding is committed
                                        // separately from the others.
                                        using (UbiTransactionScope transaction = new UbiTransactionScope(MainManager))
                                        {
                                            // Inclusion only clears the flag; no declaration is
                                            // recreated here.
                                            amorcage.Exclu = false;

                                            // Named like the deletion container, but it collects
                                            // the commit errors of this flag change.
                                            UbiErrorContainer deletion = new UbiErrorContainer();
                                            transaction.Commit(deletion, true);
                                            if (deletion.ErrorCount > 0) { erreurs.CopyFrom(deletion); }
                                        }
                                    }
                                    else
                                    {
                                        erreurs.AddError(MessageErreurInclureAmorcage(amorcage, "L'amorçage de données variables n'est pas exclu."));
                                    }
                                }
                            }
                            else
                            {
                                // This lock-refused message uses the inclusion wording.
                                erreurs.AddError(MessageErreurInclureAmorcage(amorcage, "L'amorçage de données variables est en cours d'utilisation."));
                            }
                        }
                    }
                }
                // An empty list, or a list of only unknown ids, gives an empty container.
                return erreurs;
            }
            catch (Exception e)
            {
                // Reports the exception under the inclusion title, and the method then returns
                // null.
                PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Inclure L'amorçage de données variables", e);
                return null;
            }
            finally
            {
                // Releases inclusion-kind locks and finalises progress on every exit path.
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.InclureAmorcageDonneesDSN, MainManager);
                PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, erreurs);
            }
        }

        /// <summary>
        /// Empty completion callback; the result is not used.
        /// </summary>
        private void InclureAmorcageDonneesDSNImplementationEndAsync(UbiErrorContainer result)
        {

        }

        #region main controller surcharges 
        /// <summary>
        /// Shortcut for the ICS_Internement payment type. It returns the establishment's specific
        /// bank identity, another bank, or null, as resolved below.
        /// </summary>
        private IPaieTransactable GetIdentiteBancaireSpecifiqueIMImplementation(IEtablissement etablissementSalarie)
        {
            return GetIdentiteBancaireSpecifiqueByTypeImplementation(TypePaiementDSN.ICS_Internement, etablissementSalarie);
        }

        /// <summary>
        /// Resolves the bank identity for a payment type in order: first the identity set for the
        /// employee's establishment, then, when UI_PrendreAutreBanque is set, the other bank it
        /// names, otherwise null. Example: an identity of this type with no entry for the
        /// establishment, UI_PrendreAutreBanque true and an IdAutreBanque that resolves returns
        /// that other bank; with IdAutreBanque holding no value, the result is null.
        /// </summary>
        private IPaieTransactable GetIdentiteBancaireSpecifiqueByTypeImplementation(TypePaiementDSN typePaiement, IEtablissement etablissementSalarie)
        {
            // Loads every specific bank identity and takes the first one with this payment type;
            // when several share the type, only the first one found is used.
            IParametrageDSNIdentiteBancaireSpecifique identiteBancaireSpecifique = MainManager.DeclarationDSNManager.GetAllParametrageDSNIdentiteBancaireSpecifiques().ToList().Find(ident => ident.TypePaiement == typePaiement);
            // When no identity has this payment type, the method returns null without looking at
            // the establishment.
            if (identiteBancaireSpecifique != null)
            {
                // A bank identity set for the employee's establishment takes precedence over the
                // fallback to another bank.
                IPaieTransactable identiteBancaireSpecifiqueEtablissement = identiteBancaireSpecifique.GetDeclarationEtablissement(etablissementSalarie);
                if (identiteBancaireSpecifiqueEtablissement != null)
                {
                    return identiteBancaireSpecifiqueEtablissement;
                }
                else if (identiteBancaireSpecifique.UI_PrendreAutreBanque)
                {
                    // A set flag with no other-bank id, or with an id that does not resolve, falls
                    // through to null.
                    if (identiteBancaireSpecifique.IdAutreBanque.HasValue)
                    {
                        IAutreBanqueDSN autreBanqueDSN = MainManager.DeclarationDSNManager.GetAutreBanqueDSN(identiteBancaireSpecifique.IdAutreBanque.Value);
                        if (autreBanqueDSN != null)
                        {
                            return autreBanqueDSN;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Prepares a DeclarationArchive for one declaration, holding the send flow as bytes, the
        /// declaration and send dates, a readable description, a string of tagged fields, and a
        /// designation of the employee or establishment. Trace for a normal monthly declaration
        /// with one fraction: the description gets the nature label, the version label, ';Fraction
        /// : 1/1' and ';Normale'. The tagged string gets 'DSNM;FRAC:1_1;NORMALE;' followed by the
        /// DATE and ETAB fields.
        /// </summary>
        private UbiErrorContainer ArchiverDSNImplementation(Guid idDSN, PaieOutils.InfosLogicielPaie infoLogicielPaie)
        {
            // Returned as created; no step below adds an error to it.
            UbiErrorContainer result = new UbiErrorContainer();

            // Nothing is archived on Azure SQL Server, and the returned container is then empty
            // with no error.
            if (PaieCacheContainer.GetTypeSGBD(UbiCache.DatabaseDialect) != AlteTra.Orchestra.Model.Administration.TypeSGBD.AzureSQLServer)
            {
                // An unknown id leaves result empty with no error.
                IDSNAncetre dsnAncetre = MainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSN);
                if (dsnAncetre != null)
                {
                    // The payroll software information is handed to DSNPaieManager, which produces
                    // the flow that is archived.
                    DSNPaieManager dsnPaieManager = new DSNPaieManager(dsnAncetre, infoLogicielPaie);
                    // The generated flow is stored as ISO-8859-1 bytes; characters that this code
                    // page cannot encode are replaced during the conversion.
                    string fluxEnvoi = dsnPaieManager.GetFluxEnvoi(true, 0);
                    // Created through DeclarationsManager; the lines below fill it in place.
                    IDeclarationArchive declArc = MainManager.DeclarationsManager.CreateDeclarationArchive();
                    // This is the date that is later formatted into the DATE field of the tagged
                    // string.
                    declArc.DateDeclaration = dsnAncetre.Date;
                    // The archive date is a new UbiDate, not a date taken from the declaration.
                    declArc.DateArchivage = new UbiDate();
                    // The send date is copied as it stands on the declaration.
                    declArc.DateEnvoi = dsnAncetre.DateEnvoi;
                    declArc.FluxDeclaration = Encoding.GetEncoding("iso-8859-1").GetBytes(fluxEnvoi);
                    string description = null;
                    // PASRAU is tested before the nature label so that a monthly PASRAU
                    // declaration is described as DSN PASRAU.
                    if (dsnAncetre is IDSNMensuelle && (dsnAncetre as IDSNMensuelle).EstPASRAU)
                    {
                        description = "DSN PASRAU";
                    }
                    else
                    {
                        // Otherwise the description starts with the nature's enum label.
                        description = UbiCSharpEnum.Domain.GetEnumLabel(dsnAncetre.Nature);
                    }
                    // The description is a list separated by semicolons, for example "DSN PASRAU
                    // <version>;Fraction : 1/1;Normale".
                    description = description + " " + UbiCSharpEnum.Domain.GetEnumLabel(dsnAncetre.Version);
                    // Collects tagged fields, each ending with ';', in this order: kind, fraction,
                    // type, date, then employee or establishment.
                    string infos = string.Empty;
                    string etabSal = string.Empty;
                    // Only one of idSal and idEtab receives a value, depending on the nature, and
                    // that choice decides which identity tag follows the date.
                    Guid? idSal = null;
                    Guid? idEtab = null;
                    // A monthly declaration is tied to an establishment; every other nature is
                    // handled as a signalement tied to an employee, and the cast to
                    // IDSNSignalementAncetre depends on that.
                    if (dsnAncetre.Nature == NatureDSN.DSN_Mensuelle)
                    {
                        // The establishment id is taken here and resolved only after the date tag
                        // has been written.
                        idEtab = ((dsnAncetre as IDSNMensuelle).IdEtablissement);
                        if ((dsnAncetre as IDSNMensuelle).EstPASRAU)
                        {
                            // The PASRAU nature chooses between the two codes DSNP_14 and DSNP_11.
                            if ((dsnAncetre as IDSNMensuelle).NaturePASRAU == NaturePASRAU.PASRAU)
                            {
                                infos = "DSNP_14;";
                            }
                            else
                            {
                                infos = "DSNP_11;";
                            }
                        }
                        else
                        {
                            infos = "DSNM;";
                        }
                        // Declarations with a single fraction are still tagged 1/1, so every
                        // monthly archive has a fraction entry; for fraction 2 of 3 this gives
                        // "FRAC:2_3;".
                        if ((dsnAncetre as IDSNMensuelle).NombreFractions > 1)
                        {
                            // Example for fraction 2 of 3: the description gains ';Fraction :
                            // 2/3'.
                            infos += "FRAC:" + (dsnAncetre as IDSNMensuelle).NumeroFraction + "_" + (dsnAncetre as IDSNMensuelle).NombreFractions + ";";
                            description += ";" + "Fraction : " + (dsnAncetre as IDSNMensuelle).NumeroFraction + "/" + (dsnAncetre as IDSNMensuelle).NombreFractions;
                        }
                        else
                        {
                            description += ";" + "Fraction : " + "1/1";
                            infos += "FRAC:1_1;";
                        }
                    }
                    else
                    {
                        // A nature not listed below adds no kind tag, but the employee id is still
                        // used.
                        idSal = ((dsnAncetre as IDSNSignalementAncetre).IdSalarie);
                        if (dsnAncetre.Nature == NatureDSN.DSN_SignalementFCTS)
                        {
                            infos = "SIGFCT;";
                        }
                        else if (dsnAncetre.Nature == NatureDSN.DSN_SignalementFCTS_Plafond)
                        {
                            infos = "SIGFCTU;";
                        }
                        else if (dsnAncetre.Nature == NatureDSN.DSN_SignalementRetourAt)
                        {
                            infos = "SIGAT;";
                        }
                        else if (dsnAncetre.Nature == NatureDSN.DSN_SignalementCessationReprise)
                        {
                            infos = "SIGREPAT;";
                        }
                        else if (dsnAncetre.Nature == NatureDSN.DSN_SignalementAcompteRenouvelable)
                        {
                            infos = "SIGADV;";
                        }
                    }
                    // A declaration type not listed here adds neither a description part nor a
                    // tag.
                    if (dsnAncetre.TypeDeclaration == TypeDeclarationDSN.Normale)
                    {
                        description += ";" + "Normale";
                        infos += "NORMALE;";
                    }
                    else if (dsnAncetre.TypeDeclaration == TypeDeclarationDSN.Annulation)
                    {
                        description += ";" + "Annule";
                        infos += "ANNULE;";
                    }
                    else if (dsnAncetre.TypeDeclaration == TypeDeclarationDSN.AnnulationRemplacement)
                    {
                        description += ";" + "Annule et remplace";
                        infos += "ANREMP;";
                    }
                    else if (dsnAncetre.TypeDeclaration == TypeDeclarationDSN.AnnulationRemplacementNeant)
                    {
                        description += ";" + "Annule et remplace néant";
                        infos += "ANREMPNEANT;";
                    }
                    else if (dsnAncetre.TypeDeclaration == TypeDeclarationDSN.Neant)
                    {
                        description += ";" + "Néant";
                        infos += "NEANT;";
                    }
                    // The date is written as ddMMyyyy, so 5 March 2024 gives "DATE:05032024;".
                    infos += "DATE:" + declArc.DateDeclaration.Day.ToString().PadLeft(2, '0') + declArc.DateDeclaration.Month.ToString().PadLeft(2, '0') + declArc.DateDeclaration.Year.ToString().PadLeft(4, '0') + ";";
                    // An employee that is not found adds no SAL tag and leaves the designation as
                    // it was initialised.
                    if (idSal.HasValue)
                    {
                        ISalarie salarie = MainManager.SalariesManager.GetSalarieByPK(idSal.Value);
                        if (salarie != null)
                        {
                            // The tag joins code, last name and first name with underscores, while
                            // the designation joins them with spaces.
                            infos += "SAL:" + salarie.Code + "_" + salarie.Nom + "_" + salarie.Prenom + ";";
                            etabSal = salarie.Code + " " + salarie.Nom + " " + salarie.Prenom;
                        }
                    }
                    // The establishment is checked after the employee; on a monthly declaration it
                    // sets the designation to its code and company name.
                    if (idEtab.HasValue)
                    {
                        // The Siret goes into the tag, while the code and company name make up the
                        // designation.
                        IEtablissement etab = MainManager.DossierManager.GetEtablissementByPK(idEtab.Value);
                        if (etab != null)
                        {
                            infos += "ETAB:" + etab.Siret + ";";
                            etabSal = etab.Code + " " + etab.RaisonSociale;
                        }
                    }
                    // The archive object is filled in but not saved here, and result is always
                    // returned empty.
                    declArc.InfosDeclaration = infos;
                    declArc.Description = description;
                    // Holds either the employee text or the establishment text, depending on which
                    // id was set.
                    declArc.DesignationObjetPaie = etabSal;
                }
            }

            return result;
        }
        #endregion

        #region perform method definitions
        private UbiErrorContainer ArchiverDSNsImplementation(List<Guid> idsDSN, Guid idClient, byte asyncProgress)
        {
            // This overload always returns null without archiving anything.
            return null;
        }

        private UbiErrorContainer ArchiverDSNsImplementation(List<Guid> idsDSN, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer result = new UbiErrorContainer();
            // This overload always returns an empty container; none of the ids are archived.
            return result;
        }

        /// <summary>
        /// Empty completion callback for archiving several declarations.
        /// </summary>
        private void ArchiverDSNsImplementationEndAsync(UbiErrorContainer result)
        {

        }
        #endregion
    }
}
