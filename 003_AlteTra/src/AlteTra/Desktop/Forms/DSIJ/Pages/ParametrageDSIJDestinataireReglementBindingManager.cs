/*
 * Binding manager that lets data-bound forms reach the DSIJ payment-recipient setting. List
 * queries go through the inherited establishment-setting logic. Single lookups ignore keys and
 * return the one setting held by PaieMainManager.DeclarationDSIJManager. The typed Select methods
 * cast the base results to this file's binding object type.
 */
using System.Collections;
using System.ComponentModel;
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSIJ;


namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// The list queries (AllObjects, ObjectsSuchThat) read the payment recipient settings only.
    /// Single lookups read the DSIJ manager's setting.
    /// </summary>
    public class ParametrageDSIJDestinataireReglementBindingManager : ParametrageDeclarationEtablissementBindingManager
    {
        #region Méthodes

        /// <summary>
        /// Returns the base manager's result unchanged and adds no filter.
        /// </summary>
        public override UbiCollection AllObjects()
        {
            return base.AllObjects();
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageDSIJDestinataireReglementBindingObject SelectSingleton()
        {
            // The setting is read straight from the DSIJ manager, so the result is the same on
            // every call.
            IParametrageDSIJDestinataireReglement transactable = (PaieMainManager.DeclarationDSIJManager.ParametrageDSIJDestinataireReglement);
            // With no setting present the caller gets null, not an empty binding object.
            if (transactable == null)
                return null;
            else
            {
                ParametrageDSIJDestinataireReglementBindingObject item = new ParametrageDSIJDestinataireReglementBindingObject();
                // The explicit cast throws InvalidCastException if the setting's implementation is
                // not a UbiTransactable.
                item.SetBusinessObject((UbiTransactable)transactable);
                return item;
            }
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The transactable's type is not checked. If it is not an
            // IParametrageDSIJDestinataireReglement, the wrapper's typed instance property returns
            // null.
            UbiDataBindingObject bindingObject = new ParametrageDSIJDestinataireReglementBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(ParametrageDSIJDestinataireReglementBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            return base.ObjectsSuchThat(suchThat, sortExpression);
        }
        /// <summary>
        /// The keys are never read, so any key set yields the same setting, or null.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJDestinataireReglement;
        }
        #endregion
        #region Méthodes

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<ParametrageDSIJDestinataireReglementBindingObject> SelectObjects()
        {
            // Because these methods use new instead of override, the typed versions run only when
            // called through a reference of this class's type. Each element is cast explicitly, so
            // a base result holding any other binding object type throws InvalidCastException.
            return base.SelectObjects().ConvertAll<ParametrageDSIJDestinataireReglementBindingObject>(delegate(ParametrageDeclarationEtablissementBindingObject item) { return (ParametrageDSIJDestinataireReglementBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ParametrageDSIJDestinataireReglementBindingObject Select(IDictionary keys)
        {
            // A null base result stays null after the cast.
            return (ParametrageDSIJDestinataireReglementBindingObject)base.Select(keys);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<ParametrageDSIJDestinataireReglementBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ParametrageDSIJDestinataireReglementBindingObject>(delegate(ParametrageDeclarationEtablissementBindingObject item) { return (ParametrageDSIJDestinataireReglementBindingObject)item; });
        }
        #endregion
    }
}
