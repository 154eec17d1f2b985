/*
 * Describes the person record stored in table "Personne" to the metamodel, as an abstract model.
 * The constructor defines a code, names, civility, sex and an address found through
 * IPersonneAdresse. It also builds the IdxByNom index over Nom, Prenom and Code, and makes Code a
 * secondary key. Only Nom, Prenom and Civilite are registered for GDPR.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Expressions;

using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using System.Resources;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Outils
{
	/// <summary>
	/// User model class
	/// </summary>
	[Serializable]
	public abstract class PersonneModel : PaieTransactableModel
	{
        /// <summary>
        /// Metamodel Constructor 
        /// </summary>
		protected PersonneModel(UbiBaseWorld world, Type type) : this(world, type,"IPersonne","Personne") { IsAbstract = true; }
		/// <summary>
		/// Properties are created first because the index, the secondary key and the GDPR
		/// registration that follow all take these fields as input.
		/// </summary>
		protected PersonneModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type,name,externalName) 
		{
			CodeProperty = new UbiProperty(this,"Code",UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User),129);
			NomProperty = new UbiProperty(this,"Nom",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User),1);
			PrenomProperty = new UbiProperty(this,"Prenom",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			// Civilite and Sexe take their values from C# enums, CiviliteEnum and SexeEnum,
			// through UbiCSharpEnum domains.
			CiviliteProperty = new UbiProperty(this,"Civilite",UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.CiviliteEnum), false),1);
			SexeProperty = new UbiProperty(this,"Sexe",UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.SexeEnum), false),259); SexeProperty.SetIsResult(); 
			// Adresse is not stored on this record: it is resolved through the IdxPersonne index
			// of IPersonneAdresse, keyed by this person's InstanceId. The thunk names that model
			// by its registration key.
			AdresseProperty = new UbiProperty(this,"Adresse",new UbiDomainThunk("AlteTra.Model.Outils.IPersonneAdresse"),"IPersonneAdresse.IdxPersonne(InstanceId)",261);
			// The index covers Nom, Prenom and Code, in that order. Reordering the array changes
			// the key the index is built on.
			IdxByNomIndex = new UbiIndex(this, "IdxByNom", new UbiProperty[]{NomProperty, PrenomProperty, CodeProperty}, true, true, "", true);
			
			// Declares Code as a secondary key of the person record.
			MakeSecondaryKey(new UbiProperty[]{CodeProperty}, true);
			TableName = "Personne";
			CanHaveFactoryPatcher = false;
			// Must follow the property assignments, since the GDPR registration reads NomProperty,
			// PrenomProperty and CiviliteProperty.
			AddGdprProperties();
			
			ConstructorUserCode();
		}
		
		protected override void AddGdprProperties()
		{
			// The base entries come first. Code, Sexe and Adresse are not added here.
			base.AddGdprProperties();
			GdprProperties.Add(new GdprProperty(this.NomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.PrenomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.CiviliteProperty, GdprLevel.Level2));
		}
  
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty NomProperty;
        public readonly UbiProperty PrenomProperty;
        public readonly UbiProperty CiviliteProperty;
        public readonly UbiProperty SexeProperty;
        public readonly UbiProperty AdresseProperty;
        public readonly UbiIndex IdxByNomIndex;

        /// <summary>
        /// Returns a UbiList&lt;IPersonne&gt; with all 
        /// PersonneModel objects in the database
        /// </summary>
        public new UbiList<IPersonne> NewCollection() { return (UbiList<IPersonne>)base.NewCollection(); }
        /// <summary>
        /// Creates the typed UbiList&lt;IPersonne&gt; that the parameterless NewCollection casts
        /// to, forwarding every argument unchanged.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        { return new UbiList<IPersonne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly); }
        /// <summary>
        /// Must stay equal to the interface name that other models put in their thunk strings.
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Outils.IPersonne"; } 
  
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return AlteTra.Model.Outils.OutilsBaseStrings.ResourceManager;
		}
		

		/// <summary>
		/// This empty hook runs after the properties, keys and GDPR entries are set.
		/// </summary>
		private void ConstructorUserCode() {}
 }
}
