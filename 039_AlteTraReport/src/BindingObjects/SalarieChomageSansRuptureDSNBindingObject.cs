namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using AlteTra.Model.DeclarationDSN;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Classe <see cref="SalarieChomageSansRuptureDSNBindingObject"/>:
    /// Classe de type BindingObject utilisée pour représenter l'objet metier <see cref="SalarieChomageSansRuptureDSN"/>
    /// dans une application graphique.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieChomageSansRuptureDSNBindingManager))]
    [UbiDataBindingFactoryName("ISalarieChomageSansRuptureDSN")] 
    public sealed class SalarieChomageSansRuptureDSNBindingObject : SalarieEvenementDSNBindingObject
    {
        #region Constructeurs

        /// <summary>
        /// Le constructeur.
        /// </summary>
        public SalarieChomageSansRuptureDSNBindingObject()
            : base()
        {
        }

        #endregion Constructeurs

        #region Methodes et propriétés de la classe

        /// <summary>
        /// Gets the instance of business object <see cref="ISalarieChomageSansRuptureDSN"/> encapsulated.
        /// </summary>
        /// <value>
        /// The instance of business object <see cref="ISalarieChomageSansRuptureDSN"/> encapsulated.
        /// </value>
        public ISalarieChomageSansRuptureDSN SalarieChomageSansRuptureDSNInstance
        {
            // Null when nothing is attached, so getters return defaults and setters throw.
            get { return Transactable as ISalarieChomageSansRuptureDSN; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieChomageSansRuptureDSN.DernierJourTravaille"/> of the instance of
        /// business object <see cref="ISalarieChomageSansRuptureDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DernierJourTravaille
        {
            // The null test precedes conversion; the setter converts a null date through UbiDate
            // with no instance check.
            get { return SalarieChomageSansRuptureDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieChomageSansRuptureDSNInstance.DernierJourTravaille); }
            set { SalarieChomageSansRuptureDSNInstance.DernierJourTravaille = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieChomageSansRuptureDSN.IDChomage"/> of the instance of
        /// business object <see cref="ISalarieChomageSansRuptureDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public string IDChomage
        {
            // A missing instance or a null identifier both read as "".
            get { return SalarieChomageSansRuptureDSNInstance?.IDChomage ?? ""; }
            set { SalarieChomageSansRuptureDSNInstance.IDChomage = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieChomageSansRuptureDSN.DateValidite"/> of the instance of
        /// business object <see cref="ISalarieChomageSansRuptureDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateValidite
        {
            get { return SalarieChomageSansRuptureDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieChomageSansRuptureDSNInstance.DateValidite); }
            set { SalarieChomageSansRuptureDSNInstance.DateValidite = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieChomageSansRuptureDSN.DateDebut"/> of the instance of
        /// business object <see cref="ISalarieChomageSansRuptureDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateDebut
        {
            get { return SalarieChomageSansRuptureDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieChomageSansRuptureDSNInstance.DateDebut); }
            set { SalarieChomageSansRuptureDSNInstance.DateDebut = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieChomageSansRuptureDSN.DateFin"/> of the instance of
        /// business object <see cref="ISalarieChomageSansRuptureDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateFin
        {
            get { return SalarieChomageSansRuptureDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieChomageSansRuptureDSNInstance.DateFin); }
            set { SalarieChomageSansRuptureDSNInstance.DateFin = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieChomageSansRuptureDSN.DateReprisePrevue"/> of the instance of
        /// business object <see cref="ISalarieChomageSansRuptureDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateReprisePrevue
        {
            get { return SalarieChomageSansRuptureDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieChomageSansRuptureDSNInstance.DateReprisePrevue); }
            set { SalarieChomageSansRuptureDSNInstance.DateReprisePrevue = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get the instance of business object <see cref="SalarieChomageSansRuptureDSN"/>
        /// with the specified keys.
        /// </summary>
        /// <param name="keys">The keys defining the instance of business object to retrieve.</param>
        /// <returns>
        /// The instance of business object <see cref="SalarieChomageSansRuptureDSN"/>.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing "InstanceId" yields null; a non-Guid value throws on the cast.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieChomageSansRuptureDSNByPK(instanceId);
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
            // The key must be present and equal to InstanceId; the cast throws on a non-Guid
            // value.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        
        /// <summary>
        /// Create a new instance of business object <see cref="SalarieChomageSansRuptureDSN"/>.
        /// </summary>
        /// <returns>
        /// A new instance of business object <see cref="SalarieChomageSansRuptureDSN"/>.
        /// </returns>
        public override UbiTransactable CreateObject()
        {
            // Creates an unattached business object through the DSN manager.
            return PaieMainManager.DeclarationDSNManager.CreateSalarieChomageSansRuptureDSN();
        }

        #endregion Methodes et propriétés de la classe
    }
}
