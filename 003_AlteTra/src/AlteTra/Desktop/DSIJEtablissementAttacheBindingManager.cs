/*
 * Exposes DSIJ attached-establishment records to data binding. The overrides fetch business
 * objects from PaieMainManager.DeclarationDSIJManager and wrap each one in a
 * DSIJEtablissementAttacheBindingObject. The DataObjectMethod-marked Select methods call the
 * matching base methods and cast their results, so object data sources get strongly typed items
 * and lists.
 */
using System;
using System.ComponentModel;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DataAccess;

using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Desktop
{
    [DataObjectAttribute()]
    public class DSIJEtablissementAttacheBindingManager: PaieDataBindingManager
    {
        #region Implémentations abstraites
        public override UbiCollection AllObjects()
        {
            // Returns every attached-establishment record, unfiltered, as held by the DSIJ
            // manager.
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJEtablissementAttaches();
        }

        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // The wrapper reads and writes through the business object attached here, so it must
            // be set before the wrapper is used.
            UbiDataBindingObject b = new DSIJEtablissementAttacheBindingObject();
            b.SetBusinessObject(transactable);
            return b;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(DSIJEtablissementAttacheBindingObject); }
        }


        #region Objects

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
                // The filter and sort expressions are passed through unchanged, with an empty
                // string as the middle argument.
                return PaieMainManager.DeclarationDSIJManager.GetDSIJEtablissementAttaches(suchThat, String.Empty, sortExpression);
        }

        #endregion
        #region Select 
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A dictionary without an InstanceId key yields null. A key holding anything other
            // than a boxed Guid makes the unboxing below throw.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetDSIJEtablissementAttache(id);
        }
        #endregion


        #endregion

        #region Object DataSource

        #region SelectObjects
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public System.Collections.Generic.List<DSIJEtablissementAttacheBindingObject> SelectObjects()
        {
            // ConvertAll builds a new list by casting each item, so every element returned by the
            // base must be a DSIJEtablissementAttacheBindingObject or the conversion throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<DSIJEtablissementAttacheBindingObject>
                (delegate(UbiDataBindingObject item) { return (DSIJEtablissementAttacheBindingObject)(object)item; });
        }
        #endregion
        #region Select

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSIJEtablissementAttacheBindingObject Select(System.Collections.IDictionary keys)
        {
            return (DSIJEtablissementAttacheBindingObject)(object)base.Select(keys);
        }
        #endregion
        #region SelectObjectsSuchThat

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new System.Collections.Generic.List<DSIJEtablissementAttacheBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            // Same per-item cast as SelectObjects, applied to the base filtered and sorted list.
            return (base.SelectObjectsSuchThat(values, sortExpression)).ConvertAll<DSIJEtablissementAttacheBindingObject>
                (delegate(UbiDataBindingObject item) { return (DSIJEtablissementAttacheBindingObject)(object)item; });
        }
        #endregion

        #endregion

    }
}
