/*
 * Defines an abstract, serializable domain for ILigneMSAEntreprise rows, adding eight string
 * properties to those of LigneMSAAncetreModel. The constructor first creates each property with
 * this domain as its owner, then sets the table name and disables factory patching. Typed lists
 * come from the two NewCollection methods, and strings come from the resource manager that every
 * DeclarationMSA domain here returns. RaisonSociale, CodeDevise and CodeOrganismeMSA each have an
 * Initial twin, while TypeFichier and TrimestreDeclaration have none.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
	[Serializable] public abstract class LigneMSAEntrepriseModel : LigneMSAAncetreModel
	{
		/// <summary>
		/// Each field is readonly, so it is assigned once in the constructor and the same
		/// UbiProperty stays attached to this domain for the instance's lifetime.
		/// </summary>
		public readonly UbiProperty RaisonSocialeProperty;
		public readonly UbiProperty CodeDeviseProperty;
		public readonly UbiProperty TypeFichierProperty;
		public readonly UbiProperty CodeDeviseInitialProperty;
		public readonly UbiProperty RaisonSocialeInitialeProperty;
		public readonly UbiProperty CodeOrganismeMSAProperty;
		public readonly UbiProperty CodeOrganismeMSAInitialProperty;
		public readonly UbiProperty TrimestreDeclarationProperty;
		protected LigneMSAEntrepriseModel(UbiBaseWorld world, Type type, string name): base(world, type, name, "LigneMSAEntreprise")
		{
			// All eight string properties are built with identical Make arguments, so a field and
			// its Initial twin share one set of constraints. Changing the arguments for only one
			// of a pair would let the two diverge.
			RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeDeviseProperty = new UbiProperty(this, "CodeDevise", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			TypeFichierProperty = new UbiProperty(this, "TypeFichier", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeDeviseInitialProperty = new UbiProperty(this, "CodeDeviseInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			RaisonSocialeInitialeProperty = new UbiProperty(this, "RaisonSocialeInitiale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeOrganismeMSAProperty = new UbiProperty(this, "CodeOrganismeMSA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeOrganismeMSAInitialProperty = new UbiProperty(this, "CodeOrganismeMSAInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			TrimestreDeclarationProperty = new UbiProperty(this, "TrimestreDeclaration", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			// TableName is the same literal as the name passed to the base constructor, so a
			// rename touches both places.
			TableName = "LigneMSAEntreprise";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public UbiList<ILigneMSAEntreprise> NewCollection()
		{
			// Going through UbiDomain selects the inherited parameterless overload, which avoids
			// recursing into this method. The cast fails at run time unless the returned list is
			// typed for ILigneMSAEntreprise.
			return (UbiList<ILigneMSAEntreprise>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ILigneMSAEntreprise>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
		 	return "AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise";
		}
		
		public override ResourceManager GetResourceManager()
		{
			// This is the same ResourceManager that the other DeclarationMSA domains in this
			// namespace return, so their strings come from one resource set.
			return DeclarationMSABaseStrings.ResourceManager;
		}
		
		private void ConstructorUserCode()
		{
		}
	}
}
