/*
 * Exposes an IDSIJArret business object as bindable properties. Date fields are converted between
 * the kernel date type and nullable DateTime, and the parent DSIJ is offered as a link property.
 * Getters tolerate an unbound object by returning empty values, while setters write straight
 * through to the wrapped record. Lookup by key and creation both go through the declaration
 * manager.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSIJ;

/// <summary>
/// Active Record : IDSIJArret
/// </summary>
[UbiDataBindingFactoryNameAttribute("IDSIJArret")]
[UbiDataBindingManagerTypeAttribute(typeof(DSIJArretBindingManager))]
public sealed class DSIJArretBindingObject : PaieDataBindingObject
{
    public DSIJArretBindingObject() { }

    /// <summary>
    /// Null whenever the transactable is missing or is not an IDSIJArret, which is what the
    /// getters' null checks guard against.
    /// </summary>
    IDSIJArret _dSIJArret { get { return this.Transactable as IDSIJArret; } }

    public IDSIJArret DSIJArretInstance
    {
        get { return this.Transactable as IDSIJArret; }
    }

    public Guid IdDSIJ
    {
        get
        {
            if (this._dSIJArret == null) return Guid.Empty;
            return this._dSIJArret.IdDSIJ;
        }
        // Setters have no null guard, so the object must be bound to an IDSIJArret before any
        // value is set.
        set { this._dSIJArret.IdDSIJ = value; }
    }

    public DateTime? DernierJourTravail
    {
        get
        {
            if (this._dSIJArret == null) return null;
            return UbiDate.ToNullableDateTime(this._dSIJArret.DernierJourTravail);
        }
        set { this._dSIJArret.DernierJourTravail = UbiDate.FromNullableDateTime(value); }
    }

    public string Motif
    {
        get
        {
            if (this._dSIJArret == null) return "";
            return this._dSIJArret.Motif;
        }
        set { this._dSIJArret.Motif = value; }
    }

    public string TypeRepriseActivite
    {
        get
        {
            if (this._dSIJArret == null) return "";
            return this._dSIJArret.TypeRepriseActivite;
        }
        set { this._dSIJArret.TypeRepriseActivite = value; }
    }

    public DateTime? DateReprise
    {
        get
        {
            if (this._dSIJArret == null) return null;
            return UbiDate.ToNullableDateTime(this._dSIJArret.DateReprise);
        }
        set { this._dSIJArret.DateReprise = UbiDate.FromNullableDateTime(value); }
    }

    private DSIJBindingObject _newDSIJ()
    {
        var newObject = new DSIJBindingObject();
        newObject.SetBusinessObject(newObject.CreateObject());
        return newObject;
    }

    public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
    {
        get
        {
            // The link holds zero or one DSIJBindingObject: it holds none when there is no record
            // or no parent DSIJ. The link receives _newDSIJ as its factory.
            var returnList = new UbiDataBindingLinkProperty<DSIJBindingObject>(this._newDSIJ);
            if (this._dSIJArret != null && this._dSIJArret.DSIJ != null)
            {
                DSIJBindingObject bindingObject = new DSIJBindingObject();
                bindingObject.SetBusinessObject(this._dSIJArret.DSIJ);
                returnList.Add(bindingObject);
            }
            return returnList;
        }
    }

    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        if (!keys.Contains("InstanceId")) return null;
        Guid instanceId = (Guid)keys["InstanceId"];
        return this.PaieMainManager.DeclarationDSIJManager.GetDSIJArretByPK(instanceId);
    }

    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
    {
        // Short-circuit order matters here. With no InstanceId key the cast is never reached and
        // the result is false; with InstanceId equal to this.InstanceId the result is true.
        return (values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == this.InstanceId);
    }

    public override UbiTransactable CreateObject()
    {
        return this.PaieMainManager.DeclarationDSIJManager.CreateDSIJArret();
    }
}
