using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;


namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Defines the Data Access Object which is bound to Graphical User Interface.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCalculDonneeSousCalculDonneeBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCalculDonneeSousCalculDonnee")]
	public sealed class AssociationCalculDonneeSousCalculDonneeBindingObject : PaieDataBindingObject
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the AssociationCalculDonneeSousCalculDonneeBindingObject class. 
		/// </summary>
		public AssociationCalculDonneeSousCalculDonneeBindingObject():base()
		{
		}

		#endregion

        #region Presentation Properties

        /// <summary>
        /// Get the label of the sub CalculDonnee (non transactional property)
        /// </summary>
        public string LabelCalculDonnee
        {
            get
            {
                // An unbound object gives an empty label rather than "Code - Libelle".
                if (AssociationCalculDonneeSousCalculDonneeInstance == null)
                {
                    return "";
                }
                // The label is the code and the libelle joined with " - ", as in "A1 - Base".
                // SousCalculDonnee must be non-null here.
                return AssociationCalculDonneeSousCalculDonneeInstance.SousCalculDonnee.Code + " - " + AssociationCalculDonneeSousCalculDonneeInstance.SousCalculDonnee.Libelle;
            }
        }

        /// <summary>
        /// Get the code of the CalculDonnee (non transactional property)
        /// </summary>
        public string Code
        {
            get
            {
                if (AssociationCalculDonneeSousCalculDonneeInstance == null)
                {
                    return "";
                }
                 // This code comes from the parent CalculDonnee, not from the sub-computation
                 // shown in LabelCalculDonnee.
                 return AssociationCalculDonneeSousCalculDonneeInstance.CalculDonnee.Code;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get the business object 
        /// </summary>
        public IAssociationCalculDonneeSousCalculDonnee AssociationCalculDonneeSousCalculDonneeInstance
        {
            // Every getter falls back to a default when this cast gives null.
            get { return Transactable as IAssociationCalculDonneeSousCalculDonnee; }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeSousCalculDonnee.IdCalculDonnee
		/// </summary>
		public Guid IdCalculDonnee
        {
			// Getters return Guid.Empty for an unbound object. Setters require a bound business
			// object.
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.IdCalculDonnee ?? Guid.Empty; }
            set
            {
                AssociationCalculDonneeSousCalculDonneeInstance.IdCalculDonnee = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeSousCalculDonnee.IdSousCalculDonnee
		/// </summary>
		public Guid IdSousCalculDonnee
        {
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.IdSousCalculDonnee ?? Guid.Empty; }
            set
            {
                AssociationCalculDonneeSousCalculDonneeInstance.IdSousCalculDonnee = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeSousCalculDonnee.Sens
		/// </summary>
		public AjoutEnum Sens
        {
			// AjoutEnum.Addition is returned when nothing is bound. An unbound object and an added
			// link cannot be told apart through this property.
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.Sens ?? AjoutEnum.Addition; }
            set
            {
                AssociationCalculDonneeSousCalculDonneeInstance.Sens = value;
            }
        }

		/// <summary>
		/// Get the localized label of the domain of IAssociationCalculDonneeSousCalculDonnee.Sens
		/// </summary>
		public string SensLocalizedLabel
        {
			get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeSousCalculDonnee.Nature
		/// </summary>
		public string Nature
        {
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.Nature ?? ""; }
            set
            {
                AssociationCalculDonneeSousCalculDonneeInstance.Nature = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeSousCalculDonnee.Unite
		/// </summary>
		public string Unite
        {
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.Unite ?? ""; }
            set
            {
                AssociationCalculDonneeSousCalculDonneeInstance.Unite = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeSousCalculDonnee.NatureParent
		/// </summary>
		public string NatureParent
        {
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.NatureParent ?? ""; }
            set
            {
                AssociationCalculDonneeSousCalculDonneeInstance.NatureParent = value;
            }
        }
		
		/// <summary>
		/// Get the value of IAssociationCalculDonneeSousCalculDonnee.NatureParentDefaut
		/// </summary>
		public string NatureParentDefaut
        {
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.NatureParentDefaut ?? ""; }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeSousCalculDonnee.NatureParentPaie
		/// </summary>
		public string NatureParentPaie
        {
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.NatureParentPaie ?? ""; }
            set
            {
                AssociationCalculDonneeSousCalculDonneeInstance.NatureParentPaie = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeSousCalculDonnee.NatureParentSaisie
		/// </summary>
		public string NatureParentSaisie
        {
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.NatureParentSaisie ?? ""; }
            set
            {
                AssociationCalculDonneeSousCalculDonneeInstance.NatureParentSaisie = value;
            }
        }
		
		/// <summary>
		/// Get the value of IAssociationCalculDonneeSousCalculDonnee.NatureParentOrigine
		/// </summary>
		public OrigineNatureParent NatureParentOrigine
        {
			// This is a read-only origin with the same fallback as the other association types.
			get { return AssociationCalculDonneeSousCalculDonneeInstance?.NatureParentOrigine ?? default(OrigineNatureParent); }
        }

		/// <summary>
		/// Get the localized label of the domain of IAssociationCalculDonneeSousCalculDonnee.NatureParentOrigine
		/// </summary>
		public string NatureParentOrigineLocalizedLabel
        {
			get { return UbiCSharpEnum.Domain.GetEnumLabel(NatureParentOrigine); }
        }

        /// <summary>
        /// Get a container of children of type CalculDonneeBindingObject for UbiDataBinding
        /// </summary>
        public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculDonnee
        {
            get
            {
                // Each read builds a fresh container holding at most one item. Neither link has a
                // factory for new children.
                var resultatLink = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
                ICalculDonnee calculDonnee = AssociationCalculDonneeSousCalculDonneeInstance?.CalculDonnee;
                if (calculDonnee != null)
                {
                    var bindingObject = CalculDonneeBindingObject.NewConcreteBindingObject(calculDonnee);
                    bindingObject.SetBusinessObject(calculDonnee);
                    resultatLink.Add(bindingObject);
                }
                return resultatLink;
            }
        }

        /// <summary>
        /// Get a container of children of type CalculDonneeBindingObject for UbiDataBinding
        /// </summary>
        public UbiDataBindingLinkProperty<CalculDonneeBindingObject> SousCalculDonnee
        {
            get
            {
                // This has the same shape as CalculDonnee, but reads the child side of the
                // association.
                var resultatLink = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
                ICalculDonnee sousCalculDonnee = AssociationCalculDonneeSousCalculDonneeInstance?.SousCalculDonnee;
                if (sousCalculDonnee != null)
                {
                    var bindingObject = CalculDonneeBindingObject.NewConcreteBindingObject(sousCalculDonnee);
                    bindingObject.SetBusinessObject(sousCalculDonnee);
                    resultatLink.Add(bindingObject);
                }
                return resultatLink;
            }
        }


		#endregion

		#region Methods

		/// <summary>
		/// Select a Ubiquis.Kernel.Meta.UbiTransactable using a IDictionary as key. 
		/// </summary>
		/// <param name="keys">The key of the transactable</param>
		/// <returns>The transactable</returns>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing "InstanceId" key returns null instead of throwing.
			if (!(keys.Contains("InstanceId"))) 
			{
				return null;
			}
			// A non-Guid value under "InstanceId" makes this cast throw.
			Guid InstanceIdValue = (Guid)(keys["InstanceId"]);
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeSousCalculDonneeByPK(InstanceIdValue) ;
		}
		
		/// <summary>
		/// Compare IDictionary elements Values with the Primary key of this instance. 
		/// </summary>
		/// <param name="values">The values to compare with</param>
		/// <returns>True if the Primary Key of this instance is in the given IDictionary</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Contains is checked before the cast, so a missing key gives false.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}
		
		/// <summary>
		/// Create a new Ubiquis.Kernel.Meta.UbiTransactable. 
		/// </summary>
		/// <returns>An unsaved transactable instance</returns>
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			// This returns a new association that has not been persisted.
			return PaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeSousCalculDonnee();
		}

		#endregion

	}
}
