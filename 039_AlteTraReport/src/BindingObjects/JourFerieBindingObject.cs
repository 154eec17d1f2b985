/*
 * Exposes a public holiday's label, date and fixed flag to report data binding through the bound
 * IJourFerie business object. The date is held in the kernel's UbiDate form and converted to and
 * from a nullable DateTime at the property boundary. Lookup by InstanceId and creation go through
 * InfosGlobalesManager.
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
    #region JourFerie bindingObject

    [UbiDataBindingManagerType(typeof(JourFerieBindingManager))]
    [UbiDataBindingFactoryName("IJourFerie")]
    [Serializable]
    public sealed class JourFerieBindingObject : PaieDataBindingObject
    {
        #region Constructor

        public JourFerieBindingObject()
        {
        }

        #endregion

        #region Transactable

        public IJourFerie JourFerieInstance
        {
            // The as-cast yields null when nothing bound is an IJourFerie; the getters check for
            // it.
            get { return Transactable as IJourFerie; }
        }
        #endregion

        #region properties

        public string Libelle
        {
            get { return JourFerieInstance?.Libelle ?? ""; }
            set { JourFerieInstance.Libelle = value; }
        }

        public DateTime? Jour
        {
            // Converted with UbiDate.ToNullableDateTime so consumers see a DateTime?; null comes
            // back when no instance is bound.
            get { return (JourFerieInstance == null ? default(DateTime?) : Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(JourFerieInstance.Jour)); }
            // Every value, null included, goes through UbiDate.FromNullableDateTime before
            // storage; the setter needs a bound instance.
            set { JourFerieInstance.Jour = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value); }
        }

        public bool Fixe
        {
            // Reads as false when nothing is bound, so the getter cannot tell an unset flag from a
            // missing instance.
            get { return (JourFerieInstance == null ? false : JourFerieInstance.Fixe); }
            set { JourFerieInstance.Fixe = value; }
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
            // A missing InstanceId key returns null instead of querying.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // Unboxing to Guid throws on a null value or one of another type.
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetJourFerieByPK(id);
        }

        /// <summary>
        /// Determines whether the specified primary_key is in the values.
        /// </summary>
        /// <param name="values">The values.</param> 
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The cast runs only when the key exists, thanks to the short-circuit &&.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // Returns an unbound business object; SetBusinessObject ties it to a wrapper.
            return PaieMainManager.InfosGlobalesManager.CreateJourFerie();
        }

		#endregion
	}
	#endregion JourFerie bindingObject
}
