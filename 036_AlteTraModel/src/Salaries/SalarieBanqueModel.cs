/*
 * Builds the metadata for salary bank records. The constructor creates a Guid employee id and a
 * Salarie reference that is resolved from that id through ISalarie's IdxPrimaryKey. It then adds
 * an index over the id and InstanceId, links the id to IPaieTransactable and sets the table name.
 * The collection methods return UbiList<ISalarieBanque> lists, and resource strings come from
 * SalariesBaseStrings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.Salaries
{
    [Serializable]
    public abstract class SalarieBanqueModel : BanqueModel
    {
        public readonly UbiProperty IdSalarieProperty;
        public readonly UbiProperty SalarieProperty;
        public readonly UbiIndex IdxSalarieIndex;
        protected SalarieBanqueModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SalarieBanque")
        {
            // Created first because the index and the reference setup below both read this
            // readonly field; if it were assigned after them, they would see null.
            IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Shareable);
            SalarieProperty = new UbiProperty(this, "Salarie", UbiBaseObject.DefaultDomain, "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.Shareable);
            // Index over (IdSalarie, InstanceId), so several bank records of one employee are told
            // apart by their InstanceId.
            IdxSalarieIndex = new UbiIndex(this, "IdxSalarie", new UbiProperty[] { IdSalarieProperty, InstanceIdProperty }, true, true, "", true);
            // Declares that IdSalarie points at InstanceId of IPaieTransactable, named by string
            // and resolved through WorldObject.
            IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            TableName = "SalarieBanque";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        }

        public new UbiList<ISalarieBanque> NewCollection() {
			// Casting this to UbiDomain binds the call to the base parameterless overload instead
			// of this hiding method, which would otherwise call itself without end; the result
			// cast throws InvalidCastException unless the list is a UbiList<ISalarieBanque>.
			return (UbiList<ISalarieBanque>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();		}

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, Int32 sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<ISalarieBanque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);		}

        protected override String GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Salaries.ISalarieBanque";
        }

        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.Salaries.SalariesBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {
        }
    }
}
