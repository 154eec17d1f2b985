namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.PlanPaie;

    using Valdera.Kernel.Core;
    using Valdera.Kernel.DataBinding;
    using static Valdera.Kernel.Domains.UbiCSharpEnum;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Classe <see cref="ParametrageVersementBindingObject"/>:
    /// Classe de type BindingObject utilisée pour représenter l'objet metier <see cref="ParametrageVersement"/>
    /// dans une application graphique.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(ParametrageVersementBindingManager))]
    [UbiDataBindingFactoryName("IParametrageVersement")]
    public abstract class ParametrageVersementBindingObject : PaieDataBindingObject
    {
        #region Constructeurs

        /// <summary>
        /// Le constructeur.
        /// </summary>
        protected ParametrageVersementBindingObject() : base()
        {
        }

        #endregion Constructeurs

        #region Méthodes et propriétés de la classe

        /// <summary>
        /// Gets the instance of business object <see cref="IParametrageVersement"/> encapsulated.
        /// </summary>
        /// <value>
        /// The instance of business object <see cref="IParametrageVersement"/> encapsulated.
        /// </value>
        public IParametrageVersement ParametrageVersementInstance
        {
            // Yields null when no business object is attached or when it does not implement
            // IParametrageVersement, so every getter below must tolerate a null instance.
            get { return Transactable as IParametrageVersement; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="IParametrageVersement.IdEtablissementPayeur"/> of the instance of
        /// business object <see cref="IParametrageVersement"/> encapsulated by the current binding object instance.
        /// </summary>
        public Guid? IdEtablissementPayeur
        {
            // Getters return null when no instance is attached; setters have no such guard and
            // throw NullReferenceException until SetBusinessObject has run.
            get { return ParametrageVersementInstance?.IdEtablissementPayeur; }
            set { ParametrageVersementInstance.IdEtablissementPayeur = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="IParametrageVersement.Periodicite"/> of the instance of
        /// business object <see cref="IParametrageVersement"/> encapsulated by the current binding object instance.
        /// </summary>
        public PeriodiciteEnum? Periodicite
        {
            get { return ParametrageVersementInstance?.Periodicite; }
            set { ParametrageVersementInstance.Periodicite = value; }
        }
        
        /// <summary>
        /// The localized label attribute for <see cref="Periodicite"/>.
        /// </summary>
        public string PeriodiciteLocalizedLabel
        {
            // Follows Periodicite, so with no instance it passes null to GetEnumLabel rather than
            // a default enum value.
            get { return Domain.GetEnumLabel(Periodicite); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="IParametrageVersement.DetailEtablissements"/> of the instance of
        /// business object <see cref="IParametrageVersement"/> encapsulated by the current binding object instance.
        /// </summary>
        public bool? DetailEtablissements
        {
            get { return ParametrageVersementInstance?.DetailEtablissements; }
            set { ParametrageVersementInstance.DetailEtablissements = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="IParametrageVersement.DetailMensuel"/> of the instance of
        /// business object <see cref="IParametrageVersement"/> encapsulated by the current binding object instance.
        /// </summary>
        public bool? DetailMensuel
        {
            get { return ParametrageVersementInstance?.DetailMensuel; }
            set { ParametrageVersementInstance.DetailMensuel = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="IParametrageVersement.CodePopulation"/> of the instance of
        /// business object <see cref="IParametrageVersement"/> encapsulated by the current binding object instance.
        /// </summary>
        public string CodePopulation
        {
            // String getters turn a missing instance or a null attribute into "", so a bound
            // report cell shows blank rather than null.
            get { return ParametrageVersementInstance?.CodePopulation ?? ""; }
            set { ParametrageVersementInstance.CodePopulation = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="IParametrageVersement.TypePopulation"/> of the instance of
        /// business object <see cref="IParametrageVersement"/> encapsulated by the current binding object instance.
        /// </summary>
        public string TypePopulation
        {
            get { return ParametrageVersementInstance?.TypePopulation ?? ""; }
            set { ParametrageVersementInstance.TypePopulation = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="IParametrageVersement.JourPaiement"/> of the instance of
        /// business object <see cref="IParametrageVersement"/> encapsulated by the current binding object instance.
        /// </summary>
        public byte? JourPaiement
        {
            // Nullable byte: with no instance the getter returns null, not 0, so a report can tell
            // "not set" from a zero day.
            get { return ParametrageVersementInstance?.JourPaiement; }
            set { ParametrageVersementInstance.JourPaiement = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="IParametrageVersement.MoisPaiement"/> of the instance of
        /// business object <see cref="IParametrageVersement"/> encapsulated by the current binding object instance.
        /// </summary>
        public MoisPaiementEnum? MoisPaiement
        {
            get { return ParametrageVersementInstance?.MoisPaiement; }
            set { ParametrageVersementInstance.MoisPaiement = value; }
        }
        
        /// <summary>
        /// The localized label attribute for <see cref="MoisPaiement"/>.
        /// </summary>
        public string MoisPaiementLocalizedLabel
        {
            // Follows MoisPaiement, so with no instance the label lookup receives null.
            get { return Domain.GetEnumLabel(MoisPaiement); }
        }
        
        /// <summary>
        /// Get the instance of business object <see cref="ParametrageVersement"/>
        /// with the specified keys.
        /// </summary>
        /// <param name="keys">The keys defining the instance of business object to retrieve.</param>
        /// <returns>
        /// The instance of business object <see cref="ParametrageVersement"/>.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without "InstanceId" means no match; null is returned rather than an
            // exception. Keys of any other name are ignored.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // An "InstanceId" entry that is not a boxed Guid, null included, throws
            // InvalidCastException here.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetParametrageVersementByPK(instanceId);
        }
        
        /// <summary>
        /// Verify if the current binding object instance defines
        /// the specified values for its primary key.
        /// </summary>
        /// <param name="values">The specified values.</param>
        /// <returns>True if the primary key of this binding object instance which are defined
        /// in the specified dictionary, false else.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Short-circuit keeps the cast from running when the key is absent; a present but
            // non-Guid value still throws on the cast.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        /// <summary>
        /// Create a new binding object instance for the specified
        /// business object class.
        /// </summary>
        /// <param name="cls">The class of the business object.</param>
        /// <returns>The concrete binding object instance created.</returns>
        public static ParametrageVersementBindingObject NewConcreteParametrageVersementBindingObject(
            UbiClass cls)
        {
            // Tests run in order, so a class that implements both interfaces always gets the
            // caisse externe wrapper. Any other class throws.
            if (typeof(ICaisseExterneParametrageVersement).IsAssignableFrom(cls.Type))
            {
                return new CaisseExterneParametrageVersementBindingObject();
            }
            if (typeof(IContratExterneParametrageVersement).IsAssignableFrom(cls.Type))
            {
                return new ContratExterneParametrageVersementBindingObject();
            }
            throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
        }
        
        /// <summary>
        /// Create a new binding object instance for the specified
        /// business object instance.
        /// </summary>
        /// <param name="parametrageVersement">The business object instance.</param>
        /// <returns>The concrete binding object instance created.</returns>
        public static ParametrageVersementBindingObject NewConcreteBindingObject(IParametrageVersement parametrageVersement)
        {
            // Builds the wrapper from the factory of the given instance, so a null argument throws
            // here; the returned object has no business object attached yet.
            return NewConcreteParametrageVersementBindingObject(parametrageVersement.GetFactory());
        }

        #endregion Methodes et propriétés de la classe
    }
}
