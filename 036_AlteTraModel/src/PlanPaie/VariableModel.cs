using System;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Script;

namespace AlteTra.Model.PlanPaie {
	
	/// <summary>
	/// Classe principale pour les Variable
	/// </summary>
	[Serializable]
	public abstract class VariableModel : CalculModel {
		
		/// <summary>
		/// Objet contenant la description d'instance de la propriété DeclenchementCalcul
		/// <para>Type : DeclenchementCalculEnum</para>
		/// </summary>
		public readonly UbiProperty DeclenchementCalculProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Niveau
		/// <para>Type : TypeProfilEnum</para>
		/// </summary>
		public readonly UbiProperty NiveauProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété ValeurDomaine
		/// </summary>
		public readonly UbiProperty ValeurDomaineProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété ValeurStockee
		/// </summary>
		public readonly UbiProperty ValeurStockeeProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Valeur
		/// </summary>
		public readonly UbiProperty ValeurProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Alias
		/// <para>Type : string</para>
		/// </summary>
		public readonly UbiProperty AliasProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AliasUnique
		/// <para>Type : string</para>
		/// </summary>
		public readonly UbiProperty AliasUniqueProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété ValeurUnite
		/// <para>Type : UniteEnum</para>
		/// </summary>
		public readonly UbiProperty ValeurUniteProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété FrontSaisieElements
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty FrontSaisieElementsProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété FrontActivee
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty FrontActiveeProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété ConditionAffectation
		/// <para>Type : string</para>
		/// </summary>
		public readonly UbiProperty ConditionAffectationProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété VersionEnCours
		/// </summary>
		public readonly UbiProperty VersionEnCoursProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété FrontFavori
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty FrontFavoriProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété EstConditionAffectation
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty EstConditionAffectationProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Aide
		/// <para>Type : string</para>
		/// </summary>
		public readonly UbiProperty AideProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Desactivee
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty DesactiveeProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété CalculDecalageDesactive
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty CalculDecalageDesactiveProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété EstFiscal
		/// <para>Type : bool</para>
		/// </summary>
		public readonly UbiProperty EstFiscalProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Versions
		/// </summary>
		public readonly UbiProperty VersionsProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété ElementsProfilVariable
		/// </summary>
		public readonly UbiProperty ElementsProfilVariableProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsProfilVariable
		/// </summary>
		public readonly UbiProperty AssociationsProfilVariableProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsGroupeVariable
		/// </summary>
		public readonly UbiProperty AssociationsGroupeVariableProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationCumulVariable
		/// </summary>
		public readonly UbiProperty AssociationCumulVariableProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété AssociationsCalculDonneeVariable
		/// </summary>
		public readonly UbiProperty AssociationsCalculDonneeVariableProperty;

		/// <summary>
		/// Objet contenant la description d'instance de la propriété Links
		/// </summary>
		public readonly UbiProperty LinksProperty;

		/// <summary>
		/// Objet contenant la description d'instance de l'indice IdxAliasUnique
		/// </summary>
		public readonly UbiIndex IdxAliasUniqueIndex;

		/// <summary>
		/// Objet contenant la description d'instance de l'indice IdxAlias
		/// </summary>
		public readonly UbiIndex IdxAliasIndex;

