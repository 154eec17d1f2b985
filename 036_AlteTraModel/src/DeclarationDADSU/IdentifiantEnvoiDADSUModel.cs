/*
 * Defines the stored model for records that pair an uppercase identifier string with a required
 * creation timestamp, kept in the IdentifiantEnvoiDADSU table. The constructor registers both
 * properties, an index on the inherited instance id and a secondary key, then runs an empty user
 * hook last. The collection and registration overrides tie the model to its interface type and its
 * resource strings.
 */
namespace AlteTra.Model.DeclarationDADSU
{
    using System;
    using System.Resources;
    using global::Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using AlteTra.Model.Main;

    [Serializable()]
    public abstract class IdentifiantEnvoiDADSUModel: PaieTransactableModel
    {
        public readonly UbiProperty IdentifiantProperty;
        public readonly UbiProperty CreationStampProperty;

        public readonly UbiIndex IdxInstanceIdDADSUIndex;

        protected IdentifiantEnvoiDADSUModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "IdentifiantEnvoiDADSU")
        {
            // The identifier domain allows at most 64 characters and uses the no-accents-or-case
            // comparison mode.
            this.IdentifiantProperty = new UbiProperty(this, "Identifiant", "Identifiant", UbiString.Domain.Make(64, UbiString.Domain.CmpEnum.DefaultNoAccentsOrCase, UbiString.Domain.CharConstraintEnum.UpperCase512), UbiProperty.Flags.Required);
            this.CreationStampProperty = new UbiProperty(this, "CreationStamp", "CreationStamp", UbiTimestamp.NotNullableDomain, UbiProperty.Flags.Required);
            this.IdxInstanceIdDADSUIndex = new UbiIndex(this, "IdxInstanceIdDADSU", new UbiProperty[]{this.InstanceIdProperty}, true, true, "", true);
            // The key ends with InstanceIdProperty, which comes from the base class and so already
            // exists once base(...) has run.
            this.MakeSecondaryKey(new UbiProperty[]{this.IdentifiantProperty, this.CreationStampProperty, this.InstanceIdProperty}, true);
            this.TableName = "IdentifiantEnvoiDADSU";
            this.CanHaveFactoryPatcher = false;
            // The hook runs last, so it sees every property, the index and TableName already set.
            this.ConstructorUserCode();
        }

        public UbiList<AlteTra.Model.DeclarationDADSU.IIdentifiantEnvoiDADSU> NewCollection()
        {
            // The cast depends on the override below returning a UbiList of this interface type;
            // any other collection type would throw InvalidCastException here.
            return (UbiList<AlteTra.Model.DeclarationDADSU.IIdentifiantEnvoiDADSU>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<AlteTra.Model.DeclarationDADSU.IIdentifiantEnvoiDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the interface's full name, which matches the element type of the
            // collections built above.
            return "AlteTra.Model.DeclarationDADSU.IIdentifiantEnvoiDADSU";
        }

        public override ResourceManager GetResourceManager()
        {
            return DeclarationDADSUBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {
        }
    }
}
