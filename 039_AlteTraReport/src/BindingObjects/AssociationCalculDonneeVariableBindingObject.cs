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
    [UbiDataBindingManagerType(typeof(AssociationCalculDonneeVariableBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCalculDonneeVariable")]
	public sealed class AssociationCalculDonneeVariableBindingObject : PaieDataBindingObject
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the AssociationCalculDonneeVariableBindingObject class. 
		/// </summary>
		public AssociationCalculDonneeVariableBindingObject():base()
		{
		}

		#endregion

        #region Presentation Properties

        /// <summary>
        /// Get the label of the variable (non transactional property)
        /// </summary>
        public string LabelVariable
        {
            // Like Code below, an empty string is returned when no variable is linked.
            get { return Variable.SingleItem?.Label ?? ""; }
        }

        /// <summary>
        /// Get the code of the variable (non transactional property)
        /// </summary>
        public string Code
        {
            get
            {
                // With no business object bound, an empty code is returned.
                if (AssociationCalculDonneeVariableInstance == null)
                {
                    return "";
                }
                 // A bound association whose Variable is null also gives an empty string.
                 return AssociationCalculDonneeVariableInstance.Variable?.Code ?? "";
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get the business object 
        /// </summary>
        public IAssociationCalculDonneeVariable AssociationCalculDonneeVariableInstance
        {
            // When this cast gives null, getters use defaults and setters throw.
            get { return Transactable as IAssociationCalculDonneeVariable; }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.IdCalculDonnee
		/// </summary>
		public Guid IdCalculDonnee
        {
			get { return AssociationCalculDonneeVariableInstance?.IdCalculDonnee ?? Guid.Empty; }
            set
            {
                AssociationCalculDonneeVariableInstance.IdCalculDonnee = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.IdVariable
		/// </summary>
		public Guid IdVariable
        {
			// Guid.Empty is returned when no business object is bound.
			get { return AssociationCalculDonneeVariableInstance?.IdVariable ?? Guid.Empty; }
            set
            {
                AssociationCalculDonneeVariableInstance.IdVariable = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.Sens
		/// </summary>
		public AjoutEnum Sens
        {
			// Ajouter is the fallback direction for an unbound object.
			get { return AssociationCalculDonneeVariableInstance?.Sens ?? AjoutEnum.Addition; }
            set
            {
                AssociationCalculDonneeVariableInstance.Sens = value;
            }
        }

		/// <summary>
		/// Get the localized label of the domain of IAssociationCalculDonneeVariable.Sens
		/// </summary>
		public string SensLocalizedLabel
        {
			get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.Nature
		/// </summary>
		public string Nature
        {
			get { return AssociationCalculDonneeVariableInstance?.Nature ?? ""; }
            set
            {
                AssociationCalculDonneeVariableInstance.Nature = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.Desactive
		/// </summary>
		public bool Desactive
        {
			get { return AssociationCalculDonneeVariableInstance?.Desactive ?? false; }
            set
            {
                AssociationCalculDonneeVariableInstance.Desactive = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.Unite
		/// </summary>
		public string Unite
        {
			get { return AssociationCalculDonneeVariableInstance?.Unite ?? ""; }
            set
            {
                AssociationCalculDonneeVariableInstance.Unite = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.NatureParent
		/// </summary>
		public string NatureParent
        {
			get { return AssociationCalculDonneeVariableInstance?.NatureParent ?? ""; }
            set
            {
                AssociationCalculDonneeVariableInstance.NatureParent = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.NatureParentPaie
		/// </summary>
		public string NatureParentPaie
        {
			get { return AssociationCalculDonneeVariableInstance?.NatureParentPaie ?? ""; }
            set
            {
                AssociationCalculDonneeVariableInstance.NatureParentPaie = value;
            }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.NatureParentSaisie
		/// </summary>
		public string NatureParentSaisie
        {
			get { return AssociationCalculDonneeVariableInstance?.NatureParentSaisie ?? ""; }
            set
            {
                AssociationCalculDonneeVariableInstance.NatureParentSaisie = value;
            }
        }
		
		/// <summary>
		/// Get the value of IAssociationCalculDonneeVariable.NatureParentDefaut
		/// </summary>
		public string NatureParentDefaut
        {
			get { return AssociationCalculDonneeVariableInstance?.NatureParentDefaut ?? ""; }
        }
		
		/// <summary>
		/// Get the value of IAssociationCalculDonneeVariable.NatureParentOrigine
		/// </summary>
		public OrigineNatureParent NatureParentOrigine
        {
			get { return AssociationCalculDonneeVariableInstance?.NatureParentOrigine ?? default(OrigineNatureParent); }
        }

		/// <summary>
		/// Get the localized label of the domain of IAssociationCalculDonneeVariable.NatureParentOrigine
		/// </summary>
		public string NatureParentOrigineLocalizedLabel
        {
			get { return UbiCSharpEnum.Domain.GetEnumLabel(NatureParentOrigine); }
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.DateDebutValidite
		/// </summary>
		public System.DateTime? DateDebutValidite
        {
            get
            {
                if (AssociationCalculDonneeVariableInstance == null)
                {
                    return null;
                }
                // A null business object gives a null date. Otherwise the kernel date type is
                // converted to a nullable DateTime.
                return AssociationCalculDonneeVariableInstance.DateDebutValidite.ToNullableDateTime();
            }
			set
            {
                // The value is converted back to the kernel date type. The setter needs a bound
                // instance.
                AssociationCalculDonneeVariableInstance.DateDebutValidite = value.FromNullableDateTime();
				}
        }
		
		/// <summary>
		/// Get or set the value of IAssociationCalculDonneeVariable.DateFinValidite
		/// </summary>
		public System.DateTime? DateFinValidite
        {
            get
            {
                if (AssociationCalculDonneeVariableInstance == null)
                {
                    return null;
                }
                return AssociationCalculDonneeVariableInstance.DateFinValidite.ToNullableDateTime();
            }
			set
            {
                AssociationCalculDonneeVariableInstance.DateFinValidite = value.FromNullableDateTime();
				}
        }

        /// <summary>
        /// Get a container of children of type CalculDonneeBindingObject for UbiDataBinding
        /// </summary>
        public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculDonnee
        {
            get
            {
                // The container is rebuilt on each read and holds zero or one CalculDonnee. It has
                // no factory for new items.
                var resultatLink = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
                ICalculDonnee calculDonnee = AssociationCalculDonneeVariableInstance?.CalculDonnee;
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
        /// Create a new unsaved child.
        /// </summary>
        /// <returns>The new child</returns>
        private VariableBindingObject NewVariable()
        {
            // The Variable link calls this factory to add an unsaved variable.
            var resultObject = new VariableBindingObject();
            resultObject.SetBusinessObject(resultObject.CreateObject());
            return resultObject;
        }
 /// <summary>
        /// Get a container of children of type VariableBindingObject for UbiDataBinding
        /// </summary>
        public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
            get
            {
                // The NewVariable factory lets the link create children, unlike CalculDonnee.
                var resultatLink = new UbiDataBindingLinkProperty<VariableBindingObject>(new UbiDataBindingLinkProperty<VariableBindingObject>.NewDataBindingObject(NewVariable));
                IVariable variable = AssociationCalculDonneeVariableInstance?.Variable;
                if (variable != null)
                {
                    var bindingObject = new VariableBindingObject();
                    bindingObject.SetBusinessObject(variable);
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
			// A missing "InstanceId" key gives null.
			if (!(keys.Contains("InstanceId"))) 
			{
				return null;
			}
			// This cast throws if the value under "InstanceId" is not a Guid.
			Guid InstanceIdValue = (Guid)(keys["InstanceId"]);
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeVariableByPK(InstanceIdValue) ;
		}
		
		/// <summary>
		/// Compare IDictionary elements Values with the Primary key of this instance. 
		/// </summary>
		/// <param name="values">The values to compare with</param>
		/// <returns>True if the Primary Key of this instance is in the given IDictionary</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}
		
		/// <summary>
		/// Create a new Ubiquis.Kernel.Meta.UbiTransactable. 
		/// </summary>
		/// <returns>An unsaved transactable instance</returns>
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			// The new association stays unsaved until it is committed.
			return PaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeVariable();
		}

		#endregion

	}
}
