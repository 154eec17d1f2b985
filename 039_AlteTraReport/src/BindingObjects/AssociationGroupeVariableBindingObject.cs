using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using TypeProfilEnum = AlteTra.Model.PlanPaie.TypeProfilEnum;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Représentation de l'entité métier AssociationGroupeVariable pour la WebForm.
    /// </summary>
    /// <remarks>Le fichier contenant l'interface IUbiService d'élement :
    /// AlteTra.Service.PlanPaie.IPlanPaieService.
    /// Fonction d'accès : PaieMainManager.PlanPaieManager.
    /// </remarks>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationGroupeVariableBindingManager))]
    [UbiDataBindingFactoryName("IAssociationGroupeVariable")]
    public sealed class AssociationGroupeVariableBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur de la AssociationGroupeVariableBindingObject
        /// pour avoir une instance vide.
        /// </summary>
        public AssociationGroupeVariableBindingObject() : base()
        {

        }

        /// <summary>
        /// Retourne l'alias de la propriété de navigation IVariable.
        /// </summary>
        public String AliasVariable
        {
            get 
			{ 
			    // Reads through the Variable link; null with no entity or no linked variable.
			    return Variable.SingleItem?.Alias;
			}
        }


        /// <summary>
        /// Retourne le libellé de la propriété de navigation IVariable.
        /// </summary>
        public String LabelVariable
        {
            get 
			{ 
			    // Same dependency on a linked variable as AliasVariable.
			    return Variable.SingleItem?.Label;
			}
        }


        /// <summary>
        /// Retourne le niveau de la propriété de navigation IVariable.
        /// </summary>
        public TypeProfilEnum NiveauVariable
        {
            get 
			{ 
			    // With no linked variable the fallback is returned.
			    return Variable.SingleItem?.Niveau ?? 0;
			}
        }


        /// <summary>
        /// Retourne le libellé de la propriété de navigation IGroupeVariable.
        /// </summary>
        public String LabelGroupe
        {
            get 
			{ 
			    // Reads Libelle, not Label, from the group; null when no group is linked.
			    return Groupe.SingleItem?.Libelle;
			}
        }


        /// <summary>
        /// L'entité métier de PaieDataBindingObject.
        /// </summary>
        public AlteTra.Model.PlanPaie.IAssociationGroupeVariable AssociationGroupeVariableInstance
        {
            // Null when no business object is set or it has another type; the getters below guard
            // against it.
            get { return Transactable as AlteTra.Model.PlanPaie.IAssociationGroupeVariable; }
        }
		
		/// <summary>
        /// Gets the CodeGroupe relative to the IAssociationGroupeVariable.
        /// </summary>
        /// <value>The CodeGroupe relative to the IAssociationGroupeVariable.</value>
        public String CodeGroupe
        {
            // String.Empty rather than null when there is no entity.
            get { return AssociationGroupeVariableInstance !=null ? AssociationGroupeVariableInstance.CodeGroupe : String.Empty; }
        }

		
		/// <summary>
        /// Gets the CodeVariable relative to the IAssociationGroupeVariable.
        /// </summary>
        /// <value>The CodeVariable relative to the IAssociationGroupeVariable.</value>
        public String CodeVariable
        {
            get { return AssociationGroupeVariableInstance !=null ? AssociationGroupeVariableInstance.CodeVariable : String.Empty; }
        }

		
		/// <summary>
        /// Gets the Ordre relative to the IAssociationGroupeVariable.
        /// </summary>
        /// <value>The Ordre relative to the IAssociationGroupeVariable.</value>
        public Int32 Ordre
        {
            // Falls back to 0 without an entity, so an unbound row sorts as order 0; the setter
            // needs an entity.
            get { return AssociationGroupeVariableInstance !=null ? AssociationGroupeVariableInstance.Ordre : 0; }
            set { AssociationGroupeVariableInstance.Ordre = value; }
        }

		
		/// <summary>
        /// Gets the IdGroupeVariable relative to the IAssociationGroupeVariable.
        /// </summary>
        /// <value>The IdGroupeVariable relative to the IAssociationGroupeVariable.</value>
        public Guid IdGroupeVariable
        {
            // Guid.Empty without an entity; the setter has no null guard.
            get { return AssociationGroupeVariableInstance !=null ? AssociationGroupeVariableInstance.IdGroupeVariable : Guid.Empty; }
            set { AssociationGroupeVariableInstance.IdGroupeVariable = value; }
        }

		
		/// <summary>
        /// Gets the IdVariable relative to the IAssociationGroupeVariable.
        /// </summary>
        /// <value>The IdVariable relative to the IAssociationGroupeVariable.</value>
        public Guid IdVariable
        {
            get { return AssociationGroupeVariableInstance !=null ? AssociationGroupeVariableInstance.IdVariable : Guid.Empty; }
            set { AssociationGroupeVariableInstance.IdVariable = value; }
        }

		
		/// <summary>
        /// Gets the property of IGroupeVariable which corresponds of the property of navigation relative.
        /// </summary>
        
        private GroupeVariableBindingObject NewGroupe()
        {
            // Factory for the Groupe link: builds a new group entity through the manager so a
            // bound control can add one.
            GroupeVariableBindingObject bindingObject = new GroupeVariableBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupe
        {
		    get
			{
			    // Empty when there is no entity or no group; at most one item otherwise.
			    UbiDataBindingLinkProperty<GroupeVariableBindingObject> result = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>(NewGroupe);
				AlteTra.Model.PlanPaie.IGroupeVariable item = AssociationGroupeVariableInstance !=null ? AssociationGroupeVariableInstance.Groupe : null;
				if (item != null)
				{
				    GroupeVariableBindingObject bindingObject = new GroupeVariableBindingObject();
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
            // Factory for the Variable link, creating a new variable entity through the manager.
            VariableBindingObject bindingObject = new VariableBindingObject();
            bindingObject.SetBusinessObject(bindingObject.CreateObject());
            return bindingObject;
        }
        public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
		    get
			{
			    // Empty when there is no entity or no variable, so the label and alias getters
			    // above depend on this holding an item.
			    UbiDataBindingLinkProperty<VariableBindingObject> result = new UbiDataBindingLinkProperty<VariableBindingObject>(NewVariable);
				AlteTra.Model.PlanPaie.IVariable item = AssociationGroupeVariableInstance !=null ? AssociationGroupeVariableInstance.Variable : null;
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
                return PaieMainManager.PlanPaieManager.GetAssociationGroupeVariableByPK(id);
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
            return PaieMainManager.PlanPaieManager.CreateAssociationGroupeVariable();
        }

    }


    /// <summary>
    /// DataBindingManager du AssociationGroupeVariableBindingObject.
    /// </summary>
    public class AssociationGroupeVariableBindingManager : PaieDataBindingManager
    {
        /// <summary>
		/// Constructeur de la AssociationGroupeVariableBindingManager.
		/// </summary>
        public AssociationGroupeVariableBindingManager() : base()
        {

        }
        /// <summary>
        /// Crée un AssociationGroupeVariableBindingObject à partir de l'entité métier spécifiée.
        /// </summary>
        /// <param name="transactable">L'entité métier du PaieDataBindingObject.</param>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The object handed in is not type-checked; one of another type reads as null through
            // AssociationGroupeVariableInstance.
            UbiDataBindingObject bindingObject = new AssociationGroupeVariableBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Retourne le type du AssociationGroupeVariableBindingObject.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(AssociationGroupeVariableBindingObject); }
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
                return PaieMainManager.PlanPaieManager.GetAssociationGroupeVariableByPK(id);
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
        public new List<AssociationGroupeVariableBindingObject> SelectObjects()
        {
            // The cast assumes the base returns only this wrapper type.
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (AssociationGroupeVariableBindingObject)item;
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
        public new AssociationGroupeVariableBindingObject Select(IDictionary keys)
        {
            // A null from the base passes through the cast unchanged.
            return (AssociationGroupeVariableBindingObject)base.Select(keys);
        }

        #endregion
    }

}
