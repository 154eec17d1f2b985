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
	/// Classe modèle des instances de IListeRubriquesDucs
	/// L'instance par défaut est ListeRubriquesDucs
	/// </summary>
	public abstract class ListeRubriquesDucsModel : PaieSerializableObject.Factory
	{
		#region UbiProperties

		/// <summary>
		/// Code Rubrique
		/// </summary>
		public readonly UbiProperty CodeRubriqueProperty;
		
		/// <summary>
		/// Libellé Rubrique
		/// </summary>
		public readonly UbiProperty LibelleRubriqueProperty;
		
		/// <summary>
		/// Code DUCS
		/// </summary>
		public readonly UbiProperty CodeDucsProperty;

		/// <summary>
		/// Code DUCS EDI
		/// </summary>
		public readonly UbiProperty CodeDucsEDIProperty;
		
		/// <summary>
		/// Libellé Code DUCS
		/// </summary>
		public readonly UbiProperty LibelleCodeDucsProperty;
		
		/// <summary>
		/// Taux AT
		/// </summary>
		public readonly UbiProperty TauxATProperty;
		
		/// <summary>
		/// Base
		/// </summary>
		public readonly UbiProperty BaseProperty;
		
		/// <summary>
		/// Base Déplafonnée
		/// </summary>
		public readonly UbiProperty BaseDeplafonneeProperty;
		
		/// <summary>
		/// Base Plafonnée
		/// </summary>
		public readonly UbiProperty BasePlafonneeProperty;

		/// <summary>
		/// Montant Salarial
		/// </summary>
		public readonly UbiProperty MontantSalarialProperty;
		
		/// <summary>
		/// Montant Patronal
		/// </summary>
		public readonly UbiProperty MontantPatronalProperty;
		
		/// <summary>
		/// Montant Pat et Sal Déplafonné
		/// </summary>
		public readonly UbiProperty MontantPatEtSalDeplafProperty;
		
		/// <summary>
		/// Montant Pat et Sal Plafonné
		/// </summary>
		public readonly UbiProperty MontantPatEtSalPlafProperty;
		
		/// <summary>
		/// Code Sub
		/// </summary>
		public readonly UbiProperty CodeSubProperty;
		
		/// <summary>
		/// Qualifiant SubMontant 
		/// </summary>
		public readonly UbiProperty QualifiantSubMontantProperty;

		/// <summary>
		/// Qualifiant SubMontant2 
		/// </summary>
		public readonly UbiProperty QualifiantSubMontant2Property;
		
		/// <summary>
		/// Format Code Ducs
		/// </summary>
		public readonly UbiProperty FormatCodeDucsProperty;
		
		/// <summary>
		/// Code Organisme
		/// </summary>
		public readonly UbiProperty CodeOrganismeProperty;
		
		/// <summary>
		/// Libelle Organisme
		/// </summary>
		public readonly UbiProperty LibelleOrganismeProperty;

		#endregion

		/// <summary>
		/// Constructeur d'une classe modèle d'une entité métier
		/// </summary>
		protected ListeRubriquesDucsModel(string name, Type type) : base(name, type)
		{
			// Code properties carry NATURAL_KEY_PART, so together they form the natural key of a
			// row. Two rows may share a code only if another key part (code, DUCS code, EDI code
			// or organisation) differs. Renaming or dropping a key part changes which rows count
			// as duplicates.
			CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make(40), UbiProperty.NATURAL_KEY_PART);
			// Labels are limited to 100 characters and compared case-insensitively, so labels
			// differing only by case compare as equal.
			LibelleRubriqueProperty = new UbiProperty(this, "LibelleRubrique", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeDucsProperty = new UbiProperty(this, "CodeDucs", UbiString.Domain.Make(40), UbiProperty.NATURAL_KEY_PART);
			LibelleCodeDucsProperty = new UbiProperty(this, "LibelleCodeDucs", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeDucsEDIProperty = new UbiProperty(this, "CodeDucsEDI", UbiString.Domain.Make(40), UbiProperty.NATURAL_KEY_PART);
			// The amount and rate columns use the nullable boolean domain, so each holds true,
			// false or null rather than a figure.
			TauxATProperty = new UbiProperty(this, "TauxAT", UbiBoolean.NullableDomain);
			BaseProperty = new UbiProperty(this, "Base", UbiBoolean.NullableDomain);
			BaseDeplafonneeProperty = new UbiProperty(this, "BaseDeplafonnee", UbiBoolean.NullableDomain);
			BasePlafonneeProperty = new UbiProperty(this, "BasePlafonnee", UbiBoolean.NullableDomain);
			MontantSalarialProperty = new UbiProperty(this, "MontantSalarial", UbiBoolean.NullableDomain);
			MontantPatronalProperty = new UbiProperty(this, "MontantPatronal", UbiBoolean.NullableDomain);
			MontantPatEtSalDeplafProperty = new UbiProperty(this, "MontantPatEtSalDeplaf", UbiBoolean.NullableDomain);
			MontantPatEtSalPlafProperty = new UbiProperty(this, "MontantPatEtSalPlaf", UbiBoolean.NullableDomain);
			// The sub code and its qualifiers are free text of up to 100 characters and are not
			// part of the key, so they may repeat across rows.
			CodeSubProperty = new UbiProperty(this, "CodeSub", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			QualifiantSubMontantProperty = new UbiProperty(this, "QualifiantSubMontant", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			QualifiantSubMontant2Property = new UbiProperty(this, "QualifiantSubMontant2", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			FormatCodeDucsProperty = new UbiProperty(this, "FormatCodeDucs", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The organisation code is also a key part. The same rubric and DUCS code under two
			// organisations gives two distinct rows.
			CodeOrganismeProperty = new UbiProperty(this, "CodeOrganisme", UbiString.Domain.Make(40), UbiProperty.NATURAL_KEY_PART);
			LibelleOrganismeProperty = new UbiProperty(this, "LibelleOrganisme", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));

			// This runs after every property exists, so any code added here can rely on all the
			// fields above being set.
			ConstructorUserCode();
		}
		
		
		/// <summary>
		/// Création d'une instance vide d'UbiCollection.
		/// </summary>
		/// <returns>IListeRubriquesDucs collection vide.</returns>
		public UbiList<IListeRubriquesDucs> NewCollection()
		{
			// The cast relies on the overload below always building a UbiList of
			// IListeRubriquesDucs. Changing that element type makes this cast fail at run time.
			return (UbiList<IListeRubriquesDucs>) base.NewCollection();
		}
		
		/// <summary>
		/// Méthode appelée par UbiCollection pour la création d'une instance.
		/// </summary>
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IListeRubriquesDucs>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// Retourne le type pour la clé duplicate.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// The key is the interface's full name, not this class's. Renaming the interface or
			// its namespace requires changing this string.
			return "AlteTra.Model.DeclarationDUCS.Editions.IListeRubriquesDucs";
		}

		/// <summary>
		/// Création d'une entité.
		/// </summary>
		public override UbiSerializableObject CreateObject(object parent)
		{
			// A null main manager is passed on, so this path also ends in the exception below.
			return CreateObject( parent, null);
		}
		
		/// <summary>
		/// Création d'une entité.
		/// </summary>
		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			// The model layer never builds entities. A concrete factory must override this, or
			// every creation call throws.
			throw new UbiException("Invalid call on model layer");
		}
		
		private void ConstructorUserCode()
		{
		}
		}
}
