using System;
using System.CodeDom.Compiler;
using System.Resources;
using Valdera;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDSIJ
{
	#region Documentation technique
	/// <summary>
	/// Stockage des données DSIJ de chaque Salarié pour un Calcul Définitif
	/// </summary>
	#endregion
	
	[Serializable()]
	public abstract partial class DSIJSalarieModel : AlteTra.Model.Main.PaieTransactableModel
	{
		#region Documentation technique
		/// <summary>
		/// Flag pour la property NoSS
		/// </summary>
		#endregion		
		public readonly UbiProperty NoSSProperty;
		#region Documentation technique
		/// <summary>
		/// Attribut en primary key
		/// Flag pour la property IdDSIJ
		/// </summary>
		#endregion		
		public readonly UbiProperty IdDSIJProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property Code
		/// </summary>
		#endregion		
		public readonly UbiProperty CodeProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property NomVoie
		/// </summary>
		#endregion		
		public readonly UbiProperty NomVoieProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property MentionDistribution
		/// </summary>
		#endregion		
		public readonly UbiProperty MentionDistributionProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property NomPays
		/// </summary>
		#endregion		
		public readonly UbiProperty NomPaysProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property Civilite
		/// </summary>
		#endregion		
		public readonly UbiProperty CiviliteProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property NomUsage
		/// </summary>
		#endregion		
		public readonly UbiProperty NomUsageProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property Prenom
		/// </summary>
		#endregion		
		public readonly UbiProperty PrenomProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property NomFamille
		/// </summary>
		#endregion		
		public readonly UbiProperty NomFamilleProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property AttributProf
		/// </summary>
		#endregion		
		public readonly UbiProperty AttributProfProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property DateNaissanceEnfant
		/// </summary>
		#endregion		
		public readonly UbiProperty DateNaissanceEnfantProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property StatutActivite
		/// </summary>
		#endregion		
		public readonly UbiProperty StatutActiviteProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property DateEmbauche
		/// </summary>
		#endregion		
		public readonly UbiProperty DateEmbaucheProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property CodePostal
		/// </summary>
		#endregion		
		public readonly UbiProperty CodePostalProperty;
		#region Documentation technique
		/// <summary>
		/// Flag pour la property Ville
		/// </summary>
		#endregion		
		public readonly UbiProperty VilleProperty;
		#region Documentation technique
		/// <summary>
		/// Avec Inverse Idx DSIJ
		/// Flag pour la property DSIJ
		/// </summary>
		#endregion		
		public readonly UbiProperty DSIJProperty;

		#region Documentation technique
		/// <summary>
		/// Constructeur
		/// </summary>
		#endregion
		protected DSIJSalarieModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "DSIJSalarie")
		{
			// Each property domain is fixed here. The string domains pass a maximum length as
			// their first argument, so NoSS and Code take at most 15 characters, the name and
			// address fields 100, and CodePostal 10. Changing a length alters what the model
			// accepts for values already stored in the DSIJSalarie table.
			NoSSProperty = new UbiProperty(this, "NoSS", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			// IdDSIJ is the only property flagged Mandatory apart from DSIJ. The secondary key and
			// the DSIJ inverse index below both depend on it, so a record without it cannot be
			// linked to its declaration.
			IdDSIJProperty = new UbiProperty(this, "IdDSIJ", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			NomVoieProperty = new UbiProperty(this, "NomVoie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			MentionDistributionProperty = new UbiProperty(this, "MentionDistribution", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			NomPaysProperty = new UbiProperty(this, "NomPays", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			CiviliteProperty = new UbiProperty(this, "Civilite", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			NomUsageProperty = new UbiProperty(this, "NomUsage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			NomFamilleProperty = new UbiProperty(this, "NomFamille", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			AttributProfProperty = new UbiProperty(this, "AttributProf", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			// DateNaissanceEnfant and DateEmbauche use the default date domain rather than a
			// string domain, so they carry no length limit.
			DateNaissanceEnfantProperty = new UbiProperty(this, "DateNaissanceEnfant", UbiDate.DefaultDomain);
			StatutActiviteProperty = new UbiProperty(this, "StatutActivite", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			DateEmbaucheProperty = new UbiProperty(this, "DateEmbauche", UbiDate.DefaultDomain);
			CodePostalProperty = new UbiProperty(this, "CodePostal", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			VilleProperty = new UbiProperty(this, "Ville", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.AlphaNum, false, true));
			// DSIJ is resolved by name through a thunk, so the IDSIJ type does not need to be
			// registered when this constructor runs. The expression names IdDSIJ as the key used
			// to find the parent declaration's primary key. Because it is an inverse index, the
			// parent reaches its employee rows through this property.
			DSIJProperty = new UbiProperty(this, "DSIJ", new UbiDomainThunk("AlteTra.Model.DeclarationDSIJ.IDSIJ"), "IDSIJ.IdxPrimaryKey(IdDSIJ)", UbiProperty.Flags.InverseIdx | UbiProperty.Flags.Mandatory);
			// The secondary key is built on IdDSIJ alone, so it must run after IdDSIJProperty has
			// been assigned just above. Moving this call earlier would pass a null property.
			this.MakeSecondaryKey(new UbiProperty[]{this.IdDSIJProperty}, true);
			// IdDSIJ is declared as referring to InstanceId on IPaieTransactable, so its value has
			// to be an existing transactable instance id and not an arbitrary Guid.
			IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
			// TableName repeats the store name passed to the base constructor. Both have to stay
			// equal, or the model would map to a table other than the one it registers under.
			TableName= "DSIJSalarie";
			// The user-code hook runs last, so any code placed in it can rely on every property,
			// the key and the table name already being set.
			_constructorUserCode();
		}
#pragma warning disable 108
		#region Documentation technique
		/// <summary>
		/// Création d'une collection de IDSIJSalarie
		/// </summary>
		#endregion		
		public UbiList<IDSIJSalarie> NewCollection()
		{
			// The cast succeeds only because the overload below builds a UbiList of IDSIJSalarie.
			// If either one changes its element type, this cast will fail at run time.
			return (UbiList<IDSIJSalarie>)base.NewCollection();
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
			return new UbiList<IDSIJSalarie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);		
		}
	
		#region Documentation technique
		/// <summary>
		/// Rend la clef de la version prototype enregistrée dans le 'World'
		/// </summary>
		#endregion
		protected override string GetDefaultRegistrationKey()
		{
			 // This key must match the interface name used by other models, such as in the IDSIJ
			 // thunk pattern. Lookups of the prototype in the World go through this exact string.
			 return "AlteTra.Model.DeclarationDSIJ.IDSIJSalarie";
		}

		#region Documentation technique
		/// <summary>
		/// Conservé pour rétro-compatibilité des dll, ne charge plus la RM dans le store
		/// </summary>
		#endregion
		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSIJBaseStrings.ResourceManager;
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