		/// <summary>
		/// Describes a Variable record. Valeur is computed from a raw stored value together with a
		/// descriptor of its domain, so the three properties must stay declared in order.
		/// </summary>
		protected VariableModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "Variable") {
			DeclenchementCalculProperty = new UbiProperty(this, "DeclenchementCalcul", UbiCSharpEnum.Domain.MakeDomain( typeof(DeclenchementCalculEnum)), UbiProperty.Flags.MemberStored);
			// NoCopy keeps Niveau out of record copies. The trailing note says it can only be set
			// when the record is created.
			NiveauProperty = new UbiProperty(this, "Niveau", UbiCSharpEnum.Domain.MakeDomain( typeof(TypeProfilEnum)), UbiProperty.Flags.MemberStored | UbiProperty.Flags.NoCopy); // -> EBI : 50529 - Ne peut être modifié qu'à la création du type
			// The domain descriptor is not flagged MemberStored and is marked NoCopy, so a copied
			// record does not carry over the source's value type.
			ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain, UbiProperty.Flags.NoCopy);
			// Raw value storage is capped at 8000. Larger serialized values cannot fit this
			// domain.
			ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
			// ValeurStockee and ValeurDomaine must be constructed before this line because they
			// are passed in here. Reordering these lines would pass null properties.
			ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.MemberComputed);
			ValeurProperty.SetIsResult();
			// Alias and AliasUnique are each limited to 80 alphanumeric characters and are NoCopy.
			// A copy does not inherit them, so it cannot collide with the unique indexes declared
			// below.
			AliasProperty = new UbiProperty(this, "Alias", UbiString.Domain.Make(80, UbiString.Domain.CmpEnum.Text , UbiString.Domain.CharConstraintEnum.Alphanumeric ), UbiProperty.Flags.MemberStored | UbiProperty.Flags.NoCopy); // -> EBI : 50529 - Ne peut être modifié qu'à la création du type
			AliasUniqueProperty = new UbiProperty(this, "AliasUnique", UbiString.Domain.Make(80, UbiString.Domain.CmpEnum.Text , UbiString.Domain.CharConstraintEnum.Alphanumeric ), UbiProperty.Flags.MemberStored | UbiProperty.Flags.NoCopy); // -> EBI : 50529 - Ne peut être modifié qu'à la création du type
			ValeurUniteProperty = new UbiProperty(this, "ValeurUnite", UbiCSharpEnum.Domain.MakeDomain( typeof(UniteEnum)), UbiProperty.Flags.MemberStored);
			FrontSaisieElementsProperty = new UbiProperty(this, "FrontSaisieElements", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			FrontActiveeProperty = new UbiProperty(this, "FrontActivee", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			FrontActiveeProperty.SetIsResult();
			// Allows up to 1024 characters. The two extra arguments are the same as in
			// ProfilModele's ConditionAffectation, so keep both definitions in step.
			ConditionAffectationProperty = new UbiProperty(this, "ConditionAffectation", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Text , UbiString.Domain.CharConstraintEnum.Alphanumeric , false, true)); // Condition bien affecté à la colonne de la ligne affectation du bulletin de paie
			// The domain is referenced by name through a thunk, so this definition does not depend
			// on IVariableVersion being constructed first. The name must match its registration
			// key.
			VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariableVersion"), UbiProperty.Flags.MemberComputed);
			VersionEnCoursProperty.SetIsResult();
			FrontFavoriProperty = new UbiProperty(this, "FrontFavori", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			FrontFavoriProperty.SetIsResult();
			EstConditionAffectationProperty = new UbiProperty(this, "EstConditionAffectation", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored); // Affectation des modèles de bulletin
			AideProperty = new UbiProperty(this, "Aide", UbiMemo.Domain.Make(true));
			DesactiveeProperty = new UbiProperty(this, "Desactivee", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			CalculDecalageDesactiveProperty = new UbiProperty(this, "CalculDecalageDesactive", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			EstFiscalProperty = new UbiProperty(this, "EstFiscal", UbiBoolean.DefaultDomain, UbiProperty.Flags.MemberStored);
			// Versions is the list of IVariableVersion rows keyed by this variable. VersionEnCours
			// is computed and is not stored among them.
			VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "IVariableVersion.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			ElementsProfilVariableProperty = new UbiProperty(this, "ElementsProfilVariable", UbiCollection.DefaultDomain, "IElementProfilVariable.ByVariable(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			AssociationsProfilVariableProperty = new UbiProperty(this, "AssociationsProfilVariable", UbiCollection.DefaultDomain, "IAssociationProfilVariable.ByVariable(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			AssociationsGroupeVariableProperty = new UbiProperty(this, "AssociationsGroupeVariable", UbiCollection.DefaultDomain, "IAssociationGroupeVariable.ByVariable(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			AssociationCumulVariableProperty = new UbiProperty(this, "AssociationCumulVariable", UbiCollection.DefaultDomain, "IAssociationCumulVariable.ByVariable(InstanceId,*)", UbiProperty.Flags.MemberOrphan);
			// This index takes four key parts and Links takes three. The count of "*" must match
			// each target index's key length.
			AssociationsCalculDonneeVariableProperty = new UbiProperty(this, "AssociationsCalculDonneeVariable", UbiCollection.DefaultDomain, "IAssociationCalculDonneeVariable.ByVariable(InstanceId,*,*,*)", UbiProperty.Flags.MemberOrphan);
			LinksProperty = new UbiProperty(this, "Links", UbiCollection.DefaultDomain, "IAssociationCalculDonneeVariableRegularisation.ByVariable(InstanceId,*,*)", UbiProperty.Flags.MemberOrphan);
			// Both indexes are built from properties declared above. The true flags make each
			// index unique, so two variables cannot share an Alias or an AliasUnique.
			IdxAliasUniqueIndex = new UbiIndex(this, "IdxAliasUnique", new UbiProperty [] {AliasUniqueProperty}, true, true, "", true);
			IdxAliasIndex = new UbiIndex(this, "IdxAlias", new UbiProperty [] {AliasProperty}, true, true, "", true);
			IsEntity = true;
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;
			TableName = "Variable";
			CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}
		/// <summary>
		/// Crée une collection typée IVariable associée à ce Domaine
		/// </summary>
		/// <returns>collection nouvellement créée</returns>
		public UbiList<IVariable> NewCollection() {
			return (UbiList<IVariable>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		/// <summary>
		/// Crée une collection typée associée au Domaine avec les éléments et restriction de tri donnés.
		/// </summary>
		/// <param name="contents">le contenu du tableau sera clôné. N'est pas complétement vérifié.</param>
		/// <param name="sortExpressions">le contenu du tableau sera clôné. N'est pas complétement vérifié.</param>
		/// <param name="sortBits">bits de tri sur un élément donné de sortExpressions.
		/// Par exemple, un sortBits de '0x3' signifie que les deux premières expressions (sortExpressions[0] et sortExpressions[1])
		/// sont une clef primaire, autrement dit sont des propriétés non nulles et formant une clef unique.</param>
		/// <param name="restrictingValues">propriétés dont la valeur est fixé à la valeur donnée et utilisée pour le tri.
		/// À mettre à null s'il n'y en a pas ou si elles ne correspondent pas aux sortExpressions</param>
		/// <param name="readOnly">Collection en lecture seule</param>
		/// <returns>collection nouvellement créée</returns>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.PlanPaie.IVariable";
		}
		public override System.Resources.ResourceManager GetResourceManager() {
			return PlanPaieBaseStrings.ResourceManager;
		}
		/// <summary>
		/// Payslip variable models are passed through unchanged so that base conversion does not
		/// try to coerce them into an IVariable. All other values go through base conversion.
		/// </summary>
		public override object ConvertValue (object val) {
			if (val is IVariablePayslipModel) {
				return val;
			}
			return base.ConvertValue (val);
		}
		#region  Code Utilisateur Constructeur 
		void ConstructorUserCode() { // Propriétés affichées par défaut quand la fiche ne possède pas de cartouche ou de préférences
			// FrontActivee and FrontFavori are added in that order as the default display fields.
			AddPreferences(FrontActiveeProperty, FrontFavoriProperty);
		}
		#endregion
	}
}
