/*
 * Wraps one DSIJPieceJointe business object for data binding: its file name, MIME type, file bytes
 * and owning DSIJ id. Reads go through Transactable cast with as, so an unbound wrapper reports
 * defaults instead of failing. Writes dereference the bound object directly. The DSIJ property
 * turns the single parent link into a bindable list. The key and creation overrides route to
 * PaieMainManager.DeclarationDSIJManager.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
// GENERATED CODE - DO NOT MODIFY THIS FILE.
using AlteTra.Model.DeclarationDSIJ;
using System.Collections;

[UbiDataBindingFactoryName("IDSIJPieceJointe")]
[UbiDataBindingManagerType(typeof(DSIJPieceJointeBindingManager))]
public sealed class DSIJPieceJointeBindingObject : PaieDataBindingObject
{
    public DSIJPieceJointeBindingObject()
    {
    }

    /// <summary>
    /// This is re-evaluated from Transactable on each use, and is null when nothing, or something
    /// other than an IDSIJPieceJointe, is bound.
    /// </summary>
    private IDSIJPieceJointe _dSIJPieceJointe
    {
        get { return this.Transactable as IDSIJPieceJointe; }
    }

    public IDSIJPieceJointe DSIJPieceJointeInstance
    {
        get
        {
            return this.Transactable as IDSIJPieceJointe;
        }
    }
#region Properties_Editable
    
    /// <summary>
    /// The getters fall back to the default Guid, String.Empty or null when unbound. Every setter
    /// needs a bound IDSIJPieceJointe and throws NullReferenceException otherwise.
    /// </summary>
    public System.Guid IdDSIJ
    {
        get
        {
            if (_dSIJPieceJointe == null)
            {
                return new System.Guid();
            }
            else
            {
                return _dSIJPieceJointe.IdDSIJ;
            }
        }
        
        set
        {
            _dSIJPieceJointe.IdDSIJ = value;
        }

    }
    
    public string NomFichier
    {
        get
        {
            if (_dSIJPieceJointe == null)
            {
                return String.Empty;
            }
            else
            {
                return _dSIJPieceJointe.NomFichier;
            }
        }
        
        set
        {
            _dSIJPieceJointe.NomFichier = value;
        }

    }
    
    public string TypeMime
    {
        get
        {
            if (_dSIJPieceJointe == null)
            {
                return String.Empty;
            }
            else
            {
                return _dSIJPieceJointe.TypeMime;
            }
        }
        
        set
        {
            _dSIJPieceJointe.TypeMime = value;
        }

    }
    
    /// <summary>
    /// The bytes come back exactly as the business object holds them; an unbound wrapper gives
    /// null, not an empty array.
    /// </summary>
    public byte[] Fichier
    {
        get
        {
            if (_dSIJPieceJointe == null)
            {
                return null;
            }
            else
            {
                return _dSIJPieceJointe.Fichier;
            }
        }
        
        set
        {
            _dSIJPieceJointe.Fichier = value;
        }

    }

#endregion
    /// <summary>
    /// The empty wrapper's own CreateObject supplies a new DSIJ business object, which is then
    /// bound to it. The method is handed to the link property as a delegate.
    /// </summary>
    private DSIJBindingObject _newDSIJ()
    {
        DSIJBindingObject obj = new DSIJBindingObject();
        obj.SetBusinessObject(obj.CreateObject());
        return obj;
    }
    /// <summary>
    /// A new link property is built on every read. It holds one wrapper when the attachment has a
    /// DSIJ, and none when the wrapper is unbound or the link is null.
    /// </summary>
    public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
    {
        get
        {
            UbiDataBindingLinkProperty<DSIJBindingObject> result = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
            if (_dSIJPieceJointe != null && _dSIJPieceJointe.DSIJ != null)
            {
                DSIJBindingObject item = new DSIJBindingObject();
                item.SetBusinessObject(_dSIJPieceJointe.DSIJ);
                result.Add(item);
            }
            return result;
        }
    }
    
    #region DomainObject implementation
    
    /// <summary>
    /// This returns null when "InstanceId" is absent. Otherwise it unboxes the Guid, which throws
    /// for non-Guid values, and fetches the record through GetDSIJPieceJointe.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        if (!keys.Contains("InstanceId")) return null;
        Guid id = (Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationDSIJManager.GetDSIJPieceJointe(id);
    }

    
    /// <summary>
    /// The short-circuit avoids indexing a missing key. Example: with this.InstanceId = g,
    /// {InstanceId: g} is true and {} is false.
    /// </summary>
    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
        return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
    }

    /// <summary>
    /// This creates a new record through the DSIJ manager but does not bind it to this wrapper.
    /// </summary>
    public override UbiTransactable CreateObject()
    {
        return PaieMainManager.DeclarationDSIJManager.CreateDSIJPieceJointe();
    }
    #endregion

}
