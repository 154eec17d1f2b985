/*
 * Exposes a job's Code and Libelle to report data binding by forwarding both to the bound IEmploi
 * business object. Getters return an empty string when nothing is bound. Lookup by InstanceId and
 * creation of new jobs go through InfosGlobalesManager.
 */
namespace AlteTra.Report.BindingObjects
{
    #region using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using AlteTra.Model;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.Main;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Meta;

    #endregion
    #region Emploi bindingObject

    [UbiDataBindingManagerType(typeof(EmploiBindingManager))]
    [UbiDataBindingFactoryName("IEmploi")]
    [Serializable]
    public sealed class EmploiBindingObject : PaieDataBindingObject
    {
        #region Constructor

        public EmploiBindingObject()
        {
        }

        #endregion

        #region Transactable

        public IEmploi EmploiInstance
        {
            // The as-cast gives null when no IEmploi is bound, and the getters below handle that
            // null.
            get { return Transactable as IEmploi; }
        }
        #endregion

        #region properties

        public string Code
        {
            // Returns an empty string, never null, both for a missing instance and for a null
            // Code; the setter needs a bound instance.
            get { return EmploiInstance?.Code ?? ""; }
            set { EmploiInstance.Code = value; }
        }

        public string Libelle
        {
            get { return EmploiInstance?.Libelle ?? ""; }
            set { EmploiInstance.Libelle = value; }
        }


        #endregion properties

        #region One to One

        #endregion

        #region One to Many

        #endregion

        #region Many to Many

        #endregion

        #region One way links

        #endregion

        #region Methods

        /// <summary>
        /// Select the business object corresponding to the specified keys.
        /// </summary>
        /// <param name="keys">The primary_key(s).</param>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing InstanceId key returns null without calling InfosGlobalesManager.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // Unboxing to Guid throws if the value is null or not a Guid.
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetEmploiByPK(id);
        }

        /// <summary>
        /// Determines whether the specified primary_key is in the values.
        /// </summary>
        /// <param name="values">The values.</param> 
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Short-circuit && keeps the cast from running when the key is absent; a matching Guid
            // gives true.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // The new business object is not bound here; a caller must pass it to
            // SetBusinessObject.
            return PaieMainManager.InfosGlobalesManager.CreateEmploi();
        }

		#endregion
	}
	#endregion Emploi bindingObject
}
