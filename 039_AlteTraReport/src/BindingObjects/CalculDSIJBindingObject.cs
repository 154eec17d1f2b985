/*
 * Connects ICalculDSIJ business objects to data binding. CalculDSIJBindingObject wraps one
 * transactable and exposes it typed, while CalculDSIJBindingManager lists, filters, selects and
 * wraps objects. All lookups and creation go through PaieMainManager.DeclarationDSIJManager. Both
 * classes identify an object by a Guid stored under the "InstanceId" key.
 */
namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using AlteTra.Model.DeclarationDSIJ;

    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// The attributes tie this binding object to the name "ICalculDSIJ" and to
    /// CalculDSIJBindingManager as its manager type.
    /// </summary>
    [UbiDataBindingFactoryName("ICalculDSIJ")]
    [UbiDataBindingManagerType(typeof(CalculDSIJBindingManager))]
    public sealed class CalculDSIJBindingObject : CalculDonneeBindingObject
    {
        #region Constructors
        #endregion

        #region Properties
        /// <summary>
        /// Gets the calcul dsij.
        /// </summary>
        /// <value>The calcul dsij.</value>
        private ICalculDSIJ _calculDSIJ
        {
            // The as cast yields null, rather than throwing, when the wrapped transactable is not
            // an ICalculDSIJ.
            get { return Transactable as ICalculDSIJ; }
        }

        /// <summary>
        /// Gets the calcul dsij instance.
        /// </summary>
        /// <value>The calcul dsij instance.</value>
        public ICalculDSIJ CalculDSIJInstance
        {
            get { return Transactable as ICalculDSIJ; }
        }
        #endregion
        #region Methods

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing "InstanceId" key gives null instead of a failed lookup; a present value
            // that is not a Guid makes the unboxing cast throw.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetCalculDSIJByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The short-circuit keeps the key from being read when it is absent, so the result is
            // false in that case rather than an exception.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSIJManager.CreateCalculDSIJ();
        }
        #endregion
    }

    public class CalculDSIJBindingManager : CalculDonneeBindingManager
    {
        #region Constructors
        #endregion

        #region Methods

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.DeclarationDSIJManager.GetAllCalculDSIJs();
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject newObject = new CalculDSIJBindingObject();

            // The new object reads its properties from the transactable given here.
            newObject.SetBusinessObject(transactable);

            return newObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(CalculDSIJBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // An empty string is passed between the filter and the sort expression.
            return PaieMainManager.DeclarationDSIJManager.GetCalculDSIJs(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetCalculDSIJByPK(instanceId);
        }

        /// <summary>
        /// The new modifier hides the base methods so callers get typed lists, and DataObjectMethod
        /// marks each as a select method for data-source designers.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<CalculDSIJBindingObject> SelectObjects()
        {
            // Each base item is cast to the derived type; an item of another type would throw
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<CalculDSIJBindingObject>(
                delegate(CalculDonneeBindingObject item)
                {
                    return (CalculDSIJBindingObject)(object)item;
                }
            );
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new CalculDSIJBindingObject Select(IDictionary keys)
        {
            // A null result from the base stays null through the cast.
            return (CalculDSIJBindingObject)(object)base.Select(keys);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<CalculDSIJBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<CalculDSIJBindingObject>(
                delegate(UbiDataBindingObject item)
                {
                    return (CalculDSIJBindingObject)(object)item;
                }
            );
        }
        #endregion
    }
}
