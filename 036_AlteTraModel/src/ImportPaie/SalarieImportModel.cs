using System;
using System.CodeDom.Compiler;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using static Valdera.Kernel.Core.UbiString;
using Valdera;

namespace AlteTra.Model.ImportPaie
{
	#region Documentation technique
	/// <summary>
	/// Classe Mère des Salariés pour les Import Paie
	/// </summary>
	#endregion
	[Serializable()]
	public abstract partial class SalarieImportModel : DonneeImportModel
	{
		#region Documentation technique
		/// <summary>
		/// Code
		/// Flag pour la property Code
		/// </summary>
		#endregion		
		public readonly UbiProperty CodeProperty;
		#region Documentation technique
		/// <summary>
		/// Civilité
		/// Flag pour la property Civilite
		/// </summary>
		#endregion		
		public readonly UbiProperty CiviliteProperty;
		#region Documentation technique
		/// <summary>
		/// Nom du salarié
		/// Flag pour la property Nom
		/// </summary>
		#endregion		
		public readonly UbiProperty NomProperty;
		#region Documentation technique
		/// <summary>
		/// Prénom du salarié
		/// Flag pour la property Prenom
		/// </summary>
		#endregion		
		public readonly UbiProperty PrenomProperty;
		#region Documentation technique
		/// <summary>
		/// Situation familiale du salarié.
		/// Flag pour la property CodeSituationFamiliale
		/// </summary>
		#endregion		
		public readonly UbiProperty CodeSituationFamilialeProperty;
		#region Documentation technique
		/// <summary>
		/// Nom de naissance
		/// Flag pour la property NomNaissance
		/// </summary>
		#endregion		
		public readonly UbiProperty NomNaissanceProperty;
		#region Documentation technique
		/// <summary>
		/// Nom marital
		/// Flag pour la property NomMarital
		/// </summary>
		#endregion		
		public readonly UbiProperty NomMaritalProperty;
		#region Documentation technique
		/// <summary>
		/// Nom d'usage
		/// Flag pour la property NomUsage
		/// </summary>
		#endregion		
		public readonly UbiProperty NomUsageProperty;
		#region Documentation technique
		/// <summary>
		/// Surnom salarié
		/// Flag pour la property Surnom
		/// </summary>
		#endregion		
		public readonly UbiProperty SurnomProperty;
		#region Documentation technique
		/// <summary>
		/// Numero de Sécurité Sociale
		/// Flag pour la property NoSS
		/// </summary>
		#endregion		
		public readonly UbiProperty NoSSProperty;
		#region Documentation technique
		/// <summary>
		/// Date de naissance
		/// Flag pour la property DateNaissance
		/// </summary>
		#endregion		
		public readonly UbiProperty DateNaissanceProperty;
		#region Documentation technique
		/// <summary>
		/// Nationalité : Code pays de nationalité
		/// Flag pour la property CodePaysNationalite
		/// </summary>
		#endregion		
		public readonly UbiProperty CodePaysNationaliteProperty;
		#region Documentation technique
		/// <summary>
		/// Commune de naissance
		/// Flag pour la property CommuneNaissance
		/// </summary>
		#endregion		
		public readonly UbiProperty CommuneNaissanceProperty;
		#region Documentation technique
		/// <summary>
		/// Département de naissance
		/// Flag pour la property DepartementNaissance
		/// </summary>
		#endregion		
		public readonly UbiProperty DepartementNaissanceProperty;
		#region Documentation technique
		/// <summary>
		/// Code Convention collective
		/// Flag pour la property CodeConventionCollective
		/// </summary>
		#endregion		
		public readonly UbiProperty CodeConventionCollectiveProperty;
		#region Documentation technique
		/// <summary>
		/// Code établissement
		/// Flag pour la property CodeEtablissement
		/// </summary>
		#endregion		
		public readonly UbiProperty CodeEtablissementProperty;
		#region Documentation technique
		/// <summary>
		/// Code statut : OUVRIER, EMPLOYE, TECHNICIEN, INGENIEUR, CADRE, AGENT
		/// Flag pour la property CodeStatutConventionnel
		/// </summary>
		#endregion		
		public readonly UbiProperty CodeStatutConventionnelProperty;
		#region Documentation technique
		/// <summary>
		/// Date d'entrée
		/// Flag pour la property DateEntree
		/// </summary>
		#endregion		
		public readonly UbiProperty DateEntreeProperty;
		#region Documentation technique
		/// <summary>
		/// Prénom d'usage
		/// Flag pour la property PrenomUsage
		/// </summary>
		#endregion		
		public readonly UbiProperty PrenomUsageProperty;
		#region Documentation technique
		/// <summary>
		/// Code Pays de naissance.
		/// Flag pour la property CodePaysNaissance
		/// </summary>
		#endregion		
		public readonly UbiProperty CodePaysNaissanceProperty;

