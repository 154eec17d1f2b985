/*
 * Payroll business objects are built on the kernel's transactable object, and this base class adds
 * several services to them. It can keep a per-property history of old values in IHistorique
 * records. It runs a fixed sequence of factory-context validation rules, generates default codes
 * from a stored string format, and resolves the current version of versioned entities.
 * ValidateRules drives the write path: object and property rules run in a set order, and only when
 * no error is left does a ToModify object get its modification date and its history written
 * through Historise. History is read back by scanning records for the one whose end date is the
 * earliest on or after the requested date. The cached current-version fields are shared by
 * GetVersionEnCours and GetVersionPeriodeEnCours and are cleared by SetDirtyCurrentVersionInfo
 * whenever versions are added or removed.
 */
namespace AlteTra.Velnefen.Main {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using Valdera.Kernel;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Services;
    using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;

    using AlteTra.Model.Main;
    using Sage.Common.Tools;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Outils;
    using AlteTra.Model.Bulletins;
    using AlteTra.Velnefen.PlanPaie;
    using AlteTra.Model.SageServicePaie;
    using AlteTra.Velnefen.Bulletins;
    using AlteTra.Velnefen.Outils;

    /// <summary>
    /// Abstract payroll object implementing IPaieTransactable; concrete subclasses plug in through
    /// virtual hooks (history, profile type, log tracking) and through rule registrations in their
    /// nested FactoryContext.
    /// </summary>
    [Serializable]
    public abstract class PaieObject : UbiBaseObject, IPaieTransactable {
        /// <summary>
        /// Property name used with the model name as the lookup key for the string format that
        /// formatChaine reads or creates.
        /// </summary>
        private const string _codeProperty = "Code";
        /// <summary>
        /// Shared by MainManager and ProtectedMainManager: whichever getter runs first resolves the
        /// manager and stores it here, and every later access reuses it.
        /// </summary>
        private IPaieMainManager _mainManager;
        #region Constructor
        /// <summary>
        /// The mainManager argument only reaches the base constructor; _mainManager stays null
        /// until one of the getters below resolves it from the service container.
        /// </summary>
        protected PaieObject(UbiBaseObject.Factory model, UbiMainManager mainManager) : base(model, mainManager) {
            ConstructorUserCode();
        }
        #endregion
        #region Association managers
        /// <summary>
        /// Resolves the manager through ISbfMainManagerProviderService, passing this object, on
        /// first access only; the cached value is returned afterwards even if the provider would
        /// answer differently later.
        /// </summary>
        public IPaieMainManager MainManager {
            get {
                if(this._mainManager == null) {
                    this._mainManager = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<IPaieMainManager>(this);
                }
                return this._mainManager;
            }
        }
        /// <summary>
        /// Performs the same lookup into the same field, so base-class code and this class always
        /// see one manager instance.
        /// </summary>
        protected override UbiMainManager ProtectedMainManager {
            get {
                if (this._mainManager == null) {
                    this._mainManager = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<IPaieMainManager>(this);
                }
                return this._mainManager; 
            }
        }
        #endregion ------------------------------------------
        #region Properties
        /// <summary>
        /// Direct cast, so it throws InvalidCastException when the resolved manager is not a
        /// PaieMainManagerObject.
        /// </summary>
        internal PaieMainManagerObject MainManagerObject {
            get { return (PaieMainManagerObject)this.MainManager; }
        }
        internal PaieWorld World {
            get { return this.MainManagerObject.World; }
        }
        /// <summary>
        /// Hook type used by subclasses to choose the variant domain id of a property change
        /// themselves.
        /// </summary>
        protected delegate long GetDomaineHistorique(UbiProperty.Modification modification);
        /// <summary>
        /// When set, GetDomaineId calls it instead of the type-based mapping. It receives a null
        /// modification when history is written through the public MiseAJourHistorique.
        /// </summary>
        protected GetDomaineHistorique OnDomaineHistorique;
        /// <summary>
        /// Cached string format for the Code property, filled lazily by formatChaine.
        /// </summary>
        private FormatChaineObject _formatChaine;
        /// <summary>
        /// Hash of entite.Versions taken when _versionEnCours was computed; a different hash marks
        /// the cache as stale.
        /// </summary>
        private int _versionEnCoursHashCode;
        /// <summary>
        /// Same role as the field above, for the cached period version.
        /// </summary>
        private int _versionPeriodeEnCoursHashCode;
        /// <summary>
        /// Last result of GetVersionEnCours, valid only while the hash and the plan update below
        /// still match.
        /// </summary>
        private IVersion _versionEnCours;
        /// <summary>
        /// Last result of GetVersionPeriodeEnCours.
        /// </summary>
        private IPeriodeVersion _versionPeriodeEnCours;
        /// <summary>
        /// Plan update used for the last version computation; it is shared by both lookups, so
        /// calling one can invalidate the other's cache.
        /// </summary>
        private IMiseAJourPlanPaie _miseAJourPourVersionEnCours;
        /// <summary>
        /// Effective date used for the last period-version computation in the non plan-paie path.
        /// </summary>
        private UbiDate _dateEffetPourVersionEnCours;
        #endregion
        /// <summary>
        /// Identifiant d'instance de l'objet
        /// </summary>
        public virtual Guid InstanceId {
            // Read from the model's instance-id property; history records are keyed by this value
            // together with the property name and end date.
            get { return this.GuidPropertyValue(this.PaieModel.InstanceIdProperty); }
        }

        #region IPaieTransactable Members
        /// <summary>
        /// Stored as an enum property of the model, with a cast on read and write.
        /// </summary>
        public OrigineObjet Origine {
            get { return (OrigineObjet)this.EnumPropertyValue(this.PaieModel.OrigineProperty); }
            set { this.SetEnumPropertyValue(this.PaieModel.OrigineProperty, value); }
        }

        /// <summary>
        /// Returns the historised value of a property as it stood at dateDemandee, loading history
        /// through GetHistoriques; null when the property is not historised or no record covers the
        /// date.
        /// </summary>
        public object GetValeurAtDate(string nomPropriete, UbiDate dateDemandee) {
            return this.GetValeurAtDateImplementation(nomPropriete, dateDemandee);
        }
        /// <summary>
        /// Same lookup, but it scans the supplied collection instead of querying, which lets
        /// callers reuse one loaded history for many reads.
        /// </summary>
        public object GetValeurAtDate(string nomPropriete, UbiDate dateDemandee, IEnumerable historiques) {
            return this.GetValeurAtDateImplementation(nomPropriete, dateDemandee, historiques);
        }
        /// <summary>
        /// Records valeur as the value valid until dateFinValidite; returns false when the property
        /// is not historised or the recorded value is already equal.
        /// </summary>
        public bool SetValeurAtDate(string nomPropriete, UbiDate dateFinValidite, object valeur) {
            return this.SetValeurAtDateImplementation(nomPropriete, dateFinValidite, valeur);
        }

        #endregion

        /// <summary>
        /// Direct cast of the factory; every model behind a PaieObject must be a
        /// PaieTransactableModel.
        /// </summary>
        private PaieTransactableModel PaieModel {
            get { return (PaieTransactableModel)this.GetFactory(); }
        }
        /// <summary>
        /// Hides the base member so callers get the nested FactoryContext type with its rule
        /// methods; it throws if the context is of another type.
        /// </summary>
        private new Factory.FactoryContext FactoryContext {
            get { return (Factory.FactoryContext)this.GetFactory().Context; }
        }
        private void ConstructorUserCode() {
        }

        /// <summary>
        /// True for entities with either kind of version list, dated by plan update or by period.
        /// </summary>
        public bool IsVersioned {
            get { return this is IEntitePeriodeVersions || this is IEntiteVersions; }
        }

        /// <summary>
        /// Indique que le pour une version IPeriodeVersion ou IVersion if faut que si il n'est plus en cours, c'est que l'objet est fin ou pas valide
        /// </summary>
        public bool IsForCurrentPayslipVersion {
            // Mapper objects always count as current. A versioned entity counts only while a
            // current version resolves, and any other object returns false.
            get {
                if(this.IsFromMapper) {
                    return true;
                }
                if(this is IEntiteVersions) {
                    return ((IEntiteVersions)this).VersionEnCours != null;
                }
                if(this is IEntitePeriodeVersions) {
                    return ((IEntitePeriodeVersions)this).VersionEnCours != null;
                }
                return false;
            }
        }

        /// <summary>
        /// Maps the pending transaction state to a tracking event; any other state, such as an
        /// unchanged object, throws.
        /// </summary>
        public EventTrackingType GetTrackingType(UbiBaseObject.StateEnum transactionState) {
            switch(transactionState) {
                case UbiBaseObject.StateEnum.ToNew:
                case UbiBaseObject.StateEnum.ToModify:
                    return EventTrackingType.Updated;
                case UbiBaseObject.StateEnum.ToDelete:
                    return EventTrackingType.Deleted;
                case UbiBaseObject.StateEnum.ToModifyNew:
                case UbiBaseObject.StateEnum.ToModifyModify:
                    return EventTrackingType.Inserted;
            }
            throw new Exception(string.Format("TrackingType invalid for {0}", transactionState));
        }

        /// <summary>
        /// Indique que l'objet a été créé dans SAGE, et non à travers le maper
        /// </summary>
        public bool IsFlagSage {
            // FillDefaultValues sets FlagSage to Mapper, so this stays false unless the flag is
            // set to Sage afterwards.
            get { return this.FlagSage == FlagSageEnum.Sage; }
        }


