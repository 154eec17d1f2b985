/// <summary>
/// Classe ParametrageVersementContratSocialBindingManager - Couche RepSite - Binding
/// </summary>
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.ComponentModel;


namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binds ParametrageVersementContratSocial records to data-bound forms.
    /// </summary>
    public class ParametrageVersementContratSocialBindingManager : PaieDataBindingManager
    {
        #region CONSTRUCTEUR
        /// <summary>
        /// Constructeur
        /// </summary>
        public ParametrageVersementContratSocialBindingManager()
            : base() { /* RAS */ }
        #endregion

        #region METHODES

        /// <summary>
        /// Create a new ParametrageVersementContratSocialBindingObject
        /// </summary>
        /// <param name="transactable"></param>
        /// <returns></returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The concrete type created here must match DataBindingObjectType, because
            // SelectObjects and Select cast the base results to it.
            UbiDataBindingObject ret = new ParametrageVersementContratSocialBindingObject();
            ret.SetBusinessObject(transactable);
            return ret;
        }

        /// <summary>
        /// Get type of the ParametrageVersementContratSocialBindingObject
        /// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(ParametrageVersementContratSocialBindingObject);
            }
        }

        /// <summary>
        /// Select a ParametrageVersementContratSocial from database.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an "InstanceId" entry there is nothing to look up, so null is returned
            // instead of throwing; callers must handle a null result.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // The cast requires the value to be a boxed Guid: a string form of the id, or a null
            // value, throws here rather than returning null.
            Guid id = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetParametrageVersementContratSocial(id);
        }

        /// <summary>
        /// Select all ParametrageVersementContratSocial.
        /// </summary>
        /// <returns>List of ParametrageVersementContratSocial</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageVersementContratSocialBindingObject> SelectObjects()
        {
            // Each item is cast to the concrete binding type, so an item of another type throws
            // InvalidCastException instead of being skipped.
            return base.SelectObjects().ConvertAll(
                delegate (UbiDataBindingObject item)
                {
                    return (ParametrageVersementContratSocialBindingObject)item;
                }
             );
        }

        /// <summary>
        /// Select a ParametrageVersementContratSocial using his primary key (InstanceId).
        /// </summary>
        /// <param name="keys">Keys : InstanceId (primary key)</param>
        /// <returns>ParametrageVersementContratSocial</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ParametrageVersementContratSocialBindingObject Select(IDictionary keys)
        {
            // "new" hides the base Select, so only callers typed as this manager get the typed
            // result.
            return (ParametrageVersementContratSocialBindingObject)base.Select(keys);
        }

        #endregion
    }
}
