/*
 * Wraps one IImport business object for data binding. It exposes the XML file bytes and the
 * Importe flag as editable properties, the line count and related import lists as read-only ones,
 * and DonneesImportees as a bindable list of wrappers. Every read goes through Transactable cast
 * with as, so an unbound wrapper yields defaults. Writes need a bound object. Key lookup always
 * throws, while key matching and creation are supported through PaieMainManager.ImportPaieManager.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
// GENERATED CODE - DO NOT MODIFY THIS FILE.
using System.Collections;
using AlteTra.Model.ImportPaie;
using AlteTra.Report.BindingObjects;

[UbiDataBindingManagerType(typeof(ImportBindingManager))]
[UbiDataBindingFactoryName("IImport")]
public sealed class ImportBindingObject : PaieDataBindingObject
{
    public ImportBindingObject()
    {
    }

    /// <summary>
    /// This is recomputed from Transactable on each access, and is null when nothing, or a
    /// non-IImport object, is bound.
    /// </summary>
    private IImport _import
    {
        get { return this.Transactable as IImport; }
    }

    public IImport ImportInstance
    {
        get
        {
            return this.Transactable as IImport;
        }
    }
#region Properties_Editable
    
    /// <summary>
    /// When unbound, FichierXML reads null and Importe reads false. Both setters throw
    /// NullReferenceException unless an IImport is bound.
    /// </summary>
    public byte[] FichierXML
    {
        get
        {
            if (_import == null)
            {
                return null;
            }
            else
            {
                return _import.FichierXML;
            }
        }
        
        set
        {
            _import.FichierXML = value;
        }

    }
    
    public bool Importe
    {
        get
        {
            if (_import == null)
            {
                return false;
            }
            else
            {
                return _import.Importe;
            }
        }
        
        set
        {
            _import.Importe = value;
        }

    }
#endregion
#region ReadOnlyProperties
	
    /// <summary>
    /// These properties have no setters. When unbound, NbLignes gives 0 and each list gives null
    /// rather than an empty list, so bound controls must handle null.
    /// </summary>
    public int NbLignes
    {
        get
        {
            if (_import == null)
            {
                return 0;
            }
            else
            {
                return _import.NbLignes;
            }
        }
    }

    public UbiList<IEtablissementImport> Etablissements
    {
        get
        {
            if (_import == null)
            {
                return null;
            }
            else
            {
                return _import.Etablissements;
            }
        }
	}

	
    public UbiList<ISalarieImport> Salaries
    {
        get
        {
            if (_import == null)
            {
                return null;
            }
            else
            {
                return _import.Salaries;
            }
        }
	}

	
    public UbiList<IBulletinImport> Bulletins
    {
        get
        {
            if (_import == null)
            {
                return null;
            }
            else
            {
                return _import.Bulletins;
            }
        }
	}

	
    public UbiList<IDSIJImport> DSIJs
    {
        get
        {
            if (_import == null)
            {
                return null;
            }
            else
            {
                return _import.DSIJs;
            }
        }
	}

	
    public UbiList<IParametrageCalculImport> ParametragesCalcul
    {
        get
        {
            if (_import == null)
            {
                return null;
            }
            else
            {
                return _import.ParametragesCalcul;
            }
        }
	}
#endregion
    /// <summary>
    /// A new link property is built on each read, with no creation delegate, unlike the single-link
    /// properties of the DSIJ wrappers. Items follow the enumeration order of the business object's
    /// DonneesImportees. The list is empty when the wrapper is unbound or the collection is null.
    /// </summary>
    public UbiDataBindingLinkProperty<DonneeImportBindingObject> DonneesImportees
    {
        get
        {
            UbiDataBindingLinkProperty<DonneeImportBindingObject> result = new UbiDataBindingLinkProperty<DonneeImportBindingObject>();
            if (_import != null && _import.DonneesImportees != null)
            {
                foreach (IDonneeImport domainObject in _import.DonneesImportees)
                {
                    // The wrapper type for each item comes from
                    // DonneeImportBindingObject.NewConcreteBindingObject given that domain object.
                    // It is then bound to the same domain object.
                    DonneeImportBindingObject item = DonneeImportBindingObject.NewConcreteBindingObject(domainObject);
                    item.SetBusinessObject(domainObject);
                    result.Add(item);
                }
            }
            return result;
        }
    }
    
    #region DomainObject implementation
    
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // This always throws UbiException, whatever the keys hold.
        throw new UbiException("Invalid call to ImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
    }

    
    /// <summary>
    /// The lookup is short-circuited, so a missing "InstanceId" gives false. A present value must
    /// be a Guid, and it is true only when it equals this.InstanceId.
    /// </summary>
    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
        return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
        // This creates a new Import through ImportPaieManager and leaves binding it to the caller.
        return PaieMainManager.ImportPaieManager.CreateImport();
    }
    #endregion

}
