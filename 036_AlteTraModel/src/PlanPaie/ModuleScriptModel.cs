/*
 * Describes the metadata for the ModuleScript entity: a required name of up to 100 characters that
 * serves as both primary key component and secondary key, a memo field holding the script, and a
 * required TypeScriptEnum value. Its collections are typed as IModuleScript lists.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

using static Valdera.Kernel.Core.UbiBoolean;
using AlteTra.Model.Main;
using static Valdera.Kernel.Core.UbiInteger;
using static Valdera.Kernel.Core.UbiString;
using static Valdera.Kernel.Core.UbiDecimal;
using static Valdera.Kernel.Core.UbiMemo;
using static Valdera.Kernel.Core.UbiGuid;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Reflection;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.PlanPaie {

	[Serializable]
	public abstract class ModuleScriptModel : PaieTransactableModel {

		public readonly UbiProperty NomProperty;
		public readonly UbiProperty ScriptProperty;
		public readonly UbiProperty TypeScriptProperty;

		protected ModuleScriptModel (UbiBaseWorld world, Type type, string name) : base(world, type, name, "ModuleScript") {
			// Compared with CmpEnum.Ci; this is the only primary key component, and the secondary
			// key built below uses it as well.
			NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.PrimaryKeyComponent | UbiProperty.Flags.IsRequired);
			// A memo domain with no flags, so Script is optional.
			ScriptProperty = new UbiProperty(this, "Script", UbiMemo.Domain.Make(true));
			TypeScriptProperty = new UbiProperty(this, "TypeScript", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeScriptEnum), false), UbiProperty.Flags.IsRequired);

			// Marked as an entity with create, delete and update services, like CompteurModel.
			IsEntity = true;
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;
			MakeSecondaryKey(new UbiProperty[]{NomProperty}, true);
			TableName = "ModuleScript";
			CanHaveFactoryPatcher = true;
			this.ConstructorUserCode();
		}

		/// <summary>
		/// Hides the base method and casts its result; the cast throws if the base returns another
		/// collection type.
		/// </summary>
		public new UbiList<IModuleScript> NewCollection() {
			return (UbiList<IModuleScript>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IModuleScript>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey () {
			return "AlteTra.Model.PlanPaie.IModuleScript";
		}

		public override ResourceManager GetResourceManager () {
			return PlanPaieBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode() {
		}
	}
}
