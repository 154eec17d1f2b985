using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using AlteTra.CalculsDADSU;

namespace AlteTra.Model.DeclarationDUCS.Editions
{

	/// <summary>
	/// Classe modèle des instances de IListeRubriquesDucsRetraite
	/// L'instance par défaut est ListeRubriquesDucsRetraite
	/// </summary>
	public abstract class ListeRubriquesDucsRetraiteModel : PaieSerializableObject.Factory
	{
		#region UbiProperties

		/// <summary>
		/// Code Rubrique
		/// </summary>
		public readonly UbiProperty CodeRubriqueProperty;
		
		/// <summary>
		/// Code Organisme
		/// </summary>
		public readonly UbiProperty CodeOrganismeProperty;
		
		/// <summary>
		/// Libelle Organisme
		/// </summary>
		public readonly UbiProperty LibelleOrganismeProperty;
		
		/// <summary>
		/// Libelle Rubrique
		/// </summary>
		public readonly UbiProperty LibelleRubriqueProperty;

		/// <summary>
		/// Code Population Norme
		/// </summary>
		public readonly UbiProperty CodePopulationNormeProperty;
		
		/// <summary>
		/// Code Population Institution
		/// </summary>
		public readonly UbiProperty CodePopulationInstitutionProperty;
		
		/// <summary>
		/// Code Assiette
		/// </summary>
		public readonly UbiProperty CodeAssietteProperty;
		
		/// <summary>
		/// Qualifiant Assiette
		/// </summary>
		public readonly UbiProperty QualifiantAssietteProperty;
		
		/// <summary>
		/// Code Condition Speciale Cotisation
		/// </summary>
		public readonly UbiProperty CodeConditionSpecialeCotisationProperty;
		
		/// <summary>
		/// Qualifiant Ligne Cotisation
		/// </summary>
		public readonly UbiProperty QualifiantLigneCotisationProperty;
		
		/// <summary>
		/// Qualifiant AGFF APEC
		/// </summary>
		public readonly UbiProperty QualifiantAGFFAPECProperty;

		#endregion

		/// <summary>
		/// Constructeur d'une classe modèle d'une entité métier
		/// </summary>
		protected ListeRubriquesDucsRetraiteModel(string name, Type type) : base(name, type)
		{
			// The rubric code and the organisation code together form the natural key. The same
			// rubric appears once per organisation.
			CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(40), UbiProperty.NATURAL_KEY_PART);
			CodeOrganismeProperty = new UbiProperty(this, "CodeOrganisme", UbiString.Domain.Make(40), UbiProperty.NATURAL_KEY_PART);
			LibelleOrganismeProperty = new UbiProperty(this, "LibelleOrganisme", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			LibelleRubriqueProperty = new UbiProperty(this, "LibelleRubrique", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The population, base and qualifier codes are case-insensitive text of up to 40
			// characters. They are not key parts, so several rubrics may share them.
			CodePopulationNormeProperty = new UbiProperty(this, "CodePopulationNorme", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodePopulationInstitutionProperty = new UbiProperty(this, "CodePopulationInstitution", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeAssietteProperty = new UbiProperty(this, "CodeAssiette", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			QualifiantAssietteProperty = new UbiProperty(this, "QualifiantAssiette", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeConditionSpecialeCotisationProperty = new UbiProperty(this, "CodeConditionSpecialeCotisation", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			QualifiantLigneCotisationProperty = new UbiProperty(this, "QualifiantLigneCotisation", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			QualifiantAGFFAPECProperty = new UbiProperty(this, "QualifiantAGFFAPEC", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));			
			// All properties are set before this runs.
			ConstructorUserCode();
		}
		
		
		/// <summary>
		/// Création d'une instance vide d'UbiCollection.
		/// </summary>
		/// <returns>IListeRubriquesDucsRetraite collection vide.</returns>
		public UbiList<IListeRubriquesDucsRetraite> NewCollection()
		{
			// This works only because the overload below always returns a UbiList of
			// IListeRubriquesDucsRetraite.
			return (UbiList<IListeRubriquesDucsRetraite>) base.NewCollection();
		}
		
		/// <summary>
		/// Méthode appelée par UbiCollection pour la création d'une instance.
		/// </summary>
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IListeRubriquesDucsRetraite>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// Retourne le type pour la clé duplicate.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// The registration key is the interface's full name. It must follow any rename of the
			// interface.
			return "AlteTra.Model.DeclarationDUCS.Editions.IListeRubriquesDucsRetraite";
		}

		/// <summary>
		/// Création d'une entité.
		/// </summary>
		public override UbiSerializableObject CreateObject(object parent)
		{
			return CreateObject( parent, null);
		}
		
		/// <summary>
		/// Création d'une entité.
		/// </summary>
		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			// Creation is left to the concrete factory. Calling this on the model throws.
			throw new UbiException("Invalid call on model layer");
		}
		
		private void ConstructorUserCode()
		{
		}
		}
}
