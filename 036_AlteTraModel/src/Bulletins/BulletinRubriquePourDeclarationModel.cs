/*
 * Builds the metadata for the bulletin-rubrique-for-declaration entity: the constructor registers
 * four typed properties, keys them on bulletin id plus rubrique code, and binds them to the table.
 * Collections come back as typed lists of IBulletinRubriquePourDeclaration.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Bulletins {
	[Serializable()]
	public abstract class BulletinRubriquePourDeclarationModel : PaieTransactableModel {
		public readonly UbiProperty CodeRubriqueProperty;
		public readonly UbiProperty DateDebutRattachementProperty;
		public readonly UbiProperty DateFinRattachementProperty;
		public readonly UbiProperty IdBulletinProperty;

		private void ConstructorUserCode() {
		}

		protected BulletinRubriquePourDeclarationModel(UbiBaseWorld world, Type type, string name) :
				base(world, type, name, "BulletinRubriquePourDeclaration") {
			// The rubrique code is capped at 40 characters and compared exactly.
			this.CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", "CodeRubrique", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.SignificantForEquals | UbiProperty.Flags.NotNull);
			// The start date is the only property without NotNull, so it may be left empty while
			// the end date is required.
			this.DateDebutRattachementProperty = new UbiProperty(this, "DateDebutRattachement", "DateDebutRattachement", UbiDate.DefaultDomain);
			this.DateFinRattachementProperty = new UbiProperty(this, "DateFinRattachement", "DateFinRattachement", UbiDate.DefaultDomain, UbiProperty.Flags.NotNull);
			this.IdBulletinProperty = new UbiProperty(this, "IdBulletin", "IdBulletin", UbiGuid.DefaultDomain, UbiProperty.Flags.SignificantForEquals | UbiProperty.Flags.NotNull);
			// The secondary key uses the same two properties flagged SignificantForEquals,
			// bulletin id first and then code.
			this.MakeSecondaryKey(new UbiProperty[] { this.IdBulletinProperty, this.CodeRubriqueProperty }, true);
			this.TableName = @"BulletinRubriquePourDeclaration";
			this.CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

		/// <summary>
		/// The cast holds when the base builds the collection through the override below, which
		/// returns this list type.
		/// </summary>
		public UbiList<IBulletinRubriquePourDeclaration> NewCollection() {
			return (UbiList<IBulletinRubriquePourDeclaration>) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IBulletinRubriquePourDeclaration>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() => "AlteTra.Model.Bulletins.IBulletinRubriquePourDeclaration";

		public override System.Resources.ResourceManager GetResourceManager() {
			return BulletinsBaseStrings.ResourceManager;
		}

	}
}
