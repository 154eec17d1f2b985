/*
 * Describes the third-party record stored in table "Tiers" to the metamodel, as an abstract model.
 * The constructor defines a code, a company name, the Siret, Siren and Nic identifiers with stored
 * copies, and an INSEE commune code. It also defines two links resolved by index on this record's
 * InstanceId: one address from ITiersAdresse and a collection of ITiersContact entries. Code is
 * the secondary key, and the constructor registers no GDPR properties of its own.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Expressions;



using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using System.Resources;
using AlteTra.Model.Parametres;
using AlteTra.CalculsDADSU;
using System.Xml.Serialization;

namespace AlteTra.Model.Outils
{
	/// <summary>
	/// User model class
	/// </summary>
	[Serializable]
	public abstract class TiersModel : PaieTransactableModel
	{
        /// <summary>
        /// Metamodel Constructor 
        /// </summary>
		protected TiersModel(UbiBaseWorld world, Type type) : this(world, type,"ITiers","Tiers") { IsAbstract = true; }
		/// <summary>
		/// Every property is assigned here, because the fields are readonly and the secondary key
		/// below needs CodeProperty.
		/// </summary>
		protected TiersModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type,name,externalName) 
		{
			CodeProperty = new UbiProperty(this,"Code",UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User),129);
			RaisonSocialeProperty = new UbiProperty(this,"RaisonSociale",UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			// The maximum lengths of Siren and Nic, 9 and 5, add up to Siret's 14.
			SiretProperty = new UbiProperty(this,"Siret",UbiString.Domain.Make(14,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			// Siren, Nic, NicStocke and CodeInseeCommune are marked with SetIsResult; SirenStocke
			// is not.
			SirenProperty = new UbiProperty(this,"Siren",UbiString.Domain.Make(9,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true),2); SirenProperty.SetIsResult(); 
			NicProperty = new UbiProperty(this,"Nic",UbiString.Domain.Make(5,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true),2); NicProperty.SetIsResult(); 
			SirenStockeProperty = new UbiProperty(this,"SirenStocke",UbiString.Domain.Make(9,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true));
			NicStockeProperty = new UbiProperty(this,"NicStocke",UbiString.Domain.Make(5,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true)); NicStockeProperty.SetIsResult(); 
			CodeInseeCommuneProperty = new UbiProperty(this,"CodeInseeCommune",UbiString.Domain.Make(5,UbiString.Domain.CmpEnum.SameAsDbEngine,UbiString.Domain.CharConstraintEnum.User,false,true)); CodeInseeCommuneProperty.SetIsResult(); 
			// This address is resolved through the IdxTiers index of ITiersAdresse, keyed by
			// InstanceId; the thunk names that model by its registration key.
			AdresseProperty = new UbiProperty(this,"Adresse",new UbiDomainThunk("AlteTra.Model.Outils.ITiersAdresse"),"ITiersAdresse.IdxTiers(InstanceId)",261);
			// TiersContacts uses the collection domain, unlike Adresse, so it yields the several
			// ITiersContact entries that IdxTiers finds from this InstanceId.
			TiersContactsProperty = new UbiProperty(this,"TiersContacts",UbiCollection.DefaultDomain,"ITiersContact.IdxTiers(InstanceId,*)",4);
			
			// Code is the secondary key, as it is in PersonneModel.
			MakeSecondaryKey(new UbiProperty[]{CodeProperty}, true);
			TableName = "Tiers";
			CanHaveFactoryPatcher = false;
			
			ConstructorUserCode();
		}
        
        /// <summary>
        /// The Cst classes read the Name of these fields; for instance, CstTiers exposes
        /// SiretProperty.Name.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty RaisonSocialeProperty;
        public readonly UbiProperty SiretProperty;
        public readonly UbiProperty SirenProperty;
        public readonly UbiProperty NicProperty;
        public readonly UbiProperty SirenStockeProperty;
        public readonly UbiProperty NicStockeProperty;
        public readonly UbiProperty CodeInseeCommuneProperty;
        public readonly UbiProperty AdresseProperty;
        public readonly UbiProperty TiersContactsProperty;

        /// <summary>
        /// Returns a UbiList&lt;ITiers&gt; with all 
        /// TiersModel objects in the database
        /// </summary>
        public new UbiList<ITiers> NewCollection() { return (UbiList<ITiers>)base.NewCollection(); }
        /// <summary>
        /// Creates the typed UbiList&lt;ITiers&gt; that the parameterless NewCollection casts to,
        /// and passes the sort bits, restricting values and read-only flag through.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        { return new UbiList<ITiers>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly); }
        /// <summary>
        /// This key must match the interface name used in the thunks of other models, such as
        /// "AlteTra.Model.Outils.ITiers".
        /// </summary>
        protected override string GetDefaultRegistrationKey() { return "AlteTra.Model.Outils.ITiers"; } 
  
		/// <summary>
		/// Resource strings come from the same OutilsBaseStrings used by the address and person
		/// models.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return AlteTra.Model.Outils.OutilsBaseStrings.ResourceManager;
		}

        /// <summary>
        /// This empty hook runs last in the constructor, after the table name and the secondary key
        /// are set.
        /// </summary>
        private void ConstructorUserCode() {}
 }
}
