/*
 * Manages DSIJ records. It builds a new DSIJ together with a fixed set of linked parts inside one
 * transaction. Loading, saving, duplicating and sending are handed to DSIJPaieManager. The
 * emitter, employer and subrogated establishment are resolved through three cached parameter
 * singletons. Each public operation in the 'Méthodes propres' region runs its private twin when
 * Layer is First, and otherwise forwards the same arguments through the PaieRelay sub-relay. All
 * other members are typed lookups, listings, deletions and in-memory creations over sub-models;
 * the nested Factory builds these in InitSubFactories and _getModel() reaches them, while
 * ReleaseMemory empties the singleton caches.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Salaries;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Dossier;
using AlteTra.Model.Dossier;
using AlteTra.Velnefen.Declarations;
using AlteTra.Model.Declarations;
using AlteTra.Velnefen.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
    /// <summary>
    /// Sealed manager whose private constructor is called from Factory.NewInstance. The three
    /// fields below are the only state it declares. Every sub-object access goes through the typed
    /// model that _getModel() returns, and the parameter objects go through lazily filled caches.
    /// </summary>
    [Serializable]
    public sealed class DeclarationDSIJManagerObject : PaieManagerObject, IDeclarationDSIJManager, UbiManager
    {
        #region Singletons

        /// <summary>
        /// Cached emitter parameter object. It stays null until the ParametrageDSIJEmetteur getter
        /// fills it by passing it by reference to GetSingleton. ReleaseMemory sets it back to null
        /// so a later read goes through GetSingleton again.
        /// </summary>
        ParametrageDSIJEmetteurObject _parametrageDSIJEmetteur;
        /// <summary>
        /// Cached employer parameter object, filled and cleared the same way as the emitter cache.
        /// The employer lookups read it through the ParametrageDSIJEmployeur property, never
        /// through the field directly.
        /// </summary>
        ParametrageDSIJEmployeurObject _parametrageDSIJEmployeur;
        /// <summary>
        /// Cached ParametrageDSIJDestinataireReglement object. In this class it is read only by the
        /// subrogated-establishment lookups, through the matching property.
        /// </summary>
        ParametrageDSIJDestinataireReglementObject _parametrageDSIJDestinataireReglement;

        #endregion

        /// <summary>
        /// Construction hook reached through _commonInitializations. It is empty, so a new manager
        /// holds only what the base constructor sets up plus three null caches.
        /// </summary>
        void _constructorUserCode()
        {
        }

        /// <summary>
        /// Creates the DSIJ first because its InstanceId is the value that ties each part to it. It
        /// then creates five parts and points their IdDSIJ at that id. DSIJSubrogation, DSIJRevenu,
        /// DSIJJustificatifDroits, DSIJMedecinTravail, DSIJPieceJointe and the other types are not
        /// created here.
        /// </summary>
        IDSIJ _privateNouvelleDSIJ(ISalarie salarie, UbiDate dateDebut, UbiDate dateFin)
        {
            // Declared outside the using statement so it can be named inside the block. The using
            // still disposes it when the block is left, whether by the return or by an exception.
            UbiTransactionScope transactionScope;

            // The six CreateInstance calls below all run inside this one scope, so the single
            // Commit covers the whole group. If any step throws, Commit is never reached.
            using (transactionScope = new UbiTransactionScope(MainManager))
            {
                // Creation de l'instance
                IDSIJ nouvelleDSIJ = this.CreateDSIJ();

                // Initialisation des proprietes
                nouvelleDSIJ.Salarie = salarie;
                // The period is stored as passed in, with no ordering check between the two dates
                // here. dateDebut is also one of the values of the DSIJ secondary key read by
                // GetDSIJBySK.
                nouvelleDSIJ.DateDebut = dateDebut;
                nouvelleDSIJ.DateFin = dateFin;
                // Its required parts (employee, stoppage, emitter, employer, attached establishment), attached by its id.
                this.CreateDSIJSalarie().IdDSIJ = nouvelleDSIJ.InstanceId;
                // The Arret part is linked the same way; GetDSIJArretBySK also takes the DSIJ id
                // alone.
                this.CreateDSIJArret().IdDSIJ = nouvelleDSIJ.InstanceId;
                // The stored emitter part gets only its IdDSIJ here. It is a separate object from
                // the emitter that GetEmetteurPourEtablissementDSIJ resolves from the parameter
                // singleton.
                this.CreateDSIJEmetteur().IdDSIJ = nouvelleDSIJ.InstanceId;
                this.CreateDSIJEmployeur().IdDSIJ = nouvelleDSIJ.InstanceId;
                // In this class the attached-establishment part has no secondary-key getter. It
                // can be reached only through the DSIJEtablissementAttache listings or by its own
                // InstanceId.
                this.CreateDSIJEtablissementAttache().IdDSIJ = nouvelleDSIJ.InstanceId;

                // Valider la transaction
                transactionScope.Commit();

                return nouvelleDSIJ;
            }
        }

        /// <summary>
        /// Each call builds a fresh DSIJPaieManager on MainManager and lets Generer fill it from
        /// the DSIJ id. The object is returned even when Generer has recorded errors, so callers
        /// must inspect errorContainer before using it, as the id-based send does.
        /// </summary>
        DSIJPaieManager _privateChargerDSIJ(System.Guid idDSIJ, ref UbiErrorContainer errorContainer)
        {
            // Recuperation de la DSIJPaieManager a partir de l'ID d'une dsij
            DSIJPaieManager dsijPaieManager = new DSIJPaieManager(this.MainManager);
            // errorContainer is passed on by reference, so the caller sees whatever container
            // Generer leaves there.
            dsijPaieManager.Generer(idDSIJ, ref errorContainer);
            return dsijPaieManager;
        }

        /// <summary>
        /// Saving is delegated to DSIJPaieManager.Sauver with false as its first argument. This
        /// method returns nothing, so apart from exceptions any problem reaches the caller only
        /// through errorContainer.
        /// </summary>
        void _privateSauverDSIJ(ref DSIJPaieManager dsijPaieManager, ref UbiErrorContainer errorContainer)
        {
            //Sauvegarder l'objet metier
            dsijPaieManager.Sauver(false, ref errorContainer);
        }

        /// <summary>
        /// Duplication is a static call on DSIJPaieManager that takes MainManager, the source id
        /// and the action. The new IDSIJ is returned directly, and no transaction scope or error
        /// container is involved at this level.
        /// </summary>
        IDSIJ _privateDupliquerDSIJ(System.Guid idDSIJ, TypeActionDSIJ action)
        {
            return DSIJPaieManager.Dupliquer(this.MainManager, idDSIJ, action);
        }

        /// <summary>
        /// Sends a manager that is already loaded. definitif is passed through unchanged, and the
        /// returned string is exactly what Envoyer produces.
        /// </summary>
        string _privateEnvoyerDSIJ(ref DSIJPaieManager dsijPaieManager, bool definitif, ref UbiErrorContainer errorContainer)
        {
            return dsijPaieManager.Envoyer(definitif, ref errorContainer);
        }

        /// <summary>
        /// Loads through _privateChargerDSIJ, then sends only when the container holds no
        /// Error-severity entry. The count covers the whole container, so errors that were already
        /// in it before the call also block the send. For example, a container arriving with one
        /// error gives a count of 1, which is greater than 0, and the method returns null even if
        /// loading itself succeeded.
        /// </summary>
        string _privateEnvoyerDSIJ(System.Guid idDsij, bool definitif, ref UbiErrorContainer errorContainer)
        {
            DSIJPaieManager dsijPaieManager = _privateChargerDSIJ(idDsij, ref errorContainer);
            if (dsijPaieManager == null || errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
            {
                // Null means nothing was sent; the reasons stay in errorContainer for the caller
                // to read.
                return null;
            }
            else
            {
                // On success, the manager that was just loaded is passed by reference to the
                // overload that sends an already loaded manager.
                return _privateEnvoyerDSIJ(ref dsijPaieManager, definitif, ref errorContainer);
            }
        }

        /// <summary>
        /// Resolves the emitter for an establishment. It returns null when no emitter parameter
        /// object exists. Otherwise it returns the tiers declarant configured on that object,
        /// falling back to the object's declaration establishment for the given one. For example,
        /// when a tiers declarant is set, the establishment argument is never looked at.
        /// </summary>
        IPaieTransactable _privateGetEmetteurPourEtablissementDSIJ(IEtablissement etablissement)
        {
            // Reading the property rather than the field makes GetSingleton fill the cache on
            // first use.
            IParametrageDSIJEmetteur parametrageDSIJEmetteur = this.ParametrageDSIJEmetteur;
            if (parametrageDSIJEmetteur == null)
            {
                return null;
            }
            else
            {
                // The tiers declarant takes precedence; GetDeclarationEtablissement is called only
                // when GetTiersDeclarant returns null.
                ITiersDeclarant tiersDeclarant = parametrageDSIJEmetteur.GetTiersDeclarant();
                return (tiersDeclarant != null) ? tiersDeclarant : 
                    parametrageDSIJEmetteur.GetDeclarationEtablissement(etablissement);
            }
        }

        /// <summary>
        /// Resolves through the employer establishment rather than the employee's own
        /// establishment. When the employer lookup yields null, a configured tiers declarant is
        /// still returned, because the establishment is only used in the fallback.
        /// </summary>
        IPaieTransactable _privateGetEmetteurPourSalarieDSIJ(ISalarie salarie)
        {
            IEtablissement etablissement = _privateGetEmployeurPourSalarieDSIJ(salarie);
            return _privateGetEmetteurPourEtablissementDSIJ(etablissement);
        }

        /// <summary>
        /// Returns null when no employer parameter object exists. Otherwise the answer is whatever
        /// that object's GetDeclarationEtablissement returns for the given establishment.
        /// </summary>
        IEtablissement _privateGetEmployeurPourEtablissementDSIJ(IEtablissement etablissement)
        {
            IParametrageDSIJEmployeur parametrageDSIJEmployeur = this.ParametrageDSIJEmployeur;
            if (parametrageDSIJEmployeur == null)
            {
                return null;
            }
            else
            {
                return parametrageDSIJEmployeur.GetDeclarationEtablissement(etablissement);
            }
        }

        /// <summary>
        /// Reads salarie.SalariePoste.Etablissement with no null checks, so salarie and its
        /// SalariePoste must both be set or a NullReferenceException is thrown. The emitter and
        /// subrogated lookups by employee inherit this precondition.
        /// </summary>
        IEtablissement _privateGetEmployeurPourSalarieDSIJ(ISalarie salarie)
        {
            return _privateGetEmployeurPourEtablissementDSIJ(salarie.SalariePoste.Etablissement);
        }

        /// <summary>
        /// Same shape as the employer lookup, but it reads the ParametrageDSIJDestinataireReglement
        /// singleton and returns null when that object does not exist.
        /// </summary>
        IEtablissement _privateGetSubrogePourEtablissementDSIJ(IEtablissement etablissement)
        {
            IParametrageDSIJDestinataireReglement parametrageDSIJDestinataireReglement = this.ParametrageDSIJDestinataireReglement;
            if (parametrageDSIJDestinataireReglement == null)
            {
                return null;
            }
            else
            {
                return parametrageDSIJDestinataireReglement.GetDeclarationEtablissement(etablissement);
            }
        }

        /// <summary>
        /// Chains two lookups: first the employee's employer establishment, then the subrogated
        /// establishment for that employer. A null employer is handed on to the second lookup as it
        /// is.
        /// </summary>
        IEtablissement _privateGetSubrogePourSalarieDSIJ(ISalarie salarie)
        {
            IEtablissement employeurDSIJ = _privateGetEmployeurPourSalarieDSIJ(salarie);
            return _privateGetSubrogePourEtablissementDSIJ(employeurDSIJ);
        }


        #region constructeur
        /// <summary>
        /// Private constructor. Factory.NewInstance calls it, passing the factory itself as the
        /// model together with the main manager.
        /// </summary>
        DeclarationDSIJManagerObject(DeclarationDSIJManagerModel model, UbiMainManager mainMng) : base (model, mainMng)
        {
            _commonInitializations(mainMng);
        }

        /// <summary>
        /// Shared initialisation step that only runs the user hook after the base constructor has
        /// finished.
        /// </summary>
        void _commonInitializations(UbiMainManager mainMng)
        {
            _constructorUserCode();
        }

        #endregion

        #region Méthodes propres

        /// <summary>
        /// Cree une nouvelle dsij pour le salarie et la periode donnes
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <returns></returns>
        public IDSIJ NouvelleDSIJ(ISalarie salarie, UbiDate dateDebut, UbiDate dateFin)
        {
            // When Layer is First, the call runs in this process through the private twin. Any
            // other layer forwards the same arguments through the PaieRelay sub-relay of
            // ProxyContext. Every public operation in this region follows the same split.
            if (this.Layer == LayerEnum.First)
            {
                return _privateNouvelleDSIJ(salarie, dateDebut, dateFin);
            }
            else
            {
                // No transaction scope is opened on this side; the relay receives the employee and
                // both dates unchanged.
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerNouvelleDSIJ(salarie, dateDebut, dateFin);
            }
        }

        /// <summary>
        /// Retourne la Dsijpaiemanager genere de la dsij
        /// </summary>
        /// <param name="idDSIJ"></param>
        /// <param name="errorContainer"></param>
        /// <returns></returns>
        public DSIJPaieManager ChargerDSIJ(System.Guid idDSIJ, ref UbiErrorContainer errorContainer)
        {
            // The local path returns a newly generated DSIJPaieManager. The relayed path also
            // passes errorContainer by reference, so any errors the relay reports come back in
            // that same variable.
            if (this.Layer == LayerEnum.First)
            {
                return _privateChargerDSIJ(idDSIJ, ref errorContainer);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerChargerDSIJ(idDSIJ, ref errorContainer);
            }
        }

        /// <summary>
        /// Sauvegarder la dsij
        /// </summary>
        /// <param name="dsijPaieManager"></param>
        /// <param name="errorContainer"></param>
        public void SauverDSIJ(ref DSIJPaieManager dsijPaieManager, ref UbiErrorContainer errorContainer)
        {
            // Both paths take the manager by reference, so after the call dsijPaieManager holds
            // whatever instance the chosen path leaves there.
            if (this.Layer == LayerEnum.First)
            {
                _privateSauverDSIJ(ref dsijPaieManager, ref errorContainer);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerSauverDSIJ(ref dsijPaieManager, ref errorContainer);
            }
        }

        /// <summary>
        /// Duplicates by id and action only. Unlike the load, save and send operations, there is no
        /// error container to report through.
        /// </summary>
        public IDSIJ DupliquerDSIJ(System.Guid idDSIJ, TypeActionDSIJ action)
        {
            if (this.Layer == LayerEnum.First)
            {
                return _privateDupliquerDSIJ(idDSIJ, action);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerDupliquerDSIJ(idDSIJ, action);
            }
        }

        /// <summary>
        /// Envoi de la dsij
        /// </summary>
        /// <param name="dsijPaieManager"></param>
        /// <param name="definitif"></param>
        /// <param name="errorContainer"></param>
        /// <returns></returns>
        public string EnvoyerDSIJ(ref DSIJPaieManager dsijPaieManager, bool definitif, ref UbiErrorContainer errorContainer)
        {
            // Sends a manager the caller has already loaded, for example one returned by
            // ChargerDSIJ, so it is not generated a second time.
            if (this.Layer == LayerEnum.First)
            {
                return _privateEnvoyerDSIJ(ref dsijPaieManager, definitif, ref errorContainer);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerEnvoyerDSIJ(ref dsijPaieManager, definitif, ref errorContainer);
            }
        }

        /// <summary>
        /// Envoi de la dsij
        /// </summary>
        /// <param name="idDsij"></param>
        /// <param name="definitif"></param>
        /// <param name="errorContainer"></param>
        /// <returns></returns>
        public string EnvoyerDSIJ(System.Guid idDsij, bool definitif, ref UbiErrorContainer errorContainer)
        {
            // Sends by id. On the local path, loading and sending happen in one call, and a null
            // result means the send was skipped because errorContainer held errors.
            if (this.Layer == LayerEnum.First)
            {
                return _privateEnvoyerDSIJ(idDsij, definitif, ref errorContainer);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerEnvoyerDSIJ(idDsij, definitif, ref errorContainer);
            }        
        }

        /// <summary>
        /// Public entry for the emitter lookup. The result is typed IPaieTransactable because the
        /// local path may return either the tiers declarant or the declaration establishment.
        /// </summary>
        public IPaieTransactable GetEmetteurPourEtablissementDSIJ(IEtablissement etablissement)
        {
            if (this.Layer == LayerEnum.First)
            {
                return _privateGetEmetteurPourEtablissementDSIJ(etablissement);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerGetEmetteurPourEtablissementDSIJ(etablissement);
            }
        }
        /// <summary>
        /// Emitter lookup by employee. On the local path it requires salarie.SalariePoste to be
        /// set, because it goes through the employer establishment first.
        /// </summary>
        public IPaieTransactable GetEmetteurPourSalarieDSIJ(ISalarie salarie)
        {
            if (this.Layer == LayerEnum.First)
            {
                return _privateGetEmetteurPourSalarieDSIJ(salarie);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerGetEmetteurPourSalarieDSIJ(salarie);
            }
        }
        /// <summary>
        /// Employer lookup for an establishment. On the local path it returns null when no employer
        /// parameter object exists.
        /// </summary>
        public IEtablissement GetEmployeurPourEtablissementDSIJ(IEtablissement etablissement)
        {
            if (this.Layer == LayerEnum.First)
            {
                return _privateGetEmployeurPourEtablissementDSIJ(etablissement);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerGetEmployeurPourEtablissementDSIJ(etablissement);
            }
        }
        /// <summary>
        /// Employer lookup by employee. On the local path it is resolved from
        /// salarie.SalariePoste.Etablissement.
        /// </summary>
        public IEtablissement GetEmployeurPourSalarieDSIJ(ISalarie salarie)
        {
            if (this.Layer == LayerEnum.First)
            {
                return _privateGetEmployeurPourSalarieDSIJ(salarie);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerGetEmployeurPourSalarieDSIJ(salarie);
            }
        }
        /// <summary>
        /// Subrogated establishment for a given establishment. On the local path it returns null
        /// when ParametrageDSIJDestinataireReglement is missing.
        /// </summary>
        public IEtablissement GetSubrogePourEtablissementDSIJ(IEtablissement etablissement)
        {
            if (this.Layer == LayerEnum.First)
            {
                return _privateGetSubrogePourEtablissementDSIJ(etablissement);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerGetSubrogePourEtablissementDSIJ(etablissement);
            }
        }
        /// <summary>
        /// Subrogated lookup by employee. Locally it passes through the employer establishment, so
        /// a missing employer parameter object gives the second step a null input.
        /// </summary>
        public IEtablissement GetSubrogePourSalarieDSIJ(ISalarie salarie)
        {
            if (this.Layer == LayerEnum.First)
            {
                return _privateGetSubrogePourSalarieDSIJ(salarie);
            }
            else
            {
                return this.ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSIJManagerGetSubrogePourSalarieDSIJ(salarie);
            }
        }
        #endregion

        #region DSIJ

        public IDSIJ GetDSIJByPK(System.Guid instanceId)
        {
            // Primary-key lookup in the DSIJ sub-model. The direct cast throws
            // InvalidCastException if an object of another type comes back, while a null reference
            // passes through the cast unchanged.
            return (IDSIJ) this.GetInstanceFromPK(this._getModel().DSIJModel, instanceId);
        }

        public IDSIJ GetDSIJBySK(System.Guid idSalarie, TypeArretDSIJ typeArret, UbiDate dateDebut, TypeActionDSIJ action, int noRectificative)
        {
            // Composite secondary key made of five values passed in this exact order: employee id,
            // typeArret, start date, action and correction number. For example, two DSIJs that
            // match on the first four values but have noRectificative 0 and 1 are two different
            // keys.
            return (IDSIJ) this.GetInstanceFromIndex(this._getModel().DSIJModel.SecondaryKey, idSalarie, typeArret, dateDebut, action, noRectificative);
        }

        public UbiList<IDSIJ> GetAllDSIJs()
        {
            // Every DSIJ in the ColDSIJ collection, unfiltered. The cast requires GetAllInstances
            // to return a UbiList<IDSIJ>.
            return (UbiList<IDSIJ>)this.GetAllInstances(this._getModel().ColDSIJProperty);
        }

        public UbiList<IDSIJ> GetAllDSIJs(SbfQueryContext queryContext)
        {
            // Same listing, scoped by the SbfQueryContext the caller supplies.
            return (UbiList<IDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColDSIJProperty);
        }

        public UbiList<IDSIJ> GetDSIJs(string suchThat, string distinctOn, string sortedBy)
        {
            // suchThat, distinctOn and sortedBy go to GetAllInstances as plain strings without any
            // check here, so their accepted syntax is decided there. The same holds for every
            // filtered listing below.
            return (UbiList<IDSIJ>)this.GetAllInstances(this._getModel().ColDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJ> GetDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// UbiCore.Assert rejects a null argument before the cast. The container is not passed by
        /// ref, unlike in ChargerDSIJ, and the bool from Delete is returned as it is. Each Delete
        /// method below follows this pattern.
        /// </summary>
        public bool DeleteDSIJ(IDSIJ dSIJ, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJ != null);
            return this.Delete((UbiBaseObject)dSIJ, errorContainer);
        }

        public IDSIJ GetDSIJByIdxDSIJPrecedente(System.Nullable <System.Guid> idDSIJPrecedente, System.Guid instanceId)
        {
            // Uses IdxDSIJPrecedenteIndex with the previous-DSIJ id followed by the instance id.
            // idDSIJPrecedente is a Nullable<Guid>, so null can be passed for a DSIJ without a
            // predecessor.
            return (IDSIJ) this.GetInstanceFromIndex(this._getModel().DSIJModel.IdxDSIJPrecedenteIndex, idDSIJPrecedente, instanceId);
        }

        #endregion

        #region DSIJSubrogation

        public IDSIJSubrogation GetDSIJSubrogationByPK(System.Guid instanceId)
        {
            // Primary-key lookup in the DSIJSubrogation sub-model.
            return (IDSIJSubrogation) this.GetInstanceFromPK(this._getModel().DSIJSubrogationModel, instanceId);
        }

        public IDSIJSubrogation GetDSIJSubrogationBySK(System.Guid idDSIJ)
        {
            // Keyed by the parent DSIJ id alone. NouvelleDSIJ does not create a subrogation part,
            // so a fresh DSIJ has none until one is made separately, for instance with
            // CreateDSIJSubrogation.
            return (IDSIJSubrogation) this.GetInstanceFromIndex(this._getModel().DSIJSubrogationModel.SecondaryKey, idDSIJ);
        }

        public UbiList<IDSIJSubrogation> GetAllDSIJSubrogations()
        {
            return (UbiList<IDSIJSubrogation>)this.GetAllInstances(this._getModel().ColDSIJSubrogationProperty);
        }

        public UbiList<IDSIJSubrogation> GetAllDSIJSubrogations(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJSubrogation>)this.GetAllInstances(queryContext, this._getModel().ColDSIJSubrogationProperty);
        }

        public UbiList<IDSIJSubrogation> GetDSIJSubrogations(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJSubrogation>)this.GetAllInstances(this._getModel().ColDSIJSubrogationProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJSubrogation> GetDSIJSubrogations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJSubrogation>)this.GetAllInstances(queryContext, this._getModel().ColDSIJSubrogationProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJSubrogation(IDSIJSubrogation dSIJSubrogation, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJSubrogation != null);
            // Asserting delete, as for DSIJ, applied to a subrogation part.
            return this.Delete((UbiBaseObject)dSIJSubrogation, errorContainer);
        }

        #endregion

        #region DSIJSalarie

        public IDSIJSalarie GetDSIJSalarieByPK(System.Guid instanceId)
        {
            return (IDSIJSalarie) this.GetInstanceFromPK(this._getModel().DSIJSalarieModel, instanceId);
        }

        public IDSIJSalarie GetDSIJSalarieBySK(System.Guid idDSIJ)
        {
            // Keyed by the parent DSIJ id. NouvelleDSIJ creates one such part per new DSIJ with
            // IdDSIJ set, and that is the value this key matches.
            return (IDSIJSalarie) this.GetInstanceFromIndex(this._getModel().DSIJSalarieModel.SecondaryKey, idDSIJ);
        }

        public UbiList<IDSIJSalarie> GetAllDSIJSalaries()
        {
            return (UbiList<IDSIJSalarie>)this.GetAllInstances(this._getModel().ColDSIJSalarieProperty);
        }

        public UbiList<IDSIJSalarie> GetAllDSIJSalaries(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJSalarie>)this.GetAllInstances(queryContext, this._getModel().ColDSIJSalarieProperty);
        }

        public UbiList<IDSIJSalarie> GetDSIJSalaries(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJSalarie>)this.GetAllInstances(this._getModel().ColDSIJSalarieProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJSalarie> GetDSIJSalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJSalarie>)this.GetAllInstances(queryContext, this._getModel().ColDSIJSalarieProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJSalarie(IDSIJSalarie dSIJSalarie, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJSalarie != null);
            return this.Delete((UbiBaseObject)dSIJSalarie, errorContainer);
        }

        #endregion

        #region DSIJEmployeur

        public IDSIJEmployeur GetDSIJEmployeurByPK(System.Guid instanceId)
        {
            return (IDSIJEmployeur) this.GetInstanceFromPK(this._getModel().DSIJEmployeurModel, instanceId);
        }

        public IDSIJEmployeur GetDSIJEmployeurBySK(System.Guid idDSIJ)
        {
            // Also keyed by the parent DSIJ id and created by NouvelleDSIJ. It is a stored part,
            // distinct from the employer establishment that GetEmployeurPourSalarieDSIJ resolves
            // from parameters.
            return (IDSIJEmployeur) this.GetInstanceFromIndex(this._getModel().DSIJEmployeurModel.SecondaryKey, idDSIJ);
        }

        public UbiList<IDSIJEmployeur> GetAllDSIJEmployeurs()
        {
            return (UbiList<IDSIJEmployeur>)this.GetAllInstances(this._getModel().ColDSIJEmployeurProperty);
        }

        public UbiList<IDSIJEmployeur> GetAllDSIJEmployeurs(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJEmployeur>)this.GetAllInstances(queryContext, this._getModel().ColDSIJEmployeurProperty);
        }

        public UbiList<IDSIJEmployeur> GetDSIJEmployeurs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJEmployeur>)this.GetAllInstances(this._getModel().ColDSIJEmployeurProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJEmployeur> GetDSIJEmployeurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJEmployeur>)this.GetAllInstances(queryContext, this._getModel().ColDSIJEmployeurProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJEmployeur(IDSIJEmployeur dSIJEmployeur, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJEmployeur != null);
            return this.Delete((UbiBaseObject)dSIJEmployeur, errorContainer);
        }

        #endregion

        #region DSIJArret

        public IDSIJArret GetDSIJArretByPK(System.Guid instanceId)
        {
            return (IDSIJArret) this.GetInstanceFromPK(this._getModel().DSIJArretModel, instanceId);
        }

        public IDSIJArret GetDSIJArretBySK(System.Guid idDSIJ)
        {
            // Keyed by the parent DSIJ id; the matching part is one of the five that NouvelleDSIJ
            // creates.
            return (IDSIJArret) this.GetInstanceFromIndex(this._getModel().DSIJArretModel.SecondaryKey, idDSIJ);
        }

        public UbiList<IDSIJArret> GetAllDSIJArrets()
        {
            return (UbiList<IDSIJArret>)this.GetAllInstances(this._getModel().ColDSIJArretProperty);
        }

        public UbiList<IDSIJArret> GetAllDSIJArrets(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJArret>)this.GetAllInstances(queryContext, this._getModel().ColDSIJArretProperty);
        }

        public UbiList<IDSIJArret> GetDSIJArrets(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJArret>)this.GetAllInstances(this._getModel().ColDSIJArretProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJArret> GetDSIJArrets(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJArret>)this.GetAllInstances(queryContext, this._getModel().ColDSIJArretProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJArret(IDSIJArret dSIJArret, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJArret != null);
            return this.Delete((UbiBaseObject)dSIJArret, errorContainer);
        }

        #endregion

        #region DSIJRevenu

        public IDSIJRevenu GetDSIJRevenuByPK(System.Guid instanceId)
        {
            return (IDSIJRevenu) this.GetInstanceFromPK(this._getModel().DSIJRevenuModel, instanceId);
        }

        public IDSIJRevenu GetDSIJRevenuBySK(System.Guid idDSIJ, TypeSalaireDSIJ typeRevenu, UbiDate fin, UbiDate debut)
        {
            // Four-value key in the order DSIJ id, typeRevenu, end date, start date. fin precedes
            // debut, so swapping the two dates looks up a different key. For example, for a period
            // running from the 1st to the 31st, pass the 31st as fin first and the 1st as debut
            // second.
            return (IDSIJRevenu) this.GetInstanceFromIndex(this._getModel().DSIJRevenuModel.SecondaryKey, idDSIJ, typeRevenu, fin, debut);
        }

        public UbiList<IDSIJRevenu> GetAllDSIJRevenus()
        {
            return (UbiList<IDSIJRevenu>)this.GetAllInstances(this._getModel().ColDSIJRevenuProperty);
        }

        public UbiList<IDSIJRevenu> GetAllDSIJRevenus(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJRevenu>)this.GetAllInstances(queryContext, this._getModel().ColDSIJRevenuProperty);
        }

        public UbiList<IDSIJRevenu> GetDSIJRevenus(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJRevenu>)this.GetAllInstances(this._getModel().ColDSIJRevenuProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJRevenu> GetDSIJRevenus(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJRevenu>)this.GetAllInstances(queryContext, this._getModel().ColDSIJRevenuProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJRevenu(IDSIJRevenu dSIJRevenu, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJRevenu != null);
            return this.Delete((UbiBaseObject)dSIJRevenu, errorContainer);
        }

        #endregion

        #region DSIJEmetteur

        public IDSIJEmetteur GetDSIJEmetteurByPK(System.Guid instanceId)
        {
            return (IDSIJEmetteur) this.GetInstanceFromPK(this._getModel().DSIJEmetteurModel, instanceId);
        }

        public IDSIJEmetteur GetDSIJEmetteurBySK(System.Guid idDSIJ)
        {
            // Keyed by the parent DSIJ id. In NouvelleDSIJ, IdDSIJ is the only property set on the
            // part this finds.
            return (IDSIJEmetteur) this.GetInstanceFromIndex(this._getModel().DSIJEmetteurModel.SecondaryKey, idDSIJ);
        }

        public UbiList<IDSIJEmetteur> GetAllDSIJEmetteurs()
        {
            return (UbiList<IDSIJEmetteur>)this.GetAllInstances(this._getModel().ColDSIJEmetteurProperty);
        }

        public UbiList<IDSIJEmetteur> GetAllDSIJEmetteurs(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJEmetteur>)this.GetAllInstances(queryContext, this._getModel().ColDSIJEmetteurProperty);
        }

        public UbiList<IDSIJEmetteur> GetDSIJEmetteurs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJEmetteur>)this.GetAllInstances(this._getModel().ColDSIJEmetteurProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJEmetteur> GetDSIJEmetteurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJEmetteur>)this.GetAllInstances(queryContext, this._getModel().ColDSIJEmetteurProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJEmetteur(IDSIJEmetteur dSIJEmetteur, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJEmetteur != null);
            return this.Delete((UbiBaseObject)dSIJEmetteur, errorContainer);
        }

        #endregion

        #region DSIJInterruptionActivite

        public IDSIJInterruptionActivite GetDSIJInterruptionActiviteByPK(System.Guid instanceId)
        {
            return (IDSIJInterruptionActivite) this.GetInstanceFromPK(this._getModel().DSIJInterruptionActiviteModel, instanceId);
        }

        public IDSIJInterruptionActivite GetDSIJInterruptionActiviteBySK(System.Guid idDSIJRevenu, int indice)
        {
            // Keyed by a DSIJRevenu id and an index, so interruptions belong to a revenue entry
            // rather than directly to a DSIJ. indice tells apart several interruptions under the
            // same DSIJRevenu.
            return (IDSIJInterruptionActivite) this.GetInstanceFromIndex(this._getModel().DSIJInterruptionActiviteModel.SecondaryKey, idDSIJRevenu, indice);
        }

        public UbiList<IDSIJInterruptionActivite> GetAllDSIJInterruptionActivites()
        {
            return (UbiList<IDSIJInterruptionActivite>)this.GetAllInstances(this._getModel().ColDSIJInterruptionActiviteProperty);
        }

        public UbiList<IDSIJInterruptionActivite> GetAllDSIJInterruptionActivites(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJInterruptionActivite>)this.GetAllInstances(queryContext, this._getModel().ColDSIJInterruptionActiviteProperty);
        }

        public UbiList<IDSIJInterruptionActivite> GetDSIJInterruptionActivites(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJInterruptionActivite>)this.GetAllInstances(this._getModel().ColDSIJInterruptionActiviteProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJInterruptionActivite> GetDSIJInterruptionActivites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJInterruptionActivite>)this.GetAllInstances(queryContext, this._getModel().ColDSIJInterruptionActiviteProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJInterruptionActivite(IDSIJInterruptionActivite dSIJInterruptionActivite, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJInterruptionActivite != null);
            return this.Delete((UbiBaseObject)dSIJInterruptionActivite, errorContainer);
        }

        #endregion

        #region DSIJJustificatifDroits

        public IDSIJJustificatifDroits GetDSIJJustificatifDroitsByPK(System.Guid instanceId)
        {
            return (IDSIJJustificatifDroits) this.GetInstanceFromPK(this._getModel().DSIJJustificatifDroitsModel, instanceId);
        }

        public IDSIJJustificatifDroits GetDSIJJustificatifDroitsBySK(System.Guid idDSIJ, int indice)
        {
            // Keyed by the parent DSIJ id plus indice, so one DSIJ can hold several
            // DSIJJustificatifDroits entries that differ by that integer.
            return (IDSIJJustificatifDroits) this.GetInstanceFromIndex(this._getModel().DSIJJustificatifDroitsModel.SecondaryKey, idDSIJ, indice);
        }

        public UbiList<IDSIJJustificatifDroits> GetAllDSIJJustificatifDroits()
        {
            // The listing names reuse the type name unchanged, so the filtered overloads named
            // GetDSIJJustificatifDroits differ from the secondary-key getter only by their
            // parameters.
            return (UbiList<IDSIJJustificatifDroits>)this.GetAllInstances(this._getModel().ColDSIJJustificatifDroitsProperty);
        }

        public UbiList<IDSIJJustificatifDroits> GetAllDSIJJustificatifDroits(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJJustificatifDroits>)this.GetAllInstances(queryContext, this._getModel().ColDSIJJustificatifDroitsProperty);
        }

        public UbiList<IDSIJJustificatifDroits> GetDSIJJustificatifDroits(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJJustificatifDroits>)this.GetAllInstances(this._getModel().ColDSIJJustificatifDroitsProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJJustificatifDroits> GetDSIJJustificatifDroits(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJJustificatifDroits>)this.GetAllInstances(queryContext, this._getModel().ColDSIJJustificatifDroitsProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJJustificatifDroits(IDSIJJustificatifDroits dSIJJustificatifDroits, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJJustificatifDroits != null);
            return this.Delete((UbiBaseObject)dSIJJustificatifDroits, errorContainer);
        }

        #endregion

        #region SalarieDSIJ

        public ISalarieDSIJ GetSalarieDSIJByPK(System.Guid instanceId)
        {
            return (ISalarieDSIJ) this.GetInstanceFromPK(this._getModel().SalarieDSIJModel, instanceId);
        }

        public ISalarieDSIJ GetSalarieDSIJBySK(System.Guid idSalarie)
        {
            // Keyed by the employee id, not by a DSIJ id. This returns a single SalarieDSIJ for
            // the employee, however many DSIJs exist for them.
            return (ISalarieDSIJ) this.GetInstanceFromIndex(this._getModel().SalarieDSIJModel.SecondaryKey, idSalarie);
        }

        public UbiList<ISalarieDSIJ> GetAllSalarieDSIJs()
        {
            return (UbiList<ISalarieDSIJ>)this.GetAllInstances(this._getModel().ColSalarieDSIJProperty);
        }

        public UbiList<ISalarieDSIJ> GetAllSalarieDSIJs(SbfQueryContext queryContext)
        {
            return (UbiList<ISalarieDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColSalarieDSIJProperty);
        }

        public UbiList<ISalarieDSIJ> GetSalarieDSIJs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ISalarieDSIJ>)this.GetAllInstances(this._getModel().ColSalarieDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ISalarieDSIJ> GetSalarieDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ISalarieDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColSalarieDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteSalarieDSIJ(ISalarieDSIJ salarieDSIJ, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(salarieDSIJ != null);
            return this.Delete((UbiBaseObject)salarieDSIJ, errorContainer);
        }

        #endregion

        #region EtablissementDSIJ

        public IEtablissementDSIJ GetEtablissementDSIJByPK(System.Guid instanceId)
        {
            return (IEtablissementDSIJ) this.GetInstanceFromPK(this._getModel().EtablissementDSIJModel, instanceId);
        }

        public IEtablissementDSIJ GetEtablissementDSIJBySK(System.Guid idEtablissementDeclarations)
        {
            // Keyed by idEtablissementDeclarations, an establishment-level id rather than a DSIJ
            // id.
            return (IEtablissementDSIJ) this.GetInstanceFromIndex(this._getModel().EtablissementDSIJModel.SecondaryKey, idEtablissementDeclarations);
        }

        public UbiList<IEtablissementDSIJ> GetAllEtablissementDSIJs()
        {
            return (UbiList<IEtablissementDSIJ>)this.GetAllInstances(this._getModel().ColEtablissementDSIJProperty);
        }

        public UbiList<IEtablissementDSIJ> GetAllEtablissementDSIJs(SbfQueryContext queryContext)
        {
            return (UbiList<IEtablissementDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColEtablissementDSIJProperty);
        }

        public UbiList<IEtablissementDSIJ> GetEtablissementDSIJs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IEtablissementDSIJ>)this.GetAllInstances(this._getModel().ColEtablissementDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IEtablissementDSIJ> GetEtablissementDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IEtablissementDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColEtablissementDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteEtablissementDSIJ(IEtablissementDSIJ etablissementDSIJ, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(etablissementDSIJ != null);
            return this.Delete((UbiBaseObject)etablissementDSIJ, errorContainer);
        }

        #endregion

        #region ParametrageDSIJEmetteur
        public IParametrageDSIJEmetteur ParametrageDSIJEmetteur
        {
            get
            {
                // The cache field is passed by reference so GetSingleton can store the object it
                // finds there. The result may be null, and the emitter lookups in this class
                // handle that case by returning null.
                return this.GetSingleton<ParametrageDSIJEmetteurObject>(ref _parametrageDSIJEmetteur, this._getModel().ColParametrageDSIJEmetteurProperty);
            }
        }

        #endregion
        #region ParametrageDSIJEmployeur
        public IParametrageDSIJEmployeur ParametrageDSIJEmployeur
        {
            get
            {
                // Employer counterpart of the emitter singleton. It is backed by
                // _parametrageDSIJEmployeur and ColParametrageDSIJEmployeurProperty.
                return this.GetSingleton<ParametrageDSIJEmployeurObject>(ref _parametrageDSIJEmployeur, this._getModel().ColParametrageDSIJEmployeurProperty);
            }
        }

        #endregion
        #region ParametrageDSIJDestinataireReglement
        public IParametrageDSIJDestinataireReglement ParametrageDSIJDestinataireReglement
        {
            get
            {
                // Singleton read by the subrogated lookups. It is backed by
                // _parametrageDSIJDestinataireReglement and is cleared by ReleaseMemory like the
                // other two.
                return this.GetSingleton<ParametrageDSIJDestinataireReglementObject>(ref _parametrageDSIJDestinataireReglement, this._getModel().ColParametrageDSIJDestinataireReglementProperty);
            }
        }

        #endregion
        
        #region DSIJEtablissementAttache

        public UbiList<IDSIJEtablissementAttache> GetAllDSIJEtablissementAttaches()
        {
            // DSIJEtablissementAttache has no secondary-key lookup here. Besides these listings,
            // it is reached only by InstanceId through GetDSIJEtablissementAttache.
            return (UbiList<IDSIJEtablissementAttache>)this.GetAllInstances(this._getModel().ColDSIJEtablissementAttacheProperty);
        }

        public UbiList<IDSIJEtablissementAttache> GetAllDSIJEtablissementAttaches(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJEtablissementAttache>)this.GetAllInstances(queryContext, this._getModel().ColDSIJEtablissementAttacheProperty);
        }

        public IDSIJEtablissementAttache GetDSIJEtablissementAttache(System.Guid instanceId)
        {
            // Primary-key lookup, named without the ByPK suffix used by most of the types above.
            return (IDSIJEtablissementAttache) this.GetInstanceFromPK(this._getModel().DSIJEtablissementAttacheModel, instanceId);
        }


        public UbiList<IDSIJEtablissementAttache> GetDSIJEtablissementAttaches(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJEtablissementAttache>)this.GetAllInstances(this._getModel().ColDSIJEtablissementAttacheProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJEtablissementAttache> GetDSIJEtablissementAttaches(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJEtablissementAttache>)this.GetAllInstances(queryContext, this._getModel().ColDSIJEtablissementAttacheProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJEtablissementAttache(IDSIJEtablissementAttache dSIJEtablissementAttache, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJEtablissementAttache != null);
            return this.Delete((UbiBaseObject)dSIJEtablissementAttache, errorContainer);
        }

        #endregion
        
        #region DSIJMedecinTravail

        public UbiList<IDSIJMedecinTravail> GetAllDSIJMedecinTravails()
        {
            // DSIJMedecinTravail uses the same reduced set as the attached establishment:
            // listings, a plain primary-key getter and a delete, with no secondary key.
            return (UbiList<IDSIJMedecinTravail>)this.GetAllInstances(this._getModel().ColDSIJMedecinTravailProperty);
        }

        public UbiList<IDSIJMedecinTravail> GetAllDSIJMedecinTravails(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJMedecinTravail>)this.GetAllInstances(queryContext, this._getModel().ColDSIJMedecinTravailProperty);
        }

        public IDSIJMedecinTravail GetDSIJMedecinTravail(System.Guid instanceId)
        {
            return (IDSIJMedecinTravail) this.GetInstanceFromPK(this._getModel().DSIJMedecinTravailModel, instanceId);
        }


        public UbiList<IDSIJMedecinTravail> GetDSIJMedecinTravails(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJMedecinTravail>)this.GetAllInstances(this._getModel().ColDSIJMedecinTravailProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJMedecinTravail> GetDSIJMedecinTravails(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJMedecinTravail>)this.GetAllInstances(queryContext, this._getModel().ColDSIJMedecinTravailProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJMedecinTravail(IDSIJMedecinTravail dSIJMedecinTravail, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJMedecinTravail != null);
            return this.Delete((UbiBaseObject)dSIJMedecinTravail, errorContainer);
        }

        #endregion
        
        #region MedecinTravailDSIJ

        public IMedecinTravailDSIJ GetMedecinTravailDSIJByPK(System.Guid instanceId)
        {
            return (IMedecinTravailDSIJ) this.GetInstanceFromPK(this._getModel().MedecinTravailDSIJModel, instanceId);
        }

        public IMedecinTravailDSIJ GetMedecinTravailDSIJBySK(System.Guid idEtablissementDSIJ)
        {
            // Keyed by idEtablissementDSIJ, so each MedecinTravailDSIJ is found through an
            // EtablissementDSIJ id rather than a DSIJ id.
            return (IMedecinTravailDSIJ) this.GetInstanceFromIndex(this._getModel().MedecinTravailDSIJModel.SecondaryKey, idEtablissementDSIJ);
        }

        public UbiList<IMedecinTravailDSIJ> GetAllMedecinTravailDSIJs()
        {
            return (UbiList<IMedecinTravailDSIJ>)this.GetAllInstances(this._getModel().ColMedecinTravailDSIJProperty);
        }

        public UbiList<IMedecinTravailDSIJ> GetAllMedecinTravailDSIJs(SbfQueryContext queryContext)
        {
            return (UbiList<IMedecinTravailDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColMedecinTravailDSIJProperty);
        }

        public UbiList<IMedecinTravailDSIJ> GetMedecinTravailDSIJs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IMedecinTravailDSIJ>)this.GetAllInstances(this._getModel().ColMedecinTravailDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IMedecinTravailDSIJ> GetMedecinTravailDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IMedecinTravailDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColMedecinTravailDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteMedecinTravailDSIJ(IMedecinTravailDSIJ medecinTravailDSIJ, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(medecinTravailDSIJ != null);
            return this.Delete((UbiBaseObject)medecinTravailDSIJ, errorContainer);
        }

        #endregion
                
        #region DSIJInterruptionActivite_AT

        public UbiList<IDSIJInterruptionActivite_AT> GetAllDSIJInterruptionActivite_ATs()
        {
            // The _AT interruption records have no secondary key in this class. Unlike
            // DSIJInterruptionActivite, they cannot be fetched by revenue id and index here.
            return (UbiList<IDSIJInterruptionActivite_AT>)this.GetAllInstances(this._getModel().ColDSIJInterruptionActivite_ATProperty);
        }

        public UbiList<IDSIJInterruptionActivite_AT> GetAllDSIJInterruptionActivite_ATs(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJInterruptionActivite_AT>)this.GetAllInstances(queryContext, this._getModel().ColDSIJInterruptionActivite_ATProperty);
        }

        public IDSIJInterruptionActivite_AT GetDSIJInterruptionActivite_AT(System.Guid instanceId)
        {
            return (IDSIJInterruptionActivite_AT) this.GetInstanceFromPK(this._getModel().DSIJInterruptionActivite_ATModel, instanceId);
        }


        public UbiList<IDSIJInterruptionActivite_AT> GetDSIJInterruptionActivite_ATs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJInterruptionActivite_AT>)this.GetAllInstances(this._getModel().ColDSIJInterruptionActivite_ATProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJInterruptionActivite_AT> GetDSIJInterruptionActivite_ATs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJInterruptionActivite_AT>)this.GetAllInstances(queryContext, this._getModel().ColDSIJInterruptionActivite_ATProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJInterruptionActivite_AT(IDSIJInterruptionActivite_AT dSIJInterruptionActivite_AT, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJInterruptionActivite_AT != null);
            return this.Delete((UbiBaseObject)dSIJInterruptionActivite_AT, errorContainer);
        }

        #endregion
        
        #region DSIJPieceJointe

        public UbiList<IDSIJPieceJointe> GetAllDSIJPieceJointes()
        {
            // Attachments are only listed or fetched by InstanceId; no key ties them to a DSIJ
            // through this class.
            return (UbiList<IDSIJPieceJointe>)this.GetAllInstances(this._getModel().ColDSIJPieceJointeProperty);
        }

        public UbiList<IDSIJPieceJointe> GetAllDSIJPieceJointes(SbfQueryContext queryContext)
        {
            return (UbiList<IDSIJPieceJointe>)this.GetAllInstances(queryContext, this._getModel().ColDSIJPieceJointeProperty);
        }

        public IDSIJPieceJointe GetDSIJPieceJointe(System.Guid instanceId)
        {
            return (IDSIJPieceJointe) this.GetInstanceFromPK(this._getModel().DSIJPieceJointeModel, instanceId);
        }


        public UbiList<IDSIJPieceJointe> GetDSIJPieceJointes(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJPieceJointe>)this.GetAllInstances(this._getModel().ColDSIJPieceJointeProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSIJPieceJointe> GetDSIJPieceJointes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IDSIJPieceJointe>)this.GetAllInstances(queryContext, this._getModel().ColDSIJPieceJointeProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteDSIJPieceJointe(IDSIJPieceJointe dSIJPieceJointe, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(dSIJPieceJointe != null);
            return this.Delete((UbiBaseObject)dSIJPieceJointe, errorContainer);
        }

        #endregion
        
        #region CalculDSIJ

        public ICalculDSIJ GetCalculDSIJByPK(System.Guid instanceId)
        {
            return (ICalculDSIJ) this.GetInstanceFromPK(this._getModel().CalculDSIJModel, instanceId);
        }

        public ICalculDSIJ GetCalculDSIJBySK(System.String code)
        {
            // Calculation entries are keyed by a string code rather than by any DSIJ id.
            return (ICalculDSIJ) this.GetInstanceFromIndex(this._getModel().CalculDSIJModel.SecondaryKey, code);
        }

        public UbiList<ICalculDSIJ> GetAllCalculDSIJs()
        {
            return (UbiList<ICalculDSIJ>)this.GetAllInstances(this._getModel().ColCalculDSIJProperty);
        }

        public UbiList<ICalculDSIJ> GetAllCalculDSIJs(SbfQueryContext queryContext)
        {
            return (UbiList<ICalculDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColCalculDSIJProperty);
        }

        public UbiList<ICalculDSIJ> GetCalculDSIJs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ICalculDSIJ>)this.GetAllInstances(this._getModel().ColCalculDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ICalculDSIJ> GetCalculDSIJs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ICalculDSIJ>)this.GetAllInstances(queryContext, this._getModel().ColCalculDSIJProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteCalculDSIJ(ICalculDSIJ calculDSIJ, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(calculDSIJ != null);
            return this.Delete((UbiBaseObject)calculDSIJ, errorContainer);
        }

        #endregion
        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJ.
        /// </summary>
        public IDSIJ CreateDSIJ()
        {
            // CreateInstance on the DSIJ sub-model, with no transaction scope of its own.
            // NouvelleDSIJ wraps this call in one.
            return (IDSIJ) this.CreateInstance(this._getModel().DSIJModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJSubrogation.
        /// </summary>
        public IDSIJSubrogation CreateDSIJSubrogation()
        {
            return (IDSIJSubrogation) this.CreateInstance(this._getModel().DSIJSubrogationModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJSalarie.
        /// </summary>
        public IDSIJSalarie CreateDSIJSalarie()
        {
            // NouvelleDSIJ sets IdDSIJ right after calling this. Direct callers must set that link
            // themselves, or GetDSIJSalarieBySK cannot match the part.
            return (IDSIJSalarie) this.CreateInstance(this._getModel().DSIJSalarieModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJEmployeur.
        /// </summary>
        public IDSIJEmployeur CreateDSIJEmployeur()
        {
            return (IDSIJEmployeur) this.CreateInstance(this._getModel().DSIJEmployeurModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJArret.
        /// </summary>
        public IDSIJArret CreateDSIJArret()
        {
            return (IDSIJArret) this.CreateInstance(this._getModel().DSIJArretModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJRevenu.
        /// </summary>
        public IDSIJRevenu CreateDSIJRevenu()
        {
            return (IDSIJRevenu) this.CreateInstance(this._getModel().DSIJRevenuModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJEmetteur.
        /// </summary>
        public IDSIJEmetteur CreateDSIJEmetteur()
        {
            return (IDSIJEmetteur) this.CreateInstance(this._getModel().DSIJEmetteurModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJInterruptionActivite.
        /// </summary>
        public IDSIJInterruptionActivite CreateDSIJInterruptionActivite()
        {
            return (IDSIJInterruptionActivite) this.CreateInstance(this._getModel().DSIJInterruptionActiviteModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJJustificatifDroits.
        /// </summary>
        public IDSIJJustificatifDroits CreateDSIJJustificatifDroits()
        {
            return (IDSIJJustificatifDroits) this.CreateInstance(this._getModel().DSIJJustificatifDroitsModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet ISalarieDSIJ.
        /// </summary>
        public ISalarieDSIJ CreateSalarieDSIJ()
        {
            return (ISalarieDSIJ) this.CreateInstance(this._getModel().SalarieDSIJModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IEtablissementDSIJ.
        /// </summary>
        public IEtablissementDSIJ CreateEtablissementDSIJ()
        {
            return (IEtablissementDSIJ) this.CreateInstance(this._getModel().EtablissementDSIJModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IParametrageDSIJEmetteur.
        /// </summary>
        public IParametrageDSIJEmetteur CreateParametrageDSIJEmetteur()
        {
            // Builds a fresh object but leaves the _parametrageDSIJEmetteur cache untouched; the
            // ParametrageDSIJEmetteur property still resolves through GetSingleton.
            return (IParametrageDSIJEmetteur) this.CreateInstance(this._getModel().ParametrageDSIJEmetteurModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IParametrageDSIJEmployeur.
        /// </summary>
        public IParametrageDSIJEmployeur CreateParametrageDSIJEmployeur()
        {
            return (IParametrageDSIJEmployeur) this.CreateInstance(this._getModel().ParametrageDSIJEmployeurModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IParametrageDSIJDestinataireReglement.
        /// </summary>
        public IParametrageDSIJDestinataireReglement CreateParametrageDSIJDestinataireReglement()
        {
            return (IParametrageDSIJDestinataireReglement) this.CreateInstance(this._getModel().ParametrageDSIJDestinataireReglementModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJEtablissementAttache.
        /// </summary>
        public IDSIJEtablissementAttache CreateDSIJEtablissementAttache()
        {
            // Called by NouvelleDSIJ as the last of its five part creations.
            return (IDSIJEtablissementAttache) this.CreateInstance(this._getModel().DSIJEtablissementAttacheModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJMedecinTravail.
        /// </summary>
        public IDSIJMedecinTravail CreateDSIJMedecinTravail()
        {
            return (IDSIJMedecinTravail) this.CreateInstance(this._getModel().DSIJMedecinTravailModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IMedecinTravailDSIJ.
        /// </summary>
        public IMedecinTravailDSIJ CreateMedecinTravailDSIJ()
        {
            return (IMedecinTravailDSIJ) this.CreateInstance(this._getModel().MedecinTravailDSIJModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJInterruptionActivite_AT.
        /// </summary>
        public IDSIJInterruptionActivite_AT CreateDSIJInterruptionActivite_AT()
        {
            return (IDSIJInterruptionActivite_AT) this.CreateInstance(this._getModel().DSIJInterruptionActivite_ATModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet IDSIJPieceJointe.
        /// </summary>
        public IDSIJPieceJointe CreateDSIJPieceJointe()
        {
            return (IDSIJPieceJointe) this.CreateInstance(this._getModel().DSIJPieceJointeModel);
        }

        /// <summary>
        /// Cree une instance en memoire d'un objet ICalculDSIJ.
        /// </summary>
        public ICalculDSIJ CreateCalculDSIJ()
        {
            return (ICalculDSIJ) this.CreateInstance(this._getModel().CalculDSIJModel);
        }

        /// <summary>
        /// Libere la memoire occupee par l'objet manager et tous les sous-objets.
        /// </summary>
        public override void ReleaseMemory()
        {
            // The base release runs first. The three caches are then nulled so the next property
            // read goes through GetSingleton again instead of returning an object kept from before
            // the release.
            base.ReleaseMemory();
            _parametrageDSIJEmetteur = null;
            _parametrageDSIJEmployeur = null;
            _parametrageDSIJDestinataireReglement = null;
        }

        private DeclarationDSIJManagerModel _getModel()
        {
            // Casts the manager's factory to the model type. The sub-model properties read through
            // it are the ones declared on DeclarationDSIJManagerModel, which Factory assigns
            // through its typed setters in InitSubFactories.
            return (DeclarationDSIJManagerModel) this.GetFactory();
        }

        /// <summary>
        /// Classe Factory permettant de creer les instances en memoire des objets
        /// </summary>
        [Serializable]
        public sealed class Factory : DeclarationDSIJManagerModel
        {
            #region constructeur
            /// <summary>
            /// Empty hook run at the end of the Factory constructor.
            /// </summary>
            void _constructorUserCode()
            {
            }

            /// <summary>
            /// Constructeur permettant de creer une instance de la classe Factory liee au monde metier passe en parametre
            /// </summary>
            /// <param name="model">Monde metier avec lequel on souhaite creer une instance de la classe Factory</param>
            public Factory(PaieModel model) :
                base(model, typeof(DeclarationDSIJManagerObject), "DeclarationDSIJManager", "DeclarationDSIJManager")
            {
                // Runs after the base constructor has received the PaieModel, the manager type
                // typeof(DeclarationDSIJManagerObject) and two name strings.
                _constructorUserCode();
            }

            #endregion

            #region sous-objets

            public DSIJObject.Factory DSIJModel
            {
                get
                {
                    // Typed view of the base DSIJModel: the cast throws InvalidCastException if
                    // another factory type was stored. The private setter keeps assignment inside
                    // this class, and every property below follows the same pattern.
                    return (DSIJObject.Factory)base.DSIJModel;
                }
                private set
                {
                    base.DSIJModel = value;
                }
            }
            public DSIJSubrogationObject.Factory DSIJSubrogationModel
            {
                get
                {
                    return (DSIJSubrogationObject.Factory)base.DSIJSubrogationModel;
                }
                private set
                {
                    base.DSIJSubrogationModel = value;
                }
            }
            public DSIJSalarieObject.Factory DSIJSalarieModel
            {
                get
                {
                    return (DSIJSalarieObject.Factory)base.DSIJSalarieModel;
                }
                private set
                {
                    base.DSIJSalarieModel = value;
                }
            }
            public DSIJEmployeurObject.Factory DSIJEmployeurModel
            {
                get
                {
                    return (DSIJEmployeurObject.Factory)base.DSIJEmployeurModel;
                }
                private set
                {
                    base.DSIJEmployeurModel = value;
                }
            }
            public DSIJArretObject.Factory DSIJArretModel
            {
                get
                {
                    return (DSIJArretObject.Factory)base.DSIJArretModel;
                }
                private set
                {
                    base.DSIJArretModel = value;
                }
            }
            public DSIJRevenuObject.Factory DSIJRevenuModel
            {
                get
                {
                    return (DSIJRevenuObject.Factory)base.DSIJRevenuModel;
                }
                private set
                {
                    base.DSIJRevenuModel = value;
                }
            }
            public DSIJEmetteurObject.Factory DSIJEmetteurModel
            {
                get
                {
                    return (DSIJEmetteurObject.Factory)base.DSIJEmetteurModel;
                }
                private set
                {
                    base.DSIJEmetteurModel = value;
                }
            }
            public DSIJInterruptionActiviteObject.Factory DSIJInterruptionActiviteModel
            {
                get
                {
                    return (DSIJInterruptionActiviteObject.Factory)base.DSIJInterruptionActiviteModel;
                }
                private set
                {
                    base.DSIJInterruptionActiviteModel = value;
                }
            }
            public DSIJJustificatifDroitsObject.Factory DSIJJustificatifDroitsModel
            {
                get
                {
                    return (DSIJJustificatifDroitsObject.Factory)base.DSIJJustificatifDroitsModel;
                }
                private set
                {
                    base.DSIJJustificatifDroitsModel = value;
                }
            }
            public SalarieDSIJObject.Factory SalarieDSIJModel
            {
                get
                {
                    return (SalarieDSIJObject.Factory)base.SalarieDSIJModel;
                }
                private set
                {
                    base.SalarieDSIJModel = value;
                }
            }
            public EtablissementDSIJObject.Factory EtablissementDSIJModel
            {
                get
                {
                    return (EtablissementDSIJObject.Factory)base.EtablissementDSIJModel;
                }
                private set
                {
                    base.EtablissementDSIJModel = value;
                }
            }
            public ParametrageDSIJEmetteurObject.Factory ParametrageDSIJEmetteurModel
            {
                get
                {
                    // Read by CreateParametrageDSIJEmetteur, while the ParametrageDSIJEmetteur
                    // singleton getter goes through ColParametrageDSIJEmetteurProperty instead.
                    return (ParametrageDSIJEmetteurObject.Factory)base.ParametrageDSIJEmetteurModel;
                }
                private set
                {
                    base.ParametrageDSIJEmetteurModel = value;
                }
            }
            public ParametrageDSIJEmployeurObject.Factory ParametrageDSIJEmployeurModel
            {
                get
                {
                    return (ParametrageDSIJEmployeurObject.Factory)base.ParametrageDSIJEmployeurModel;
                }
                private set
                {
                    base.ParametrageDSIJEmployeurModel = value;
                }
            }
            public ParametrageDSIJDestinataireReglementObject.Factory ParametrageDSIJDestinataireReglementModel
            {
                get
                {
                    return (ParametrageDSIJDestinataireReglementObject.Factory)base.ParametrageDSIJDestinataireReglementModel;
                }
                private set
                {
                    base.ParametrageDSIJDestinataireReglementModel = value;
                }
            }
            public DSIJEtablissementAttacheObject.Factory DSIJEtablissementAttacheModel
            {
                get
                {
                    return (DSIJEtablissementAttacheObject.Factory)base.DSIJEtablissementAttacheModel;
                }
                private set
                {
                    base.DSIJEtablissementAttacheModel = value;
                }
            }
            public DSIJMedecinTravailObject.Factory DSIJMedecinTravailModel
            {
                get
                {
                    return (DSIJMedecinTravailObject.Factory)base.DSIJMedecinTravailModel;
                }
                private set
                {
                    base.DSIJMedecinTravailModel = value;
                }
            }
            public MedecinTravailDSIJObject.Factory MedecinTravailDSIJModel
            {
                get
                {
                    return (MedecinTravailDSIJObject.Factory)base.MedecinTravailDSIJModel;
                }
                private set
                {
                    base.MedecinTravailDSIJModel = value;
                }
            }
            public DSIJInterruptionActivite_ATObject.Factory DSIJInterruptionActivite_ATModel
            {
                get
                {
                    return (DSIJInterruptionActivite_ATObject.Factory)base.DSIJInterruptionActivite_ATModel;
                }
                private set
                {
                    base.DSIJInterruptionActivite_ATModel = value;
                }
            }
            public DSIJPieceJointeObject.Factory DSIJPieceJointeModel
            {
                get
                {
                    return (DSIJPieceJointeObject.Factory)base.DSIJPieceJointeModel;
                }
                private set
                {
                    base.DSIJPieceJointeModel = value;
                }
            }
            public CalculDSIJObject.Factory CalculDSIJModel
            {
                get
                {
                    return (CalculDSIJObject.Factory)base.CalculDSIJModel;
                }
                private set
                {
                    base.CalculDSIJModel = value;
                }
            }

            /// <summary>
            /// Creates one sub-factory for each of the twenty sub-object types. Every lookup,
            /// listing and Create method of the manager reads these through _getModel(), so each
            /// type needs its assignment here.
            /// </summary>
            protected override void InitSubFactories()
            {
                // Every sub-factory is built on this factory's WorldObject, so all of them share
                // it.
                this.DSIJModel = new DSIJObject.Factory(WorldObject);
                this.DSIJSubrogationModel = new DSIJSubrogationObject.Factory(WorldObject);
                this.DSIJSalarieModel = new DSIJSalarieObject.Factory(WorldObject);
                this.DSIJEmployeurModel = new DSIJEmployeurObject.Factory(WorldObject);
                this.DSIJArretModel = new DSIJArretObject.Factory(WorldObject);
                this.DSIJRevenuModel = new DSIJRevenuObject.Factory(WorldObject);
                this.DSIJEmetteurModel = new DSIJEmetteurObject.Factory(WorldObject);
                this.DSIJInterruptionActiviteModel = new DSIJInterruptionActiviteObject.Factory(WorldObject);
                this.DSIJJustificatifDroitsModel = new DSIJJustificatifDroitsObject.Factory(WorldObject);
                this.SalarieDSIJModel = new SalarieDSIJObject.Factory(WorldObject);
                this.EtablissementDSIJModel = new EtablissementDSIJObject.Factory(WorldObject);
                this.ParametrageDSIJEmetteurModel = new ParametrageDSIJEmetteurObject.Factory(WorldObject);
                this.ParametrageDSIJEmployeurModel = new ParametrageDSIJEmployeurObject.Factory(WorldObject);
                this.ParametrageDSIJDestinataireReglementModel = new ParametrageDSIJDestinataireReglementObject.Factory(WorldObject);
                this.DSIJEtablissementAttacheModel = new DSIJEtablissementAttacheObject.Factory(WorldObject);
                this.DSIJMedecinTravailModel = new DSIJMedecinTravailObject.Factory(WorldObject);
                this.MedecinTravailDSIJModel = new MedecinTravailDSIJObject.Factory(WorldObject);
                this.DSIJInterruptionActivite_ATModel = new DSIJInterruptionActivite_ATObject.Factory(WorldObject);
                this.DSIJPieceJointeModel = new DSIJPieceJointeObject.Factory(WorldObject);
                this.CalculDSIJModel = new CalculDSIJObject.Factory(WorldObject);
            }

            #endregion

            /// <summary>
            /// Cree une instance en memoire de la classe DeclarationDSIJManagerObject
            /// </summary>
            /// <param name="mainMng">Manager main lie a la nouvelle instance</param>
            /// <returns>Nouvelle instance de la classe DeclarationDSIJManagerObject</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                // Calls the private constructor with this factory as the model argument and the
                // main manager the new instance will use.
                return new DeclarationDSIJManagerObject(this, mainMng);
            }
        }
    }
}
