/*
 * Exposes one DSIJ revenue record to Valdera data binding, converting its UbiDate fields to
 * nullable DateTime and returning neutral values when no record is bound. It also presents the
 * revenue's interruptions of activity and its parent DSIJ as link-property collections, built anew
 * on every read, each with a factory that creates a new related record. DSIJRevenuBindingManager
 * fetches, filters and loads revenues through PaieMainManager.DeclarationDSIJManager and wraps
 * each one in a DSIJRevenuBindingObject. Its typed Select methods hide the base ones and cast each
 * result. Records are keyed by the Guid stored under "InstanceId".
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.ImportPaie;
using AlteTra.Model;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Collections;
using Valdera.Kernel.Collections;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;

namespace AlteTra.Desktop
{
    /// <summary>
    /// Registered under the name "IDSIJRevenu" with DSIJRevenuBindingManager; it derives from
    /// PaieDataBindingObject, not DonneeImportBindingObject like the import wrappers.
    /// </summary>
    [UbiDataBindingFactoryName("IDSIJRevenu")]
    [UbiDataBindingManagerType(typeof(DSIJRevenuBindingManager))]
    public sealed class DSIJRevenuBindingObject : PaieDataBindingObject
    {
        #region Constructor

        public DSIJRevenuBindingObject() : base()
        {
        }

        #region Accessor _dSIJRevenu

        /// <summary>
        /// This is null when nothing is bound or when the bound record is another type; every
        /// getter tests for that case.
        /// </summary>
        private IDSIJRevenu _dSIJRevenu
        {
            get { return this.Transactable as IDSIJRevenu; }
        }

        #endregion

        #endregion

        #region Properties

        public IDSIJRevenu DSIJRevenuInstance
        {
            get { return this.Transactable as IDSIJRevenu; }
        }

        public Guid IdDSIJ
        {
            get
            {
                // When unbound, the getters fall back to Guid.Empty, null, false or the enum
                // default, but every setter writes straight to _dSIJRevenu and so needs a bound
                // record.
                if (null == _dSIJRevenu)
                    return Guid.Empty;
                return _dSIJRevenu.IdDSIJ;
            }
            set { _dSIJRevenu.IdDSIJ=value; }
        }

        public DateTime? Debut
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                // The UbiDate value is converted to DateTime? for binding, and the setter converts
                // it back, so a null entered in the UI is handed to UbiDate.FromNullableDateTime
                // as it is.
                return UbiDate.ToNullableDateTime(_dSIJRevenu.Debut);
            }
            set { _dSIJRevenu.Debut = UbiDate.FromNullableDateTime(value); }
        }

        public DateTime? Fin
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                return UbiDate.ToNullableDateTime(_dSIJRevenu.Fin);
            }
            set { _dSIJRevenu.Fin = UbiDate.FromNullableDateTime(value); }
        }

        public Decimal? Montant
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                return _dSIJRevenu.Montant;
            }
            set { _dSIJRevenu.Montant=value; }
        }

        public TypeSalaireDSIJ TypeRevenu
        {
            get
            {
                // When unbound this is default(TypeSalaireDSIJ), the enum's zero value, and
                // TypeRevenuLocalizedLabel then labels that value.
                if (null == _dSIJRevenu)
                    return default(TypeSalaireDSIJ);
                return _dSIJRevenu.TypeRevenu;
            }
            set { _dSIJRevenu.TypeRevenu = value; }
        }

        #region Addon TypeRevenuLocalizedLabel Property

        /// <summary>
        /// A read-only label looked up from TypeRevenu through UbiCSharpEnum.Domain, so it follows
        /// TypeRevenu, including its unbound default.
        /// </summary>
        public string TypeRevenuLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeRevenu); }
        }

        #endregion

        public DateTime? Echeance
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                return UbiDate.ToNullableDateTime(_dSIJRevenu.Echeance);
            }
            set { _dSIJRevenu.Echeance = UbiDate.FromNullableDateTime(value); }
        }

        public Decimal? Cotisations
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                return _dSIJRevenu.Cotisations;
            }
            set
            {
                _dSIJRevenu.Cotisations = value;
            }
        }

        public Decimal? Avantages
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                return _dSIJRevenu.Avantages;
            }
            set
            {
                _dSIJRevenu.Avantages = value;
            }
        }

        public Decimal? Gratifications
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                return _dSIJRevenu.Gratifications;
            }
            set
            {
                _dSIJRevenu.Gratifications = value;
            }
        }

        public Decimal? FraisProfessionnels
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                return _dSIJRevenu.FraisProfessionnels;
            }
            set
            {
                _dSIJRevenu.FraisProfessionnels = value;
            }
        }

        public Decimal? Deductions
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                return _dSIJRevenu.Deductions;
            }
            set
            {
                _dSIJRevenu.Deductions = value;
            }
        }

        public Guid? IdBulletin
        {
            get
            {
                if (null == _dSIJRevenu)
                    return null;
                // Null means either that nothing is bound or that the revenue has no bulletin id;
                // the two cases can't be told apart from this property.
                return _dSIJRevenu.IdBulletin;
            }
            set
            {
                _dSIJRevenu.IdBulletin = value;
            }
        }
        public Boolean AIgnorer
        {
            get
            {
                if (null == _dSIJRevenu)
                    return false;
                return _dSIJRevenu.AIgnorer;
            }
            set { _dSIJRevenu.AIgnorer = value; }
        }

        /// <summary>
        /// Item factory for DSIJInterruptionsActivite: it creates and binds a new interruption
        /// record, then sets its IdDSIJRevenu to this revenue's InstanceId so the new record
        /// belongs to this revenue. Each call creates a new business object.
        /// </summary>
        public DSIJInterruptionActiviteBindingObject NewDSIJInterruptionsActivite()
        {
            DSIJInterruptionActiviteBindingObject o = new DSIJInterruptionActiviteBindingObject();
            o.SetBusinessObject(o.CreateObject());
            o.IdDSIJRevenu = this.InstanceId;
            return o;
        }

        public UbiDataBindingLinkProperty<DSIJInterruptionActiviteBindingObject> DSIJInterruptionsActivite
        {
            get
            {
                // Rebuilt on every read, so each access wraps every interruption in a new binding
                // object. An unbound revenue or a null list gives an empty collection that can
                // still create items through NewDSIJInterruptionsActivite.
                UbiDataBindingLinkProperty<DSIJInterruptionActiviteBindingObject> collection
                    = new UbiDataBindingLinkProperty<DSIJInterruptionActiviteBindingObject>(NewDSIJInterruptionsActivite);
                if (null != _dSIJRevenu)
                {
                    if (null != _dSIJRevenu.DSIJInterruptionsActivite)
                    {
                        foreach (IDSIJInterruptionActivite item in _dSIJRevenu.DSIJInterruptionsActivite)
                        {
                            DSIJInterruptionActiviteBindingObject bindingObject = new DSIJInterruptionActiviteBindingObject();
                            bindingObject.SetBusinessObject(item);
                            collection.Add(bindingObject);
                        }
                    }
                }
                return collection;
            }
        }

        /// <summary>
        /// Creates and binds a new DSIJ record; unlike NewDSIJInterruptionsActivite, it sets no
        /// link to this revenue.
        /// </summary>
        private DSIJBindingObject _newDSIJ()
        {
            DSIJBindingObject o = new DSIJBindingObject();
            o.SetBusinessObject(o.CreateObject());
            return o;
        }

        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
            get
            {
                // Presents the single parent DSIJ as a collection of zero or one item, so it binds
                // the same way as the child lists; it is rebuilt on every read.
                UbiDataBindingLinkProperty<DSIJBindingObject> collection
                    = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
                if (null != _dSIJRevenu)
                {
                    if (null != _dSIJRevenu.DSIJ)
                    {
                        DSIJBindingObject bindingObject = new DSIJBindingObject();
                        bindingObject.SetBusinessObject(_dSIJRevenu.DSIJ);
                        collection.Add(bindingObject);
                    }
                }
                return collection;
            }
        }

        #endregion

        #region Methods

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            // Missing "InstanceId" gives null; a value that is not a boxed Guid makes the unboxing
            // cast throw.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetDSIJRevenuByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // This is true only for an "InstanceId" entry equal to this object's InstanceId.
            return values.Contains("InstanceId") &&
                (Guid)values["InstanceId"] == this.InstanceId;

        }

        public override UbiTransactable CreateObject()
        {
            // Returns a new revenue record that is not yet bound to any wrapper.
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJRevenu();
        }        

        #endregion
    }

    /// <summary>
    /// Manager whose queries all go through DeclarationDSIJManager, with every result wrapped in a
    /// DSIJRevenuBindingObject.
    /// </summary>
    public class DSIJRevenuBindingManager : PaieDataBindingManager
    {
        #region Methods

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJRevenus();
        }

        public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            Valdera.Kernel.DataBinding.UbiDataBindingObject o = new DSIJRevenuBindingObject();
            o.SetBusinessObject(transactable);
            return o;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(DSIJRevenuBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The filter and sort pass through unchanged, with string.Empty as the middle
            // argument.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJRevenus(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            // Uses the same primary-key lookup as DSIJRevenuBindingObject.SelectObject.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJRevenuByPK(instanceId);
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new List<DSIJRevenuBindingObject>  SelectObjects()
        {
            // Base items arrive as UbiDataBindingObject and are cast, so a wrapper of any other
            // type would throw InvalidCastException.
            return
                base.SelectObjects().ConvertAll<DSIJRevenuBindingObject>(
                    delegate(UbiDataBindingObject item) { return (DSIJRevenuBindingObject)item; });
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new DSIJRevenuBindingObject  Select(IDictionary keys)
        {
            // A null from the base lookup passes through the cast as null.
            return (DSIJRevenuBindingObject)base.Select(keys);
        }

        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public new List<DSIJRevenuBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return
                base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJRevenuBindingObject>(
                    delegate(UbiDataBindingObject item) { return (DSIJRevenuBindingObject)item; });
        }

        #endregion
    }
}
