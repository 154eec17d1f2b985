/*
 * Exposes a social contract business object whose fields are read and written through
 * model-defined properties, with most descriptive fields resolved in two layers. Each such field
 * has a public property that goes through a private ...Implementation accessor, plus a
 * ...Stocke(e) property that reads and writes the persisted model value. The accessor returns the
 * stored value when it is not null, and otherwise reads the same public property on the contract
 * returned by GetContratSocialAncetre. That ancestor exists only when the instance is an
 * ISalariePosteContratSocial, in which case it is its DossierContratSocial. The nested Factory
 * refuses direct instantiation. Its FactoryContext registers rules that let Organisme, Reference
 * and the two delegate codes be edited only on DossierContratSocialObject instances.
 */
using System;
using System.Security;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Velnefen.Main;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.CalculsDADSU;

namespace AlteTra.Velnefen.Dossier
{
	/// <summary>
	/// ContratSocialObject metier class.
	/// </summary>
	[Serializable]
	public abstract class ContratSocialObject : PaieObject, IContratSocial
	{
		#region Constructeur

		/// <summary>
		/// ContratSocialObject constructor.
		/// </summary>
		protected ContratSocialObject(ContratSocialModel model, UbiMainManager mainManager) : base(model, mainManager) { ConstructorUserCode(); }

		#endregion
    
	    #region Accesseurs

		/// <summary>
		/// Every accessor below takes its property descriptors from the factory seen as a
		/// ContratSocialModel. The cast assumes the object's factory derives from that model, as
		/// the nested Factory does.
		/// </summary>
		private ContratSocialModel Model
		{
			get { return (ContratSocialModel)GetFactory(); }
		}

