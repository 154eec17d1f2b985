using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Représente l'association d'un cumul à un groupe de saisie de variable. 
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(AssociationGroupeCumulBindingManager))]
    [UbiDataBindingFactoryName("IAssociationGroupeCumul")]
    public sealed class AssociationGroupeCumulBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur par défaut d'un objet de liaison avec la couche de présentation.
        /// </summary>
        /// <remarks>Il faut obligatoire un constructeur sans paramètre.</remarks>
        public AssociationGroupeCumulBindingObject()
        {}

        #region Propriétés d'aides

        /// <summary>
        /// Libellé du cumul associé au groupe de variables.
        /// </summary>
        public string LabelCumul
        {
            get
            {
                // The label is read through the Cumul link property, so each read builds a new
                // link and a new binding object around the business cumul.
                return Cumul.SingleItem?.Libelle;
            }
        }

        /// <summary>
        /// Code du cumul associé au groupe de variables.
        /// </summary>
        public string CodeCumul
        {
            get
            {
                // Reads through the same link as LabelCumul, so both always describe the same
                // cumul.
                return Cumul.SingleItem?.Code;
            }
        }

        /// <summary>
        /// Libellé du groupe de saisie associé au cumul..
        /// </summary>
        public string LabelGroupe
        {
            get
            {
                // Goes through the Groupe link, which is rebuilt on every read, so the value
                // follows the group currently held by the business object.
                return Groupe.SingleItem?.Libelle;
            }
        }

        /// <summary>
        /// Code du groupe de variables associé au cumul.
        /// </summary>
        public string CodeGroupe
        {
            get
            {
                return Groupe.SingleItem?.Code;
            }
        }
        #endregion Propriétés d'aires

        #region Gestion de l'objet métier

        /// <summary>
        /// Objet de liaison en tant qu'instance de l'association groupe de variables/cumul.
        /// </summary>
        public Model.PlanPaie.IAssociationGroupeCumul AssociationGroupeCumulInstance
        {
            get
            {
                // Returns null when no business object is bound or when it is not an
                // IAssociationGroupeCumul; the getters below check for that case.
                return Transactable as Model.PlanPaie.IAssociationGroupeCumul;
            }
        }

        /// <summary>
        /// Identifiant du groupe de variables.
        /// </summary>
        public Guid IdGroupeVariable
        {
            get
            {
                // With no business object the screen gets Guid.Empty rather than an exception, so
                // an empty row can still be bound.
                return AssociationGroupeCumulInstance != null ? AssociationGroupeCumulInstance.IdGroupeVariable : Guid.Empty;
            }

            set
            {
                // The setter has no null check: a business object must be bound before this
                // identifier is assigned.
                AssociationGroupeCumulInstance.IdGroupeVariable = value;
            }
        }

        /// <summary>
        /// Identifiant du cumul.
        /// </summary>
        public Guid IdCumul
        {
            get
            {
                // Same rule as IdGroupeVariable: Guid.Empty stands for no bound association.
                return AssociationGroupeCumulInstance != null ? AssociationGroupeCumulInstance.IdCumul : Guid.Empty;
            }

            set
            {
                // Requires a bound business object, like the other setters.
                AssociationGroupeCumulInstance.IdCumul = value;
            }
        }

        /// <summary>
        /// Numéro d'ordre d'affectation d'un cumul à un groupe de variables.
        /// </summary>
        public int Ordre
        {
            get
            {
                // Zero is returned when nothing is bound, so a zero order cannot be told apart
                // from a missing association here.
                return AssociationGroupeCumulInstance != null ? AssociationGroupeCumulInstance.Ordre : 0;
            }

            set
            {
                // Requires a bound business object.
                AssociationGroupeCumulInstance.Ordre = value;
            }
        }
        #endregion Gestion de l'objet métier

        #region Propriétés de liaisons
        /// <summary>
        /// Factory handed to the link property so that the presentation layer can create a new
        /// group from the link; the binding object asks its own CreateObject for a fresh business
        /// object.
        /// </summary>
        private GroupeVariableBindingObject NewGroupe()
        {
            GroupeVariableBindingObject newObj = new GroupeVariableBindingObject();
            newObj.SetBusinessObject(newObj.CreateObject());
            return newObj;
        }

        /// <summary>
        /// Groupe de variables affecté au cumul.
        /// </summary>
        public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupe
        {
            get
            {
                // A new link is built on each read, so changes made to the returned collection are
                // not kept between reads.
                UbiDataBindingLinkProperty<GroupeVariableBindingObject> result = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>(NewGroupe);
                // With no bound association the link stays empty instead of failing.
                Model.PlanPaie.IGroupeVariable groupe = AssociationGroupeCumulInstance != null ? AssociationGroupeCumulInstance.Groupe : null;
                if (groupe != null)
                {
                    // Wraps the existing business group; the factory above is used only when a new
                    // group is asked for.
                    GroupeVariableBindingObject o = new GroupeVariableBindingObject();
                    o.SetBusinessObject(groupe);
                    result.Add(o);
                }
                return result;
            }
        }

        /// <summary>
        /// Factory for a new cumul created from the link, built the same way as NewGroupe.
        /// </summary>
        private CumulBindingObject NewCumul()
        {
            CumulBindingObject newObj = new CumulBindingObject();
            newObj.SetBusinessObject(newObj.CreateObject());
            return newObj;
        }

        /// <summary>
        /// Cumull d'affecté au groupe de variables.
        /// </summary>
        public UbiDataBindingLinkProperty<CumulBindingObject> Cumul
        {
            get
            {
                // Rebuilt on each read, like Groupe; the link holds at most one cumul.
                UbiDataBindingLinkProperty<CumulBindingObject> result = new UbiDataBindingLinkProperty<CumulBindingObject>(NewCumul);
                // An unbound association or a missing cumul both give an empty link.
                Model.PlanPaie.ICumul cumul = AssociationGroupeCumulInstance != null ? AssociationGroupeCumulInstance.Cumul : null;
                if (cumul != null)
                {
                    CumulBindingObject o = new CumulBindingObject();
                    o.SetBusinessObject(cumul);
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
            // Keys without "InstanceId" give null instead of a lookup; any other keys are ignored.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // The direct cast throws if the value under "InstanceId" is not a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationGroupeCumulByPK(instanceId);
        }

        /// <inheritdoc/>
        public override Boolean IsPrimaryKeyInValues(IDictionary values)
        {
            // Only the InstanceId entry is compared; the cast throws if that entry is present but
            // is not a Guid.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
        }

        /// <inheritdoc/>
        public override UbiTransactable CreateObject()
        {
            // Business objects are always created through the plan manager, never directly, so
            // NewGroupe and NewCumul follow the same path.
            return PaieMainManager.PlanPaieManager.CreateAssociationGroupeCumul();
        }

        #endregion Méthodes pour l'accès aux données
    }
}
