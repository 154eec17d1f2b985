using System;
using System.Resources;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

using AlteTra.Model.Main;
using Kernel = Valdera.Kernel;


namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Factory pour la classe DSNGroupeSalarieAbsence.
    /// </summary>
    [Serializable]
    public abstract class DSNGroupeSalarieAbsenceModel
        : DSNGroupeAncetreModel
    {
        #region Définition des champs

        /// <summary>
        /// Foreign key to the owning employment-contract group; declared not null, so every absence
        /// belongs to exactly one contract.
        /// </summary>
        public readonly UbiProperty IdDSNGroupeSalarieContratTravailProperty;
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DateFinProperty;
        public readonly UbiProperty MotifProperty;
        public readonly UbiProperty ExcluProperty;
        public readonly UbiProperty DateValiditeProperty;
        public readonly UbiProperty DureeProperty;

        /// <summary>
        /// Navigation to the contract group, resolved through the primary-key index on
        /// IdDSNGroupeSalarieContratTravail; the two must stay in step.
        /// </summary>
        public readonly UbiProperty DSNGroupeSalarieContratTravailProperty;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="world">Monde utilisé.</param>
        /// <param name="type">Type correspondant à l'implantation de cette classe.</param>
        /// <param name="name">Nom recherché pour cette classe.</param>
        protected DSNGroupeSalarieAbsenceModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "DSNGroupeSalarieAbsence")
        {
            // Order matters: the key properties are built before MakeSecondaryKey and
            // PropertyReferences use them.
            IdDSNGroupeSalarieContratTravailProperty = new UbiProperty(this, "IdDSNGroupeSalarieContratTravail", Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
            DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
            DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
            // Motif holds at most 40 characters and is compared exactly, so case or spacing
            // differences make distinct values.
            MotifProperty = new UbiProperty(this, "Motif", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Exact, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            ExcluProperty = new UbiProperty(this, "Exclu", Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.NotNull);
            DateValiditeProperty = new UbiProperty(this, "DateValidite", UbiDate.DefaultDomain);
            // Duree is a not-null decimal with 30 digits of precision and 5 after the point, so
            // 1.5 days is stored as 1.50000.
            DureeProperty = new UbiProperty(this, "Duree", Kernel.Core.UbiDecimal.Domain.Make(30, 5, false, "DecimalVariable"), UbiProperty.Flags.NotNull);

            // The lookup string must name the same key property as
            // IdDSNGroupeSalarieContratTravailProperty, or the navigation will not resolve.
            DSNGroupeSalarieContratTravailProperty = new UbiProperty(this, "DSNGroupeSalarieContratTravail", UbiBaseObject.DefaultDomain, "IDSNGroupeSalarieContratTravail.IdxPrimaryKey(IdDSNGroupeSalarieContratTravail)", UbiProperty.Flags.NotNull);

            // Secondary key on (contract id, instance id); the true flag is passed to the kernel
            // together with this pair, so changing either column changes the key.
            MakeSecondaryKey(new UbiProperty[] { IdDSNGroupeSalarieContratTravailProperty, InstanceIdProperty }, true);

            // Ties the contract id to InstanceId on IPaieTransactable, so the reference follows
            // the instance identity of transactable objects.
            IdDSNGroupeSalarieContratTravailProperty.PropertyReferences = new UbiPropertyThunk[] {
      new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId"),
    };

            // Storage table name; renaming it breaks mapping to existing data.
            TableName = "DSNGroupeSalarieAbsence";

            // Patchers are disabled, so this factory's property set is fixed at construction.
            CanHaveFactoryPatcher = false;

            ConstructorUserCode();
        }
        #endregion

        /// <summary>
        /// Renvoie une collection vide.
        /// </summary>
        public UbiList<IDSNGroupeSalarieAbsence> NewCollection()
        {
            // The cast relies on the override below always building a UbiList of
            // IDSNGroupeSalarieAbsence.
            return (UbiList<IDSNGroupeSalarieAbsence>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        #region Collection

        /// <summary>
        /// Crée une nouvelle collection en spécifiant les attributs.
        /// </summary>
        /// <param name="contents">Contenu de la collection.</param>
        /// <param name="sortExpressions">Expressions de tri.</param>
        /// <param name="sortBits">Bits de tri.</param>
        /// <param name="restrictingValues">Valeurs de restreinte à utiliser à la création.</param>
        /// <param name="readOnly">Indique si la collection est en lecture seule.</param>
        /// <returns>La nouvelle collection instanciée au bon type.</returns>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
       object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IDSNGroupeSalarieAbsence>(this, contents, sortExpressions,
                                              sortBits, restrictingValues, readOnly);
        }
        #endregion

        /// <summary>
        /// Renvoie la clé d'enregistrement par défaut pour les objets métier de cette classe.
        /// </summary>
        /// <returns>Clé d'enregistrement.</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // Registration key must match the interface's full name, or lookups by key will not
            // find this class.
            return "AlteTra.Model.DeclarationDSN.IDSNGroupeSalarieAbsence";
        }

        /// <summary>Retourne les informations de localisation pour afficher les erreurs.</summary>
        public override ResourceManager GetResourceManager()
        {
            return DeclarationDSNBaseStrings.ResourceManager;
        }

        /// <summary>
        /// Hook called last in the constructor, after all properties and the table name are set.
        /// </summary>
        private void ConstructorUserCode()
        {

        }
    }
}