		/// <summary>
		/// Gives the factory's context typed as the nested FactoryContext, which is where the
		/// editability rules are registered.
		/// </summary>
		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext)GetFactory().Context; }
		}

	    #endregion

		#region Implémentation de l'interface

        /// <summary>
        /// CodeOptionRetenue
        /// </summary>
	    public string CodeOptionRetenue
	    {
            // Reads the effective value, which is the stored one or the ancestor's when nothing is
            // stored. Writing always stores on this object, and writing null clears the stored
            // value so the property inherits again.
            get { return CodeOptionRetenueImplementation; }
            set { CodeOptionRetenueImplementation = value; }
	    }
    
        /// <summary>
        /// CodeOptionRetenue
        /// </summary>
	    public string CodeOptionRetenueStocke
	    {
            // Raw persisted value with no inheritance. A null here is what makes the public
            // CodeOptionRetenue fall back to the ancestor.
            get { return StringPropertyValue(Model.CodeOptionRetenueStockeProperty); }
            set { SetStringPropertyValue(Model.CodeOptionRetenueStockeProperty, value); }
	    }
    
        /// <summary>
        /// CodePopulationRattachement
        /// </summary>
	    public string CodePopulationRattachement
	    {
            get { return CodePopulationRattachementImplementation; }
            set { CodePopulationRattachementImplementation = value; }
	    }
    
        /// <summary>
        /// CodePopulationRattachement
        /// </summary>
	    public string CodePopulationRattachementStocke
	    {
            // Reading this instead of CodePopulationRattachement tells whether the value is set on
            // this object or only inherited.
            get { return StringPropertyValue(Model.CodePopulationRattachementStockeProperty); }
            set { SetStringPropertyValue(Model.CodePopulationRattachementStockeProperty, value); }
	    }
    
        /// <summary>
        /// Date affiliation.
        /// </summary>
	    public UbiDate DateAffiliation
	    {
            // Dates follow the same rule: a null stored date means the ancestor's date is used.
            get { return DateAffiliationImplementation; }
            set { DateAffiliationImplementation = value; }
	    }
    
        /// <summary>
        /// Date affiliation.
        /// </summary>
	    public UbiDate DateAffiliationStockee
	    {
            get { return DatePropertyValue(Model.DateAffiliationStockeeProperty); }
            set { SetDatePropertyValue(Model.DateAffiliationStockeeProperty, value); }
	    }
    
        /// <summary>
        /// Date de résiliation.
        /// </summary>
	    public UbiDate DateResiliation
	    {
            get { return DateResiliationImplementation; }
            set { DateResiliationImplementation = value; }
	    }
    
        /// <summary>
        /// Date de résiliation.
        /// </summary>
	    public UbiDate DateResiliationStockee
	    {
            get { return DatePropertyValue(Model.DateResiliationStockeeProperty); }
            set { SetDatePropertyValue(Model.DateResiliationStockeeProperty, value); }
	    }
    
        /// <summary>
        /// IdOrganisme
        /// </summary>
	    public Guid? IdOrganisme
	    {
            // A null stored id falls back to the ancestor's IdOrganisme. This is separate from
            // Organisme, which is read straight from the model with no fallback.
            get { return IdOrganismeImplementation; }
            set { IdOrganismeImplementation = value; }
	    }
    
        /// <summary>
        /// Intitulé.
        /// </summary>
	    public string Intitule
	    {
            get { return IntituleImplementation; }
            set { IntituleImplementation = value; }
	    }
    
        /// <summary>
        /// Intitulé.
        /// </summary>
	    public string IntituleStocke
	    {
            get { return StringPropertyValue(Model.IntituleStockeProperty); }
            set { SetStringPropertyValue(Model.IntituleStockeProperty, value); }
	    }
    
        /// <summary>
        /// Reference
        /// </summary>
	    public string Reference
	    {
            get { return ReferenceImplementation; }
            set { ReferenceImplementation = value; }
	    }
    
        /// <summary>
        /// Reference
        /// </summary>
	    public string ReferenceStockee
	    {
            get { return StringPropertyValue(Model.ReferenceStockeeProperty); }
            set { SetStringPropertyValue(Model.ReferenceStockeeProperty, value); }
	    }
    
        /// <summary>
        /// IdOrganisme
        /// </summary>
	    public Guid? IdOrganismeStocke
	    {
            get { return NullableGuidPropertyValue(Model.IdOrganismeStockeProperty); }
            // Goes through SetGuidPropertyValue with a nullable value, so assigning null clears
            // the stored id and IdOrganisme inherits again.
            set { SetGuidPropertyValue(Model.IdOrganismeStockeProperty, value); }
	    }

	    /// <summary>
	    /// Reads the model's CodeDelegataireDeGestion property itself rather than its stored
	    /// counterpart, with no ancestor fallback.
	    /// </summary>
	    private string CodeDelegataireDeGestionDataAccess
	    {
	        get { return StringPropertyValue(Model.CodeDelegataireDeGestionProperty); }
	        set { SetStringPropertyValue(Model.CodeDelegataireDeGestionProperty, value); }
	    }

	    /// <summary>
        /// Délégataire de gestion.
        /// </summary>
	    public string CodeDelegataireDeGestion
	    {
	        get { return CodeDelegataireDeGestionImplementation; }
            set { CodeDelegataireDeGestionImplementation = value; }
	    }
    
        /// <summary>
        /// Délégataire de gestion.
        /// </summary>
	    public string CodeDelegataireDeGestionStocke
	    {
            get { return StringPropertyValue(Model.CodeDelegataireDeGestionStockeProperty); }
            set { SetStringPropertyValue(Model.CodeDelegataireDeGestionStockeProperty, value); }
	    }
    
        /// <summary>
        /// NePasDeclarer
        /// </summary>
	    public bool NePasDeclarer
	    {
            // Unlike the paired fields, this flag is read straight from the model and is never
            // taken from the ancestor.
            get { return BooleanPropertyValue(Model.NePasDeclarerProperty); }
            set { SetBooleanPropertyValue(Model.NePasDeclarerProperty, value); }
	    }
    
        /// <summary>
        /// ReferenceDSN
        /// </summary>
	    public string ReferenceDSNStockee
	    {
            get { return StringPropertyValue(Model.ReferenceDSNStockeeProperty); }
            set { SetStringPropertyValue(Model.ReferenceDSNStockeeProperty, value); }
	    }
    
        /// <summary>
        /// ReferenceDSN
        /// </summary>
	    public string ReferenceDSN
	    {
            // Resolved from ReferenceDSNStockee and then from the ancestor's ReferenceDSN,
            // independently of Reference.
            get { return ReferenceDSNImplementation; }
            set { ReferenceDSNImplementation = value; }
	    }
    
        /// <summary>
        /// CodePopulationRattachementDSN
        /// </summary>
	    public string CodePopulationRattachementDSN
	    {
            get { return CodePopulationRattachementDSNImplementation; }
            set { CodePopulationRattachementDSNImplementation = value; }
	    }
    
        /// <summary>
        /// CodePopulationRattachementDSN
        /// </summary>
	    public string CodePopulationRattachementDSNStocke
	    {
            get { return StringPropertyValue(Model.CodePopulationRattachementDSNStockeProperty); }
            set { SetStringPropertyValue(Model.CodePopulationRattachementDSNStockeProperty, value); }
	    }
    
        /// <summary>
        /// CodeOptionRetenueDSN
        /// </summary>
	    public string CodeOptionRetenueDSN
	    {
            get { return CodeOptionRetenueDSNImplementation; }
            set { CodeOptionRetenueDSNImplementation = value; }
	    }
    
        /// <summary>
        /// CodeOptionRetenueDSN
        /// </summary>
	    public string CodeOptionRetenueDSNStocke
	    {
            get { return StringPropertyValue(Model.CodeOptionRetenueDSNStockeProperty); }
            set { SetStringPropertyValue(Model.CodeOptionRetenueDSNStockeProperty, value); }
	    }

	    /// <summary>
	    /// Reads the model's CodeDelegataireDeGestionDSN property directly, with no stored-value
	    /// layer and no ancestor fallback.
	    /// </summary>
	    private string CodeDelegataireDeGestionDSNDataAccess
	    {
	        get { return StringPropertyValue(Model.CodeDelegataireDeGestionDSNProperty); }
	        set { SetStringPropertyValue(Model.CodeDelegataireDeGestionDSNProperty, value); }
	    }

	    /// <summary>
        /// CodeDelegataireDeGestionDSN
        /// </summary>
	    public string CodeDelegataireDeGestionDSN
	    {
	        get { return CodeDelegataireDeGestionDSNImplementation; }
            set { CodeDelegataireDeGestionDSNImplementation = value; }
	    }
    
        /// <summary>
        /// CodeDelegataireDeGestionDSN
        /// </summary>
	    public string CodeDelegataireDeGestionDSNStocke
	    {
            get { return StringPropertyValue(Model.CodeDelegataireDeGestionDSNStockeProperty); }
            set { SetStringPropertyValue(Model.CodeDelegataireDeGestionDSNStockeProperty, value); }
	    }
    
        /// <summary>
        /// NePasDeclarerDADSU
        /// </summary>
	    public bool NePasDeclarerDADSU
	    {
            // Like NePasDeclarer, this flag is stored per object and not inherited.
            get { return BooleanPropertyValue(Model.NePasDeclarerDADSUProperty); }
            set { SetBooleanPropertyValue(Model.NePasDeclarerDADSUProperty, value); }
	    }
    
        /// <summary>
        /// Organisme
        /// </summary>
	    public IOrganisme Organisme
	    {
            // Not inherited. Whether it may be edited is decided by the Saisissable rule
            // registered in FactoryContext.
            get { return (IOrganisme)GetPropertyValue(Model.OrganismeProperty); }
            set { SetPropertyValue(Model.OrganismeProperty, value); }
	    }
    
        /// <summary>
        /// CotisationsEtablissement
        /// </summary>
	    public UbiList<ICotisationEtablissement> CotisationsEtablissement
	    {
            // Getter only, so the list instance cannot be replaced through this property. Its
            // items are never taken from the ancestor.
            get { return (UbiList<ICotisationEtablissement> )CollectionPropertyValue(Model.CotisationsEtablissementProperty); }
	    }

	    #endregion

        /// <summary>
        /// Effectue une recherche dans l'index passé en paramètre.
        /// </summary>
        /// <returns></returns>
        public virtual ICotisationEtablissement GetFromCotisationsEtablissement(Guid? idContratSocial)
        {
            // Searches the cotisation model's index on contract id rather than this object's
            // CotisationsEtablissement list. The id matched is the argument, not this contract's
            // own id.
            var indexToSearch = World.DeclarationDSNModel.CotisationEtablissementModel.IdxIdContratSocialIndex;
            
            // When several cotisations share the id, only the first one the index yields is
            // returned.
            return (ICotisationEtablissement)indexToSearch.GetFirstThat(MainManagerObject, idContratSocial);
            
        }

        #region Factory

        /// <summary>
        /// ContratSocialModel factory class.
        /// </summary>
        [Serializable]
        public class Factory : ContratSocialModel
		{
			/// <summary>
			/// Factory constructor.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ContratSocialObject)) { }

			/// <summary>
			/// Refuse l'instanciation de la classe abstraite ContratSocialObject.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// ContratSocialObject is abstract, so this factory cannot build one and throws
				// UbiException instead.
				throw new UbiException("Can't create an instance of abstract class 'ContratSocialObject'");
			}

			/// <summary>
			/// FactoryContext base class.
			/// </summary>
			public abstract class FactoryContext : PaieObject.Factory.FactoryContext
			{
				/// <summary>
				/// FactoryContext constructor.
				/// </summary>
				protected FactoryContext(ContratSocialModel model) : base(model) { FactoryContextConstructorUserCode(); }
				/// <summary>Accès au modèle.</summary>
				public new ContratSocialModel Model { get { return (ContratSocialModel)base.Model; } }
				/// <summary>
				/// Runs when the context is constructed and attaches the Saisissable rule to four
				/// properties by name. The DSN delegate code reuses the same check as the plain
				/// delegate code, so both are editable or locked together.
				/// </summary>
				private void FactoryContextConstructorUserCode() 
				{
                    AjouteReglePropriete(ReglesPropriete.Saisissable, Model.OrganismeProperty.Name, OrganismeEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, Model.ReferenceProperty.Name, ReferenceEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, Model.CodeDelegataireDeGestionProperty.Name, CodeDelegataireDeGestionEstSaisissable);
                    AjouteReglePropriete(ReglesPropriete.Saisissable, Model.CodeDelegataireDeGestionDSNProperty.Name, CodeDelegataireDeGestionEstSaisissable);
                }

                /// <summary>
                /// Adapts the instance check to the rule signature by casting the transactable to
                /// ContratSocialObject. The cast throws InvalidCastException if the rule is ever
                /// evaluated on another type.
                /// </summary>
                private bool OrganismeEstSaisissable(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    var contratSocialObject = (ContratSocialObject)paieInstance;

                    return contratSocialObject.OrganismeEstSaisissable(errorContainer);
                }

                /// <summary>
                /// Same adapter pattern as above, forwarding to the Reference check.
                /// </summary>
                private bool ReferenceEstSaisissable(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    var contratSocialObject = (ContratSocialObject)paieInstance;

                    return contratSocialObject.ReferenceEstSaisissable(errorContainer);
                }

                /// <summary>
                /// Shared by both delegate code properties, so changing this check changes both
                /// rules at once.
                /// </summary>
                private bool CodeDelegataireDeGestionEstSaisissable(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    var contratSocialObject = (ContratSocialObject) paieInstance;

                    return contratSocialObject.CodeDelegataireDeGestionEstSaisissable(errorContainer);
                }
            }
		}

		#endregion

		#region UserCode

		private void ConstructorUserCode() { }

	    #region Propriétés

        /// <summary>
        /// Only null triggers inheritance, so a stored empty string wins over the ancestor.
        /// Example: a salary-post contract with no stored code, whose dossier contract stores "A",
        /// returns "A". After assigning "B" it returns "B", and assigning null clears the stored
        /// value so "A" shows again.
        /// </summary>
        private string CodeOptionRetenueImplementation
        {
            get
            {
                if (CodeOptionRetenueStocke != null)
                {
                    return CodeOptionRetenueStocke;
                }
                // The ancestor's public property is read, so its own fallback applies too. An
                // object that is not an ISalariePosteContratSocial has no ancestor, so the chain
                // ends there with its stored value or null.
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.CodeOptionRetenue;
            }
            set { CodeOptionRetenueStocke = value; }
        }

	    private string IntituleImplementation
	    {
	        get
	        {
                if (IntituleStocke != null)
                {
                    return IntituleStocke;
                }
                // Same rule written with the null-conditional operator: with no ancestor the
                // result is null.
                return GetContratSocialAncetre()?.Intitule;
            }
	        set { IntituleStocke = value; }
	    }

        private UbiDate DateAffiliationImplementation
        {
            get
            {
                // Affiliation and resiliation dates inherit independently, so storing one leaves
                // the other still following the ancestor.
                if (DateAffiliationStockee != null)
                {
                    return DateAffiliationStockee;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.DateAffiliation;
            }
            set { DateAffiliationStockee = value; }
        }

        private UbiDate DateResiliationImplementation
        {
            get
            {
                if (DateResiliationStockee != null)
                {
                    return DateResiliationStockee;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.DateResiliation;
            }
            set { DateResiliationStockee = value; }
        }

	    private string CodePopulationRattachementImplementation
	    {
	        get
	        {
                if (CodePopulationRattachementStocke != null)
                {
                    return CodePopulationRattachementStocke;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.CodePopulationRattachement;
            }
            set { CodePopulationRattachementStocke = value; }
	    }

	    private string ReferenceImplementation
	    {
	        get
	        {
                if (ReferenceStockee != null)
                {
                    return ReferenceStockee;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.Reference;
            }
            set { ReferenceStockee = value; }
            
	    }

	    private Guid? IdOrganismeImplementation
	    {
	        get
	        {
                // The nullable Guid is compared to null, so only an absent stored id falls back to
                // the ancestor.
                if (IdOrganismeStocke != null)
                {
                    return IdOrganismeStocke;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
	            return contratSocialAncetre == null ? null : contratSocialAncetre.IdOrganisme;
	        }
	        set { IdOrganismeStocke = value; }
	    }
	    
	    private string CodeDelegataireDeGestionImplementation
	    {
	        get
	        {
                if (CodeDelegataireDeGestionStocke != null)
                {
                    return CodeDelegataireDeGestionStocke;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.CodeDelegataireDeGestion;
            }
            set { CodeDelegataireDeGestionStocke = value; }
	    }

	    /// <summary>
	    /// The DSN-specific values inherit from the ancestor's DSN values, not from the non-DSN
	    /// ones, so the two families never mix.
	    /// </summary>
	    private string ReferenceDSNImplementation
	    {
	        get
	        {
                if (ReferenceDSNStockee != null)
                {
                    return ReferenceDSNStockee;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.ReferenceDSN;
            }
            set { ReferenceDSNStockee = value; }
	    }

	    private string CodePopulationRattachementDSNImplementation
	    {
	        get
	        {
                if (CodePopulationRattachementDSNStocke != null)
                {
                    return CodePopulationRattachementDSNStocke;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.CodePopulationRattachementDSN;
            }
            set { CodePopulationRattachementDSNStocke = value; }
	    }

	    private string CodeOptionRetenueDSNImplementation
	    {
	        get
	        {
                if (CodeOptionRetenueDSNStocke != null)
                {
                    return CodeOptionRetenueDSNStocke;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.CodeOptionRetenueDSN;
            }
            set { CodeOptionRetenueDSNStocke = value; }
	    }

	    private string CodeDelegataireDeGestionDSNImplementation
	    {
	        get
	        {
                if (CodeDelegataireDeGestionDSNStocke != null)
                {
                    return CodeDelegataireDeGestionDSNStocke;
                }
                var contratSocialAncetre = GetContratSocialAncetre();
                return contratSocialAncetre == null ? null : contratSocialAncetre.CodeDelegataireDeGestionDSN;
            }
            set { CodeDelegataireDeGestionDSNStocke = value; }
	    }
        #endregion

        /// <summary>
        /// Returns the contract used for fallback: the DossierContratSocial of a salary-post
        /// contract, and null for any other instance. If a salary-post contract has no
        /// DossierContratSocial, the result is null, and every field with nothing stored reads
        /// null.
        /// </summary>
        private IContratSocial GetContratSocialAncetre()
	    {
	        IContratSocial contratSocialAncetre = null;

	        if (this is ISalariePosteContratSocial)
	        {
	            contratSocialAncetre = ((ISalariePosteContratSocial) this).DossierContratSocial;
	        }
	        return contratSocialAncetre;
	    }

	    /// <summary>
	    /// Only DossierContratSocialObject instances allow Organisme to be edited. For any other
	    /// instance the rule returns false without writing to errorContainer.
	    /// </summary>
	    internal bool OrganismeEstSaisissable(UbiErrorContainer errorContainer)
	    {
	        return this is DossierContratSocialObject;
	    }

	    /// <summary>
	    /// Same type test as for Organisme, so Reference is editable on exactly the same instances.
	    /// </summary>
	    internal bool ReferenceEstSaisissable(UbiErrorContainer errorContainer)
        {
            return this is DossierContratSocialObject;
        }

        /// <summary>
        /// Used for both the plain and the DSN delegate code. It returns true only for
        /// DossierContratSocialObject and leaves errorContainer untouched.
        /// </summary>
        internal bool CodeDelegataireDeGestionEstSaisissable(UbiErrorContainer errorContainer)
        {
            return this is DossierContratSocialObject;
        }

        #endregion
    }
}
