/*
 * Defines the persisted model of a social contract attached to an employee post, extending the
 * dossier-level contract model. It adds the post and dossier-contract ids, nullable head counts,
 * and reference properties resolved through primary keys. It also adds an aggregated history
 * collection, an index, a secondary key, GDPR levels and the table name. A second model describes
 * each history row, which points back to its parent contract. Both models map their collections to
 * typed UbiLists and use the Salaries string resources.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Salaries
{
    [Serializable]
    public abstract class SalariePosteContratSocialModel : AlteTra.Model.Dossier.ContratSocialModel {

        /// <summary>
        /// Property handles; each is assigned exactly once in the constructor before any index or
        /// key uses it.
        /// </summary>
        public readonly UbiProperty IdSalariePosteProperty;
        public readonly UbiProperty IdDossierContratSocialProperty;
        public readonly UbiProperty NombreAdultesProperty;
        public readonly UbiProperty NombreAutresProperty;
        public readonly UbiProperty NombreEnfantsProperty;
        public readonly UbiProperty NombreAyantsDroitCalculCotisationProperty;
        public readonly UbiProperty DossierContratSocialProperty;
        public readonly UbiProperty SalariePosteContratSocialHistoriquesProperty;
        public readonly UbiProperty SalariePosteProperty;
        public readonly UbiIndex IdxDossierContratSocialIndex;

        /// <summary>
        /// Passes "SalariePosteContratSocial" as the external name to the base contract model.
        /// </summary>
        protected SalariePosteContratSocialModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "SalariePosteContratSocial") {

            IdSalariePosteProperty = new UbiProperty(this, "IdSalariePoste", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
            IdDossierContratSocialProperty = new UbiProperty(this, "IdDossierContratSocial", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
            // The four head counts are nullable Int32 values, so an unknown count stays null
            // instead of defaulting to zero.
            NombreAdultesProperty = new UbiProperty(this, "NombreAdultes", UbiInteger.Int32Domain.MakeNullable());
            NombreAutresProperty = new UbiProperty(this, "NombreAutres", UbiInteger.Int32Domain.MakeNullable());
            NombreEnfantsProperty = new UbiProperty(this, "NombreEnfants", UbiInteger.Int32Domain.MakeNullable());
            NombreAyantsDroitCalculCotisationProperty = new UbiProperty(this, "NombreAyantsDroitCalculCotisation", UbiInteger.Int32Domain.MakeNullable());
            // This reference is resolved by looking up IDossierContratSocial through its primary
            // key with IdDossierContratSocial; the flag marks it NotNull.
            DossierContratSocialProperty = new UbiProperty(this, "DossierContratSocial", UbiBaseObject.DefaultDomain, "IDossierContratSocial.IdxPrimaryKey(IdDossierContratSocial)", UbiProperty.Flags.NotNull);
            // Flagged Aggregate, this collection holds the history rows found through
            // ISalariePosteContratSocialHistorique's secondary key, matched on InstanceId with the
            // other two key parts left as wildcards.
            SalariePosteContratSocialHistoriquesProperty = new UbiProperty(this, "SalariePosteContratSocialHistoriques", UbiCollection.DefaultDomain, "ISalariePosteContratSocialHistorique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Aggregate);
            SalariePosteProperty = new UbiProperty(this, "SalariePoste", UbiBaseObject.DefaultDomain, "ISalariePoste.IdxPrimaryKey(IdSalariePoste)", UbiProperty.Flags.NotNull);

            // The index pairs the dossier-contract id with InstanceId, so both properties must
            // already exist; this is why it comes after the property block.
            IdxDossierContratSocialIndex = new UbiIndex(this, "IdxDossierContratSocial", new UbiProperty[] { IdDossierContratSocialProperty, InstanceIdProperty }, true, true, "", true);

            // Declares the secondary key as the post id plus InstanceId.
            MakeSecondaryKey(new UbiProperty[] { IdSalariePosteProperty, InstanceIdProperty }, true);

            // Both id columns are declared to reference InstanceId on IPaieTransactable.
            IdSalariePosteProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            IdDossierContratSocialProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };

            // The table name is identical to the external name given to the base constructor.
            TableName = "SalariePosteContratSocial";
            CanHaveFactoryPatcher = false;
            // GDPR registration must follow property creation because the override dereferences
            // those fields; called earlier, it would register null properties.
            AddGdprProperties();
            ConstructorUserCode();
        }

        /// <summary>
        /// Keeps the base entries, then classes the two ids at Level1 and the four head counts at
        /// Level2.
        /// </summary>
        protected override void AddGdprProperties() {
            base.AddGdprProperties();
            GdprProperties.Add(new GdprProperty(IdSalariePosteProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdDossierContratSocialProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(NombreAdultesProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(NombreAutresProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(NombreEnfantsProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(NombreAyantsDroitCalculCotisationProperty, GdprLevel.Level2));
        }

        public new UbiList<ISalariePosteContratSocial> NewCollection() {
            // The cast to UbiDomain binds the call to that type's parameterless NewCollection; its
            // result is then cast to the typed list that the override below builds.
            return (UbiList<ISalariePosteContratSocial>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Builds the typed list of ISalariePosteContratSocial from the supplied contents, sort and
        /// restriction arguments.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<ISalariePosteContratSocial>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Salaries.ISalariePosteContratSocial";
        }

        /// <summary>
        /// Labels come from the shared Salaries resources rather than a per-model resource set.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager() {
            return AlteTra.Model.Salaries.SalariesBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode() {
        }
    }

    /// <summary>
    /// Model of one history row for a post's social contract, stored in its own table and reached
    /// from the parent's aggregate collection.
    /// </summary>
    [Serializable]
    public abstract class SalariePosteContratSocialHistoriqueModel : AlteTra.Model.Outils.HistoriqueModel {

        public readonly UbiProperty SalariePosteContratSocialProperty;

        protected SalariePosteContratSocialHistoriqueModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "SalariePosteContratSocialHistorique") {

            // Points back to the parent contract through ISalariePosteContratSocial's primary key
            // using IdObjetPaie. It is NotNull, so every history row belongs to one contract.
            SalariePosteContratSocialProperty = new UbiProperty(this, "SalariePosteContratSocial", UbiBaseObject.DefaultDomain, "ISalariePosteContratSocial.IdxPrimaryKey(IdObjetPaie)", UbiProperty.Flags.NotNull);

            // This model does not call AddGdprProperties itself, unlike the parent contract model.
            TableName = "SalariePosteContratSocialHistorique";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }

        /// <summary>
        /// The same UbiDomain cast pattern as the parent model, typed to the history interface.
        /// </summary>
        public new UbiList<ISalariePosteContratSocialHistorique> NewCollection() {
            return (UbiList<ISalariePosteContratSocialHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<ISalariePosteContratSocialHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Salaries.ISalariePosteContratSocialHistorique";
        }

        public override System.Resources.ResourceManager GetResourceManager() {
            return AlteTra.Model.Salaries.SalariesBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode() {
        }
    }
}
