using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AjoutEnum = AlteTra.Model.PlanPaie.AjoutEnum;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Représentation de l'entité métier AssociationCumulVariableSousCumulVariable pour la WebForm.
    /// </summary>
    /// <remarks>Le fichier contenant l'interface IUbiService d'élement :
    /// AlteTra.Service.PlanPaie.IPlanPaieService.
    /// Fonction d'accès : PaieMainManager.PlanPaieManager.
    /// </remarks>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCumulVariableSousCumulVariableBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCumulVariableSousCumulVariable")]
    public sealed class AssociationCumulVariableSousCumulVariableBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur de la AssociationCumulVariableSousCumulVariableBindingObject
        /// pour avoir une instance vide.
        /// </summary>
        public AssociationCumulVariableSousCumulVariableBindingObject() : base()
        {

        }



        /// <summary>
        /// L'entité métier de PaieDataBindingObject.
        /// </summary>
        public AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable AssociationCumulVariableSousCumulVariableInstance
        {
            // Null when no business object is set or it has another type; the getters below fall
            // back to defaults in that case.
            get { return Transactable as AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable; }
        }
		
		/// <summary>
        /// Gets the CodeCumulVariable relative to the IAssociationCumulVariableSousCumulVariable.
        /// </summary>
        /// <value>The CodeCumulVariable relative to the IAssociationCumulVariableSousCumulVariable.</value>
        public String CodeCumulVariable
        {
            // String.Empty rather than null when there is no entity, so bound text fields stay
            // blank.
            get { return AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.CodeCumulVariable : String.Empty; }
        }

		
		/// <summary>
        /// Gets the CodeSousCumulVariable relative to the IAssociationCumulVariableSousCumulVariable.
        /// </summary>
        /// <value>The CodeSousCumulVariable relative to the IAssociationCumulVariableSousCumulVariable.</value>
        public String CodeSousCumulVariable
        {
            get { return AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.CodeSousCumulVariable : String.Empty; }
        }

		
		/// <summary>
        /// Gets the Sens relative to the IAssociationCumulVariableSousCumulVariable.
        /// </summary>
        /// <value>The Sens relative to the IAssociationCumulVariableSousCumulVariable.</value>
        public AjoutEnum Sens
        {
            // The getter falls back to enum value 0 when there is no entity; the setter writes
            // straight through and needs an entity.
            get { return AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.Sens : 0; }
            set { AssociationCumulVariableSousCumulVariableInstance.Sens = value; }
        }
        /// <summary>
        /// Derived from Sens, so without an entity it gives the label of the value 0.
        /// </summary>
        public string SensLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }

		
		/// <summary>
        /// Gets the IdCumulVariable relative to the IAssociationCumulVariableSousCumulVariable.
        /// </summary>
        /// <value>The IdCumulVariable relative to the IAssociationCumulVariableSousCumulVariable.</value>
        public Guid IdCumulVariable
        {
            // Guid.Empty without an entity; the setter has no null guard.
            get { return AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.IdCumulVariable : Guid.Empty; }
            set { AssociationCumulVariableSousCumulVariableInstance.IdCumulVariable = value; }
        }

		
		/// <summary>
        /// Gets the IdSousCumulVariable relative to the IAssociationCumulVariableSousCumulVariable.
        /// </summary>
        /// <value>The IdSousCumulVariable relative to the IAssociationCumulVariableSousCumulVariable.</value>
        public Guid IdSousCumulVariable
        {
            // Same rule as IdCumulVariable: Guid.Empty as fallback, setter needs an entity.
            get { return AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.IdSousCumulVariable : Guid.Empty; }
            set { AssociationCumulVariableSousCumulVariableInstance.IdSousCumulVariable = value; }
        }

		
		/// <summary>
        /// Gets the property of IAssociationCumulVariableSousCumulVariableVersion which corresponds of the property of navigation relative.
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableVersionBindingObject> VersionEnCours
        {
		    get
			{
			    // No factory is given, so this link exposes at most the current version and cannot
			    // create one.
			    UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableVersionBindingObject> result = new UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableVersionBindingObject>();
				AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariableVersion item = AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.VersionEnCours : null;
				if (item != null)
				{
				    AssociationCumulVariableSousCumulVariableVersionBindingObject bindingObject = new AssociationCumulVariableSousCumulVariableVersionBindingObject();
                    bindingObject.SetBusinessObject(item);
					result.Add(bindingObject);
				}
				return result;
            }
        }


		/// <summary>
        /// Gets the property of ICumulVariable which corresponds of the property of navigation relative.
        /// </summary>
        
        private CumulVariableBindingObject NewSousCumulVariable()
        {
            // Creates a new total entity for the SousCumulVariable link; the sub-total uses the
            // same CumulVariableBindingObject type as the parent total.
            CumulVariableBindingObject bindingObject = new CumulVariableBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<CumulVariableBindingObject> SousCumulVariable
        {
		    get
			{
			    // Empty when there is no entity or no sub-total; otherwise one freshly built
			    // wrapper.
			    UbiDataBindingLinkProperty<CumulVariableBindingObject> result = new UbiDataBindingLinkProperty<CumulVariableBindingObject>(NewSousCumulVariable);
				AlteTra.Model.PlanPaie.ICumulVariable item = AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.SousCumulVariable : null;
				if (item != null)
				{
				    CumulVariableBindingObject bindingObject = new CumulVariableBindingObject();
                    bindingObject.SetBusinessObject(item);
					result.Add(bindingObject);
				}
				return result;
            }
        }


		/// <summary>
        /// Gets the property of ICumulVariable which corresponds of the property of navigation relative.
        /// </summary>
        
        private CumulVariableBindingObject NewCumulVariable()
        {
            // Same construction as NewSousCumulVariable, kept separate so each link has its own
            // factory.
            CumulVariableBindingObject bindingObject = new CumulVariableBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<CumulVariableBindingObject> CumulVariable
        {
		    get
			{
			    // Empty when there is no entity or no linked total; at most one item otherwise.
			    UbiDataBindingLinkProperty<CumulVariableBindingObject> result = new UbiDataBindingLinkProperty<CumulVariableBindingObject>(NewCumulVariable);
				AlteTra.Model.PlanPaie.ICumulVariable item = AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.CumulVariable : null;
				if (item != null)
				{
				    CumulVariableBindingObject bindingObject = new CumulVariableBindingObject();
                    bindingObject.SetBusinessObject(item);
					result.Add(bindingObject);
				}
				return result;
            }
        }


        /// <summary>
        /// Creates an <see cref="IAssociationCumulVariableSousCumulVariableVersion"/> instance.
        /// </summary>
        public AssociationCumulVariableSousCumulVariableVersionBindingObject NewVersions()
        {
            AssociationCumulVariableSousCumulVariableVersionBindingObject bindingObject = new AssociationCumulVariableSousCumulVariableVersionBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            // Ties the new version to this association through its InstanceId.
            bindingObject.IdAssociationCumulVariableSousCumulVariable = InstanceId;
            return bindingObject;
        }

		/// <summary>
        /// Gets the property of IAssociationCumulVariableSousCumulVariableVersion; which corresponds of the property of navigation inverse.
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableVersionBindingObject> Versions
        {
		    get
			{
			    UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableVersionBindingObject> result = new UbiDataBindingLinkProperty<AssociationCumulVariableSousCumulVariableVersionBindingObject>(NewVersions);
				// No list means an empty result; each version gets its own new wrapper, in list
				// order.
				UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariableVersion> list = AssociationCumulVariableSousCumulVariableInstance !=null ? AssociationCumulVariableSousCumulVariableInstance.Versions : null;
				if (list != null)
				{
					foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariableVersion item in list)
					{
					    AssociationCumulVariableSousCumulVariableVersionBindingObject bindingObject = new AssociationCumulVariableSousCumulVariableVersionBindingObject();
                        bindingObject.SetBusinessObject(item);
						result.Add(bindingObject);
					}
				}
				return result;
            }
        }

        /// <summary>
        ///  Cherche l'entité sélectionnée (en fonction de la clé primaire)
        /// </summary>
        /// <param name="keys">valeurs clés contenues dans la forme d'enregistrement</param>
        /// <returns>L'entité trouvée.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Only "InstanceId" is read; absent gives null, a non-Guid value makes the cast throw.
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid id = (Guid)keys["InstanceId"];
                return PaieMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableByPK(id);
            }
        }

        /// <summary>
        /// Détermine si les valeurs passées correspondent à la clé primaire de l'entité du PaieDataBindingObject.
        /// Les valeurs sont passées à l'objet par le contrôle webForm lors du postback.
        /// </summary>
        /// <param name="values">Dictionnaire contenant les valeurs clés de l'objet.</param>
        /// <returns>
        /// Retourne true si les valeurs du dictionnaire correspondent à la clé primaire de l'entité métier de PaieDataBindingObject.
        /// Retourne false si les valeurs du dictionnaire ne correspondent pas à la clé primaire de l'entité métier.
        /// </returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // False when the key is absent; the cast throws if the value is not a Guid.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == InstanceId);
        }

        ///<summary>
        /// Crée une instance de l'entité métier de PaieDataBindingObject.
		///</summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateAssociationCumulVariableSousCumulVariable();
        }

    }


    /// <summary>
    /// DataBindingManager du AssociationCumulVariableSousCumulVariableBindingObject.
    /// </summary>
    public class AssociationCumulVariableSousCumulVariableBindingManager : PaieDataBindingManager
    {
        /// <summary>
		/// Constructeur de la AssociationCumulVariableSousCumulVariableBindingManager.
		/// </summary>
        public AssociationCumulVariableSousCumulVariableBindingManager() : base()
        {

        }
        /// <summary>
        /// Crée un AssociationCumulVariableSousCumulVariableBindingObject à partir de l'entité métier spécifiée.
        /// </summary>
        /// <param name="transactable">L'entité métier du PaieDataBindingObject.</param>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The object handed in is not type-checked; one of another type shows as null through
            // the instance property.
            UbiDataBindingObject bindingObject = new AssociationCumulVariableSousCumulVariableBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Retourne le type du AssociationCumulVariableSousCumulVariableBindingObject.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(AssociationCumulVariableSousCumulVariableBindingObject); }
        }

        /// <summary>
        /// Sélectionne une entité en fonction des valeurs clés passées dans le dictionnaire en paramètre.
        /// </summary>
        /// <param name="keys">Dictionnaire contenant les valeurs clés de l'entité à sélectionner.</param>
        /// <returns>
        /// L'entité sélectionnée. Retourne null si la sélection ne retourne aucune entité.
        /// </returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid id = (Guid)keys["InstanceId"];
                // Only "InstanceId" counts; without it the result is null.
                return PaieMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableByPK(id);
            }
        }


        #region Méthodes ObjectDataSource

        /// <summary>
        /// Retourne la liste des instances d'entités correspondant aux critères.
        /// Le filtre de tri est utilisé à partir de la grille ou bien du générateur de recherche.
        /// </summary>
        /// <returns>
        /// Retourne la liste des instances d'entités correspondant aux critères.
        /// Retourne une liste vide si la sélection retourne aucune entité.
        /// </returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new List<AssociationCumulVariableSousCumulVariableBindingObject> SelectObjects()
        {
            // The cast assumes the base selection yields only this wrapper type; any other item
            // makes it throw.
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (AssociationCumulVariableSousCumulVariableBindingObject)item;
            });
        }

        /// <summary>
        /// Sélectionne une entité en fonction des valeurs clés passées dans le dictionnaire en paramètre.
        /// </summary>
        /// <param name="keys">Dictionnaire contenant les valeurs clés de l'entité à sélectionner.</param>
        /// <returns>
        /// L'entité sélectionnée. Retourne null si la sélection ne retourne aucune entité.
        /// </returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new AssociationCumulVariableSousCumulVariableBindingObject Select(IDictionary keys)
        {
            // A null from the base passes through the cast.
            return (AssociationCumulVariableSousCumulVariableBindingObject)base.Select(keys);
        }

        #endregion
    }

}
