/*
 * Exposes one IAssociationUtilisateurClientSage as a bindable object. Its scalar properties read
 * through to the association held as the transactable. Utilisateur and ClientSage expose the two
 * linked records as link properties that can build a blank record on demand. The attributes tie
 * this type to AssociationUtilisateurClientSageBindingManager and to the factory name
 * IAssociationUtilisateurClientSage. SelectObject and CreateObject go through the administration
 * manager to load an association by InstanceId or make a new one, and IsPrimaryKeyInValues
 * compares a key set with this object's own InstanceId.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using DeclarationsSociales.Objects;
using DeclarationsSocialesProtocolGenerated;

[Serializable]
[UbiDataBindingManagerType(typeof(AssociationUtilisateurClientSageBindingManager))]
[UbiDataBindingFactoryName("IAssociationUtilisateurClientSage")]
public sealed class AssociationUtilisateurClientSageBindingObject : PaieOrchestraDataBindingObject
{
    #region Public constructors

    public AssociationUtilisateurClientSageBindingObject()
    {
    }

    #endregion

    #region Propriétés classe métier

    /// <summary>
    /// AssociationUtilisateurClientSage classe métier simplifiée.
    /// </summary>
    public IAssociationUtilisateurClientSage AssociationUtilisateurClientSageInstance
    {
        get
        {
            // This is null when no transactable is set or when it does not implement
            // IAssociationUtilisateurClientSage, since as returns null instead of throwing; every
            // getter below handles that case.
            return Transactable as IAssociationUtilisateurClientSage;
        }
    }

    //**************************************
    public string CodeUtilisateur
    {
        get
        {
            // The string getters fall back to an empty string, so a grid bound to an object
            // without an association shows blank cells instead of failing.
            return AssociationUtilisateurClientSageInstance?.CodeUtilisateur ?? "";
        }
    }

    public string CodeClientSage
    {
        get
        {
            return AssociationUtilisateurClientSageInstance?.CodeClientSage ?? "";
        }
    }

    public Guid IdUtilisateur
    {
        get
        {
            // The getter returns Guid.Empty when there is no association, but the setter
            // dereferences the instance directly, so writing requires SetBusinessObject to have
            // run with an association first.
            return AssociationUtilisateurClientSageInstance == null ? Guid.Empty : AssociationUtilisateurClientSageInstance.IdUtilisateur;
        }
        set
        {
            AssociationUtilisateurClientSageInstance.IdUtilisateur = value;
        }
    }

    public Guid IdClientSage
    {
        get
        {
            return AssociationUtilisateurClientSageInstance == null ? Guid.Empty : AssociationUtilisateurClientSageInstance.IdClientSage;
        }
        set
        {
            AssociationUtilisateurClientSageInstance.IdClientSage = value;
        }
    }

    //**************************************
    private UtilisateurBindingObject NewUtilisateur()
    {
        // The binding object has to exist before its own CreateObject can supply a new record,
        // which SetBusinessObject then attaches.
        UtilisateurBindingObject item = new UtilisateurBindingObject();
        item.SetBusinessObject(item.CreateObject());
        return item;
    }
    public UbiDataBindingLinkProperty<UtilisateurBindingObject> Utilisateur
    {
        get
        {
            // on utilise UbiDataBindingLinkProperty & la delegate NewDataBindingObject pour instanciée un objet 
            // en cas de valeur null.
            //**************************************
            UbiDataBindingLinkProperty<UtilisateurBindingObject> collection = new UbiDataBindingLinkProperty<UtilisateurBindingObject>(new UbiDataBindingLinkProperty<UtilisateurBindingObject>.NewDataBindingObject(NewUtilisateur));

            // The link property is rebuilt on every read and holds at most one item: the
            // association's current user, or nothing when there is no association or no linked
            // user.
            IUtilisateur item = AssociationUtilisateurClientSageInstance == null ? null : AssociationUtilisateurClientSageInstance.Utilisateur;

            if (item != null)
            {
                // Each read wraps the user in a new UtilisateurBindingObject, so two reads never
                // return the same wrapper instance.
                UtilisateurBindingObject o = new UtilisateurBindingObject();
                o.SetBusinessObject(item);

                collection.Add(o);
            }

            return collection;
        }
    }

    //**************************************
    private ClientSageBindingObject NewClientSage()
    {
        ClientSageBindingObject item = new ClientSageBindingObject();
        item.SetBusinessObject(item.CreateObject());
        return item;
    }
    public UbiDataBindingLinkProperty<ClientSageBindingObject> ClientSage
    {
        get
        {
            // on utilise UbiDataBindingLinkProperty & la delegate NewDataBindingObject pour instanciée un objet 
            // en cas de valeur null.
            //**************************************
            UbiDataBindingLinkProperty<ClientSageBindingObject> collection = new UbiDataBindingLinkProperty<ClientSageBindingObject>(new UbiDataBindingLinkProperty<ClientSageBindingObject>.NewDataBindingObject(NewClientSage));

            // This uses the same construction as Utilisateur, with at most one
            // ClientSageBindingObject created anew on each read and NewClientSage as the factory
            // for a blank record.
            IClientSage item = AssociationUtilisateurClientSageInstance == null ? null : AssociationUtilisateurClientSageInstance.ClientSage;

            if (item != null)
            {
                ClientSageBindingObject o = new ClientSageBindingObject();
                o.SetBusinessObject(item);

                collection.Add(o);
            }

            return collection;
        }
    }
    #endregion

    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // This is the same lookup as the manager's SelectObject: a key set without InstanceId
        // returns null, otherwise the value is unboxed as a Guid and loaded through the
        // administration manager.
        if (!keys.Contains("InstanceId"))
        {
            return null;
        }

        Guid instanceId = (Guid)keys["InstanceId"];

        return PaieOrchestraMainManager.AdministrationManager.GetAssociationUtilisateurClientSage(instanceId);
    }
    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
        // The && short-circuits, so the Guid cast runs only when InstanceId is present; a key set
        // holding this object's InstanceId gives true, while any other Guid gives false.
        return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
        // This only creates the association through the administration manager and returns it; the
        // caller attaches it, as NewUtilisateur does with SetBusinessObject for its own type.
        return PaieOrchestraMainManager.AdministrationManager.CreateAssociationUtilisateurClientSage();
    }
}
