/*
 * Binds an IDSIJJustificatifDroits record for data binding. The sealed binding object wraps the
 * bound business object and passes its identifier, period, dates, amounts and index through to it.
 * When nothing is bound it falls back to empty, null or zero values. Its DSIJ property exposes the
 * parent DSIJ as a link property, with a factory that builds a new, already bound DSIJ wrapper.
 * Lookup and creation go through PaieMainManager.DeclarationDSIJManager.
 */
#region Using Directives
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
#endregion

[UbiDataBindingFactoryNameAttribute("IDSIJJustificatifDroits")]
[UbiDataBindingManagerTypeAttribute(typeof(DSIJJustificatifDroitsBindingManager))]
public sealed class DSIJJustificatifDroitsBindingObject : PaieDataBindingObject
{
    public DSIJJustificatifDroitsBindingObject()
    {
    }

    #region Properties
    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    private AlteTra.Model.DeclarationDSIJ.IDSIJJustificatifDroits _dSIJJustificatifDroits
    {
        get
        {
            // Null when nothing is bound or when the bound object is not an
            // IDSIJJustificatifDroits. Each getter tests this before reading.
            return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJJustificatifDroits;
        }
    }

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    public AlteTra.Model.DeclarationDSIJ.IDSIJJustificatifDroits DSIJJustificatifDroitsInstance
    {
        get
        {
            return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJJustificatifDroits;
        }
    }

    public System.Guid IdDSIJ
    {
        get
        {
            if (_dSIJJustificatifDroits == null)
                return Guid.Empty;

            return _dSIJJustificatifDroits.IdDSIJ;
        }
        set
        {
            // Like every setter in this class, it writes through without a null test, so a record
            // must be bound first.
            _dSIJJustificatifDroits.IdDSIJ = value;
        }
    }

    public int? Periode
    {
        get
        {
            if (_dSIJJustificatifDroits == null)
                return null;

            return _dSIJJustificatifDroits.Periode;
        }
        set
        {
            _dSIJJustificatifDroits.Periode = value;
        }
    }

    public System.DateTime? Debut
    {
        get
        {
            if (_dSIJJustificatifDroits == null)
                return null;

            // The model date is converted to a nullable DateTime for controls, and the setter
            // converts back with FromNullableDateTime.
            return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(_dSIJJustificatifDroits.Debut);
        }
        set
        {
            _dSIJJustificatifDroits.Debut = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
        }
    }

    public System.DateTime? Fin
    {
        get
        {
            if (_dSIJJustificatifDroits == null)
                return null;

            return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(_dSIJJustificatifDroits.Fin);
        }
        set
        {
            _dSIJJustificatifDroits.Fin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
        }
    }

    public decimal? HeuresTravaillees
    {
        get
        {
            if (_dSIJJustificatifDroits == null)
                return null;

            return _dSIJJustificatifDroits.HeuresTravaillees;
        }
        set
        {
            _dSIJJustificatifDroits.HeuresTravaillees = value;
        }
    }

    public decimal? Cotisations
    {
        get
        {
            if (_dSIJJustificatifDroits == null)
                return null;

            return _dSIJJustificatifDroits.Cotisations;
        }
        set
        {
            _dSIJJustificatifDroits.Cotisations = value;
        }
    }

    public int Indice
    {
        get
        {
            if (_dSIJJustificatifDroits == null)
                return 0;

            return _dSIJJustificatifDroits.Indice;
        }
        set
        {
            _dSIJJustificatifDroits.Indice = value;
        }
    }
    #endregion

    #region Links
    private DSIJBindingObject _newDSIJ()
    {
        // Creates a binding object and binds it at once to a new DSIJ from its own CreateObject,
        // so the factory never returns an unbound wrapper.
        DSIJBindingObject bindingObject = new DSIJBindingObject();
        bindingObject.SetBusinessObject(bindingObject.CreateObject());
        return bindingObject;
    }

    public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
    {
        get
        {
            // Builds a new link property on every read, with _newDSIJ as its factory. It holds one
            // DSIJ wrapper, or none when no record is bound or the record's DSIJ is null.
            UbiDataBindingLinkProperty<DSIJBindingObject> result = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
            if (_dSIJJustificatifDroits != null && _dSIJJustificatifDroits.DSIJ != null)
            {
                DSIJBindingObject dSIJBindingObject = new DSIJBindingObject();
                // Casts the model's DSIJ to UbiTransactable to bind it. A DSIJ that is not a
                // UbiTransactable throws InvalidCastException here.
                dSIJBindingObject.SetBusinessObject((UbiTransactable)_dSIJJustificatifDroits.DSIJ);
                result.Add(dSIJBindingObject);
            }
            return result;
        }
    }
    #endregion

    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        // A missing InstanceId key gives null. A present key must hold a boxed Guid, or the cast
        // throws.
        if (!keys.Contains("InstanceId"))
            return null;

        Guid instanceId = (Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationDSIJManager.GetDSIJJustificatifDroitsByPK(instanceId);
    }

    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
    {
        // Matches only when the key exists and its Guid equals this object's InstanceId.
        // Short-circuit evaluation skips the cast when the key is absent.
        return
        (
            values.Contains("InstanceId") &&
            (Guid)values["InstanceId"] == InstanceId
        );
    }

    public override UbiTransactable CreateObject()
    {
        return PaieMainManager.DeclarationDSIJManager.CreateDSIJJustificatifDroits();
    }
}
