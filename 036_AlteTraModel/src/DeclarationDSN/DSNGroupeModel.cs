/*
 * Defines the design-time model of DSNGroupe records, a kind of DSNGroupeAncetreModel that adds a
 * required parent Guid, a pay-item code and an optional DSN Guid. The constructor first builds
 * these properties. It then uses them, together with inherited ones, in the IdxDSN index and a
 * secondary key, and only after that names the table and runs the empty user hook. The collection,
 * registration and resource members tie the model to IDSNGroupe and the DeclarationDSN strings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN
{
	#region Model (Design Time)
	[Serializable()]
	public abstract class DSNGroupeModel: DSNGroupeAncetreModel
	{
		public readonly UbiProperty IdGroupeParentProperty;
		public readonly UbiProperty CodeRubriquePaieProperty;
		public readonly UbiProperty IdDSNProperty;
		public readonly UbiProperty DSNGroupeParentProperty;
		public readonly UbiIndex IdxDSNIndex;

		protected DSNGroupeModel(UbiBaseWorld world, Type type, String name)
			: base(world, type, name, "DSNGroupe")
		{
			IdGroupeParentProperty = new UbiProperty(this, "IdGroupeParent", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			CodeRubriquePaieProperty = new UbiProperty(this, "CodeRubriquePaie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Contains, UbiString.Domain.CharConstraintEnum.None, false, true));
			IdDSNProperty = new UbiProperty(this, "IdDSN", UbiGuid.NullableDomain);
			// The lookup text names IDSNGroupeAncetre's IdxPrimaryKey fed with IdGroupeParent, so
			// the parent object is reached from the stored Guid.
			DSNGroupeParentProperty = new UbiProperty(this, "DSNGroupeParent", UbiBaseObject.DefaultDomain, "IDSNGroupeAncetre.IdxPrimaryKey(IdGroupeParent)", UbiProperty.Flags.Required);
			IdxDSNIndex = new UbiIndex(this, "IdxDSN", new UbiProperty[]{IdDSNProperty}, false, true, String.Empty, true);

			// This must run after the properties above are assigned, since readonly fields are
			// null until then. The key spans the parent, Numero, both period bounds, Cle, the
			// pay-item code and InstanceId.
			MakeSecondaryKey(new UbiProperty[]{IdGroupeParentProperty, NumeroProperty, DebutPeriodeProperty, FinPeriodeProperty, CleProperty, CodeRubriquePaieProperty, InstanceIdProperty}, true);
			IdGroupeParentProperty.PropertyReferences = new[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };


			TableName = "DSNGroupe";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

		public new UbiList<IDSNGroupe> NewCollection()
		{
			return (UbiList<IDSNGroupe>)NewCollection(null, null, 0, null, false);
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSNGroupe>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return typeof(IDSNGroupe).FullName;
		}

		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSNBaseStrings.ResourceManager;
		}

		#region User code

		void ConstructorUserCode()
		{
		}

		#endregion
	}
	#endregion
}