        #region gestion de l'historique
        /// <summary>
        /// Détermine si la gestion est active pour l'objet
        /// </summary>
        protected virtual bool GestionHistorique { get { return false; } }

        /// <summary>
        /// Utilisée lorsque l'objet est mis à jour et que l'enregistrement de l'historique est actif
        /// Retourne la date de fin de validité de l'ancienne valeur dans la mise à jour.
        /// </summary>
        /// <returns>null si il ne faut pas historiser l'ancienne valeur</returns>
        protected virtual UbiDate GetDateFinValidite() { return null; }

        /// <summary>
        /// Retourne un nouvel historique
        /// Utilisée lorsque l'objet est mis à jour et que l'enregistrement de l'historique est actif
        /// </summary>
        protected virtual IHistorique NewInstanceHistorique() { return null; }

        /// <summary>
        /// Evaluation d'un query renvoyant les historiques
        /// Utilisée lors de la recherche de l'historique 
        /// </summary>
        protected virtual IEnumerable GetHistoriques() {
            // Default is an empty list, so lookups find no record unless a subclass supplies its
            // query.
            return new UbiList<IHistorique>();
        }

        /// <summary>
        /// création d'un UbiVariant 
        /// </summary>
        private UbiVariant GetVariant(object valeur, long domaineId) {
            // -2 is the GetDomaineId marker for a property that already holds a UbiVariant, which
            // is cast as is. Any other id wraps the raw value in a new variant of that domain.
            UbiVariant value = null;
            if(domaineId == -2) {
                value = (UbiVariant)valeur;
            }
            else {
                value = new UbiVariant(this.MainManager, domaineId, valeur);
            }
            return value;
        }

