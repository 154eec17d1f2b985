/*
 * Extends PersonneModel with a link to a Tiers, for contact rows stored in the TiersContact table.
 * The constructor adds IdTiers and a Tiers object property resolved through
 * ITiers.IdxPrimaryKey(IdTiers). It also builds an index over IdTiers plus InstanceId. Finally it
 * points IdTiers at IPaieTransactable.InstanceId as its property reference.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Outils
{
	[Serializable]
	public abstract class TiersContactModel : PersonneModel
	{
		public readonly Valdera.Kernel.Meta.UbiProperty IdTiersProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty TiersProperty;
		public readonly Valdera.Kernel.Meta.UbiIndex IdxTiersIndex;
	

		protected TiersContactModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "TiersContact")
		{
			// Property Declarations
			this.IdTiersProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdTiers", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.CanBeEmpty);
			// The path reads IdTiers by name, so renaming that property must be matched in this
			// string.
			this.TiersProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Tiers", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "ITiers.IdxPrimaryKey(IdTiers)", UbiProperty.Flags.CanBeEmpty);
			// Storage Declarations
			// Group Declarations
			this.IdxTiersIndex = new Valdera.Kernel.Meta.UbiIndex(this, "IdxTiers", new Valdera.Kernel.Meta.UbiProperty[] { IdTiersProperty, this.InstanceIdProperty }, true, true, "", true);
			// Side Declarations
			// Side Constructor Declaration

			// End of Side Constructors

			// Key Group Declaration
                IdTiersProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };

			//	End of Key Group Declaration

			TableName = "TiersContact";
			CanHaveFactoryPatcher = false;

			ConstructorUserCode();

		}
		public Valdera.Kernel.Collections.UbiList<ITiersContact> NewCollection()
		{
			// Calls the parameterless overload as typed on UbiDomain instead of through base, so a
			// same-named method that merely hides it in PersonneModel is not the one bound. The
			// cast throws unless the result is a UbiList<ITiersContact>.
			return (Valdera.Kernel.Collections.UbiList<ITiersContact>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<ITiersContact>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Outils.ITiersContact";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return OutilsBaseStrings.ResourceManager;
		}
 
 
		private void ConstructorUserCode()
		{
		}
	}

}
