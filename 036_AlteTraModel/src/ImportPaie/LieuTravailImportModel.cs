/*
 * Declares the metadata of the LieuTravailImport entity and binds it to the LieuTravailImport
 * table. Its properties are a Code that is a primary-key member, plus RaisonSociale, SIREN and NIC
 * strings, each with a fixed maximum length. The empty user hook is declared before the
 * constructor but runs at its end. The NewCollection pair, registration key and resource manager
 * follow the same pattern as the other import models.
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
	/// <summary class="svkapi">Meta classe LIEUTRAVAILIMPORT.</summary>
	[Serializable]
	public abstract class LieuTravailImportModel : DonneeImportModel
	{
		/// <summary class="svkapi">Code d'identification (SIRET pour les établissements et code pour les lieux de travail)</summary>
		public readonly UbiProperty CodeProperty;
		/// <summary class="svkapi">raison sociale.</summary>
		public readonly UbiProperty RaisonSocialeProperty;
		/// <summary class="svkapi">SIREN.</summary>
		public readonly UbiProperty SIRENProperty;
		/// <summary class="svkapi">NIC.</summary>
		public readonly UbiProperty NICProperty;
		private void _constructorUserCode()
		{
        }
		/// <summary class="svkapi">Constructor</summary>
		protected LieuTravailImportModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "LieuTravailImport")
		{
			// Code is capped at 15 characters and is the only field here flagged as a primary-key
			// member.
			this.CodeProperty= new UbiProperty(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.PhysicalCmp, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.PrimaryKeyMember);
			// Lengths of 100, 9 and 5 bound RaisonSociale, SIREN and NIC. These three pass the
			// extra false, true arguments that Code does not.
			this.RaisonSocialeProperty= new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PhysicalCmp, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.SIRENProperty= new UbiProperty(this, "SIREN", UbiString.Domain.Make(9, UbiString.Domain.CmpEnum.PhysicalCmp, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NICProperty= new UbiProperty(this, "NIC", UbiString.Domain.Make(5, UbiString.Domain.CmpEnum.PhysicalCmp, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.TableName = "LieuTravailImport";
			#region _constructorUserCode
			// Called only after TableName and all four properties exist.
			_constructorUserCode();
			#endregion
		}

		public Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.ILieuTravailImport> NewCollection()
		{
			// The cast to UbiDomain binds the call to the base parameterless NewCollection instead
			// of this hiding method, which would otherwise call itself.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.ILieuTravailImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents,
			UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.ImportPaie.ILieuTravailImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
            return "AlteTra.Model.ImportPaie.ILieuTravailImport";
		}

		#region Resources
		public override System.Resources.ResourceManager GetResourceManager()
		{
            return AlteTra.Model.ImportPaie.ImportPaieBaseStrings.ResourceManager;
		}
		#endregion
	}
}
