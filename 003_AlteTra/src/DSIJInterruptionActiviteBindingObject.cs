/*
 * Wraps one DSIJInterruptionActivite business object for data binding, exposing its fields as
 * plain properties and its DSIJRevenu link as a bindable list. Every property reads through the
 * Transactable set by SetBusinessObject, cast with as, so an unbound or wrongly typed object reads
 * as defaults. Writes go straight to the business object. The domain-object overrides look records
 * up by InstanceId, match keys and create new records through
 * PaieMainManager.DeclarationDSIJManager. The class attributes tie this type to
 * DSIJInterruptionActiviteBindingManager.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
// GENERATED CODE - DO NOT MODIFY THIS FILE.
using AlteTra.Model.DeclarationDSIJ;
using System.Collections;

[UbiDataBindingFactoryName("IDSIJInterruptionActivite")]
[UbiDataBindingManagerType(typeof(DSIJInterruptionActiviteBindingManager))]
public sealed class DSIJInterruptionActiviteBindingObject : PaieDataBindingObject
{
    public DSIJInterruptionActiviteBindingObject()
    {
    }

    /// <summary>
    /// This value is recomputed on every access from Transactable. It is null whenever nothing is
    /// bound or the bound object does not implement IDSIJInterruptionActivite.
    /// </summary>
    private IDSIJInterruptionActivite _dSIJInterruptionActivite
    {
        get { return this.Transactable as IDSIJInterruptionActivite; }
    }

    /// <summary>
    /// Gives callers the business interface itself, and is null under the same conditions as the
    /// private accessor.
    /// </summary>
    public IDSIJInterruptionActivite DSIJInterruptionActiviteInstance
    {
        get
        {
            return this.Transactable as IDSIJInterruptionActivite;
        }
    }
#region Properties_Editable
    
    /// <summary>
    /// When nothing is bound, each getter returns a default: the default Guid here, String.Empty
    /// for Motif, null for the nullable decimals and 0 for Indice. The setters have no such guard
    /// and throw NullReferenceException unless an IDSIJInterruptionActivite is bound.
    /// </summary>
    public System.Guid IdDSIJRevenu
    {
        get
        {
            if (_dSIJInterruptionActivite == null)
            {
                return new System.Guid();
            }
            else
            {
                return _dSIJInterruptionActivite.IdDSIJRevenu;
            }
        }
        
        set
        {
            _dSIJInterruptionActivite.IdDSIJRevenu = value;
        }

    }
    
    public string Motif
    {
        get
        {
            if (_dSIJInterruptionActivite == null)
            {
                return String.Empty;
            }
            else
            {
                return _dSIJInterruptionActivite.Motif;
            }
        }
        
        set
        {
            _dSIJInterruptionActivite.Motif = value;
        }

    }
    
    public System.Nullable<decimal> TravailReel
    {
        get
        {
            if (_dSIJInterruptionActivite == null)
            {
                return null;
            }
            else
            {
                return _dSIJInterruptionActivite.TravailReel;
            }
        }
        
        set
        {
            _dSIJInterruptionActivite.TravailReel = value;
        }

    }
    
    public System.Nullable<decimal> TravailTheorique
    {
        get
        {
            if (_dSIJInterruptionActivite == null)
            {
                return null;
            }
            else
            {
                return _dSIJInterruptionActivite.TravailTheorique;
            }
        }
        
        set
        {
            _dSIJInterruptionActivite.TravailTheorique = value;
        }

    }
    
    public System.Nullable<decimal> SalaireRetabli
    {
        get
        {
            if (_dSIJInterruptionActivite == null)
            {
                return null;
            }
            else
            {
                return _dSIJInterruptionActivite.SalaireRetabli;
            }
        }
        
        set
        {
            _dSIJInterruptionActivite.SalaireRetabli = value;
        }

    }
    
    public int Indice
    {
        get
        {
            if (_dSIJInterruptionActivite == null)
            {
                return 0;
            }
            else
            {
                return _dSIJInterruptionActivite.Indice;
            }
        }
        
        set
        {
            _dSIJInterruptionActivite.Indice = value;
        }

    }

#endregion
    /// <summary>
    /// Calling CreateObject on the still-empty wrapper supplies a new DSIJRevenu business object,
    /// which is then bound to that same wrapper. The method is passed as a delegate to the link
    /// property below.
    /// </summary>
    private DSIJRevenuBindingObject _newDSIJRevenu()
    {
        DSIJRevenuBindingObject obj = new DSIJRevenuBindingObject();
        obj.SetBusinessObject(obj.CreateObject());
        return obj;
    }
    /// <summary>
    /// A new link property is built on every read, so two reads give different wrapper instances
    /// around the same DSIJRevenu. The list holds one item when a revenue is linked. It holds none
    /// when the object is unbound or the link is null.
    /// </summary>
    public UbiDataBindingLinkProperty<DSIJRevenuBindingObject> DSIJRevenu
    {
        get
        {
            UbiDataBindingLinkProperty<DSIJRevenuBindingObject> result = new UbiDataBindingLinkProperty<DSIJRevenuBindingObject>(_newDSIJRevenu);
            if (_dSIJInterruptionActivite != null && _dSIJInterruptionActivite.DSIJRevenu != null)
            {
                DSIJRevenuBindingObject item = new DSIJRevenuBindingObject();
                item.SetBusinessObject(_dSIJInterruptionActivite.DSIJRevenu);
                result.Add(item);
            }
            return result;
        }
    }
    
    #region DomainObject implementation
    
    /// <summary>
    /// This performs the same lookup as the manager's SelectObject: it returns null without an
    /// "InstanceId" key, and otherwise unboxes the Guid and fetches by primary key.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        if (!keys.Contains("InstanceId")) return null;
        Guid id = (Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActiviteByPK(id);
    }

    
    /// <summary>
    /// The &amp;&amp; short-circuits, so a dictionary without "InstanceId" gives false without
    /// being indexed. Example: with this.InstanceId = g, {InstanceId: g} gives true and
    /// {InstanceId: another Guid} gives false. A non-Guid value throws on the cast.
    /// </summary>
    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
        return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
    }

    /// <summary>
    /// This only creates the record through the DSIJ manager. Binding it is left to the caller, as
    /// _newDSIJRevenu does for its wrapper.
    /// </summary>
    public override UbiTransactable CreateObject()
    {
        return PaieMainManager.DeclarationDSIJManager.CreateDSIJInterruptionActivite();
    }
    #endregion

}