        /// <summary>
        /// Retourne l'Id du Domaine UbiVariant équivalent à l'UbiDomain de l'UbiPropriety passée en paramètre
        /// </summary>
        private long GetDomaineId(UbiProperty prop, UbiProperty.Modification modification) {
            // -1 means "no variant domain" and makes callers skip history for the property. String
            // and Guid properties both map to the String domain, and enums and 32-bit integers
            // (nullable or not) to Integer32. A registered OnDomaineHistorique takes precedence
            // over every type test.
            long domaineId = -1;
            if(this.OnDomaineHistorique != null) {
                domaineId = this.OnDomaineHistorique(modification);
            }
            else if(prop.Domain is UbiString.Domain) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.String);
            }
            else if(prop.Domain is UbiGuid.Domain) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.String);
            }
            else if(prop.Domain is UbiCSharpEnum.Domain) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.Integer32);
            }
            else if(prop.Domain is UbiDecimal.Domain) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.Decimal);
            }
            else if(prop.Domain is UbiInteger.DomainForInt16) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.Integer16);
            }
            else if(prop.Domain is UbiInteger.DomainForInt32 || prop.Domain is UbiInteger.DomainForNullableInt32) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.Integer32);
            }
            else if(prop.Domain is UbiInteger.DomainForInt64) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.Integer64);
            }
            else if(prop.Domain is UbiDate.Domain) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.Date);
            }
            else if(prop.Domain is UbiBoolean.Domain) {
                domaineId = PaieWorld.GetIdDomaineVariant(UbiDomainDescriptorObject.DomainTypeEnum.Boolean);
            }
            else if(prop.Domain is UbiVariant.Domain) {
                // cas où la propriété est déjà de type variant
                domaineId = -2;
            }
            return domaineId;
        }
        /// <summary>
        /// Convertit la valeur avant l'enregistrement. Cas des énums et Guid.Empty
        /// </summary>
        private object ConvertValeurHistoriqueFromObject(object oldValue, UbiDomain domain) {
            // Prepares an old value for storage. Guids become strings through the nullable or
            // non-nullable helper chosen by domain.IsNullable, enums become their Int32 value, and
            // every other type passes through unchanged.
            object value = oldValue;
            if(domain is UbiGuid.Domain) {
                if(domain.IsNullable) {
                    value = PaieUbiquisHelper.NullableGuidToString((Guid?)value);
                }
                else {
                    value = PaieUbiquisHelper.GuidToString((Guid)value);
                }
            }
            else if(domain is UbiCSharpEnum.Domain) {
                // A null enum value stays null, typed as a nullable int.
                if(value == null)
                    value = (int?)value;
                else
                    value = PaieUbiquisHelper.EnumToInt32((Enum)value);
            }
            return value;
        }
        /// <summary>
        /// Convertit le UbiVariant en object après lecture en base
        /// </summary>
        private object ConvertValeurHistoriqueToObject(UbiVariant oldValue, UbiDomain domain) {
            // Converts a stored variant back for reading. Enum properties come back as Int16, not
            // as the enum type. Guid properties are parsed from AsString, and a non-nullable Guid
            // with an empty string gives null. Any other domain returns the raw variant value.
            if(oldValue == null) {
                return null;
            }
            if(domain is UbiCSharpEnum.Domain) {
                if(domain.IsNullable) {
                    if(oldValue.Value == null) {
                        return null;
                    }
                    return Convert.ToInt16(oldValue.Value);
                }
                return Convert.ToInt16(oldValue.Value);
            }
            if(domain is UbiGuid.Domain) {
                if(domain.IsNullable) {
                    if(oldValue.Value == null) {
                        return null;
                    }
                    return new Guid(oldValue.AsString);
                }
                if(String.IsNullOrEmpty(oldValue.AsString))
                    return null;
                return new Guid(oldValue.AsString);
            }
            return oldValue.Value;
        }
        #region miseAJourHistorique

        /// <param name="domaineId">Id du domaine de la propriété à historiser</param>
        /// <param name="prop">Propriété modifiée</param>
        /// <param name="oldValeur">Ancienne valeur</param>
        /// <param name="dateFinValidite">Date de fin de validité</param>
        private IHistorique MiseAJourHistorique(long domaineId, object oldValeur, object currentValeur, UbiDate dateFinValidite, UbiProperty prop, bool suppression) {
            //Voir si il existe déjà un historique sur le même objet, la même date et que la valeur est de type oldValeur
            IHistorique historique = this.MainManager.OutilsManager.GetHistoriqueBySK(this.InstanceId, prop.Name, dateFinValidite);
            //Sinon, création d'un nouvel historique
            if(historique == null) {
                // No record exists yet for this object, property and end date, so a new one is
                // built holding the old value; the lookup by these three keys keeps at most one
                // record per combination.
                historique = this.NewInstanceHistorique();
                historique.IdObjetPaie = this.InstanceId;
                historique.NomPropriete = prop.Name;
                historique.DateFinValidite = dateFinValidite;
                historique.Valeur = this.GetVariant(oldValeur, domaineId);
            }
            //Vérification de la validité de l'existant
            else {
                // Deletion path used by Historise. An existing record is removed when its stored
                // value equals the property's new current value, since it would only repeat that
                // value. For example, a record holding 10 is deleted when the property changes
                // from 12 back to 10, and is kept unchanged when it changes to 15.
                if(suppression) {
                    if(UbiVariant.Compare(historique.Valeur, this.GetVariant(currentValeur, domaineId)) == 0) {
                        historique.Delete();
                    }
                }
                else {
                    // Update path used by the public MiseAJourHistorique: the existing record is
                    // overwritten with the given value.
                    historique.Valeur = this.GetVariant(oldValeur, domaineId);
                }
            }
            // The record is returned even when it was just deleted, so callers only learn that a
            // record was found or made.
            return historique;
        }
        /// <summary>
        /// historise l'objet appelant si il existe un domain variant pour la proriété de 
        /// valeur est differente
        /// </summary>
        private void Historise() {
            // Called from ValidateRules only for ToModify objects that passed every check. It
            // reads the properties changed in the current transaction scope and writes one history
            // entry per mappable property, all sharing the end date from GetDateFinValidite.
            if(!this.GestionHistorique) {
                return;
            }
            //Récupération des propriétés modifiées durant la transaction
            UbiProperty.Modification[] modifications = UbiTransactionScope.GetModifications(this.MainManager, this);
            // Nothing was changed in this transaction, so there is nothing to record.
            if(modifications.Length == 0) {
                return;
            }
            //Récupération de la date de fin de validité
            UbiDate dateFinValidite = this.GetDateFinValidite();
            // A null end date is the subclass's signal that this change must not be historised.
            if(dateFinValidite == null) {
                return;
            }
            //Pour chacune de ces propriétés
            foreach(UbiProperty.Modification modification in modifications) {
                //Récupère l'identifiant du domain <-> domaine associé à la propriété
                long domaineId = GetDomaineId(modification.Property, modification);
                // Properties without a variant domain are skipped. The old value is converted for
                // storage, while the current value is passed raw for the equality test in the
                // deletion path.
                if(domaineId != -1) {
                    //Transformation de l'ancienne valeur en fonction du type
                    object oldValeur = this.ConvertValeurHistoriqueFromObject(modification.OldValue, modification.Property.Domain);
                    //Historisation
                    MiseAJourHistorique(domaineId, oldValeur, modification.CurrentValue, dateFinValidite, modification.Property, true);
                }
            }
        }
        /// <summary>
        /// Vérifie si une propriété est historisée
        /// </summary>
        public UbiProperty EstHistorique(string nom) {
            // Returns the model property with this name when history is enabled, or null
            // otherwise; the lookup is a linear scan of the model's properties.
            if(!this.GestionHistorique) {
                return null;
            }
            foreach(UbiProperty prop in this.PaieModel.Properties) {
                if(prop.Name == nom) {
                    // References to other payroll objects are never historised, even when history
                    // is enabled.
                    if(typeof(IPaieTransactable).IsAssignableFrom(prop.Descriptor.PropertyType)) {
                        return null;
                    }
                    return prop;
                }
            }
            return null;
        }
        /// <summary>
        /// Mise A Jour d'historique sur une propriété
        /// </summary>
        public IHistorique MiseAJourHistorique(UbiProperty prop, object ancienneValeur, UbiDate dateFinValidite) {
            //Récupère l'identifiant du domain associé à la propriété
            long domaineId = GetDomaineId(prop, null);
            // A property with no variant domain yields null and nothing is written. Otherwise the
            // current property value is passed only as the comparison value, and suppression is
            // false, so an existing record for that date is overwritten with ancienneValeur.
            if(domaineId == -1) {
                return null;
            }
            //on met a jour S'il y a un Domain
            return MiseAJourHistorique(domaineId, ancienneValeur, base.GetPropertyValue(prop), dateFinValidite, prop, false);
        }

        #endregion
        #region GetValeurHistorique
        /// <summary>
        /// Keeps in resultat the best record for nomPropriete. A record qualifies when it has no
        /// end date or ends on or after the requested date, and the earliest such end date wins.
        /// For example, with a request on day 5 and records ending on days 10 and 40 plus an open
        /// one, the day-10 record is selected.
        /// </summary>
        private void TesteHistorique(string nomPropriete, UbiDate dateDemandee, IHistorique historique, ref IHistorique resultat) {
            if(nomPropriete != historique.NomPropriete) {
                return;
            }
            // The first matching record is taken only if it qualifies; a record that ended before
            // the requested date never becomes the candidate.
            if(resultat == null) {
                if(historique.DateFinValidite == null || historique.DateFinValidite >= dateDemandee) {
                    resultat = historique;
                }
                return;
            }
            // A later record that ended before the requested date cannot beat the current
            // candidate.
            if(historique.DateFinValidite != null && historique.DateFinValidite < dateDemandee) {
                return;
            }
            // A dated record replaces an open-ended candidate or one ending later. An open-ended
            // record that arrives after a candidate falls through and never replaces it.
            if(historique.DateFinValidite != null && historique.DateFinValidite >= dateDemandee) {
                if(resultat.DateFinValidite == null || resultat.DateFinValidite > historique.DateFinValidite) {
                    resultat = historique;
                }
                return;
            }
        }
        /// <summary>
        /// Scans the records once through TesteHistorique and returns the chosen record's variant,
        /// or null when none qualifies.
        /// </summary>
        private UbiVariant GetValeurHistorique(string nom, UbiDate date, IEnumerable historiques) {
            IHistorique historiqueCandidat = null;
            //L'historique peut aussi etre passé en parametre afin d'eviter de chercher apres la base de donnée
            if(historiques == null) {
                // No collection supplied, so the subclass query is evaluated.
                historiques = GetHistoriques();
            }
            foreach(IHistorique hist in historiques) {
                this.TesteHistorique(nom, date, hist, ref historiqueCandidat);
                //passes successivement sur chaque historique si un historique candidat est sortie de la collection alors plus besoins de vérifier les historiques suivants
                if(historiqueCandidat != null && historiqueCandidat.DateFinValidite != null && historiqueCandidat.DateFinValidite == date) {
                    break;
                }
            }
            if(historiqueCandidat == null) {
                return null;
            }
            return historiqueCandidat.Valeur;
        }
        /// <summary>
        /// Converts the found variant back to the property's type; with no record the result is
        /// null.
        /// </summary>
        private object GetValeurAtDateImplementation(UbiProperty prop, UbiDate dateDemandee, IEnumerable historiques) {
            UbiVariant result = this.GetValeurHistorique(prop.Name, dateDemandee, historiques);
            if(result != null) {
                return this.ConvertValeurHistoriqueToObject(result, prop.Domain);
            }
            return null;
        }
        /// <summary>
        /// A property that is not historised returns null without touching any history.
        /// </summary>
        private object GetValeurAtDateImplementation(string nomPropriete, UbiDate dateDemandee, IEnumerable historiques) {
            UbiProperty prop = this.EstHistorique(nomPropriete);
            if(prop == null) {
                return null;
            }
            return this.GetValeurAtDateImplementation(prop, dateDemandee, historiques);
        }
        /// <summary>
        /// A null collection makes GetValeurHistorique fall back to GetHistoriques.
        /// </summary>
        private object GetValeurAtDateImplementation(string nomPropriete, UbiDate dateDemandee) {
            return this.GetValeurAtDateImplementation(nomPropriete, dateDemandee, null);
        }
        #endregion
        /// <summary>
        /// Reads the value recorded for that end date, compares it with the new value, and writes
        /// only on a difference; the result is true when a record was found or created.
        /// </summary>
        private bool SetValeurAtDateImplementation(string nomPropriete, UbiDate dateFinValidite, object valeur) {
            UbiProperty prop = this.EstHistorique(nomPropriete);
            if(prop == null) {
                return false;
            }
            object oldValeur = this.GetValeurAtDateImplementation(prop, dateFinValidite, null);
            //Pas de changement
            if(PaieOutils.NullablePropertEquality(valeur, oldValeur)) {
                return false;
            }
            return this.MiseAJourHistorique(prop, valeur, dateFinValidite) != null;
        }


        #endregion
        #region regles metiers générales

        /// <summary>
        /// Cette methode permet de savoir si on peut modifier la table appelante qui est uibtransactable
        /// Cad elle retourne vrai si la table n'est pas persistée dans la base de données
        /// </summary>
        public virtual bool EstObjetModifiable() {
            // Objects not from the mapper, or whose model has preferences, are always modifiable.
            // Mapper objects are modifiable only when they are versioned and PlanPaieHelper allows
            // changing their current version; any other mapper object is not.
            if(!this.IsFromMapper || this.PaieModel.ContainsPreferences)
                return true;
            else if(this is IEntitePeriodeVersions)
                return PlanPaieHelper.CanModifyCurrentVersion(this as IEntitePeriodeVersions);
            else if(this is IEntiteVersions)
                return PlanPaieHelper.CanModifyCurrentVersion(this as IEntiteVersions);
            return false;
        }

        /// <summary>
        /// Encapsulation de la methode EstObjetSupprimable de Kernel.
        /// Cette methode renseigne uniquement le PersistenceState de l'objet
        /// </summary>
        public new virtual bool EstObjetSupprimable() {
            // Calls the context without an error container, so a refusal adds no error message.
            return FactoryContext.EstObjetSupprimable(this);
        }

        /// <summary>
        /// These UI queries each forward to one rule table of the model's FactoryContext, which
        /// applies mapper restrictions, the registered delegate or a per-kind default.
        /// </summary>
        public bool EstObligatoire(string propriete) {
            return FactoryContext.EstObligatoirePourUI(this, propriete);
        }
        public bool EstVisible(string propriete) {
            return FactoryContext.EstVisiblePourUI(this, propriete);
        }
        public bool EstSaisissable(string propriete) {
            return FactoryContext.EstSaisissablePourUI(this, propriete);
        }
        public bool EstModifiable(string propriete) {
            return FactoryContext.EstModifiablePourUI(this, propriete);
        }
        public bool EstDeclencheur(string propriete) {
            return FactoryContext.EstDeclencheurPourUI(this, propriete);
        }
        public UbiEnumDataSource FiltreEnum(string propriete) {
            return FactoryContext.FiltreEnum(this, propriete);
        }
        public bool IsFiltered(string propriete) {
            return FactoryContext.IsFiltered(propriete);
        }

        #endregion
        /// <summary>
        /// On applique les règles métier de cet UIB une fois que les valeurs de celui-ci ont été positionnées.
        /// L'UIB doit être valide.
        /// On test d'abord si l'objet est sypprimable et modifiable 
        /// avant de tester les règles métier de l'objet.
        /// </summary>
        public override void ValidateRules(UbiErrorContainer errors) {
            // Only business-layer objects are validated; objects of any other layer skip every
            // rule and the history step.
            if(this.Layer != LayerEnum.Business) {
                return;
            }

            // Object-level Modifiable rule, run only for updates.
            if(this.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.ToModify) {
                this.FactoryContext.VerifieRegleObjetModifiable(this, errors);
            }
            // The Supprimable rule runs only when the base deletability test passes; that test
            // already adds an error for mapper or SAGE objects.
            if(this.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.ToDelete) {
                Factory.FactoryContext ctx = this.FactoryContext;
                if(ctx.EstObjetSupprimable(this, errors)) {
                    ctx.VerifieRegleObjetSupprimable(this, errors);
                }
            }
            // An object that failed the modify or delete checks goes no further, so no
            // calculation, base validation or history runs.
            if(errors.ErrorCount != 0) {
                return;
            }

            // Calculated properties are filled before base validation and the mandatory and
            // validation rules, so these checks see the computed values; a deletion skips them.
            if(this.VelnefenContext.TransactionState != UbiBaseObject.StateEnum.ToDelete) {
                this.FactoryContext.EvalueValeursCalculees(this, errors);
            }
            base.ValidateRules(errors);
            // Mandatory-value and per-property validation rules are not run on a deletion.
            if(this.VelnefenContext.TransactionState != UbiBaseObject.StateEnum.ToDelete) {
                this.FactoryContext.EvalueValeursObligatoires(this, errors);
                this.FactoryContext.EvalueReglesValidation(this, errors);
            }

            // The Action rule runs for every transaction state, including deletion.
            this.FactoryContext.VerifieRegleObjetAction(this, errors);

            if(this.VelnefenContext.TransactionState != UbiBaseObject.StateEnum.ToDelete) {
                this.FactoryContext.VerifieRegleObjetValide(this, errors);
            }

            // Second gate: ActionSiObjetValide and the update bookkeeping below run only when no
            // rule added an error.
            if(errors.ErrorCount != 0) {
                return;
            }

            FactoryContext.VerifieRegleObjetActionSiObjetValide(this, errors);

            // Only updates stamp the modification date; inserts keep the creation date set in
            // FillDefaultValues.
            if(VelnefenContext.TransactionState == StateEnum.ToModify) {
                this.DateModification = new UbiDate();
            }

            //Historisation
            if(this.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.ToModify) {
                // History is written last, after every rule passed, so invalid modifications never
                // leave records.
                this.Historise();
            }
        }

        #region Code et FormatChaine
        /// <summary>
        /// Looks the format up by model name and the Code property. When none exists and a
        /// transaction is open, it creates one with a pattern chosen by concrete type and turns
        /// incrementation on. Outside a transaction the result stays null and the lookup is
        /// repeated on the next access.
        /// </summary>
        protected FormatChaineObject formatChaine {
            get {
                if(_formatChaine == null) {
                    _formatChaine = (FormatChaineObject)this.MainManager.OutilsManager.GetFormatChaineBySK(this.PaieModel.Name, _codeProperty);
                    //Creation du format de chaine en base (Si il n'éxiste pas déà )
                    if(_formatChaine == null && this.MainManager.IsInTransaction) {
                        _formatChaine = (FormatChaineObject)this.MainManager.OutilsManager.CreateFormatChaine();
                        _formatChaine.NomEntite = this.PaieModel.Name;
                        _formatChaine.NomPropriete = _codeProperty;

                        // Employees, establishments and establishment contacts get a
                        // four-character pattern, variables and bulletins get ten, and every other
                        // type gets eight.
                        if(this is AlteTra.Velnefen.Salaries.SalarieObject) {
                            _formatChaine.Formatage = "0000";
                        }
                        else if(this is AlteTra.Velnefen.Dossier.EtablissementObject) {
                            _formatChaine.Formatage = "0000";
                        }
                        else if(this is AlteTra.Velnefen.Dossier.EtablissementContactObject) {
                            _formatChaine.Formatage = "0000";
                        }
                        else if(this is AlteTra.Velnefen.PlanPaie.VariableObject) {
                            _formatChaine.Formatage = "0000000000";
                        }
                        else if(this is AlteTra.Velnefen.Bulletins.BulletinObject) {
                            _formatChaine.Formatage = "0000000000";
                        }
                        else {
                            _formatChaine.Formatage = "00000000";
                        }
                        // This application setting overrides any type-specific pattern with
                        // fifteen zero characters.
                        if(AlteTra.Orchestra.Model.Main.CstLogicielPaie.ApplicationEnCours == Orchestra.Model.Administration.TypeApplication.SAGE50) {
                            _formatChaine.Formatage = "".PadRight(15, '0');
                        }
                        // New formats always increment, which is what ValeurDefautCode requires
                        // before it produces a code.
                        _formatChaine.Incrementation = true;
                    }
                }
                return _formatChaine;
            }
        }
        /// <summary>
        /// Returns the next code after lastCode, or null when there is no incrementing format. An
        /// empty lastCode is first turned into a starting value and then advanced once more, so
        /// GetNewValue runs twice in that case. Calling the formatChaine getter first guarantees
        /// _formatChaine is filled before it is read directly.
        /// </summary>
        protected string ValeurDefautCode(string lastCode) {
            if(this.formatChaine != null && this.formatChaine.Incrementation) {

                if(string.IsNullOrEmpty(lastCode)) {
                    lastCode = this._formatChaine.GetNewValue(lastCode);
                }
                return this._formatChaine.GetNewValue(lastCode);
            }
            return null;
        }
        private bool IsCodeReadOnly() {
            bool result = false;
            if(this._formatChaine != null) {
                result = this._formatChaine.Incrementation;
            }
            return result;
        }
        #endregion
        #region methodes de validation d'expressions
        /// <summary>
        /// Compiles only formula values: after trimming, the text must start with "=", and switch
        /// scripts are left alone. For example, " =A+B " is compiled as "A+B" against the legal
        /// script module. A compilation exception becomes an error attached to this property.
        /// </summary>
        protected void ValidateExpression(UbiProperty property, UbiErrorContainer errors, ModuleScriptObject defaultModule = null) {
            string expressionString = this.StringPropertyValue(property);
            if(expressionString == null)
                return;
            expressionString = expressionString.Trim();
            if(expressionString.Length == 0 || !expressionString.StartsWith("="))
                return;

            if(PaieScriptHelper.IsSwitchScript(expressionString))
                return;

            try {
                expressionString = expressionString.Substring(1);
                this.MainManager.PlanPaieManager.CalculationEngine.CompileExpression(expressionString, CstDonnees.Instance.ModuleScript.ScriptLegal);
            }
            catch(Exception exception) {
                errors.AddError(this, property, exception.Message);
            }
        }
        #endregion
        /// <summary>
        /// After the base defaults, a new object is marked as coming from the mapper and given a
        /// fresh creation date.
        /// </summary>
        public override void FillDefaultValues() {

            base.FillDefaultValues();

            FlagSageEnum vFlagSage = FlagSageEnum.Mapper;
            DateCreation = new UbiDate();

            FlagSage = vFlagSage;
        }

        #region methodes de valeur par défaut ( champs non nullables )

        /// <summary>
        /// Typed accessors over the model's flag and date properties that FillDefaultValues and
        /// ValidateRules set.
        /// </summary>
        public FlagSageEnum FlagSage {
            get { return (FlagSageEnum)this.EnumPropertyValue(this.PaieModel.FlagSageProperty); }
            set { this.SetEnumPropertyValue(this.PaieModel.FlagSageProperty, value); }
        }
        public UbiDate DateCreation {
            get { return this.DatePropertyValue(this.PaieModel.DateCreationProperty); }
            set { this.SetDatePropertyValue(this.PaieModel.DateCreationProperty, value); }
        }
        public UbiDate DateModification {
            get { return this.DatePropertyValue(this.PaieModel.DateModificationProperty); }
            set { this.SetDatePropertyValue(this.PaieModel.DateModificationProperty, value); }
        }

        #endregion
        #region various

        /// <summary>
        /// Creates an object of the same model in another cache's main manager and initialises it
        /// with this InstanceId, so both objects carry one identity.
        /// </summary>
        public IPaieTransactable NewObjectWithSameInstanceId(UbiCache cache) {
            UbiBaseObject obj = PaieModel.NewInstance(cache.MainManager);
            obj.Init(cache, this.InstanceId);
            return (IPaieTransactable)obj;
        }
        #endregion ----------------------

        /// <summary>
        /// indique si l'objet doit faire l"objet de la log de tracking.
        /// optim pour eviter de traverser les prop pour des trucs qui ne sont pas en log tracking
        /// </summary>
        public bool EnableLogTracking {
            // True when either update or insert tracking is on; with the defaults below this means
            // update tracking only.
            get { return EnableLogTrackingUpdate || EnableLogTrackingInsert; }
        }


        /// <summary>
        /// Par défaut, il n'y a pas de genration de log en insertion
        /// </summary>
        public virtual bool EnableLogTrackingInsert {
            get {
                // Subclasses override this to log inserts as well.
                return false;
            }
        }

        /// <summary>
        /// Par défaut, il y a genration de log en update
        /// </summary>
        public virtual bool EnableLogTrackingUpdate {
            get {
                // Subclasses override this to stop logging updates.
                return true;
            }
        }

        /// <summary>
        /// Renvoie le libellé de l'objet
        /// </summary>
        public virtual string DisplayNameFromForeignTable {
            // Uses the Libelle property when the model has one, then RaisonSociale, then the
            // model's display name. A property that exists but holds null returns null rather than
            // falling through to the next choice.
            get {
                UbiProperty libelle = this.GetProperty("Libelle");
                if(libelle != null) {
                    return (string)libelle.GetInstanceValue(this);
                }
                else {
                    UbiProperty raisonSocialeProperty = this.GetProperty("RaisonSociale");
                    if(raisonSocialeProperty != null) {
                        return (string)raisonSocialeProperty.GetInstanceValue(this);
                    }
                    else {
                        return this.PaieModel.DisplayName;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search over the model's properties; null when no property has that name.
        /// </summary>
        private UbiProperty GetProperty(string propertyName) {
            return this.PaieModel.Properties.FirstOrDefault(x => x.Name == propertyName);
        }

        /// <summary>
        /// Profile type hook; null means the object has no profile type.
        /// </summary>
        protected virtual TypeProfilEnum? GetTypeProfil() { return null; }

        private bool _estProfilBulletin {
            get {
                // True only when the profile type is ProfilBulletin; a missing type gives false.
                TypeProfilEnum? t = this.GetTypeProfil();
                if(t == null) {
                    return false;
                }
                return t == TypeProfilEnum.ProfilBulletin;
            }
        }
        private bool _estProfilPlanPaie2 {
            get {
                // A missing type counts as plan-paie. Otherwise it applies the same exclusion list
                // as EstProfilPlanPaie(TypeProfilEnum), and this choice selects the dating path in
                // GetVersionPeriodeEnCours.
                TypeProfilEnum? t = this.GetTypeProfil();
                if(t == null) {
                    return true;
                }
                return !(t == TypeProfilEnum.ProfilBulletin || t == TypeProfilEnum.ProfilSalarie || t == TypeProfilEnum.ProfilProfilPlanPaie || t == TypeProfilEnum.ProfilRubrique);
            }
        }
        /// <summary>
        /// Every profile type except bulletin, employee, profile-plan and rubric profiles counts as
        /// plan-paie.
        /// </summary>
        private bool EstProfilPlanPaie(TypeProfilEnum type) {
            return !(type == TypeProfilEnum.ProfilBulletin || type == TypeProfilEnum.ProfilSalarie || type == TypeProfilEnum.ProfilProfilPlanPaie || type == TypeProfilEnum.ProfilRubrique);
        }
        /// <summary>
        /// Bulletin and employee profiles count as employee profiles.
        /// </summary>
        private bool EstProfilSalarie(TypeProfilEnum type) {
            return type == TypeProfilEnum.ProfilBulletin || type == TypeProfilEnum.ProfilSalarie;
        }
        /// <summary>
        /// Resolves the profile when the caller passes none, from whichever profile-linked
        /// interface this object implements or from the object itself, and hands it back through
        /// the ref. For example, an IElementProfilVariable whose profile has type ProfilSalarie
        /// gives false for the plan-paie test and true for the employee test.
        /// </summary>
        private bool EstProfilPlanPaieOuSalarie(bool testPlanPaie, ref IProfil profil) {
            if(profil == null) {
                if(this is IAssociationProfilRub) {
                    IAssociationProfilRub temp = this as IAssociationProfilRub;
                    profil = temp.Profil;
                }
                else if(this is IElementProfilRub) {
                    IElementProfilRub temp = this as IElementProfilRub;
                    profil = temp.Profil;
                }
                else if(this is IAssociationProfilSousProfil) {
                    IAssociationProfilSousProfil temp = this as IAssociationProfilSousProfil;
                    profil = temp.Profil;
                }
                else if(this is IAssociationProfilVariable) {
                    IAssociationProfilVariable temp = this as IAssociationProfilVariable;
                    profil = temp.Profil;
                }
                else if(this is IElementProfilVariable) {
                    IElementProfilVariable temp = this as IElementProfilVariable;
                    profil = temp.Profil;
                }
                else if(this is IProfil) {
                    profil = this as IProfil;
                }
            }

            if(profil != null) {
                if(testPlanPaie) {
                    return this.EstProfilPlanPaie(profil.TypeProfil);
                }
                else {
                    return this.EstProfilSalarie(profil.TypeProfil);
                }
            }
            return true; // pas de profil == pas de notion de salarié
        }
        /// <summary>
        /// retourne si une entité est un profil plan de paie ou un de ces sous objet
        /// </summary>
        public bool EstProfilPlanPaie() {
            // Resolves the profile internally and discards it; use the ref overload to get the
            // profile back.
            IProfil iprofil = null;
            return this.EstProfilPlanPaie(ref iprofil);
        }
        public bool EstProfilPlanPaie(ref IProfil profil) {
            return EstProfilPlanPaieOuSalarie(true /* plan de paie*/, ref profil);
        }
        public bool EstProfilSalarie(ref IProfil profil) {
            return EstProfilPlanPaieOuSalarie(false, ref profil);
        }

        public bool EstProfilBulletin() {
            IProfil iprofil = null;
            // Requires both an employee-type profile and one implementing IBulletinProfil. When no
            // profile is found, the helper returns true but iprofil stays null, so the result is
            // false.
            return this.EstProfilPlanPaieOuSalarie(false /* recherche salarie*/, ref iprofil) && iprofil is IBulletinProfil;
        }

        public bool AccedeEntite() {
            // Always true during plan-paie or comparison processing and for bulletin profiles.
            // Versioned entities are accessible only when PlanPaieHelper says the folder does not
            // use their current version, and all others are accessible.
            if(PaieVariablesThread.TypeTraitement == TypeTraitementEnum.PlanPaie || PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Comparaison || this._estProfilBulletin) {
                return true;
            }
            else if(this is IEntiteVersions) {
                return !PlanPaieHelper.UseCurrentVersionInFolder((IEntiteVersions)this);
            }
            else if(this is IEntitePeriodeVersions) {
                return !PlanPaieHelper.UseCurrentVersionInFolder((IEntitePeriodeVersions)this);
            }

            return true;
        }

        public bool ModifieEntite() {
            // Mapper objects are never modifiable here. A plan-versioned entity is modifiable when
            // its current version's update is undated. A period-versioned one is modifiable when
            // its current version has neither start update nor start date, when its start update
            // is undated, or when it belongs to a bulletin profile.
            if(this.IsFromMapper) {
                return false;
            }
            else if(typeof(IEntiteVersions).IsAssignableFrom(this.GetType())) {
                IVersion versionEnCours = ((IEntiteVersions)this).VersionEnCours;
                return versionEnCours.MiseAJourPlanPaie.Date == null;
            }
            else if(typeof(IEntitePeriodeVersions).IsAssignableFrom(this.GetType())) {
                IPeriodeVersion periodeEnCours = ((IEntitePeriodeVersions)this).VersionEnCours;
                return
                    periodeEnCours.MiseAJourPlanPaieDebut == null && periodeEnCours.DateDebut == null ||
                    periodeEnCours.MiseAJourPlanPaieDebut != null && periodeEnCours.MiseAJourPlanPaieDebut.Date == null ||
                    this.EstProfilBulletin();
            }
            return false;
        }

        protected IVersion GetVersionEnCoursSansDecalage(IEntiteVersions entite, IPaieMainManager mainManager) {
            // Forces the lookup that ignores the payroll offset.
            return GetVersionEnCours(entite, mainManager, true);
        }


        protected IVersion GetVersionEnCours(IEntiteVersions entite, IPaieMainManager mainManager) {
            // Lets PaieHelperObject decide per entity whether the offset is ignored.
            return GetVersionEnCours(entite, mainManager, PaieHelperObject.ForceSansDecalagePaie(entite, mainManager));
        }

        private IVersion GetVersionEnCours(IEntiteVersions entite, IPaieMainManager mainManager, bool? sansDecalage) {
            IVersion versionMax = null;
            IMiseAJourPlanPaie miseAJourPlanPaieEnCours = null;

            // The update without offset is used only during employee plan-paie processing;
            // otherwise, or when none is available, the normal current update is taken.
            if(sansDecalage.HasValue && sansDecalage.Value && PaieVariablesThread.TypeTraitement == TypeTraitementEnum.SalariePlanPaie) {
                miseAJourPlanPaieEnCours = PaieVariablesThread.GetMiseAJourPlanPaieEnCoursSansDecalage(mainManager);
            }

            if(miseAJourPlanPaieEnCours == null) {
                miseAJourPlanPaieEnCours = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(mainManager);
            }

            // The cached version is reused only while it is non-null, the version list hash
            // matches and the current update is the same. A null result is therefore recomputed on
            // every call.
            if(
                this._versionEnCours == null ||
                this._versionEnCoursHashCode != entite.Versions.GetHashCode() ||
                miseAJourPlanPaieEnCours != _miseAJourPourVersionEnCours) {
                //on parcourt toutes les versions
                foreach(IVersion version in entite.Versions) {
                    //seulement si on a défini une miseajour
                    if(version.MiseAJourPlanPaie != null) {
                        //si la version a une miseajour sans date(infini)
                        if(version.MiseAJourPlanPaie.Date == null) {
                            //si l'enviroment n'a pas de miseajour ( null ) alors on utilise infini
                            if(miseAJourPlanPaieEnCours.Date == null) {
                                // When the environment's update is undated, the first version with
                                // an undated update is returned at once, without storing it in the
                                // cache.
                                return version;
                            }
                            else if(versionMax == null) {
                                // With a dated environment, the first undated version is kept as a
                                // fallback until a qualifying dated version appears.
                                versionMax = version;
                            }
                        }
                        // Dated versions qualify when their update is not later than the
                        // environment's; mapper versions with any dated update always qualify.
                        // Among qualifying versions the latest update date wins: with versions
                        // dated 1, 4 and 9 and the environment at 6, the version dated 4 is
                        // chosen.
                        if(miseAJourPlanPaieEnCours.Date != null && version.MiseAJourPlanPaie.Date != null && version.MiseAJourPlanPaie.Date <= miseAJourPlanPaieEnCours.Date ||
                            version.IsFromMapper && version.MiseAJourPlanPaie.Date != null) {
                            if(versionMax == null || version.MiseAJourPlanPaie.Date > versionMax.MiseAJourPlanPaie.Date) {
                                versionMax = version;
                            }
                        }
                    }
                }
                // The cache keys are stored together with the result, so the next call with the
                // same list and update skips the scan.
                this._versionEnCours = versionMax;
                this._miseAJourPourVersionEnCours = miseAJourPlanPaieEnCours;
                this._versionEnCoursHashCode = entite.Versions.GetHashCode();
                if(this._versionEnCours != null) {
                    // Records on the chosen version the update date it was resolved for.
                    this._versionEnCours.DateVersionQuerying = miseAJourPlanPaieEnCours.Date;
                }
            }
            return this._versionEnCours;
        }


        /// <summary>
        /// Casts this to IEntitePeriodeVersions, so it throws for other objects. Plan-paie profiles
        /// are matched by the start and end plan updates of each period, and all others by the
        /// start and end dates against the effective date. Both paths cache the result in the
        /// shared version fields.
        /// </summary>
        public IPeriodeVersion GetVersionPeriodeEnCours(bool? forceSansDecalage = null) {
            IPeriodeVersion result = null;
            IPeriodeVersion oldVersion = null;
            IEntitePeriodeVersions entite = (IEntitePeriodeVersions)this;
            if(this._estProfilPlanPaie2) {
                IMiseAJourPlanPaie enCours = null;
                // The caller can force the update without offset; when none exists the normal
                // update is used.
                if(forceSansDecalage.HasValue && forceSansDecalage.Value) {
                    enCours = PaieVariablesThread.GetMiseAJourPlanPaieEnCoursSansDecalage(this.MainManager);//recuperation de la mise à jour
                }
                if(enCours == null) {
                    enCours = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager);//recuperation de la mise à jour
                }
                if(_versionPeriodeEnCours != null) {
                    // Looks the cached version up again by its start update, to check it is still
                    // in the entity's list.
                    oldVersion = entite.Versions.GetObjectAtValue(InstanceId, _versionPeriodeEnCours.MiseAJourPlanPaieDebut.InstanceId);
                }
                // Recomputes when nothing is cached, the list changed, the cached version is gone,
                // the current update changed, or the cached version ends exactly at the current
                // update.
                if(_versionPeriodeEnCours == null ||
                    _versionPeriodeEnCoursHashCode != entite.Versions.GetHashCode() ||
                    oldVersion == null ||
                    enCours != _miseAJourPourVersionEnCours ||
                    (oldVersion.MiseAJourPlanPaieFin == enCours)) {
                    foreach(IPeriodeVersion periodVersion in entite.Versions) {
                        if(periodVersion.MiseAJourPlanPaieDebut != null) {
                            if(enCours.Date == null) {
                                // With an undated environment only an undated start matches, and
                                // the first such period is returned without caching.
                                if(periodVersion.MiseAJourPlanPaieDebut.Date == null) {
                                    //la version n'est pas datée ET l'environnement n'a pas de date 
                                    return periodVersion;
                                }
                            }
                            else {
                                // Periods form half-open ranges: start undated or not after the
                                // environment, and end absent or strictly after it. For example,
                                // periods [1,5) and [5, open) evaluated at 5 select the second
                                // one.
                                if(
                                    (periodVersion.MiseAJourPlanPaieDebut.Date == null || periodVersion.MiseAJourPlanPaieDebut.Date <= enCours.Date) &&
                                    (periodVersion.MiseAJourPlanPaieFin == null || periodVersion.MiseAJourPlanPaieFin.Date > enCours.Date)) {
                                    if(result == null) {
                                        result = periodVersion;
                                    }
                                    else if(periodVersion.MiseAJourPlanPaieDebut.Date != null &&
                                              periodVersion.MiseAJourPlanPaieDebut.Date > result.MiseAJourPlanPaieDebut.Date) {
                                        result = periodVersion;
                                    }
                                }
                            }
                        }
                    }
                    // Stores the result with its cache keys, and stamps the chosen period with the
                    // update date it was resolved for.
                    this._versionPeriodeEnCoursHashCode = entite.Versions.GetHashCode();
                    this._versionPeriodeEnCours = result;
                    this._miseAJourPourVersionEnCours = enCours;
                    if(this._versionPeriodeEnCours != null) {
                        this._versionPeriodeEnCours.DateVersionQuerying = enCours.Date;
                    }
                }
            }
            else { 
                // The thread's effective date is preferred; without one the object's own effective
                // date is computed.
                UbiDate dateEnCours = PaieVariablesThread.GetDateEffetEnCours(this.MainManager); //recuperation de la date effet en cours
                if(dateEnCours == null) {
                    dateEnCours = this.RecupereDateEffet(false);
                }
                if(_versionPeriodeEnCours != null) {
                    // Looks the cached period up again by its start date instead of its start
                    // update.
                    oldVersion = entite.Versions.GetObjectAtValue(InstanceId, null, _versionPeriodeEnCours.DateDebut);
                }
                // This path does not compare the list hash; it recomputes only on a missing cache,
                // a vanished period, a changed effective date, or a cached period ending exactly
                // on that date.
                if(_versionPeriodeEnCours == null ||
                    oldVersion == null ||
                    dateEnCours != _dateEffetPourVersionEnCours ||
                    (oldVersion.DateFin == dateEnCours)) {
                    foreach(IPeriodeVersion periodVersion in entite.Versions) {
                        if(dateEnCours == null) {
                            if(periodVersion.DateDebut == null) {
                                //la version n'a pas de date ET l'environnement n'a pas de date 
                                return periodVersion;
                            }
                        }
                        else {
                            // Same half-open range rule as the plan-paie path, using DateDebut and
                            // DateFin.
                            if(
                                (periodVersion.DateDebut == null || periodVersion.DateDebut <= dateEnCours) &&
                                (periodVersion.DateFin == null || periodVersion.DateFin > dateEnCours)) {
                                if(result == null) {
                                    result = periodVersion;
                                }
                                else if(periodVersion.DateDebut != null &&
                                          periodVersion.DateDebut > result.DateDebut) {
                                    result = periodVersion;
                                }
                            }
                        }
                    }
                    // Caches the result and the date it was computed for, then stamps the period
                    // with that date.
                    this._versionPeriodeEnCoursHashCode = entite.Versions.GetHashCode();
                    this._versionPeriodeEnCours = result;
                    this._dateEffetPourVersionEnCours = dateEnCours;
                    if(this._versionPeriodeEnCours != null) {
                        this._versionPeriodeEnCours.DateVersionQuerying = dateEnCours;
                    }
                }
            }
            return this._versionPeriodeEnCours;
        }

        public void CreateVersion() {
            // Only plan-versioned entities can create versions.
            UbiCore.Assert(this is IEntiteVersions);

            IVersion versionEnCours = ((IEntiteVersions)this).VersionEnCours;
            IMiseAJourPlanPaie miseAJourPlanPaie = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager);
            // At most one version per plan update: the current version must not already belong to
            // the current update.
            UbiCore.Assert(versionEnCours == null || versionEnCours.MiseAJourPlanPaie != miseAJourPlanPaie);

            // The new version is built from the current one and copies its values when there is
            // one. It is then tied to the current update, and the cache is cleared so the next
            // lookup can select it.
            IVersion nouvelleVersion = ((IEntiteVersions)this).CreateVersion(versionEnCours);
            if(versionEnCours != null) {
                PaieHelperObject.Duplique(versionEnCours, nouvelleVersion);
            }
            nouvelleVersion.MiseAJourPlanPaie = miseAJourPlanPaie;
            SetDirtyCurrentVersionInfo(); //on a changé la version en cours 
        }

        public void DeleteVersion() {
            UbiCore.Assert(this is IEntiteVersions);

            // Deletes the current version when one resolves and clears the cache; it does nothing
            // when there is none.
            IVersion versionEnCours = ((IEntiteVersions)this).VersionEnCours;
            if(versionEnCours != null) {
                ((UbiTransactable)versionEnCours).Delete();
                SetDirtyCurrentVersionInfo(); //on a changé la version en cours 
            }
        }


        public UbiDate RecupereDateEffet(bool enDateReelle) {
            // enDateReelle is passed through unchanged to PlanPaieHelper.
            return PlanPaieHelper.RecupereDateEffet(this, enDateReelle);
        }

        public void PositionnePlanPaiePourPeriode(UbiDate date) {
            // Repositions the plan for the given date through the shared helper, using this
            // object's manager.
            PlanPaieHelper.PositionnePlanPaiePourPeriode(this.MainManager, date);
        }

        public void DeletePeriodeVersion() {
            // The cast throws for objects without period versions.
            PlanPaieHelper.DeletePeriodeVersion((IEntitePeriodeVersions)this);
        }

        public void SetDirtyCurrentVersionInfo() {
            // Clears every cached version field and both cache keys, so both lookups recompute on
            // their next call.
            _versionPeriodeEnCours = null;
            this._versionEnCoursHashCode = 0;
            this._versionPeriodeEnCoursHashCode = 0;
            this._versionEnCours = null;
            this._dateEffetPourVersionEnCours = null;
            this._miseAJourPourVersionEnCours = null;
        }

        public IPeriodeVersion AddPeriodeVersion() {
            UbiCore.Assert(this is IEntitePeriodeVersions);

            // Refuses to proceed when the current version comes from the mapper, then clones the
            // entity into the folder if needed, both before the new period is created.
            PlanPaieHelper.CheckCurrentVersionNotFromMapper(this as IEntitePeriodeVersions);
            PlanPaieHelper.CloneInFolderIfNeeded((IEntitePeriodeVersions)this);

            IPeriodeVersion leVersion = ((IEntitePeriodeVersions)this).CreatePeriodeVersion();
            // Plan-paie profiles start the new period at the current plan update, and other
            // entities start it at their effective date.
            if(this.EstProfilPlanPaie()) {
                leVersion.MiseAJourPlanPaieDebut = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(this.MainManager);
            }
            else {
                leVersion.DateDebut = this.RecupereDateEffet(false);
            }

            // The cache is cleared so the new period can be selected as current.
            SetDirtyCurrentVersionInfo(); //on a changé la version en cours 
            return leVersion;
        }

        public bool UpdatePeriodeVersion() {
            UbiCore.Assert(this is IEntitePeriodeVersions);
            // The assertion requires period versions before delegating to the helper.
            return PlanPaieHelper.UpdatePeriodeVersion((IEntitePeriodeVersions)this);
        }

        /// <summary>
        /// Indique si l'objet provient d'un mapper ou non
        /// </summary>
        public bool IsFromMapper { get; set; }
        /// <summary>
        /// Date de création de l'objet dans SAGE
        /// </summary>
        public UbiDate DateVersionFromMapper { get; set; }
        /// <summary>
        /// Date de fin de validité de l'objet dans SAGE
        /// </summary>
        public UbiDate DateVersionFinFromMapper { get; set; }

        /// <summary>
        /// La date de mise à jour du plan de paie dans l'environnement avec ou sans decalage
        /// dépend du testAvecDecalage et du profil.
        /// </summary>
        public UbiDate DateVersionQuerying { get; set; }

        protected override void AfterCommit(UbiBaseObject.StateEnum transactionState) {
            base.AfterCommit(transactionState);
        }

        /// <summary>
        /// Abstract model for payroll objects; subclasses supply the world, runtime type and
        /// internal and external names.
        /// </summary>
        [Serializable]
        public new abstract class Factory : PaieTransactableModel { 
            #region Constructors
            /// <summary>
            /// The protected constructor chains to this one with a null dummy argument.
            /// </summary>
            private Factory(UbiBaseWorld world, Type type, string name, string externalName, object dummy) : base(world, type, name, externalName) { }
            protected Factory(UbiBaseWorld world, Type type, string name, string externalName) :
                this(world, type, name, externalName, null) { }
            #endregion

            /// <summary>
            /// Per-model registry of business rules. Subclasses fill it through the protected
            /// Ajoute methods. PaieObject queries it for UI state and for each step of
            /// ValidateRules. Reads from the tables take the table's SyncRoot lock.
            /// </summary>
            public abstract class FactoryContext : UbiBaseObject.Factory.FactoryContext {

                #region Constructors
                #region delegates
                /// <summary>
                /// Returns the enum values offered for one property of a given instance.
                /// </summary>
                protected delegate UbiEnumDataSource FiltreEnumMethodDelegate(IPaieTransactable paieInstance);
                /// <summary>
                /// A rule returns a status and may add errors. For UI status queries it receives a
                /// fresh container whose errors are discarded.
                /// </summary>
                protected delegate bool RegleMethodeDelegate(IPaieTransactable paieInstance, UbiErrorContainer errors);
                #endregion delegates
                /// <summary>
                /// Property rule kinds; each kind has its own table, and the kind fixes the default
                /// answer when no delegate is registered.
                /// </summary>
                protected enum ReglesPropriete {
                    Declencheur,
                    Saisissable,
                    Modifiable,
                    Visible,
                    Obligatoire,
                    Valide,
                    Calcul
                }
                /// <summary>
                /// Object rule kinds; at most one delegate per kind is kept in _reglesObjet.
                /// </summary>
                protected enum ReglesObjet {
                    Modifiable,
                    Supprimable,
                    Saisissable,
                    Valide,
                    Action,
                    ActionSiObjetValide
                }

                /// <summary>
                /// Created lazily on the first object-rule registration; while it is null every
                /// object rule passes.
                /// </summary>
                private UbiHashtable _reglesObjet;
                private class TableFiltreEnum : UbiHashtable {
                    /// <summary>
                    /// A property counts as filtered as soon as a delegate is registered for it.
                    /// </summary>
                    public bool IsFiltered(string propriete) {
                        lock(this.SyncRoot) {
                            return this[propriete] != null;
                        }
                    }
                    /// <summary>
                    /// Runs the property's filter for this instance, or returns null when none is
                    /// registered.
                    /// </summary>
                    public UbiEnumDataSource ListeEnums(IPaieTransactable paieInstance, string propriete) {
                        lock(this.SyncRoot) {
                            FiltreEnumMethodDelegate method = (FiltreEnumMethodDelegate)this[propriete];
                            if(method != null) {
                                return method(paieInstance);
                            }
                            return null;
                        }
                    }
                }
                private readonly TableFiltreEnum _filtreEnum = new TableFiltreEnum();

                private class TableRegleProprietePaie : UbiHashtable {
                    /// <summary>
                    /// Rule kind of this table, which decides the mapper restrictions and the
                    /// default answer.
                    /// </summary>
                    private readonly ReglesPropriete _typeRegle;

                    public TableRegleProprietePaie(ReglesPropriete typeRegle) {
                        this._typeRegle = typeRegle;
                    }
                    /// <summary>
                    /// Answers a UI status for one property. For mapper objects, Modifiable and
                    /// Saisissable are first restricted. Then the registered delegate decides, or
                    /// the per-kind default applies.
                    /// </summary>
                    public bool StatutReglePropriete(IPaieTransactable paieInstance, string propriete) {
                        lock(this.SyncRoot) {
                            if(paieInstance.IsFromMapper) {
                                if(this._typeRegle == ReglesPropriete.Modifiable || this._typeRegle == ReglesPropriete.Saisissable) {
                                    PaieTransactableModel model = paieInstance.GetFactory() as PaieTransactableModel;
                                    bool isVersion = false;
                                    // The mapper restriction applies only when the property is not
                                    // one of the model's preferences. Non-versioned mapper objects
                                    // are refused outright, and versioned ones are refused when
                                    // their current version comes from the mapper.
                                    if(!model.ContainsPreferences || model.Preferences.Where(x => x.Name == propriete).FirstOrDefault() == null) {
                                        if(paieInstance is IEntitePeriodeVersions) {
                                            isVersion = true;
                                            if(PlanPaieHelper.IsCurrentVersionFromMapper(paieInstance as IEntitePeriodeVersions)) {
                                                return false;
                                            }
                                        }
                                        else if(paieInstance is IEntiteVersions) {
                                            isVersion = true;
                                            if(PlanPaieHelper.IsCurrentVersionFromMapper(paieInstance as IEntiteVersions)) {
                                                return false;
                                            }
                                        }
                                        else {
                                            return false;
                                        }
                                        if(isVersion) {
                                            // The version model is found by appending "Version" to
                                            // the model name. A property missing from it or
                                            // volatile there is not editable; with no such model
                                            // this check is skipped.
                                            UbiBaseObject.Factory childFactory = model.WorldObject.LookupFactory(model.Name + "Version");
                                            if(childFactory != null) {
                                                UbiProperty property = childFactory.GetPropertyByName(propriete);
                                                if(property == null || property.IsVolatile) {
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The delegate's status is the answer. Errors go into a throwaway
                            // container, so they never reach the caller.
                            RegleMethodeDelegate method = (RegleMethodeDelegate)this[propriete];
                            if(method != null) {
                                return method(paieInstance, new UbiErrorContainer());
                            }

                            // Defaults without a delegate: Modifiable, Saisissable, Visible and
                            // Valide are true; Declencheur, Obligatoire and Calcul are false.
                            switch(this._typeRegle) {
                                case ReglesPropriete.Modifiable:
                                case ReglesPropriete.Saisissable:
                                case ReglesPropriete.Visible:
                                    return true;
                                case ReglesPropriete.Declencheur:
                                case ReglesPropriete.Obligatoire:
                                case ReglesPropriete.Calcul:
                                    return false;
                                case ReglesPropriete.Valide:
                                default:
                                    return true;
                            }
                        }
                    }
                    /// <summary>
                    /// Runs every delegate of the table. Their return values are ignored and only
                    /// the errors they add count.
                    /// </summary>
                    public void VerifieReglesProprietes(IPaieTransactable paieInstance, UbiErrorContainer errorContainer) {
                        lock(this.SyncRoot) {
                            foreach(RegleMethodeDelegate method in this.Values) {
                                method(paieInstance, errorContainer);
                            }
                        }
                    }
                    /// <summary>
                    /// Runs one property's delegate, if any, adding its errors to the caller's
                    /// container.
                    /// </summary>
                    public void VerifieReglePropriete(IPaieTransactable paieInstance, string propriete, UbiErrorContainer errorContainer) {
                        lock(this.SyncRoot) {
                            RegleMethodeDelegate method = (RegleMethodeDelegate)this[propriete];
                            if(method != null) {
                                method(paieInstance, errorContainer);
                            }
                        }
                    }
                }
                /// <summary>
                /// One table per property rule kind, all created with the context.
                /// </summary>
                private readonly TableRegleProprietePaie _estDeclencheur = new TableRegleProprietePaie(ReglesPropriete.Declencheur);
                private readonly TableRegleProprietePaie _estSaisissable = new TableRegleProprietePaie(ReglesPropriete.Saisissable);
                private readonly TableRegleProprietePaie _estModifiable = new TableRegleProprietePaie(ReglesPropriete.Modifiable);
                private readonly TableRegleProprietePaie _estVisible = new TableRegleProprietePaie(ReglesPropriete.Visible);
                private readonly TableRegleProprietePaie _estObligatoire = new TableRegleProprietePaie(ReglesPropriete.Obligatoire);
                private readonly TableRegleProprietePaie _estValide = new TableRegleProprietePaie(ReglesPropriete.Valide);
                private readonly TableRegleProprietePaie _faitCalcul = new TableRegleProprietePaie(ReglesPropriete.Calcul);


                /// <summary>
                /// Binds the context to its model through the base constructor.
                /// </summary>
                protected FactoryContext(PaieTransactableModel model) : base(model) {
                    this.FactoryContextConstructorUserCode();
                }
                /// <summary>
                /// Typed view of the base model.
                /// </summary>
                public new PaieTransactableModel Model {
                    get { return (PaieTransactableModel)base.Model; } }
                private void FactoryContextConstructorUserCode() {
                }
                #endregion
                #region methodes de regles métier mécanisme générique


                /// <summary>
                /// Registers the enum filter for a property; IsFiltered then reports that property
                /// as filtered.
                /// </summary>
                protected void AjouteFiltreEnum(string propriete, FiltreEnumMethodDelegate method) {
                    this._filtreEnum.Add(propriete, method);
                }
                public UbiEnumDataSource FiltreEnum(IPaieTransactable paieInstance, string propriete) {
                    return _filtreEnum.ListeEnums(paieInstance, propriete);
                }
                public bool IsFiltered(string propriete) {
                    return this._filtreEnum.IsFiltered(propriete);
                }


                /// <summary>
                /// Constant-true rule used to mark a property as a trigger without custom logic.
                /// </summary>
                private bool DeclencheurPropriete(IPaieTransactable IPaieTransactable, UbiErrorContainer errors) {
                    return true;
                }
                /// <summary>
                /// Assigning through the indexer replaces any earlier rule of the same kind.
                /// </summary>
                protected void AjouteRegleObjet(ReglesObjet regle, RegleMethodeDelegate methode) {
                    if(this._reglesObjet == null) {
                        this._reglesObjet = new UbiHashtable();
                    }
                    this._reglesObjet[regle] = methode;
                }
                /// <summary>
                /// With no table or no rule of this kind the object rule passes; otherwise the
                /// delegate's answer is returned.
                /// </summary>
                private bool VerifieRegleObjet(IPaieTransactable IPaieTransactable, ReglesObjet regle, UbiErrorContainer errors) {
                    if(this._reglesObjet == null) {
                        return true;
                    }
                    lock(this._reglesObjet.SyncRoot) {
                        RegleMethodeDelegate method = (RegleMethodeDelegate)this._reglesObjet[regle];
                        if(method == null) {
                            return true;
                        }
                        return method(IPaieTransactable, errors);
                    }
                }
                /// <summary>
                /// Routes the delegate to the table of the given kind.
                /// </summary>
                protected void AjouteReglePropriete(ReglesPropriete regle, string propriete, RegleMethodeDelegate methode) {
                    switch(regle) {
                        case ReglesPropriete.Declencheur:
                            this._estDeclencheur.Add(propriete, methode);
                            break;
                        case ReglesPropriete.Saisissable:
                            this._estSaisissable.Add(propriete, methode);
                            break;
                        case ReglesPropriete.Modifiable:
                            this._estModifiable.Add(propriete, methode);
                            break;
                        case ReglesPropriete.Visible:
                            this._estVisible.Add(propriete, methode);
                            break;
                        case ReglesPropriete.Obligatoire:
                            this._estObligatoire.Add(propriete, methode);
                            break;
                        case ReglesPropriete.Valide:
                            this._estValide.Add(propriete, methode);
                            break;
                        case ReglesPropriete.Calcul:
                            this._faitCalcul.Add(propriete, methode);
                            break;
                    }
                }
                protected void AjouteDeclencheurPropriete(string propriete) {
                    // Marks a property as a trigger; its UI status becomes true instead of the
                    // default false.
                    this._estDeclencheur.Add(propriete, new RegleMethodeDelegate(DeclencheurPropriete));
                }

                public void EvalueValeursCalculees(IPaieTransactable paieInstance, UbiErrorContainer errors) {
                    // Runs every calculation rule; ValidateRules calls this before base
                    // validation.
                    this._faitCalcul.VerifieReglesProprietes(paieInstance, errors);
                }
                public bool EstObligatoirePourUI(IPaieTransactable paieInstance, string propriete) {
                    // UI status from the mandatory table, default false.
                    return this._estObligatoire.StatutReglePropriete(paieInstance, propriete);
                }
                public void EvalueValeursObligatoires(IPaieTransactable paieInstance, UbiErrorContainer errors) {
                    // Runs all mandatory-value rules, adding their errors to the container.
                    this._estObligatoire.VerifieReglesProprietes(paieInstance, errors);
                }
                public void EvalueReglesValidation(IPaieTransactable paieInstance, UbiErrorContainer errors) {
                    // Runs all per-property validation rules.
                    this._estValide.VerifieReglesProprietes(paieInstance, errors);
                }
                public bool EstVisiblePourUI(IPaieTransactable paieInstance, string propriete) {
                    // UI status from the visibility table, default true.
                    return this._estVisible.StatutReglePropriete(paieInstance, propriete);
                }
                public bool EstSaisissablePourUI(IPaieTransactable paieInstance, string propriete) {
                    // A property can be entered only if it is also modifiable; the entry table is
                    // not consulted when the modifiable answer is false.
                    return EstModifiablePourUI(paieInstance, propriete) && this._estSaisissable.StatutReglePropriete(paieInstance, propriete);
                }
                public bool EstDeclencheurPourUI(IPaieTransactable paieInstance, string propriete) {
                    // UI status from the trigger table, default false.
                    return this._estDeclencheur.StatutReglePropriete(paieInstance, propriete);
                }

                /// <summary>
                /// Détermine si l'objet peut être supprimé à partir de l'interface utilisateur.
                /// </summary>
                public bool EstObjetSupprimable(IPaieTransactable paieInstance, UbiErrorContainer errors = null) {
                    // Mapper objects are never deletable. SAGE-flagged objects are refused outside
                    // plan-paie processing, unless the manager is the reference base or uses the
                    // new payslip model for a versioned object. For example, a versioned SAGE
                    // object under the new payslip model can be deleted.
                    if(paieInstance.IsFromMapper || (paieInstance.IsFlagSage && PaieVariablesThread.TypeTraitement != TypeTraitementEnum.PlanPaie
                        && !paieInstance.MainManager.IsBaseDeReference() && (!paieInstance.MainManager.UseNewPayslipModel || !paieInstance.IsVersioned))) {
                        if(errors != null) {
                            // The error is attached to the object with an empty property name, so
                            // it is not tied to a field.
                            errors.AddError(paieInstance, string.Empty, MsgErreursModel.SuppressionElementSage);
                        }
                        return false;
                    }
                    return true;
                }
                public bool VerifieRegleObjetSupprimable(IPaieTransactable IPaieTransactable, UbiErrorContainer errors) {
                    // Runs the registered Supprimable object rule, which passes when none is
                    // registered.
                    return VerifieRegleObjet(IPaieTransactable, ReglesObjet.Supprimable, errors);
                }
                public bool EstModifiablePourUI(IPaieTransactable paieInstance, string propriete) {
                    // UI status from the modifiable table, including the mapper restrictions.
                    return this._estModifiable.StatutReglePropriete(paieInstance, propriete);
                }
                public bool VerifieRegleObjetModifiable(IPaieTransactable IPaieTransactable, UbiErrorContainer errors) {
                    // Runs the registered Modifiable object rule.
                    return VerifieRegleObjet(IPaieTransactable, ReglesObjet.Modifiable, errors);
                }
                public bool VerifieRegleObjetAction(IPaieTransactable IPaieTransactable, UbiErrorContainer errors) {
                    // Runs the registered Action object rule, which ValidateRules calls for every
                    // state.
                    return VerifieRegleObjet(IPaieTransactable, ReglesObjet.Action, errors);
                }
                public bool VerifieRegleObjetActionSiObjetValide(IPaieTransactable IPaieTransactable, UbiErrorContainer errors) {
                    // Runs the registered rule that ValidateRules calls only after validation left
                    // no error.
                    return VerifieRegleObjet(IPaieTransactable, ReglesObjet.ActionSiObjetValide, errors);
                }
                public bool VerifieRegleObjetValide(IPaieTransactable IPaieTransactable, UbiErrorContainer errors) {
                    // Runs the registered Valide object rule.
                    return VerifieRegleObjet(IPaieTransactable, ReglesObjet.Valide, errors);
                }
                /// <summary>
                /// Permet de valider l'objet programmatique en simulant l'action utilisateur d'enregistrer directement depuis la liste par exemple.
                /// </summary>
                public void ValideObjetEtProprietes(IPaieTransactable paieInstance, UbiErrorContainer errorContainer) {
                    // Runs the mandatory, validation and object-validity checks only. Calculated
                    // values, the modify and delete rules, and the action rules are not evaluated
                    // here.
                    this.EvalueValeursObligatoires(paieInstance, errorContainer);
                    this.EvalueReglesValidation(paieInstance, errorContainer);
                    this.VerifieRegleObjetValide(paieInstance, errorContainer);
                }
                #endregion
            }
        }
    }
}
