/*
 * Describes the address record stored in table "Adresse" to the metamodel, as an abstract model
 * derived from PaieTransactableModel. The constructor creates one UbiProperty per field, then
 * registers the stored fields for GDPR, then runs an empty user hook; that order matters because
 * AddGdprProperties reads the property fields. Pays is not a column of its own: it is found
 * through IPays's primary key using the IdPays value. When the stored metamodel is older than 22,
 * UserDefinedSchemaPatch rewrites NumeroVoie on every address from Numero, BisTer and Adresse
 * inside one transaction.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;

using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using System.Resources;
using AlteTra.Model.InfosGlobales;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Outils
{
	/// <summary>
	/// User model class
	/// </summary>
	[Serializable]
	public abstract class AdresseModel : PaieTransactableModel
	{
        /// <summary>
        /// Metamodel Constructor 
        /// </summary>
		protected AdresseModel(UbiBaseWorld world, Type type) : this(world, type,"IAdresse","Adresse") { IsAbstract = true; }
		/// <summary>
		/// The readonly property fields below can only be assigned here, so every property of the
		/// model must be created in this constructor.
		/// </summary>
		protected AdresseModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type,name,externalName) 
		{
			AdresseProperty = new UbiProperty(this,"Adresse",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			ComplementProperty = new UbiProperty(this,"Complement",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			CodePostalProperty = new UbiProperty(this,"CodePostal",UbiString.Domain.Make(10,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			VilleProperty = new UbiProperty(this,"Ville",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			// CodePays is the only string field here that takes an extra numeric argument and is
			// marked with SetIsResult.
			CodePaysProperty = new UbiProperty(this,"CodePays",UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true),258); CodePaysProperty.SetIsResult(); 
			Telephone1Property = new UbiProperty(this,"Telephone1",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			Telephone2Property = new UbiProperty(this,"Telephone2",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			FaxProperty = new UbiProperty(this,"Fax",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			EmailProperty = new UbiProperty(this,"Email",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			SiteInternetProperty = new UbiProperty(this,"SiteInternet",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			BureauDistributeurProperty = new UbiProperty(this,"BureauDistributeur",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			CodeHexacleProperty = new UbiProperty(this,"CodeHexacle",UbiString.Domain.Make(10,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			CodeInseeCommuneProperty = new UbiProperty(this,"CodeInseeCommune",UbiString.Domain.Make(5,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			NumeroProperty = new UbiProperty(this,"Numero",UbiString.Domain.Make(4,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			// BisTer takes its values from BisTerEnum; the schema patch below treats
			// BisTerEnum.Aucun as having nothing to append.
			BisTerProperty = new UbiProperty(this,"BisTer",UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.BisTerEnum), false),1);
			IdPaysProperty = new UbiProperty(this,"IdPays",UbiGuid.NullableDomain);
			NumeroVoieProperty = new UbiProperty(this,"NumeroVoie",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			CodeDistributionEtrangerProperty = new UbiProperty(this,"CodeDistributionEtranger",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			// The referenced model is named by string through a UbiDomainThunk, and that string
			// must match IPays's registration key. The expression looks Pays up through
			// IPays.IdxPrimaryKey, keyed by this address's IdPays.
			PaysProperty = new UbiProperty(this,"Pays",new UbiDomainThunk("AlteTra.Model.InfosGlobales.IPays"),"IPays.IdxPrimaryKey(IdPays)",256);
			// Declares that IdPays holds an InstanceId of IPaieTransactable, so IdPays is set up
			// as a reference and not as a bare Guid.
			IdPaysProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
			
			TableName = "Adresse";
			CanHaveFactoryPatcher = false;
			// Must come after every property is created, since AddGdprProperties reads the fields.
			// It is virtual, so an override in a subclass runs before that subclass's own
			// constructor body.
			AddGdprProperties();
			
			// ConstructorUserCode is empty here; it runs last, so any code added to it sees every
			// property and the table name already set.
			ConstructorUserCode();
		}
		
		protected override void AddGdprProperties()
		{
			// The base entries are added first, so the inherited GDPR properties come before this
			// model's own.
			base.AddGdprProperties();
			// Every property of this model is registered at GdprLevel.Level2 except Pays, which is
			// looked up through IdPays.
			GdprProperties.Add(new GdprProperty(this.AdresseProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.ComplementProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.CodePostalProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.VilleProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.CodePaysProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.Telephone1Property, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.Telephone2Property, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.FaxProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.EmailProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.SiteInternetProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.BureauDistributeurProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.CodeHexacleProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.CodeInseeCommuneProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.NumeroProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.BisTerProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.IdPaysProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.NumeroVoieProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.CodeDistributionEtrangerProperty, GdprLevel.Level2));
		}
  
        /// <summary>
        /// Other classes read these fields, for instance CstAdresse reads their Name to get the
        /// property names.
        /// </summary>
        public readonly UbiProperty AdresseProperty;
        public readonly UbiProperty ComplementProperty;
        public readonly UbiProperty CodePostalProperty;
        public readonly UbiProperty VilleProperty;
        public readonly UbiProperty CodePaysProperty;
        public readonly UbiProperty Telephone1Property;
        public readonly UbiProperty Telephone2Property;
        public readonly UbiProperty FaxProperty;
        public readonly UbiProperty EmailProperty;
        public readonly UbiProperty SiteInternetProperty;
        public readonly UbiProperty BureauDistributeurProperty;
        public readonly UbiProperty CodeHexacleProperty;
        public readonly UbiProperty CodeInseeCommuneProperty;
        public readonly UbiProperty NumeroProperty;
        public readonly UbiProperty BisTerProperty;
        public readonly UbiProperty IdPaysProperty;
        public readonly UbiProperty NumeroVoieProperty;
        public readonly UbiProperty CodeDistributionEtrangerProperty;
        public readonly UbiProperty PaysProperty;

        /// <summary>
        /// Returns a UbiList&lt;IAdresse&gt; with all 
        /// AdresseModel objects in the database
        /// </summary>
        public new UbiList<IAdresse> NewCollection() { return (UbiList<IAdresse>)base.NewCollection(); }
        /// <summary>
        /// Builds the typed UbiList&lt;IAdresse&gt; that the cast in the parameterless
        /// NewCollection expects, and passes the sort, restriction and read-only arguments through
        /// unchanged.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        { return new UbiList<IAdresse>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly); }
        /// <summary>
        /// Other models name this model in their thunk strings, so this key must stay equal to the
        /// interface name.
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Outils.IAdresse"; } 
  
		/// <summary>
		/// The Outils models shown here, Adresse, Personne and Tiers, all use the same
		/// OutilsBaseStrings resources.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return AlteTra.Model.Outils.OutilsBaseStrings.ResourceManager;
		}
		
		protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
		{
			// Only a stored metamodel version below the world's current version asks for a patch.
			// For example, stored 21 against current 23 gives true, while equal versions give
			// false.
			return fromInfo.VelnefenMetaModelVersion < this.WorldObject.VelnefenMetaModelVersion;
		}
		
		protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
		{
			// The base patch runs first, so its SQL commands are added before this model's data
			// rewrite.
			base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
			// This is a narrower test than the one in DefinesUserDefinedSchemaPatch. A database
			// stored at 22 still gets the base patch when the world is at 23, but its addresses
			// are left as they are.
			if(fromInfo.VelnefenMetaModelVersion < 22)
			{
				// All the rewritten addresses share one transaction on cache.MainManager, and
				// scope.Commit is reached only after the loop ends. The cast on the next line
				// throws InvalidCastException if the manager is not an IPaieMainManager.
				using(UbiTransactionScope scope=new UbiTransactionScope(cache.MainManager))
				{
					foreach (IAdresse adresse in ((IPaieMainManager)cache.MainManager).OutilsManager.GetAllAdresses())
					{
						// NumeroVoie is reset first, so it is rebuilt from scratch and any earlier
						// content is dropped.
						adresse.NumeroVoie = null;
						if(!string.IsNullOrEmpty(adresse.Numero))
						{
							adresse.NumeroVoie = adresse.Numero.Trim();
						}
						if(adresse.BisTer != BisTerEnum.Aucun)
						{
							// string.Format writes the enum's name. If Numero was empty,
							// NumeroVoie is still null here, and null plus text gives the text
							// alone, so the result starts with a space.
							adresse.NumeroVoie += string.Format(" {0}", adresse.BisTer);
						}
						if(!string.IsNullOrEmpty(adresse.NumeroVoie))
						{
							// Example: Numero " 12 " and a BisTer value B give "12 B", then
							// Adresse "rue X" makes NumeroVoie "12 B rue X".
							adresse.NumeroVoie = adresse.NumeroVoie + " " + adresse.Adresse;
						}
						else
						{
							// With no number and no suffix, NumeroVoie is just Adresse. If Adresse
							// is also null, null += null leaves an empty string.
							adresse.NumeroVoie += adresse.Adresse;
						}
					}
					
					scope.Commit();
				}
			}
		}
		

		private void ConstructorUserCode() {}
 }
}
