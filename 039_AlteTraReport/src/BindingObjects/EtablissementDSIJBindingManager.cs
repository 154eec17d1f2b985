using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// BindingManager of IEtablissementDSIJ entity.
    /// </summary>
    public class EtablissementDSIJBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Default ctor.
        /// </summary>
        public EtablissementDSIJBindingManager() { }

        /// <summary>
        /// Returns all objects.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection AllObjects()
        {
            // Returns every establishment record, with no filter.
            return PaieMainManager.DeclarationDSIJManager.GetAllEtablissementDSIJs();
        }



        /// <summary>
        /// Returns a new data binding object which wraps around its business object.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Binding the object right after construction keeps callers from ever seeing an
            // unbound wrapper from this method.
            UbiDataBindingObject dataBindingObject = new EtablissementDSIJBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Returns the type of the managed data binding object.
        /// </summary>
        public override Type DataBindingObjectType
        {
            // Must name the same type that NewBindingObject creates, or the casts in the Select
            // methods below fail.
            get { return typeof(EtablissementDSIJBindingObject); }
        }

        /// <summary>
        /// Returns a collection of objects constrained by a fragment of a O/R mapper query.
        /// </summary>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // suchThat is passed through unchanged as a query fragment. The middle argument is
            // always empty here.
            return PaieMainManager.DeclarationDSIJManager.GetEtablissementDSIJs(suchThat, String.Empty, sortExpression);
        }

        /// <summary>
        /// Returns the object whose primary key is given in the dictionary.
        /// </summary>
        /// <param name="keys">
        /// this dictionary must contain the value of this entity's primary key
        /// under the "InstanceId" key.
        /// </param>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Without the "InstanceId" key, nothing is looked up and null is returned. The value
            // must be a boxed Guid.
            if (keys.Contains("InstanceId"))
            {
                Guid primaryKey = (Guid)keys["InstanceId"];
                return PaieMainManager.DeclarationDSIJManager.GetEtablissementDSIJByPK(primaryKey);
            }
            return null;
        }


        #region ObjectDataSource related methods
        /// <summary>
        /// Returns all objects to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<EtablissementDSIJBindingObject> SelectObjects()
        {
            // Each item is cast directly. This relies on the base building every item through
            // NewBindingObject, so every item is an EtablissementDSIJBindingObject.
            return base.SelectObjects().ConvertAll<EtablissementDSIJBindingObject>(
                delegate(UbiDataBindingObject item) { return (EtablissementDSIJBindingObject)item; } );
        }

        /// <summary>
        /// Returns the first object to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public EtablissementDSIJBindingObject Select(IDictionary keys)
        {
            // The cast succeeds only if the base returns this type or null.
            return (EtablissementDSIJBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Returns a collection of passing objects to ObjectDataSource.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<EtablissementDSIJBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Same direct cast as SelectObjects, applied to the filtered result.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<EtablissementDSIJBindingObject>(
            delegate(UbiDataBindingObject item) { return (EtablissementDSIJBindingObject)item; }); ;
        }
        #endregion

    }
}
