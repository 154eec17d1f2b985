/*
 * Exposes a country's code, label, nationality and two-letter ISO code to report data binding
 * through the bound IPays business object. Getters return empty strings when nothing is bound.
 * Setters write straight through and need a bound instance. Lookup by InstanceId and creation go
 * through InfosGlobalesManager.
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
    #region Pays bindingObject

    [UbiDataBindingManagerType(typeof(PaysBindingManager))]
    [UbiDataBindingFactoryName("IPays")]
    [Serializable]
    public sealed class PaysBindingObject : PaieDataBindingObject
    {
        #region Constructor

        public PaysBindingObject()
        {
        }

        #endregion

        #region Transactable

        public IPays PaysInstance
        {
            // The as-cast yields null when nothing bound is an IPays; each getter handles that.
            get { return Transactable as IPays; }
        }
        #endregion

        #region properties

        public string Code
        {
            // An empty string stands for both a missing instance and a null Code.
            get { return PaysInstance?.Code ?? ""; }
            set { PaysInstance.Code = value; }
        }

        public string Libelle
        {
            get { return PaysInstance?.Libelle ?? ""; }
            set { PaysInstance.Libelle = value; }
        }

        public string Nationalite
        {
            get { return PaysInstance?.Nationalite ?? ""; }
            set { PaysInstance.Nationalite = value; }
        }

        public string CodeISO2
        {
            // Same fallback as the other string getters: empty string, never null.
            get { return PaysInstance?.CodeISO2 ?? ""; }
            set { PaysInstance.CodeISO2 = value; }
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
            // A missing InstanceId key returns null rather than querying InfosGlobalesManager.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // Unboxing to Guid throws if the value is null or not a Guid.
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetPaysByPK(id);
        }

        /// <summary>
        /// Determines whether the specified primary_key is in the values.
        /// </summary>
        /// <param name="values">The values.</param> 
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The cast runs only after Contains succeeds; the result is true only when the Guid
            // equals this object's InstanceId.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // The business object returned here is unbound until passed to SetBusinessObject.
            return PaieMainManager.InfosGlobalesManager.CreatePays();
        }

		#endregion
	}
	#endregion Pays bindingObject
}
