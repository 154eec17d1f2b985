/*
 * Wraps a role business object for data binding and exposes its fields and related lists to bound
 * controls. Scalar getters fall back to "" when no role is attached, while setters write straight
 * through to the role. Each collection getter rebuilds a fresh link list of wrappers from the
 * role's rights, linked roles, users and association records on every read. Association lists also
 * carry a factory that creates a new association already pointing at this role; the plain lists
 * get none. RoleBindingManager wraps roles handed to it, and both classes resolve a role from an
 * "InstanceId" Guid key through the authorisations manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Autorisations;
using DeclarationsSociales;
using DeclarationsSociales.Objects;

namespace AlteTra.Orchestra
{

    #region RoleBindingObject

    /// <summary>
    /// Classe BindingObject sur la business class Role.
    /// </summary>
    [Serializable]
    [UbiDataBindingFactoryName("IRole")]
    [UbiDataBindingManagerType(typeof(RoleBindingManager))]
    public sealed class RoleBindingObject : PaieOrchestraDataBindingObject
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut de la classe RoleBindingObject.
        /// </summary>
        public RoleBindingObject()
        {
        }
        #endregion

        #region Transactable

        /// <summary>
        /// Retourne une instance du BO représenté par ce BindingObject.
        /// </summary>
        public IRole RoleInstance
        {
            get
            {
                // The `as` cast yields null when no business object is set or it is not an IRole,
                // so every getter below must tolerate null; a wrapper built without
                // SetBusinessObject reads as empty.
                return this.Transactable as IRole;
            }
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            // The null-conditional plus the coalescing operator turn both a missing role and a
            // null Code into "", so bound controls never receive null.
            get => RoleInstance?.Code ?? "";
            // The setter has no null guard, unlike the getter: writing while RoleInstance is null
            // throws NullReferenceException, so SetBusinessObject must run first.
            set => RoleInstance.Code = value;
        }

        /// <summary>
        /// Libelle
        /// </summary>
        public string Libelle
        {
            get => RoleInstance?.Libelle ?? "";
            set => RoleInstance.Libelle = value;
        }

        /// <summary>
        /// Droits
        /// </summary>
        public UbiDataBindingLinkProperty<DroitBindingObject> Droits
        {
            get
            {
                // No factory delegate is passed here, unlike the association lists, so this link
                // property is built without a way to create a new right.
                UbiDataBindingLinkProperty<DroitBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<DroitBindingObject>();
                // A missing role and a null list both end in an empty link property, never a null
                // one.
                UbiList<IDroit> uList = RoleInstance?.Droits;
                if(uList != null)
                {
                    foreach(IDroit obj in uList)
                    {
                        // The list is rebuilt on every read, so two reads of Droits yield
                        // different wrapper instances; don't compare them by reference or hold
                        // them as a cache.
                        var dataBindingObject = new DroitBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// Factory for the AssociationsRoleDroit link property: it creates the association through
        /// its own CreateObject, binds it, then sets IdRole to this role's InstanceId so the new
        /// entry already refers to this role.
        /// </summary>
        public AssociationRoleDroitBindingObject NewAssociationsRoleDroit()
        {
            var dataBindingObject = new AssociationRoleDroitBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            dataBindingObject.IdRole = this.InstanceId;

            return dataBindingObject;
        }

        /// <summary>
        /// AssociationsRoleDroit
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationRoleDroitBindingObject> AssociationsRoleDroit
        {
            get
            {
                // The method group is wrapped in the link property's NewDataBindingObject
                // delegate, which ties it to this instance and therefore to this role's
                // InstanceId.
                UbiDataBindingLinkProperty<AssociationRoleDroitBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<AssociationRoleDroitBindingObject>(new UbiDataBindingLinkProperty<AssociationRoleDroitBindingObject>.NewDataBindingObject(NewAssociationsRoleDroit));
                UbiList<IAssociationRoleDroit> uList = RoleInstance?.AssociationsRoleDroit;
                if(uList != null)
                {
                    foreach(IAssociationRoleDroit obj in uList)
                    {
                        var dataBindingObject = new AssociationRoleDroitBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// Roles
        /// </summary>
        public UbiDataBindingLinkProperty<RoleBindingObject> Roles
        {
            get
            {
                // Each element becomes a new RoleBindingObject that exposes its own Roles and
                // SousRoles; those are built only when read, so walking the role graph goes one
                // level per access and a cyclic graph only loops if the caller keeps descending.
                UbiDataBindingLinkProperty<RoleBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<RoleBindingObject>();
                UbiList<IRole> uList = RoleInstance?.Roles;
                if(uList != null)
                {
                    foreach(IRole obj in uList)
                    {
                        var dataBindingObject = new RoleBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// This factory fills IdSousRole with this role's id, so an association created through
        /// AssociationsRoleSousRoleFromRole places this role on the IdSousRole side; its twin
        /// NewAssociationsRoleSousRoleFromSousRole fills IdRole instead, so change the two
        /// together.
        /// </summary>
        public AssociationRoleSousRoleBindingObject NewAssociationsRoleSousRoleFromRole()
        {
            var dataBindingObject = new AssociationRoleSousRoleBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            dataBindingObject.IdSousRole = this.InstanceId;

            return dataBindingObject;
        }

        /// <summary>
        /// AssociationsRoleSousRoleFromRole
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationRoleSousRoleBindingObject> AssociationsRoleSousRoleFromRole
        {
            get
            {
                // Both AssociationRoleSousRole lists share an element type and differ only in
                // their factory and in which role list they read.
                UbiDataBindingLinkProperty<AssociationRoleSousRoleBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<AssociationRoleSousRoleBindingObject>(new UbiDataBindingLinkProperty<AssociationRoleSousRoleBindingObject>.NewDataBindingObject(NewAssociationsRoleSousRoleFromRole));
                UbiList<IAssociationRoleSousRole> uList = RoleInstance?.AssociationsRoleSousRoleFromRole;
                if(uList != null)
                {
                    foreach(IAssociationRoleSousRole obj in uList)
                    {
                        var dataBindingObject = new AssociationRoleSousRoleBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// Utilisateurs
        /// </summary>
        public UbiDataBindingLinkProperty<UtilisateurBindingObject> Utilisateurs
        {
            get
            {
                // Same pattern as Droits: no factory, and an empty result when the role or its
                // user list is null.
                UbiDataBindingLinkProperty<UtilisateurBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<UtilisateurBindingObject>();
                UbiList<IUtilisateur> uList = RoleInstance?.Utilisateurs;
                if(uList != null)
                {
                    foreach(IUtilisateur obj in uList)
                    {
                        var dataBindingObject = new UtilisateurBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// Like NewAssociationsRoleDroit, it stamps IdRole with this role's InstanceId after
        /// binding a freshly created association.
        /// </summary>
        public AssociationUtilisateurRoleBindingObject NewAssociationsUtilisateurRole()
        {
            var dataBindingObject = new AssociationUtilisateurRoleBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            dataBindingObject.IdRole = this.InstanceId;

            return dataBindingObject;
        }

        /// <summary>
        /// AssociationsUtilisateurRole
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationUtilisateurRoleBindingObject> AssociationsUtilisateurRole
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationUtilisateurRoleBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<AssociationUtilisateurRoleBindingObject>(new UbiDataBindingLinkProperty<AssociationUtilisateurRoleBindingObject>.NewDataBindingObject(NewAssociationsUtilisateurRole));
                UbiList<IAssociationUtilisateurRole> uList = RoleInstance?.AssociationsUtilisateurRole;
                if(uList != null)
                {
                    foreach(IAssociationUtilisateurRole obj in uList)
                    {
                        var dataBindingObject = new AssociationUtilisateurRoleBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// SousRoles
        /// </summary>
        public UbiDataBindingLinkProperty<RoleBindingObject> SousRoles
        {
            get
            {
                // Wraps the SousRoles list the same way Roles wraps Roles, with no factory and a
                // new wrapper per element on each read.
                UbiDataBindingLinkProperty<RoleBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<RoleBindingObject>();
                UbiList<IRole> uList = RoleInstance?.SousRoles;
                if(uList != null)
                {
                    foreach(IRole obj in uList)
                    {
                        var dataBindingObject = new RoleBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        /// <summary>
        /// Counterpart of NewAssociationsRoleSousRoleFromRole: here this role's id goes into IdRole
        /// rather than IdSousRole.
        /// </summary>
        public AssociationRoleSousRoleBindingObject NewAssociationsRoleSousRoleFromSousRole()
        {
            var dataBindingObject = new AssociationRoleSousRoleBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            dataBindingObject.IdRole = this.InstanceId;

            return dataBindingObject;
        }

        /// <summary>
        /// AssociationsRoleSousRoleFromSousRole
        /// </summary>
        public UbiDataBindingLinkProperty<AssociationRoleSousRoleBindingObject> AssociationsRoleSousRoleFromSousRole
        {
            get
            {
                UbiDataBindingLinkProperty<AssociationRoleSousRoleBindingObject> uDataBindingLinkProperty = new UbiDataBindingLinkProperty<AssociationRoleSousRoleBindingObject>(new UbiDataBindingLinkProperty<AssociationRoleSousRoleBindingObject>.NewDataBindingObject(NewAssociationsRoleSousRoleFromSousRole));
                UbiList<IAssociationRoleSousRole> uList = RoleInstance?.AssociationsRoleSousRoleFromSousRole;
                if(uList != null)
                {
                    foreach(IAssociationRoleSousRole obj in uList)
                    {
                        var dataBindingObject = new AssociationRoleSousRoleBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        uDataBindingLinkProperty.Add(dataBindingObject);
                    }
                }
                return uDataBindingLinkProperty;
            }
        }

        #endregion

        #region Base Methods

        /// <summary>
        /// Détecte si une instance est contenue dans le dictionnaire fourni par les clés.
        /// </summary>
        /// <param name="keys">Le dictionnaire contenant les clés.</param>
        /// <returns>Transactable contenu dans le dictionnaire fourni par les clés, null sinon.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A dictionary without the key returns null, so callers can treat it as "not found"
            // without catching.
            if(!keys.Contains("InstanceId"))
                return null;

            // This is an unboxing cast: a value that is not a boxed Guid throws
            // InvalidCastException, a null value throws NullReferenceException, and a Guid given
            // as a string is not accepted.
            Guid id = (Guid)keys["InstanceId"];

            // RoleBindingManager.SelectObject makes the same call, so both resolve the same role
            // for the same key.
            return PaieOrchestraMainManager.AutorisationsManager.GetRole(id);
        }

        /// <summary>
        /// Vérifie si les clés primaires sont contenues dans le dictionnaire fourni.
        /// </summary>
        /// <param name="values">Dictionnaire contenant les clés.</param>
        /// <returns>True si les clés primaires sont contenues dans le dictionnaire, false sinon.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the cast runs only when the key exists; for example
            // {InstanceId = g} gives true only when g equals this wrapper's InstanceId, and a
            // dictionary without the key gives false.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Crée un transactable et le retourne.
        /// </summary>
        /// <returns>Le transactable.</returns>
        public override UbiTransactable CreateObject()
        {
            // Roles are created only through the authorisations manager; the wrapper just binds
            // what it receives via SetBusinessObject.
            return PaieOrchestraMainManager.AutorisationsManager.CreateRole();
        }
        #endregion
    }
    #endregion

    #region RoleBindingManager

    /// <summary>
    /// Classe BindingManager sur la business class Role.
    /// </summary>
    public class RoleBindingManager : PaieOrchestraDataBindingManager
    {
        #region Constructors

        /// <summary>
        /// Constructeur par défaut de la classe RoleBindingManager.
        /// </summary>
        public RoleBindingManager()
        {
        }
        #endregion

        #region Base Methods

        /// <summary>
        /// Lie un RoleBindingObject à un Role.
        /// </summary>
        /// <param name="transactable">L’objet BO à lier.</param>
        /// <returns>Le BindingObject.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // A new wrapper is built per call; the transactable is passed as is, so one that is
            // not an IRole leaves RoleInstance null and the getters return their defaults.
            RoleBindingObject dataBindingObject = new RoleBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                // Matches the type that NewBindingObject builds and that SelectObjects and Select
                // cast to.
                return typeof(RoleBindingObject);
            }
        }

        /// <summary>
        /// Détecte si une instance est contenue dans le dictionnaire fourni par les clés.
        /// </summary>
        /// <param name="keys">Le dictionnaire contenant les clés.</param>
        /// <returns>Transactable contenu dans le dictionnaire fourni par les clés, null sinon.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Repeats the key check and lookup of RoleBindingObject.SelectObject; keep the two in
            // step if the key name or its type changes.
            if(!keys.Contains("InstanceId"))
                return null;

            Guid id = (Guid)keys["InstanceId"];

            return PaieOrchestraMainManager.AutorisationsManager.GetRole(id);
        }
        #endregion

        #region Select

        /// <summary>
        /// Sélectionne les objets métier.
        /// </summary>
        /// <returns>Liste d'objets RoleBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<RoleBindingObject> SelectObjects()
        {
            // ConvertAll casts each item that the base returns; an item of any other type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (RoleBindingObject)item);
        }

        /// <summary>
        /// Sélectionne un objet métier.
        /// </summary>
        /// <param name="keys">Clés de sélection de l'objet.</param>
        /// <returns>Un objet RoleBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public RoleBindingObject Select(IDictionary keys)
        {
            // A direct cast: a null from the base passes through as null, while an object of
            // another type throws InvalidCastException.
            return (RoleBindingObject)base.Select(keys);
        }
        #endregion
    }
    #endregion
}
