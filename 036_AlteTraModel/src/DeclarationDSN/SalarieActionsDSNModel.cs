using System;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Metadata for share awards declared for an employee, stored in the SalarieActionsDSN table.
    /// There is no foreign key: the employee is identified by matricule, NIR or NTT.
    /// </summary>
    [Serializable]
    public abstract class SalarieActionsDSNModel : PaieTransactableModel
    {
        #region Properties
        #region prop CodeContexte
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="CodeContexte"/>.CodeContexteProperty&gt;
        /// </summary>
        public readonly UbiProperty CodeContexteProperty;
        #endregion

        #region prop NombreActions
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="NombreActions"/>.NombreActionsProperty&gt;
        /// </summary>
        public readonly UbiProperty NombreActionsProperty;
        #endregion

        #region prop ValeurUnitaireAction
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="ValeurUnitaireAction"/>.ValeurUnitaireActionProperty&gt;
        /// </summary>
        public readonly UbiProperty ValeurUnitaireActionProperty;
        #endregion

        #region prop FractionGainAcquisitionFr
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="FractionGainAcquisitionFr"/>.FractionGainAcquisitionFrProperty&gt;
        /// </summary>
        public readonly UbiProperty FractionGainAcquisitionFrProperty;
        #endregion

        #region prop DateAttribution
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DateAttribution"/>.DateAttributionProperty&gt;
        /// </summary>
        public readonly UbiProperty DateAttributionProperty;
        #endregion

        #region prop DateAcquisitionDefinitive
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DateAcquisitionDefinitive"/>.DateAcquisitionDefinitiveProperty&gt;
        /// </summary>
        public readonly UbiProperty DateAcquisitionDefinitiveProperty;
        #endregion

        #region prop MatriculeSalarie
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="MatriculeSalarie"/>.MatriculeSalarieProperty&gt;
        /// </summary>
        public readonly UbiProperty MatriculeSalarieProperty;
        #endregion

        #region prop IdentifiantNIR
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdentifiantNIR"/>.IdentifiantNIRProperty&gt;
        /// </summary>
        public readonly UbiProperty IdentifiantNIRProperty;
        #endregion

        #region prop IdentifiantNTT
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdentifiantNTT"/>.IdentifiantNTTProperty&gt;
        /// </summary>
        public readonly UbiProperty IdentifiantNTTProperty;
        #endregion

        #region prop DateDSN
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DateDSN"/>.DateDSNProperty&gt;
        /// </summary>
        public readonly UbiProperty DateDSNProperty;
        #endregion
        #endregion

        #region Constructeur
        /// <summary>
        /// Runs after all properties are defined.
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
        protected SalarieActionsDSNModel(UbiBaseWorld world, Type type, string name) : 
            base(world, type, name, 
                    "SalarieActionsDSN")
        {
            // The award context is required and limited to the values of ActionCodeContexte.
            CodeContexteProperty = new UbiProperty(this, "CodeContexte", 
                UbiCSharpEnum.Domain.MakeDomain(
                        typeof(ActionCodeContexte)), 
                    UbiProperty.Flags.Required);
            NombreActionsProperty = new UbiProperty(this, "NombreActions", 
                UbiInteger.Int32Domain, 
                    UbiProperty.Flags.Required);
            // The unit value is required and uses the same 20-digit, 5-decimal amount domain as
            // the contribution amount.
            ValeurUnitaireActionProperty = new UbiProperty(this, "ValeurUnitaireAction", 
                UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), 
                    UbiProperty.Flags.Required);
            // The same domain with the nullable argument set to true and no Required flag, so the
            // fraction may be absent.
            FractionGainAcquisitionFrProperty = new UbiProperty(this, "FractionGainAcquisitionFr", 
                UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            // Both award dates are optional; unlike DateDSN, no Required flag is given.
            DateAttributionProperty = new UbiProperty(this, "DateAttribution", 
                UbiDate.DefaultDomain);
            DateAcquisitionDefinitiveProperty = new UbiProperty(this, "DateAcquisitionDefinitive", 
                UbiDate.DefaultDomain);
            // Up to 20 characters, compared exactly, so case and spacing matter when matching an
            // employee.
            MatriculeSalarieProperty = new UbiProperty(this, "MatriculeSalarie", 
                UbiString.Domain.Make(20, UbiString.Domain.CmpEnum.Exact), 
                    UbiProperty.Flags.Required);
            // Both identifiers may be null and are not trimmed. A padded value is therefore stored
            // as given, and exact comparison will treat it as different.
            IdentifiantNIRProperty = new UbiProperty(this, "IdentifiantNIR", 
                UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Exact,
                    UbiString.Domain.CharConstraintEnum.None, isPassword: false, isNullable: true));
            IdentifiantNTTProperty = new UbiProperty(this, "IdentifiantNTT", 
                UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact,
                    UbiString.Domain.CharConstraintEnum.None, isPassword: false, isNullable: true));
            // Ties each row to a declaration date; it is required, and no index is defined on it.
            DateDSNProperty = new UbiProperty(this, "DateDSN", "DateDSN", 
                UbiDate.DefaultDomain, 
                    UbiProperty.Flags.Required);
            // The physical table name. This model defines no index, so lookups by matricule or
            // date are not indexed here.
            TableName = "SalarieActionsDSN";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Méthode de création d'une collection vide de <see cref="ISalarieActionsDSN"/> pour 
        ///  la classe "SalarieActionsDSN".
        /// </summary>
        public UbiList<ISalarieActionsDSN> NewCollection()
        {
            // Valid because the override below always builds a UbiList of ISalarieActionsDSN.
            return (UbiList<ISalarieActionsDSN>)base.NewCollection();
        }

        /// <summary>
        /// Méthode de création d'une collection de <see cref="ISalarieActionsDSN"/> pour 
        ///  la classe "SalarieActionsDSN".
        /// </summary>
        /// <param name="contents">Les valeurs initiales de la collection.</param>
        /// <param name="sortExpressions">Les expressions de tri à appliquer</param>
        /// <param name="sortBits">Les bits indiquant les ordres de tri</param>
        /// <param name="restrictingValues">Les valeurs de restriction de la collection</param>
        /// <param name="readOnly">Passer <see langword="true"/> si la collection retournée doit être immuable. 
        /// Les tentative de modification de la collection retournée lèveront une InvalidOperationException.</param>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ISalarieActionsDSN>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // Must match the full name of the interface used for registration.
            return @"AlteTra.Model.DeclarationDSN.ISalarieActionsDSN";
        }

        public override System.Resources.ResourceManager GetResourceManager()
        {
            return DeclarationDSNBaseStrings.ResourceManager;
        }
        #endregion
    }
}
