namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using AlteTra.Model.DeclarationDSN;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using static Valdera.Kernel.Domains.UbiCSharpEnum;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Classe <see cref="SalarieAmorcageDonneesVariablesDSNBindingObject"/>:
    /// Classe de type BindingObject utilisée pour représenter l'objet metier <see cref="SalarieAmorcageDonneesVariablesDSN"/>
    /// dans une application graphique.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieAmorcageDonneesVariablesDSNBindingManager))]
    [UbiDataBindingFactoryName("ISalarieAmorcageDonneesVariablesDSN")] 
    public sealed class SalarieAmorcageDonneesVariablesDSNBindingObject : SalarieEvenementDSNBindingObject
    {
        #region Constructeurs

        /// <summary>
        /// Le constructeur.
        /// </summary>
        public SalarieAmorcageDonneesVariablesDSNBindingObject()
            : base()
        {
        }

        #endregion Constructeurs

        #region Methodes et propriétés de la classe

        /// <summary>
        /// Gets the instance of business object <see cref="ISalarieAmorcageDonneesVariablesDSN"/> encapsulated.
        /// </summary>
        /// <value>
        /// The instance of business object <see cref="ISalarieAmorcageDonneesVariablesDSN"/> encapsulated.
        /// </value>
        public ISalarieAmorcageDonneesVariablesDSN SalarieAmorcageDonneesVariablesDSNInstance
        {
            // Null when nothing is attached, so the getters below fall back to defaults and the
            // setters throw.
            get { return Transactable as ISalarieAmorcageDonneesVariablesDSN; }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieAmorcageDonneesVariablesDSN.NatureAmorcage"/> of the instance of
        /// business object <see cref="ISalarieAmorcageDonneesVariablesDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public NatureAmorcageDonneesDSN NatureAmorcage
        {
            // With no instance this reports Initialisation rather than null, so an empty row
            // cannot be told apart from a real Initialisation record.
            get { return SalarieAmorcageDonneesVariablesDSNInstance?.NatureAmorcage ?? default(NatureAmorcageDonneesDSN); }
            set { SalarieAmorcageDonneesVariablesDSNInstance.NatureAmorcage = value; }
        }
        
        /// <summary>
        /// The localized label attribute for <see cref="NatureAmorcage"/>.
        /// </summary>
        public string NatureAmorcageLocalizedLabel
        {
            // Because NatureAmorcage falls back to Initialisation, this label is never empty for
            // an empty row.
            get { return Domain.GetEnumLabel(NatureAmorcage); }
        }
        
        /// <summary>
        /// Get/set the attribute <see cref="ISalarieAmorcageDonneesVariablesDSN.DateEvenement"/> of the instance of
        /// business object <see cref="ISalarieAmorcageDonneesVariablesDSN"/> encapsulated by the current binding object instance.
        /// </summary>
        public DateTime? DateEvenement
        {
            // The null test comes first so the UbiDate conversion never sees a missing instance;
            // the setter converts back without such a test.
            get { return SalarieAmorcageDonneesVariablesDSNInstance == null ? null : UbiDate.ToNullableDateTime(SalarieAmorcageDonneesVariablesDSNInstance.DateEvenement); }
            set { SalarieAmorcageDonneesVariablesDSNInstance.DateEvenement = UbiDate.FromNullableDateTime(value); }
        }
        
        /// <summary>
        /// Get the instance of business object <see cref="SalarieAmorcageDonneesVariablesDSN"/>
        /// with the specified keys.
        /// </summary>
        /// <param name="keys">The keys defining the instance of business object to retrieve.</param>
        /// <returns>
        /// The instance of business object <see cref="SalarieAmorcageDonneesVariablesDSN"/>.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing "InstanceId" gives null; a value that is not a Guid throws on the cast
            // below.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            // Uses GetSalarieAmorcageDonneesVariablesDSN, without the ByPK suffix the other
            // lookups use; the manager calls the same method.
            return PaieMainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(instanceId);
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
            // Key absent gives false before the cast; a non-Guid value under the key throws
            // InvalidCastException.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        
        /// <summary>
        /// Create a new instance of business object <see cref="SalarieAmorcageDonneesVariablesDSN"/>.
        /// </summary>
        /// <returns>
        /// A new instance of business object <see cref="SalarieAmorcageDonneesVariablesDSN"/>.
        /// </returns>
        public override UbiTransactable CreateObject()
        {
            // Only creates the business object; attaching it to a wrapper is done elsewhere.
            return PaieMainManager.DeclarationDSNManager.CreateSalarieAmorcageDonneesVariablesDSN();
        }

        #endregion Methodes et propriétés de la classe
    }
}
