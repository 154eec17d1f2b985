/*
 * Presents one IDSIJArret model object as flat, bindable properties. Each getter reads the
 * attached Transactable through an as-cast, so with no object attached it yields Guid.Empty, null
 * or an empty string instead of failing. The setters write through without a check and need an
 * object to be attached first. Dates are converted between the model's type and Nullable<DateTime>
 * by ToNullableDateTime and FromNullableDateTime, and the DSIJ link wraps the parent declaration
 * in its own binding object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryNameAttribute("IDSIJArret")]
    [UbiDataBindingManagerTypeAttribute(typeof(DSIJArretBindingManager))]
    public sealed class DSIJArretBindingObject : PaieDataBindingObject
    {
        public DSIJArretBindingObject()
        { }
        /// <summary>
        /// Re-evaluated on every access, so it always reflects whatever object SetBusinessObject
        /// last attached.
        /// </summary>
        AlteTra.Model.DeclarationDSIJ.IDSIJArret _dSIJArret
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJArret; }
        }
        public AlteTra.Model.DeclarationDSIJ.IDSIJArret DSIJArretInstance
        {
            get { return Transactable as AlteTra.Model.DeclarationDSIJ.IDSIJArret; }
        }

        public System.Guid IdDSIJ
        {
            get { return _dSIJArret == null ? System.Guid.Empty : _dSIJArret.IdDSIJ; }
            // Every setter here needs an attached IDSIJArret; with none, _dSIJArret is null and
            // the assignment throws NullReferenceException.
            set { _dSIJArret.IdDSIJ = value; }
        }
        public System.Nullable<System.DateTime> DernierJourTravail
        {
            get { return _dSIJArret == null ? null : _dSIJArret.DernierJourTravail.ToNullableDateTime(); }
            set { _dSIJArret.DernierJourTravail = value.FromNullableDateTime(); }
        }

        public string Motif
        {
            get { return _dSIJArret == null ? string.Empty : _dSIJArret.Motif; }
            set { _dSIJArret.Motif = value; }
        }
        public string TypeRepriseActivite
        {
            get { return _dSIJArret == null ? string.Empty : _dSIJArret.TypeRepriseActivite; }
            set { _dSIJArret.TypeRepriseActivite = value; }
        }

        public System.Nullable<System.DateTime> DateReprise
        {
            get { return _dSIJArret == null ? null : _dSIJArret.DateReprise.ToNullableDateTime(); }
            set { _dSIJArret.DateReprise = value.FromNullableDateTime(); }
        }

        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
            get
            {
                // A new link list is built on each read, holding zero or one item; _newDSIJ is
                // handed to it as the delegate that produces a fresh DSIJ binding object.
                var ObjList = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
                if (_dSIJArret != null && _dSIJArret.DSIJ != null)
                {
                    DSIJBindingObject objDataBinding = new DSIJBindingObject();
                    objDataBinding.SetBusinessObject(_dSIJArret.DSIJ);
                    ObjList.Add(objDataBinding);
                }
                return ObjList;
            }
        }
        DSIJBindingObject _newDSIJ()
        {
            var obj = new DSIJBindingObject();
            // The blank wrapper is used only to call CreateObject, and then receives the model
            // object that call returned.
            obj.SetBusinessObject(obj.CreateObject());
            return obj;
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!(keys.Contains("InstanceId")))
            {
                return null;
            }
            System.Guid guidcleDSIJArret = (System.Guid)(keys["InstanceId"]);
            return PaieMainManager.DeclarationDSIJManager.GetDSIJArretByPK(guidcleDSIJArret);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits, so values without InstanceId return false before the Guid
            // cast is attempted.
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"]) == this.InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJArret();
        }
    }
}
