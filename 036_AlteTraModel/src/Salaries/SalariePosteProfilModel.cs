/*
 * Builds the metadata for a profile tied to an employee's post. It extends ProfilModel with the
 * post's Guid, a SalariePoste reference found through ISalariePoste's IdxPrimaryKey, and an index
 * on that Guid. The constructor then sets the id reference and the table and registers the Guid as
 * a Level1 GDPR field. The collection methods return UbiList<ISalariePosteProfil>.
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
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Salaries
{
    [Serializable]
    public abstract class SalariePosteProfilModel : ProfilModel
    {
        public readonly UbiProperty IdSalariePosteProperty;
        public readonly UbiProperty SalariePosteProperty;
        public readonly UbiIndex IdxSalariePosteIndex;
        protected SalariePosteProfilModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SalariePosteProfil")
        {
            IdSalariePosteProperty = new UbiProperty(this, "IdSalariePoste", UbiGuid.DefaultDomain, UbiProperty.Flags.Shareable);
            // Unlike the Salarie references in the other models here, this domain is a
            // UbiDomainThunk naming ISalariePoste, and the property also carries the
            // AutomaticReverse flag.
            SalariePosteProperty = new UbiProperty(this, "SalariePoste", new UbiDomainThunk("AlteTra.Model.Salaries.ISalariePoste"), "ISalariePoste.IdxPrimaryKey(IdSalariePoste)", UbiProperty.Flags.Shareable | UbiProperty.Flags.AutomaticReverse);
            // The index covers IdSalariePoste alone, whereas the other employee-linked models add
            // InstanceId or more columns to their keys.
            IdxSalariePosteIndex = new UbiIndex(this, "IdxSalariePoste", new UbiProperty[] { IdSalariePosteProperty }, true, true, "", true);
            // Declares that the post id refers to InstanceId of IPaieTransactable, named by string
            // and resolved through WorldObject.
            IdSalariePosteProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            TableName = "SalariePosteProfil";
            CanHaveFactoryPatcher = false;
            // Runs after IdSalariePosteProperty is assigned, because the override registers that
            // field.
            AddGdprProperties();
            ConstructorUserCode();
        }
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            GdprProperties.Add(new GdprProperty(IdSalariePosteProperty, GdprLevel.Level1));
        }

        public new UbiList<ISalariePosteProfil> NewCollection() {
			// Casting to UbiDomain makes the call reach the base overload instead of recursing
			// into this hiding method; the result cast throws InvalidCastException if the list has
			// another element type.
			return (UbiList<ISalariePosteProfil>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();		}

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, Int32 sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<ISalariePosteProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);		}

        protected override String GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Salaries.ISalariePosteProfil";
        }

        public override ResourceManager GetResourceManager()
        {
            // Shares SalariesBaseStrings with the other models in this namespace.
            return AlteTra.Model.Salaries.SalariesBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {
        }
    }
}
