namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using AlteTra.CalculsDADSU.Cahier;
    using AlteTra.Model.DeclarationDSN;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using static Valdera.Kernel.Domains.UbiCSharpEnum;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Classe <see cref="SalarieArretTravailDSNBindingObject"/>:
    /// Classe de type BindingObject utilisée pour représenter l'objet metier <see cref="SalarieArretTravailDSN"/>
    /// dans une application graphique.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieArretTravailDSNBindingManager))]
    [UbiDataBindingFactoryName("ISalarieArretTravailDSN")] 
    public sealed class SalarieArretTravailDSNBindingObject : SalarieEvenementDSNBindingObject
    {
        /// <summary>
        /// Shared mutable static, left null unless set from outside; while it is null
        /// LabelMotifReprise returns null for every row.
        /// </summary>
        public static SxxTable ListeMotifsReprise;

        #region Constructeurs

        /// <summary>
        /// Le constructeur.
        /// </summary>
        public SalarieArretTravailDSNBindingObject()
            : base()
        {
        }

        #endregion Constructeurs

        /// <summary>
        /// Getter sur le libellé du motif de reprise
        /// </summary>
        public string LabelMotifReprise
        {
            // Returns null when the table is missing, but "" when the table has no label for the
            // code. A null from the table, null instance included, becomes "".
            get { return ListeMotifsReprise != null ? ListeMotifsReprise.LibelleFromCode(MotifReprise) ?? "" : null; }
        }
        #region Methodes et propriétés de la classe

        /// <summary>
        /// Gets the instance of business object <see cref="ISalarieArretTravailDSN"/> encapsulated.
        /// </summary>
        /// <value>
        /// The instance of business object <see cref="ISalarieArretTravailDSN"/> encapsulated.
        /// </value>
        public ISalarieArretTravailDSN SalarieArretTravailDSNInstance
        {
            // Null when no business object is attached or the attached one is not an
            // ISalarieArretTravailDSN.
            get { return Transactable as ISalarieArretTravailDSN; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DernierJourTravaille"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DernierJourTravaille
        {
            // Date getters test the instance before converting; date setters have no test and
            // throw until a business object is attached.
            get { return SalarieArretTravailDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieArretTravailDSNInstance.DernierJourTravaille); }
            set { SalarieArretTravailDSNInstance.DernierJourTravaille = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.MotifArret"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public MotifArretTravailDSN MotifArret
        {
            // With no instance this reports AccidentTravailOuOrigineProfessionnelle, so an empty
            // row shows that motif.
            get { return SalarieArretTravailDSNInstance?.MotifArret ?? default(MotifArretTravailDSN); }
            set { SalarieArretTravailDSNInstance.MotifArret = value; }
        }
        
        /// <summary>
        /// The localized label attribute for <see cref="MotifArret"/>.
        /// </summary>
        public string MotifArretLocalizedLabel
        {
            // Follows MotifArret, so an empty row gets the label of the fallback motif.
            get { return Domain.GetEnumLabel(MotifArret); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.MotifReprise"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public string MotifReprise
        {
            // Null becomes "", and that "" is also the code passed to the motif table lookup.
            get { return SalarieArretTravailDSNInstance?.MotifReprise ?? ""; }
            set { SalarieArretTravailDSNInstance.MotifReprise = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DateFinPrevisionnelle"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateFinPrevisionnelle
        {
            get { return SalarieArretTravailDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieArretTravailDSNInstance.DateFinPrevisionnelle); }
            set { SalarieArretTravailDSNInstance.DateFinPrevisionnelle = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.Subrogation"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public bool Subrogation
        {
            // Non-nullable flags report false with no instance, so "not set" reads the same as
            // "no".
            get { return SalarieArretTravailDSNInstance?.Subrogation ?? false; }
            set { SalarieArretTravailDSNInstance.Subrogation = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DateReprise"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateReprise
        {
            get { return SalarieArretTravailDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieArretTravailDSNInstance.DateReprise); }
            set { SalarieArretTravailDSNInstance.DateReprise = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DateValidite"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateValidite
        {
            get { return SalarieArretTravailDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieArretTravailDSNInstance.DateValidite); }
            set { SalarieArretTravailDSNInstance.DateValidite = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.Prolongation"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public bool Prolongation
        {
            get { return SalarieArretTravailDSNInstance?.Prolongation ?? false; }
            set { SalarieArretTravailDSNInstance.Prolongation = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.RepriseAnticipee"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public bool RepriseAnticipee
        {
            get { return SalarieArretTravailDSNInstance?.RepriseAnticipee ?? false; }
            set { SalarieArretTravailDSNInstance.RepriseAnticipee = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DateDebutSubrogation"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateDebutSubrogation
        {
            get { return SalarieArretTravailDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieArretTravailDSNInstance.DateDebutSubrogation); }
            set { SalarieArretTravailDSNInstance.DateDebutSubrogation = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DateFinSubrogation"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateFinSubrogation
        {
            get { return SalarieArretTravailDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieArretTravailDSNInstance.DateFinSubrogation); }
            set { SalarieArretTravailDSNInstance.DateFinSubrogation = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.IDArretTravail"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public string IDArretTravail
        {
            get { return SalarieArretTravailDSNInstance?.IDArretTravail ?? ""; }
            set { SalarieArretTravailDSNInstance.IDArretTravail = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.IdSalarieArretTravailDSNPrecedent"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public Guid? IdSalarieArretTravailDSNPrecedent
        {
            // Nullable Guid passes through, null when either the instance or the stored link is
            // missing.
            get { return SalarieArretTravailDSNInstance?.IdSalarieArretTravailDSNPrecedent; }
            set { SalarieArretTravailDSNInstance.IdSalarieArretTravailDSNPrecedent = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DateDebut"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateDebut
        {
            get { return SalarieArretTravailDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieArretTravailDSNInstance.DateDebut); }
            set { SalarieArretTravailDSNInstance.DateDebut = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DeclarerSurPeriodeArret"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public bool DeclarerSurPeriodeArret
        {
            get { return SalarieArretTravailDSNInstance?.DeclarerSurPeriodeArret ?? false; }
            set { SalarieArretTravailDSNInstance.DeclarerSurPeriodeArret = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.NePasSignalerReprise"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public bool NePasSignalerReprise
        {
            get { return SalarieArretTravailDSNInstance?.NePasSignalerReprise ?? false; }
            set { SalarieArretTravailDSNInstance.NePasSignalerReprise = value; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.DateAccident"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateAccident
        {
            get { return SalarieArretTravailDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieArretTravailDSNInstance.DateAccident); }
            set { SalarieArretTravailDSNInstance.DateAccident = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieArretTravailDSN.IdUniqueArretTravail"/> of the instance of
        /// business object <see cref="ISalarieArretTravailDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public Guid? IdUniqueArretTravail
        {
            get { return SalarieArretTravailDSNInstance?.IdUniqueArretTravail; }
            set { SalarieArretTravailDSNInstance.IdUniqueArretTravail = value; }
        }
        
        /// <summary>
        /// Get the instance of business object <see cref="SalarieArretTravailDSN"/>
        /// with the specified keys.
        /// </summary>
        /// <param name="keys">The keys defining the instance of business object to retrieve.</param>
        /// <returns>
        /// The instance of business object <see cref="SalarieArretTravailDSN"/>.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing "InstanceId" yields null; a non-Guid value throws on the cast.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(instanceId);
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
            // The key must be present and hold a Guid equal to this wrapper's InstanceId; a
            // non-Guid value throws.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        
        /// <summary>
        /// Create a new instance of business object <see cref="SalarieArretTravailDSN"/>.
        /// </summary>
        /// <returns>
        /// A new instance of business object <see cref="SalarieArretTravailDSN"/>.
        /// </returns>
        public override UbiTransactable CreateObject()
        {
            // Creates an unattached business object through the DSN manager.
            return PaieMainManager.DeclarationDSNManager.CreateSalarieArretTravailDSN();
        }

        #endregion Methodes et propriétés de la classe
    }
}
