/*
 * Connects convention groups from the global-information model to data binding, along with the
 * collective conventions they contain. GroupeConventionBindingObject wraps one IGroupeConvention,
 * forwards Code and Libelle to it, and turns its ConventionsCollectives into a link property of
 * child binding objects. That property comes with a factory that creates a new convention already
 * carrying this group's key. GroupeConventionBindingManager builds the wrappers and finds groups
 * by an "InstanceId" Guid key, and both classes reach the model through
 * PaieMainManager.InfosGlobalesManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlteTra.Model.InfosGlobales;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(GroupeConventionBindingManager))]
    [UbiDataBindingFactoryName("IGroupeConvention")]
    public sealed class GroupeConventionBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Permet de définir dans un comportement particulier pour le command bouton Modifier
        /// </summary>
        public override bool IsEditCommandValid
        {
            get
            {
                // Returns true unconditionally, whatever the wrapped group holds.
                return true;
            }
        }

        public IGroupeConvention GroupeConventionInstance
        {
            get { return Transactable as IGroupeConvention; }
        }

        public string Code
        {
            // Getters fall back to "" when no group is attached; setters assume one is attached.
            get { return GroupeConventionInstance?.Code ?? ""; }
            set { GroupeConventionInstance.Code = value; }
        }

        public string Libelle
        {
            get { return GroupeConventionInstance?.Libelle ?? ""; }
            set { GroupeConventionInstance.Libelle = value; }
        }

        #region Gestion des sous-objets ConventionCollective

        /// <summary>
        /// Creates the child business object through the new binding object's own CreateObject,
        /// then sets IdGroupeConvention to this group's InstanceId so the new convention carries
        /// this group's key.
        /// </summary>
        public ConventionCollectiveBindingObject NewConventionsCollectives()
        {
            ConventionCollectiveBindingObject result = new ConventionCollectiveBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdGroupeConvention = InstanceId;
            return result;
        }

        /// <summary>
        /// Collection d'objets de liaisons typés ConventionCollective pour ce GroupeConvention 
        /// </summary>
        public UbiDataBindingLinkProperty<ConventionCollectiveBindingObject> ConventionsCollectives
        {
            get
            {
                // A new list is built on each read, with NewConventionsCollectives passed as the
                // factory for added entries.
                UbiDataBindingLinkProperty<ConventionCollectiveBindingObject> result = new UbiDataBindingLinkProperty<ConventionCollectiveBindingObject>(NewConventionsCollectives);

                // No attached group, or a null collection, leaves the list empty.
                var affectations = GroupeConventionInstance?.ConventionsCollectives;
                if (affectations != null)
                {
                    foreach (var item in affectations)
                    {
                        // Each convention gets its own binding object that wraps that model item.
                        ConventionCollectiveBindingObject ebo = new ConventionCollectiveBindingObject();
                        ebo.SetBusinessObject(item);
                        result.Add(ebo);
                    }
                }
                return result;
            }
        }

        #endregion

        #region Cycle de vie de l'objet

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Keys without "InstanceId" give null; a present value must be a boxed Guid.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetGroupeConventionByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The key check runs first, so the Guid cast only happens when the key exists; the
            // result is true only when that value equals this InstanceId.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.InfosGlobalesManager.CreateGroupeConvention();
        }

        #endregion
    }

    public class GroupeConventionBindingManager : PaieDataBindingManager
    {

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps the given transactable in a fresh binding object.
            UbiDataBindingObject result = new GroupeConventionBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(GroupeConventionBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager
                .GetGroupeConventionByPK(instanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<GroupeConventionBindingObject> SelectObjects()
        {
            // Casts each base result, so any element of another type throws InvalidCastException.
            return base.SelectObjects().ConvertAll<GroupeConventionBindingObject>(item => (GroupeConventionBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public GroupeConventionBindingObject Select(IDictionary keys)
        {
            return (GroupeConventionBindingObject)base.Select(keys);
        }
    }
}
