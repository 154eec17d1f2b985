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
    /// Metadata for the control report of a DSN: the anomaly counts, the outcome, the raw data and
    /// the duration, stored in the RapportControleDsn table.
    /// </summary>
    [Serializable]
    public abstract class RapportControleDsnModel : PaieTransactableModel
    {
        #region Properties
        #region prop DateControle
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DateControle"/>.DateControleProperty&gt;
        /// </summary>
        public readonly UbiProperty DateControleProperty;
        #endregion

        #region prop NombreAnomaliesBloquantes
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="NombreAnomaliesBloquantes"/>.NombreAnomaliesBloquantesProperty&gt;
        /// </summary>
        public readonly UbiProperty NombreAnomaliesBloquantesProperty;
        #endregion

        #region prop NombreAnomaliesNonBloquantes
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="NombreAnomaliesNonBloquantes"/>.NombreAnomaliesNonBloquantesProperty&gt;
        /// </summary>
        public readonly UbiProperty NombreAnomaliesNonBloquantesProperty;
        #endregion

        #region prop IsOk
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IsOk"/>.IsOkProperty&gt;
        /// </summary>
        public readonly UbiProperty IsOkProperty;
        #endregion

        #region prop DonneesBrutes
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DonneesBrutes"/>.DonneesBrutesProperty&gt;
        /// </summary>
        public readonly UbiProperty DonneesBrutesProperty;
        #endregion

        #region prop IdDsn
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdDsn"/>.IdDsnProperty&gt;
        /// </summary>
        public readonly UbiProperty IdDsnProperty;
        #endregion

        #region prop DureeControle
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DureeControle"/>.DureeControleProperty&gt;
        /// </summary>
        public readonly UbiProperty DureeControleProperty;
        #endregion

        #region prop DSNAncetre
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DSNAncetre"/>.DSNAncetreProperty&gt;
        /// </summary>
        public readonly UbiProperty DSNAncetreProperty;
        #endregion
        #endregion

        #region Index
        /// <summary>
        /// Récupère le <see cref="UbiIndex"/> 
        /// "IdxIdDsn" 
        /// /> de la classe "RapportControleDsn"
        /// </summary>
        public readonly UbiIndex IdxIdDsnIndex;
        #endregion

        #region Constructeur
        /// <summary>
        /// Runs last, once every property and index is in place.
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
        protected RapportControleDsnModel(UbiBaseWorld world, Type type, string name) : 
            base(world, type, name, 
                    "RapportControleDsn")
        {
            // The control date is optional, so a report may exist before a check has been dated.
            DateControleProperty = new UbiProperty(this, "DateControle", 
                UbiTimestamp.DefaultDomain);
            // Anomaly counts are bounded to 0 and above, so a negative count is rejected. Int64
            // leaves no practical upper limit.
            NombreAnomaliesBloquantesProperty = new UbiProperty(this, "NombreAnomaliesBloquantes", 
                UbiInteger.Int64Domain.BoundedBy(0, Int64.MaxValue), 
                    UbiProperty.Flags.Required);
            NombreAnomaliesNonBloquantesProperty = new UbiProperty(this, "NombreAnomaliesNonBloquantes", 
                UbiInteger.Int64Domain.BoundedBy(0, Int64.MaxValue), 
                    UbiProperty.Flags.Required);
            // Nullable, so three states can be told apart: passed, failed and not yet known.
            IsOkProperty = new UbiProperty(this, "IsOk", 
                UbiBoolean.NullableDomain);
            // Raw report content is stored as a byte array; the true argument is specific to this
            // domain.
            DonneesBrutesProperty = new UbiProperty(this, "DonneesBrutes", 
                UbiByteArray.Domain.Make(true));
            // The DSN link is optional, but the index below is built on it.
            IdDsnProperty = new UbiProperty(this, "IdDsn", 
                UbiGuid.NullableDomain);
            // Required, so every report carries a duration, even 0.
            DureeControleProperty = new UbiProperty(this, "DureeControle", 
                UbiDouble.DefaultDomain, 
                    UbiProperty.Flags.Required);
            // Resolved through IDSNAncetre by IdDsn and never persisted, since the property is
            // Transient. The domain is named as a string, so it is looked up when the model is
            // used.
            DSNAncetreProperty = new UbiProperty(this, "DSNAncetre",
                new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNAncetre"), "IDSNAncetre.IdxPrimaryKey(IdDsn)", 
                    UbiProperty.Flags.Transient);
            // Unlike the contribution indexes, the first flag here is true.
            IdxIdDsnIndex = new UbiIndex(this, "IdxIdDsn", 
                new[] { IdDsnProperty }, 
                    true, true, "", true);
            // IdDsn points to InstanceId on IPaieTransactable, like the other foreign keys in this
            // model layer.
            IdDsnProperty.PropertyReferences = new[] { new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId") };
            TableName = "RapportControleDsn";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Méthode de création d'une collection vide de <see cref="IRapportControleDsn"/> pour 
        ///  la classe "RapportControleDsn".
        /// </summary>
        public UbiList<IRapportControleDsn> NewCollection()
        {
            // The cast relies on the override below returning a UbiList of IRapportControleDsn.
            return (UbiList<IRapportControleDsn>)base.NewCollection();
        }

        /// <summary>
        /// Méthode de création d'une collection de <see cref="IRapportControleDsn"/> pour 
        ///  la classe "RapportControleDsn".
        /// </summary>
        /// <param name="contents">Les valeurs initiales de la collection.</param>
        /// <param name="sortExpressions">Les expressions de tri à appliquer</param>
        /// <param name="sortBits">Les bits indiquant les ordres de tri</param>
        /// <param name="restrictingValues">Les valeurs de restriction de la collection</param>
        /// <param name="readOnly">Passer <see langword="true"/> si la collection retournée doit être immuable. 
        /// Les tentative de modification de la collection retournée lèveront une InvalidOperationException.</param>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IRapportControleDsn>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // Must stay equal to the full name of the interface.
            return @"AlteTra.Model.DeclarationDSN.IRapportControleDsn";
        }

        public override System.Resources.ResourceManager GetResourceManager()
        {
            return DeclarationDSNBaseStrings.ResourceManager;
        }
        #endregion
    }
}
