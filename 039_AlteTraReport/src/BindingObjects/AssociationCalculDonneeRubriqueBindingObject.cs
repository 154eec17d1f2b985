using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;


namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Defines the Data Access Object which is bound to Graphical User Interface.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCalculDonneeRubriqueBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCalculDonneeRubrique")]
	public sealed class AssociationCalculDonneeRubriqueBindingObject : PaieDataBindingObject
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the AssociationCalculDonneeRubriqueBindingObject class. 
		/// </summary>
		public AssociationCalculDonneeRubriqueBindingObject():base()
		{
		}

		#endregion

        #region Presentation Properties

        /// <summary>
        /// Get the label of the rubrique (non transactional property)
        /// </summary>
        public string LabelRubrique
        {
            // Like CodeRubrique, this getter returns an empty string when no rubrique is bound. It reads
            // the label through the Rubrique link, so it depends on that link holding exactly the
            // item that SingleItem expects.
            get { return AssociationCalculDonneeRubriqueInstance?.Rubrique == null ? "" : Rubrique.SingleItem.Label; }
        }

        /// <summary>
        /// Get the code of the rubrique (non transactional property)
        /// </summary>
        public string CodeRubrique
        {
            get
            {
                // With no business object bound, an empty string is returned so screens and
                // reports can show an empty cell.
                if (AssociationCalculDonneeRubriqueInstance == null)
                {
                    return "";
                }
                 // A bound association whose Rubrique is null also gives an empty string.
                 return AssociationCalculDonneeRubriqueInstance.Rubrique?.Code ?? "";
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get the business object 
        /// </summary>
        public IAssociationCalculDonneeRubrique AssociationCalculDonneeRubriqueInstance
        {
            // The "as" cast yields null when the transactable is missing or of another type. Every
            // getter below falls back to a default in that case.
            get { return Transactable as IAssociationCalculDonneeRubrique; }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.IdCalculDonnee
		/// </summary>
		public Guid IdCalculDonnee
        {
			// With no business object, Guid.Empty is returned. Setters have no such guard and
			// dereference the instance directly.
			get { return AssociationCalculDonneeRubriqueInstance?.IdCalculDonnee ?? Guid.Empty; }
            set
            {
                // Setters assume a business object is bound. Calling one before SetBusinessObject
                // dereferences null.
                AssociationCalculDonneeRubriqueInstance.IdCalculDonnee = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.IdRubrique
		/// </summary>
		public Guid IdRubrique
        {
			get { return AssociationCalculDonneeRubriqueInstance?.IdRubrique ?? Guid.Empty; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.IdRubrique = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.Sens
		/// </summary>
		public AjoutEnum Sens
        {
			// AjoutEnum.Addition is what an unbound object reports. A bound link with that
			// direction looks the same through this property.
			get { return AssociationCalculDonneeRubriqueInstance?.Sens ?? AjoutEnum.Addition; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.Sens = value;
            }
        }

		/// <summary>
		/// Get the localized label of the domain of IAssociationCalculDonneeRubrique.Sens
		/// </summary>
		public string SensLocalizedLabel
        {
			get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.Element
		/// </summary>
		public TypeElementCalculDonneeEnum Element
        {
			// When no business object is bound, the element reads as
			// TypeElementCalculDonneeEnum.Montant.
			get { return AssociationCalculDonneeRubriqueInstance?.Element ?? default(TypeElementCalculDonneeEnum); }
            set
            {
                AssociationCalculDonneeRubriqueInstance.Element = value;
            }
        }

		/// <summary>
		/// Get the localized label of the domain of IAssociationCalculDonneeRubrique.Element
		/// </summary>
		public string ElementLocalizedLabel
        {
			get { return UbiCSharpEnum.Domain.GetEnumLabel(Element); }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.Nature
		/// </summary>
		public string Nature
        {
			get { return AssociationCalculDonneeRubriqueInstance?.Nature ?? ""; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.Nature = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.Desactive
		/// </summary>
		public bool Desactive
        {
			get { return AssociationCalculDonneeRubriqueInstance?.Desactive ?? false; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.Desactive = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.Unite
		/// </summary>
		public string Unite
        {
			get { return AssociationCalculDonneeRubriqueInstance?.Unite ?? ""; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.Unite = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.NatureParentPaie
		/// </summary>
		public string NatureParentPaie
        {
			get { return AssociationCalculDonneeRubriqueInstance?.NatureParentPaie ?? ""; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.NatureParentPaie = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.NatureParentSaisie
		/// </summary>
		public string NatureParentSaisie
        {
			get { return AssociationCalculDonneeRubriqueInstance?.NatureParentSaisie ?? ""; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.NatureParentSaisie = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.NatureParent
		/// </summary>
		public string NatureParent
        {
			get { return AssociationCalculDonneeRubriqueInstance?.NatureParent ?? ""; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.NatureParent = value;
            }
        }
		
		/// <summary>
		/// Get the value of IAssociationCalculDonneeRubrique.NatureParentDefaut
		/// </summary>
		public string NatureParentDefaut
        {
			get { return AssociationCalculDonneeRubriqueInstance?.NatureParentDefaut ?? ""; }
        }
		
		/// <summary>
		/// Get the value of IAssociationCalculDonneeRubrique.NatureParentOrigine
		/// </summary>
		public OrigineNatureParent NatureParentOrigine
        {
			// The fallback for an unbound object is OrigineNatureParent.NatureOrigineParentNature.
			// This property is read-only, and so is NatureParentDefaut.
			get { return AssociationCalculDonneeRubriqueInstance?.NatureParentOrigine ?? default(OrigineNatureParent); }
        }

		/// <summary>
		/// Get the localized label of the domain of IAssociationCalculDonneeRubrique.NatureParentOrigine
		/// </summary>
		public string NatureParentOrigineLocalizedLabel
        {
			get { return UbiCSharpEnum.Domain.GetEnumLabel(NatureParentOrigine); }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.DateDebutValidite
		/// </summary>
		public System.DateTime? DateDebutValidite
        {
            get
            {
                if (AssociationCalculDonneeRubriqueInstance == null)
                {
                    return null;
                }
                // A null business object gives a null date. Otherwise the kernel date type is
                // converted to a nullable DateTime.
                return AssociationCalculDonneeRubriqueInstance.DateDebutValidite.ToNullableDateTime();
            }
			set
            {
                // The nullable DateTime is converted back to the kernel date type before it is
                // stored.
                AssociationCalculDonneeRubriqueInstance.DateDebutValidite = value.FromNullableDateTime();
				}
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.DateFinValidite
		/// </summary>
		public System.DateTime? DateFinValidite
        {
            get
            {
                if (AssociationCalculDonneeRubriqueInstance == null)
                {
                    return null;
                }
                return AssociationCalculDonneeRubriqueInstance.DateFinValidite.ToNullableDateTime();
            }
			set
            {
                AssociationCalculDonneeRubriqueInstance.DateFinValidite = value.FromNullableDateTime();
				}
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.ZeroSignificatif
		/// </summary>
		public bool ZeroSignificatif
        {
			get { return AssociationCalculDonneeRubriqueInstance?.ZeroSignificatif ?? false; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.ZeroSignificatif = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.GroupePaie
		/// </summary>
		public string GroupePaie
        {
			get { return AssociationCalculDonneeRubriqueInstance?.GroupePaie ?? ""; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.GroupePaie = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.GroupeSaisie
		/// </summary>
		public string GroupeSaisie
        {
			get { return AssociationCalculDonneeRubriqueInstance?.GroupeSaisie ?? ""; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.GroupeSaisie = value;
            }
        }
		
		/// <summary>
		/// Get the value of IAssociationCalculDonneeRubrique.OrigineGroupeDonnee
		/// </summary>
		public OrigineGroupe OrigineGroupeDonnee
        {
			// OrigineGroupe.EstOrigineTypeRubrique is the fallback for an unbound object. This
			// property has no setter.
			get { return AssociationCalculDonneeRubriqueInstance?.OrigineGroupeDonnee ?? default(OrigineGroupe); }
        }

		/// <summary>
		/// Get the localized label of the domain of IAssociationCalculDonneeRubrique.OrigineGroupeDonnee
		/// </summary>
		public string OrigineGroupeDonneeLocalizedLabel
        {
			get { return UbiCSharpEnum.Domain.GetEnumLabel(OrigineGroupeDonnee); }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeRubrique.Groupe
		/// </summary>
		public string Groupe
        {
			get { return AssociationCalculDonneeRubriqueInstance?.Groupe ?? ""; }
            set
            {
                AssociationCalculDonneeRubriqueInstance.Groupe = value;
            }
        }

        /// <summary>
        /// Get a container of children of type CalculDonneeBindingObject for UbiDataBinding
        /// </summary>
        public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculDonnee
        {
            get
            {
                // A new link container is built on every read. The result therefore holds zero or
                // one item and is never cached.
                var resultatLink = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
                ICalculDonnee calculDonnee = AssociationCalculDonneeRubriqueInstance?.CalculDonnee;
                if (calculDonnee != null)
                {
                    // NewConcreteBindingObject is given the business object so the binding
                    // object's type follows it. The business object is then attached explicitly.
                    var bindingObject = CalculDonneeBindingObject.NewConcreteBindingObject(calculDonnee);
                    bindingObject.SetBusinessObject(calculDonnee);
                    resultatLink.Add(bindingObject);
                }
                return resultatLink;
            }
        }
      /// <summary>
        /// Create a new unsaved child.
        /// </summary>
        /// <returns>The new child</returns>
        private RubriqueBindingObject NewRubrique()
        {
            // This is the factory the Rubrique link uses to add an item. It creates an unsaved
            // rubrique business object and wraps it.
            var resultObject = new RubriqueBindingObject();
            resultObject.SetBusinessObject(resultObject.CreateObject());
            return resultObject;
        }
 /// <summary>
        /// Get a container of children of type RubriqueBindingObject for UbiDataBinding
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
            get
            {
                // Passing NewRubrique lets the link create new children. The CalculDonnee link is
                // built without a factory.
                var resultatLink = new UbiDataBindingLinkProperty<RubriqueBindingObject>(new UbiDataBindingLinkProperty<RubriqueBindingObject>.NewDataBindingObject(NewRubrique));
                IRubrique rubrique = AssociationCalculDonneeRubriqueInstance?.Rubrique;
                if (rubrique != null)
                {
                    // A plain RubriqueBindingObject is used here. CalculDonnee goes through
                    // NewConcreteBindingObject instead.
                    var bindingObject = new RubriqueBindingObject();
                    bindingObject.SetBusinessObject(rubrique);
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
			// A missing "InstanceId" key yields null rather than an exception.
			if (!(keys.Contains("InstanceId"))) 
			{
				return null;
			}
			// The cast throws if the value stored under "InstanceId" is not a Guid.
			Guid InstanceIdValue = (Guid)(keys["InstanceId"]);
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeRubriqueByPK(InstanceIdValue) ;
		}
		
		/// <summary>
		/// Compare IDictionary elements Values with the Primary key of this instance. 
		/// </summary>
		/// <param name="values">The values to compare with</param>
		/// <returns>True if the Primary Key of this instance is in the given IDictionary</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The value is cast only after Contains succeeds. A non-Guid value under "InstanceId"
			// still throws.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}
		
		/// <summary>
		/// Create a new Ubiquis.Kernel.Meta.UbiTransactable. 
		/// </summary>
		/// <returns>An unsaved transactable instance</returns>
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			// The association created here is unsaved until it is committed.
			return PaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
		}

		#endregion

	}
}