		#region Documentation technique
		/// <summary>
		/// Constructeur
		/// </summary>
		#endregion
		protected SalarieImportModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "SalarieImport")
		{
			// Unlike the DSIJ model, nothing here is Mandatory and no key is declared. An imported
			// row may therefore arrive with any field empty, and later steps must not assume that
			// Code or NoSS is present.
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			// Civilite is an enum domain built on CiviliteEnum, while DSIJSalarie stores Civilite
			// as a 15-character string. Copying between the two needs an explicit conversion in
			// each direction.
			CiviliteProperty = new UbiProperty(this, "Civilite", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.CiviliteEnum), true));
			NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			CodeSituationFamilialeProperty = new UbiProperty(this, "CodeSituationFamiliale", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			NomNaissanceProperty = new UbiProperty(this, "NomNaissance", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			NomMaritalProperty = new UbiProperty(this, "NomMarital", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			NomUsageProperty = new UbiProperty(this, "NomUsage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			SurnomProperty = new UbiProperty(this, "Surnom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			// NoSS has the same 15-character limit here as in DSIJSalarie, so a value accepted on
			// import also fits the declaration field.
			NoSSProperty = new UbiProperty(this, "NoSS", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			DateNaissanceProperty = new UbiProperty(this, "DateNaissance", UbiDate.DefaultDomain);
			CodePaysNationaliteProperty = new UbiProperty(this, "CodePaysNationalite", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			CommuneNaissanceProperty = new UbiProperty(this, "CommuneNaissance", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			// DepartementNaissance allows only 10 characters, while the other codes allow 15.
			DepartementNaissanceProperty = new UbiProperty(this, "DepartementNaissance", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			CodeConventionCollectiveProperty = new UbiProperty(this, "CodeConventionCollective", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			// The property documentation lists the expected statuses. The domain itself accepts
			// any alphanumeric text up to 15 characters and does not restrict it to those values.
			CodeStatutConventionnelProperty = new UbiProperty(this, "CodeStatutConventionnel", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			DateEntreeProperty = new UbiProperty(this, "DateEntree", UbiDate.DefaultDomain);
			PrenomUsageProperty = new UbiProperty(this, "PrenomUsage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			CodePaysNaissanceProperty = new UbiProperty(this, "CodePaysNaissance", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			// The table name must stay equal to the store name passed to the base constructor.
			TableName= "SalarieImport";
			_constructorUserCode();
		}
#pragma warning disable 108
		#region Documentation technique
		/// <summary>
		/// Création d'une collection de ISalarieImport
		/// </summary>
		#endregion		
		public UbiList<ISalarieImport> NewCollection()
		{
			// The cast holds only while the contents overload returns a UbiList of ISalarieImport.
			return (UbiList<ISalarieImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
#pragma warning restore 108


		#region Documentation technique
		/// <summary>
		/// Creation d'une collection Ubikit à partir d'un jeu d'objets existants.
		/// </summary>
		#endregion
		public override UbiCollection NewCollection(object[] contents
				, UbiExpression[] sortExpressions
				, int sortBits
				, object[] restrictingValues
				, bool readOnly)
		{
			return new UbiList<ISalarieImport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);		
		}
	
		#region Documentation technique
		/// <summary>
		/// Rend la clef de la version prototype enregistrée dans le 'World'
		/// </summary>
		#endregion
		protected override string GetDefaultRegistrationKey()
		{
			 // This key has to match the interface name used to register and look up the prototype
			 // in the World.
			 return "AlteTra.Model.ImportPaie.ISalarieImport";
		}

		#region Documentation technique
		/// <summary>
		/// Conservé pour rétro-compatibilité des dll, ne charge plus la RM dans le store
		/// </summary>
		#endregion
		public override ResourceManager GetResourceManager()
		{
			return ImportPaieBaseStrings.ResourceManager;
		}
		
		
		#region Documentation technique
		/// <summary>
		/// Méthode privée pour le code utilisateur du constructeur
		/// </summary>
		#endregion
		private void _constructorUserCode()
		{ 
		}		
		
	}
}
