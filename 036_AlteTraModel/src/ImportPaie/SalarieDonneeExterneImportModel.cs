/*
 * Declares the metadata of the SalarieDonneeExterneImport entity: a name–value pair attached to an
 * employee code and bound to the table of the same name. The constructor registers the three
 * string properties with their maximum lengths and flags, then calls the empty user hook.
 * NewCollection, the registration key and the resource manager follow the pattern of the other
 * import models.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.ImportPaie
{
	/// <summary class="svkapi">Meta classe SALARIEDONNEEEXTERNEIMPORT.</summary>
	[Serializable]
	public abstract class SalarieDonneeExterneImportModel : DonneeImportModel
	{
		/// <summary class="svkapi">nom de la donnee.</summary>
		public readonly UbiProperty NomProperty;
		/// <summary class="svkapi">code du salarie auquel la donnee est rattachee.</summary>
		public readonly UbiProperty CodeSalarieProperty;
		/// <summary class="svkapi">valeur de la donnee.</summary>
		public readonly UbiProperty ValeurProperty;
		/// <summary class="svkapi">Constructor</summary>
		protected SalarieDonneeExterneImportModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SalarieDonneeExterneImport")
		{
			// Nom and CodeSalarie are both primary-key members, so the key pairs a data name with
			// an employee code.
			this.NomProperty= new UbiProperty(this, "Nom", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.PhysicalCmp, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKeyMember);
			this.CodeSalarieProperty= new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.PhysicalCmp, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKeyMember);
			// Every value is kept as a string of at most 100 characters, whatever the data
			// represents.
			this.ValeurProperty= new UbiProperty(this, "Valeur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PhysicalCmp, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.TableName = "SalarieDonneeExterneImport";
			#region _constructorUserCode
			_constructorUserCode();
			#endregion
		}

		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.ISalarieDonneeExterneImport> NewCollection()
		{
			// Casting to UbiDomain binds the call to the base method; a plain NewCollection() here
			// would resolve to this method again.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.ISalarieDonneeExterneImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents,
			UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.ISalarieDonneeExterneImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
            return "AlteTra.Model.ImportPaie.ISalarieDonneeExterneImport";
		}

		#region Resources
		public override System.Resources.ResourceManager GetResourceManager()
		{
            return AlteTra.Model.ImportPaie.ImportPaieBaseStrings.ResourceManager;
		}
		#endregion
		private void _constructorUserCode()
		{
        }
	}
}
