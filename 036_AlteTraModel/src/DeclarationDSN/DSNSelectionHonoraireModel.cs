using System;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Extends the DADSU fee value model with a link to a DSN beneficiary group and to a
    /// declaration, stored in the DSNSelectionHonoraire table.
    /// </summary>
    [Serializable]
    public abstract class DSNSelectionHonoraireModel : HonoraireValeurDADSUModel
    {
        #region Properties
        #region prop IdHonoraireDADSU
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdHonoraireDADSU"/>.IdHonoraireDADSUProperty&gt;
        /// </summary>
        public readonly UbiProperty IdHonoraireDADSUProperty;
        #endregion

        #region prop IdDSNGroupeBeneficiaire
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdDSNGroupeBeneficiaire"/>.IdDSNGroupeBeneficiaireProperty&gt;
        /// </summary>
        public readonly UbiProperty IdDSNGroupeBeneficiaireProperty;
        #endregion

        #region prop Declare
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="Declare"/>.DeclareProperty&gt;
        /// </summary>
        public readonly UbiProperty DeclareProperty;
        #endregion

        #region prop IdDSN
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdDSN"/>.IdDSNProperty&gt;
        /// </summary>
        public readonly UbiProperty IdDSNProperty;
        #endregion

        #region prop Millesime
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="Millesime"/>.MillesimeProperty&gt;
        /// </summary>
        public readonly UbiProperty MillesimeProperty;
        #endregion

        #region prop DSNGroupeBeneficiaire
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DSNGroupeBeneficiaire"/>.DSNGroupeBeneficiaireProperty&gt;
        /// </summary>
        public readonly UbiProperty DSNGroupeBeneficiaireProperty;
        #endregion
        #endregion

        #region Constructeur
        /// <summary>
        /// Runs after every property and key is defined.
        /// </summary>
        void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Construction du UbiModel, ce constructeur ne doit être appelé que par <see cref="UbiBaseWorld"/> et
        /// lors de la construction d'un UbiModel sérialisé.
        /// </summary>
        /// <param name="world">Monde pour lequel cette metadescription est créée.</param>
        /// <param name="type">Type du C# associé à cette metadescription, ou null si non disponible (un monde n'est pas 
        /// obligé d'avoir du C# associé).</param>
        /// <param name="name">Nom de ce UbiModel</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected DSNSelectionHonoraireModel(UbiBaseWorld world, Type type, string name) : 
            base(world, type, name, 
                    "DSNSelectionHonoraire")
        {
            // The DADSU fee, the beneficiary group and the DSN are all required. A selection row
            // cannot exist without all three.
            IdHonoraireDADSUProperty = new UbiProperty(this, "IdHonoraireDADSU", 
                UbiGuid.DefaultDomain, 
                    UbiProperty.Flags.Required);
            IdDSNGroupeBeneficiaireProperty = new UbiProperty(this, "IdDSNGroupeBeneficiaire", 
                UbiGuid.DefaultDomain, 
                    UbiProperty.Flags.Required);
            // Records whether the fee is declared, using DeclareEnum; the value is required.
            DeclareProperty = new UbiProperty(this, "Declare", 
                UbiCSharpEnum.Domain.MakeDomain(
                        typeof(DeclareEnum)), 
                    UbiProperty.Flags.Required);
            IdDSNProperty = new UbiProperty(this, "IdDSN", 
                UbiGuid.DefaultDomain, 
                    UbiProperty.Flags.Required);
            // The only optional value here; a selection can be saved without a year.
            MillesimeProperty = new UbiProperty(this, "Millesime", 
                UbiInteger.Int32Domain.MakeNullable());
            DSNGroupeBeneficiaireProperty = new UbiProperty(this, "DSNGroupeBeneficiaire",
                UbiBaseObject.DefaultDomain, "IDSNGroupeBeneficiaire.IdxPrimaryKey(IdDSNGroupeBeneficiaire)", 
                    UbiProperty.Flags.Required);
            // Pairs the group id with InstanceId so that the key is unique per row. It must come
            // after both properties exist.
            MakeSecondaryKey(new[]{IdDSNGroupeBeneficiaireProperty, InstanceIdProperty}, true);
            // Only the group id is wired as a reference; IdHonoraireDADSU and IdDSN are stored as
            // plain Guids.
            IdDSNGroupeBeneficiaireProperty.PropertyReferences = new[] { new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId") };
            // The physical table name. The base model is built with the same class name.
            TableName = "DSNSelectionHonoraire";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Méthode de création d'une collection vide de <see cref="IDSNSelectionHonoraire"/> pour 
        ///  la classe "DSNSelectionHonoraire".
        /// </summary>
        public UbiList<IDSNSelectionHonoraire> NewCollection()
        {
            // The cast is valid because the override below always returns a UbiList of
            // IDSNSelectionHonoraire.
            return (UbiList<IDSNSelectionHonoraire>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Méthode de création d'une collection de <see cref="IDSNSelectionHonoraire"/> pour 
        ///  la classe "DSNSelectionHonoraire".
        /// </summary>
        /// <param name="contents">Les valeurs initiales de la collection.</param>
        /// <param name="sortExpressions">Les expressions de tri à appliquer</param>
        /// <param name="sortBits">Les bits indiquant les ordres de tri</param>
        /// <param name="restrictingValues">Les valeurs de restriction de la collection</param>
        /// <param name="readOnly">Passer <see langword="true"/> si la collection retournée doit être immuable. 
        /// Les tentative de modification de la collection retournée lèveront une InvalidOperationException.</param>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IDSNSelectionHonoraire>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // Must match the full name of the interface used for registration.
            return @"AlteTra.Model.DeclarationDSN.IDSNSelectionHonoraire";
        }

        public override System.Resources.ResourceManager GetResourceManager()
        {
            return DeclarationDSNBaseStrings.ResourceManager;
        }
        #endregion
    }
}
