/*
 * Describes the persisted CICE settings of one salarie poste: its identifier, an exclusion enum,
 * two optional contract text fields, the owned history entries and the reference back to
 * ISalariePoste. The constructor builds every descriptor first, then declares a secondary key on
 * the identifier alone and ties that identifier to IPaieTransactable.InstanceId before naming the
 * table. The history collection is found through the history model's secondary key starting with
 * this row's InstanceId. The collection factories, registration key and resource manager bind it
 * to ISalariePosteCICE and the shared DeclarationCICE strings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.DeclarationCICE
{
	[Serializable]
	public abstract class SalariePosteCICEModel: PaieTransactableModel
	{
		public readonly UbiProperty IdSalariePosteProperty;
		public readonly UbiProperty ExcluProperty;
		public readonly UbiProperty NatureContratTravailProperty;
		public readonly UbiProperty IntituleContratTravailProperty;
		public readonly UbiProperty SalariePosteCICEHistoriquesProperty;
		public readonly UbiProperty SalariePosteProperty;


		protected SalariePosteCICEModel(UbiBaseWorld world, Type type, string name)
		   : base(world, type, name, "SalariePosteCICE")
		{
			// Guid flagged PrimaryKey; it is the value used to resolve SalariePoste and the one
			// linked to IPaieTransactable.InstanceId.
			IdSalariePosteProperty = new UbiProperty(this, "IdSalariePoste", UbiGuid.DefaultDomain, UbiProperty.Flags.PrimaryKey);
			// Enum of ExcluCICE, also flagged PrimaryKey, so it belongs to the key alongside
			// IdSalariePoste.
			ExcluProperty = new UbiProperty(this, "Exclu", UbiCSharpEnum.Domain.MakeDomain(typeof(ExcluCICE), false), UbiProperty.Flags.PrimaryKey);
			// Both contract fields share the same string domain, built with a length of 100.
			NatureContratTravailProperty = new UbiProperty(this, "NatureContratTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Cmp3, UbiString.Domain.CharConstraintEnum.None, false, true));
			IntituleContratTravailProperty = new UbiProperty(this, "IntituleContratTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Cmp3, UbiString.Domain.CharConstraintEnum.None, false, true));
			// Flagged Composition and resolved with this row's InstanceId as the first member of
			// the history's secondary key, the other two left open.
			SalariePosteCICEHistoriquesProperty = new UbiProperty(this, "SalariePosteCICEHistoriques", UbiCollection.DefaultDomain, "ISalariePosteCICEHistorique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Composition);
			// Names the ISalariePoste domain through a thunk on its registration name instead of a
			// type reference, and flags the property both PrimaryKey and AutoIdx.
			SalariePosteProperty = new UbiProperty(this, "SalariePoste", new UbiDomainThunk("AlteTra.Model.Salaries.ISalariePoste"), "ISalariePoste.IdxPrimaryKey(IdSalariePoste)", UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.AutoIdx);

        // The secondary key holds IdSalariePoste alone.
        MakeSecondaryKey(new UbiProperty[] { IdSalariePosteProperty }, true);
        IdSalariePosteProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };

        TableName = "SalariePosteCICE";
			CanHaveFactoryPatcher = false;

			ConstructorUserCode();
		}

		// Creates a Collection for use with my class only. (covariant)
		public new UbiList<ISalariePosteCICE> NewCollection()
		{
			// The cast succeeds when the base builds the collection through the override below;
			// another collection type would throw InvalidCastException.
			return (UbiList<ISalariePosteCICE>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISalariePosteCICE>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationCICE.ISalariePosteCICE";
		}

		public override ResourceManager GetResourceManager()
		{
			return DeclarationCICEBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}

	}


}
