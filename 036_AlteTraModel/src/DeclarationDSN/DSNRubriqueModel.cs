/*
 * Defines the design-time model of DSNRubrique records, built on PaieTransactableModel. A rubric
 * has a number, current and initial values, an initialised flag and a value origin typed by the
 * DADSU OrigineValeurDADSU enum. It also has a period, a flag for forcing a non-empty zero amount,
 * and links to a parent group and a DSN. The constructor declares all these properties before the
 * IdxDSN index and the secondary key that refer to them. It then sets the table name, forbids a
 * factory patcher and runs the empty user hook. Collections, the registration key and resources
 * are bound to IDSNRubrique and the DeclarationDSN strings.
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
	public abstract class DSNRubriqueModel: AlteTra.Model.Main.PaieTransactableModel
	{
		public readonly UbiProperty NumeroProperty;
		public readonly UbiProperty ValeurProperty;
		public readonly UbiProperty ValeurInitialeProperty;
		public readonly UbiProperty InitialiseeProperty;
		public readonly UbiProperty OrigineValeurProperty;
		public readonly UbiProperty IdGroupeParentProperty;
		public readonly UbiProperty CodeRubriquePaieProperty;
		public readonly UbiProperty DebutPeriodeProperty;
		public readonly UbiProperty FinPeriodeProperty;
		public readonly UbiProperty ForceMontantZeroNonVideProperty;
		public readonly UbiProperty IdDSNProperty;
		public readonly UbiProperty DSNGroupeParentProperty;
		public readonly UbiIndex IdxDSNIndex;

		protected DSNRubriqueModel(UbiBaseWorld world, Type type, String name)
			: base(world, type, name, "DSNRubrique")
		{
			NumeroProperty = new UbiProperty(this, "Numero", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Contains, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);
			ValeurProperty = new UbiProperty(this, "Valeur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Contains, UbiString.Domain.CharConstraintEnum.None, false, true));
			ValeurInitialeProperty = new UbiProperty(this, "ValeurInitiale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Contains, UbiString.Domain.CharConstraintEnum.None, false, true));
			InitialiseeProperty = new UbiProperty(this, "Initialisee", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			OrigineValeurProperty = new UbiProperty(this, "OrigineValeur", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.OrigineValeurDADSU), false), UbiProperty.Flags.Required);
			IdGroupeParentProperty = new UbiProperty(this, "IdGroupeParent", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
			CodeRubriquePaieProperty = new UbiProperty(this, "CodeRubriquePaie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Contains, UbiString.Domain.CharConstraintEnum.None, false, true));
			DebutPeriodeProperty = new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain);
			FinPeriodeProperty = new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain);
			ForceMontantZeroNonVideProperty = new UbiProperty(this, "ForceMontantZeroNonVide", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
			IdDSNProperty = new UbiProperty(this, "IdDSN", UbiGuid.NullableDomain);
			// This is the same parent lookup as in the group model: IDSNGroupeAncetre's
			// IdxPrimaryKey keyed by IdGroupeParent, so the parent resolves from the stored Guid.
			DSNGroupeParentProperty = new UbiProperty(this, "DSNGroupeParent", UbiBaseObject.DefaultDomain, "IDSNGroupeAncetre.IdxPrimaryKey(IdGroupeParent)", UbiProperty.Flags.Required);
			IdxDSNIndex = new UbiIndex(this, "IdxDSN", new UbiProperty[]{IdDSNProperty}, false, true, String.Empty, true);

			// This key is narrower than the group one. It holds just the parent and Numero, with
			// no period bounds, pay-item code or InstanceId.
			MakeSecondaryKey(new UbiProperty[]{IdGroupeParentProperty, NumeroProperty}, true);
			// Declares that IdGroupeParent refers to InstanceId on IPaieTransactable, which is
			// what the Guid stored in it is matched against.
			IdGroupeParentProperty.PropertyReferences = new[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };


			TableName = "DSNRubrique";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

		/// <summary>
		/// Hides the inherited parameterless version. The cast holds because the override below
		/// returns UbiList&lt;IDSNRubrique&gt;, and it would throw InvalidCastException if a
		/// subclass returned another collection type.
		/// </summary>
		public new UbiList<IDSNRubrique> NewCollection()
		{
			return (UbiList<IDSNRubrique>)NewCollection(null, null, 0, null, false);
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSNRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return typeof(IDSNRubrique).FullName;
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
