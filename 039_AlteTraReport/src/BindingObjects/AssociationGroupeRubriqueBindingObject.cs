using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Représente l'affectation d'une rubrique à un groupe de saisie de variables. 
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationGroupeRubriqueBindingManager))]
    [UbiDataBindingFactoryName("IAssociationGroupeRubrique")]
    public sealed class AssociationGroupeRubriqueBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur par défaut d'un objet de liaison avec la couche de présentation.
        /// </summary>
        /// <remarks>Il faut obligatoire un constructeur sans paramètre.</remarks>
        public AssociationGroupeRubriqueBindingObject()
        {}

        #region Propriétés d'aides

        /// <summary>
        /// Code de la rubrique affectée au groupe de variables.
        /// </summary>
        public string CodeRubrique
        {
            get
            {
                // Read through the Rubrique link, which is rebuilt on every read.
                return Rubrique.SingleItem?.Code;
            }
        }

        /// <summary>
        /// Libellé de la rubrique affectée au groupe de variables.
        /// </summary>
        public string LabelRubrique
        {
            get
            {
                // Uses Label, not Libelle as the group properties do, because it comes from
                // RubriqueBindingObject.
                return Rubrique.SingleItem?.Label;
            }
        }

        /// <summary>
        /// Code du groupe de variables auquel est affecté la rubrique.
        /// </summary>
        public string CodeGroupe
        {
            get
            {
                // Read through the Groupe link, rebuilt on every read.
                return Groupe.SingleItem?.Code;
            }
        }

        /// <summary>
        /// Libellé du groupe de variables auquel est affecté la rubrique.
        /// </summary>
        public string LabelGroupe
        {
            get
            {
                return Groupe.SingleItem?.Libelle;
            }
        }
        #endregion Propriétés d'aires

        #region Gestion de l'objet métier

        /// <summary>
        /// Objet de liaison en tant qu'instance de l'affectation d'une rubrique à un groupe de saisie de variables.
        /// </summary>
        public Model.PlanPaie.IAssociationGroupeRubrique AssociationGroupeRubriqueInstance
        {
            get
            {
                // Null when nothing is bound or when the bound object is not an
                // IAssociationGroupeRubrique; the getters below test for it.
                return Transactable as Model.PlanPaie.IAssociationGroupeRubrique;
            }
        }

        /// <summary>
        /// Identifiant du groupe de variables.
        /// </summary>
        public Guid IdGroupeVariable
        {
            get
            {
                // Guid.Empty stands for no bound association so that empty rows can be displayed.
                return AssociationGroupeRubriqueInstance != null ? AssociationGroupeRubriqueInstance.IdGroupeVariable : Guid.Empty;
            }

            set
            {
                // No null check: a business object must be bound before this is set.
                AssociationGroupeRubriqueInstance.IdGroupeVariable = value;
            }
        }

        /// <summary>
        /// Identifiant de la rubrique.
        /// </summary>
        public Guid IdRubrique
        {
            get
            {
                // Same convention as IdGroupeVariable.
                return AssociationGroupeRubriqueInstance != null ? AssociationGroupeRubriqueInstance.IdRubrique : Guid.Empty;
            }

            set
            {
                // Requires a bound business object.
                AssociationGroupeRubriqueInstance.IdRubrique = value;
            }
        }

        /// <summary>
        /// Numéro d'ordre d'affectation d'une rubrique à un groupe de variables.
        /// </summary>
        public int Ordre
        {
            get
            {
                // Zero when unbound, which is the same value as a real order of zero.
                return AssociationGroupeRubriqueInstance != null ? AssociationGroupeRubriqueInstance.Ordre : 0;
            }

            set
            {
                // Requires a bound business object.
                AssociationGroupeRubriqueInstance.Ordre = value;
            }
        }
        #endregion Gestion de l'objet métier

        #region Propriétés de liaisons
        /// <summary>
        /// Factory used by the link when a new group is created from the presentation layer.
        /// </summary>
        private GroupeVariableBindingObject NewGroupe()
        {
            GroupeVariableBindingObject newObj = new GroupeVariableBindingObject();
            newObj.SetBusinessObject(newObj.CreateObject());
            return newObj;
        }

        /// <summary>
        /// Groupe de variables affecté à la rubrique.
        /// </summary>
        public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupe
        {
            get
            {
                // A new link is built on each read, so nothing added to it is kept on the object.
                UbiDataBindingLinkProperty<GroupeVariableBindingObject> result = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>(NewGroupe);
                // An unbound association gives an empty link rather than an exception.
                Model.PlanPaie.IGroupeVariable groupe = AssociationGroupeRubriqueInstance != null ? AssociationGroupeRubriqueInstance.Groupe : null;
                if (groupe != null)
                {
                    GroupeVariableBindingObject o = new GroupeVariableBindingObject();
                    o.SetBusinessObject(groupe);
                    result.Add(o);
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for a new rubrique created from the link; the business object comes from the
        /// plan manager through CreateObject.
        /// </summary>
        private RubriqueBindingObject NewRubrique()
        {
            RubriqueBindingObject newObj = new RubriqueBindingObject();
            newObj.SetBusinessObject(newObj.CreateObject());
            return newObj;
        }

        /// <summary>
        /// Rubrique affectée au groupe de variables.
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
            get
            {
                // Holds at most one rubrique, taken from the bound association.
                UbiDataBindingLinkProperty<RubriqueBindingObject> result = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
                Model.PlanPaie.IRubrique rubrique = AssociationGroupeRubriqueInstance != null ? AssociationGroupeRubriqueInstance.Rubrique : null;
                if (rubrique != null)
                {
                    RubriqueBindingObject o = new RubriqueBindingObject();
                    o.SetBusinessObject(rubrique);
                    result.Add(o);
                }
                return result;
            }
        }
        #endregion Propriétés de liaisons

        #region Méthodes pour l'accès aux données

        /// <inheritdoc/>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without "InstanceId" no lookup is made and null is returned.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // The direct cast throws if the value is not a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationGroupeRubriqueByPK(instanceId);
        }

        /// <inheritdoc/>
        public override Boolean IsPrimaryKeyInValues(IDictionary values)
        {
            // Identity rests only on InstanceId; other values are not compared.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
        }

        /// <inheritdoc/>
        public override UbiTransactable CreateObject()
        {
            // New associations are always created through the plan manager.
            return PaieMainManager.PlanPaieManager.CreateAssociationGroupeRubrique();
        }

        #endregion Méthodes pour l'accès aux données
    }
}
