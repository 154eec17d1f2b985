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
    /// Représentation de l'entité métier AssociationCumulVariable pour la WebForm.
    /// </summary>
    /// <remarks>Le fichier contenant l'interface IUbiService d'élement :
    /// AlteTra.Service.PlanPaie.IPlanPaieService.
    /// Fonction d'accès : PaieMainManager.PlanPaieManager.
    /// </remarks>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationCumulVariableBindingManager))]
    [UbiDataBindingFactoryName("IAssociationCumulVariable")]
    public sealed class AssociationCumulVariableBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur de la AssociationCumulVariableBindingObject
        /// pour avoir une instance vide.
        /// </summary>
        public AssociationCumulVariableBindingObject() : base()
        {

        }

        /// <summary>
        /// Retourne le libellé de la propriété de navigation IVariable.
        /// </summary>
        public String LabelVariable
        {
            // Reads through the Variable link, which holds one item only when the entity has a
            // linked variable; with no entity or no variable, SingleItem may have nothing to
            // return, so callers should not rely on a label in that case.
            get 
			{ 
			    return Variable.SingleItem.Label;
			}
        }

        /// <summary>
        /// Retourne le libellé de la propriété de navigation ICumulVariable.
        /// </summary>
        public String LabelCumul
        {
            // Same pattern as LabelVariable but through the CumulVariable link; the label depends
            // on a running total being linked.
            get 
			{ 
			    return CumulVariable.SingleItem.Label;
			}
        }


        /// <summary>
        /// L'entité métier de PaieDataBindingObject.
        /// </summary>
        public AlteTra.Model.PlanPaie.IAssociationCumulVariable AssociationCumulVariableInstance
        {
            // The "as" cast yields null when no business object is set or it is of another type,
            // so every getter below checks for null before reading it.
            get { return Transactable as AlteTra.Model.PlanPaie.IAssociationCumulVariable; }
        }
		
		/// <summary>
        /// Gets the CodeCumulVariable relative to the IAssociationCumulVariable.
        /// </summary>
        /// <value>The CodeCumulVariable relative to the IAssociationCumulVariable.</value>
        public String CodeCumulVariable
        {
            // With no entity behind the wrapper, bound screens get String.Empty instead of null,
            // so text fields show blank rather than failing.
            get { return AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.CodeCumulVariable : String.Empty; }
        }

		
		/// <summary>
        /// Gets the CodeVariable relative to the IAssociationCumulVariable.
        /// </summary>
        /// <value>The CodeVariable relative to the IAssociationCumulVariable.</value>
        public String CodeVariable
        {
            get { return AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.CodeVariable : String.Empty; }
        }

		
		/// <summary>
        /// Gets the Sens relative to the IAssociationCumulVariable.
        /// </summary>
        /// <value>The Sens relative to the IAssociationCumulVariable.</value>
        public AjoutEnum Sens
        {
            // Without an entity the getter falls back to the enum value 0, whatever member that
            // is; the setter has no such guard and needs an entity to be set first.
            get { return AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.Sens : 0; }
            set { AssociationCumulVariableInstance.Sens = value; }
        }
        /// <summary>
        /// The label follows Sens, so with no entity it is the label of the fallback value 0, not
        /// an empty string.
        /// </summary>
        public string SensLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }

		
		/// <summary>
        /// Gets the IdCumulVariable relative to the IAssociationCumulVariable.
        /// </summary>
        /// <value>The IdCumulVariable relative to the IAssociationCumulVariable.</value>
        public Guid IdCumulVariable
        {
            // Without an entity the getter returns Guid.Empty; the setter writes straight through
            // and needs an entity to be present.
            get { return AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.IdCumulVariable : Guid.Empty; }
            set { AssociationCumulVariableInstance.IdCumulVariable = value; }
        }

		
		/// <summary>
        /// Gets the IdVariable relative to the IAssociationCumulVariable.
        /// </summary>
        /// <value>The IdVariable relative to the IAssociationCumulVariable.</value>
        public Guid IdVariable
        {
            get { return AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.IdVariable : Guid.Empty; }
            set { AssociationCumulVariableInstance.IdVariable = value; }
        }

		
		/// <summary>
        /// Gets the property of IAssociationCumulVariableVersion which corresponds of the property of navigation relative.
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationCumulVariableVersionBindingObject> VersionEnCours
        {
		    get
			{
			    // Built without a factory delegate, unlike CumulVariable and Variable, so this
			    // link only exposes the current version and offers no way to create one from the
			    // binding.
			    UbiDataBindingLinkProperty<AssociationCumulVariableVersionBindingObject> result = new UbiDataBindingLinkProperty<AssociationCumulVariableVersionBindingObject>();
				AlteTra.Model.PlanPaie.IAssociationCumulVariableVersion item = AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.VersionEnCours : null;
				if (item != null)
				{
				    // Each read wraps the entity in a fresh binding object, so two reads never
				    // return the same wrapper instance.
				    AssociationCumulVariableVersionBindingObject bindingObject = new AssociationCumulVariableVersionBindingObject();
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
            CumulVariableBindingObject bindingObject = new CumulVariableBindingObject();
            // The factory handed to the link property: it builds a new total entity through the
            // manager so a bound control can add one.
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<CumulVariableBindingObject> CumulVariable
        {
		    get
			{
			    // Always returns a link property; it is empty when there is no entity or no linked
			    // total, holding at most one item otherwise.
			    UbiDataBindingLinkProperty<CumulVariableBindingObject> result = new UbiDataBindingLinkProperty<CumulVariableBindingObject>(NewCumulVariable);
				AlteTra.Model.PlanPaie.ICumulVariable item = AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.CumulVariable : null;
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
        /// Gets the property of IVariable which corresponds of the property of navigation relative.
        /// </summary>
        
        private VariableBindingObject NewVariable()
        {
            VariableBindingObject bindingObject = new VariableBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
		    get
			{
			    UbiDataBindingLinkProperty<VariableBindingObject> result = new UbiDataBindingLinkProperty<VariableBindingObject>(NewVariable);
				AlteTra.Model.PlanPaie.IVariable item = AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.Variable : null;
				if (item != null)
				{
				    VariableBindingObject bindingObject = new VariableBindingObject();
                    bindingObject.SetBusinessObject(item);
					result.Add(bindingObject);
				}
				return result;
            }
        }


        /// <summary>
        /// Creates an <see cref="IAssociationCumulVariableVersion"/> instance.
        /// </summary>
        public AssociationCumulVariableVersionBindingObject NewVersions()
        {
            AssociationCumulVariableVersionBindingObject bindingObject = new AssociationCumulVariableVersionBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            // The new version is tied to this association by its InstanceId; on an unsaved
            // association that is whatever id the entity currently holds.
            bindingObject.IdAssociationCumulVariable = InstanceId;
            return bindingObject;
        }

		/// <summary>
        /// Gets the property of IAssociationCumulVariableVersion; which corresponds of the property of navigation inverse.
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationCumulVariableVersionBindingObject> Versions
        {
		    get
			{
			    UbiDataBindingLinkProperty<AssociationCumulVariableVersionBindingObject> result = new UbiDataBindingLinkProperty<AssociationCumulVariableVersionBindingObject>(NewVersions);
				// A null list leaves the result empty; otherwise each version gets its own new
				// wrapper, in the list's order.
				UbiList<AlteTra.Model.PlanPaie.IAssociationCumulVariableVersion> list = AssociationCumulVariableInstance !=null ? AssociationCumulVariableInstance.Versions : null;
				if (list != null)
				{
					foreach (AlteTra.Model.PlanPaie.IAssociationCumulVariableVersion item in list)
					{
					    AssociationCumulVariableVersionBindingObject bindingObject = new AssociationCumulVariableVersionBindingObject();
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
            // Only the "InstanceId" key is used; a missing key gives null, and a value that is not
            // a Guid makes the cast throw.
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid id = (Guid)keys["InstanceId"];
                return PaieMainManager.PlanPaieManager.GetAssociationCumulVariableByPK(id);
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
            // The Contains check runs first so a missing key gives false; a key whose value is not
            // a Guid throws on the cast.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == InstanceId);
        }

        ///<summary>
        /// Crée une instance de l'entité métier de PaieDataBindingObject.
		///</summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateAssociationCumulVariable();
        }

    }


    /// <summary>
    /// DataBindingManager du AssociationCumulVariableBindingObject.
    /// </summary>
    public class AssociationCumulVariableBindingManager : PaieDataBindingManager
    {
        /// <summary>
		/// Constructeur de la AssociationCumulVariableBindingManager.
		/// </summary>
        public AssociationCumulVariableBindingManager() : base()
        {

        }
        /// <summary>
        /// Crée un AssociationCumulVariableBindingObject à partir de l'entité métier spécifiée.
        /// </summary>
        /// <param name="transactable">L'entité métier du PaieDataBindingObject.</param>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps any business object handed in; the type is not checked here, and a mismatched
            // object shows as null through AssociationCumulVariableInstance.
            UbiDataBindingObject bindingObject = new AssociationCumulVariableBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Retourne le type du AssociationCumulVariableBindingObject.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(AssociationCumulVariableBindingObject); }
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
            // Same lookup as the binding object's SelectObject: only "InstanceId" counts, absent
            // means null.
            if (!keys.Contains("InstanceId"))
                return null;
            else
            {
                Guid id = (Guid)keys["InstanceId"];
                return PaieMainManager.PlanPaieManager.GetAssociationCumulVariableByPK(id);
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
        public new List<AssociationCumulVariableBindingObject> SelectObjects()
        {
            // Each item is cast straight to this wrapper type, so the base selection must return
            // only AssociationCumulVariableBindingObject instances or the cast throws.
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (AssociationCumulVariableBindingObject)item;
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
        public new AssociationCumulVariableBindingObject Select(IDictionary keys)
        {
            // A null result from the base passes through the cast unchanged.
            return (AssociationCumulVariableBindingObject)base.Select(keys);
        }

        #endregion
    }

}
