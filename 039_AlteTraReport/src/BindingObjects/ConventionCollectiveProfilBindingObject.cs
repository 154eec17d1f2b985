/*
 * Wraps a collective agreement profile for report data binding, on top of ProfilBindingObject. Its
 * only own field, IdConventionCollective, ties the profile to a convention. The
 * ConventionCollective link property wraps that convention back in a
 * ConventionCollectiveBindingObject. New profiles come from CreateObject through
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
    #region ConventionCollectiveProfil bindingObject

    [UbiDataBindingManagerType(typeof(ConventionCollectiveProfilBindingManager))]
    [UbiDataBindingFactoryName("IConventionCollectiveProfil")]
    [Serializable]
    public sealed class ConventionCollectiveProfilBindingObject : ProfilBindingObject
    {
        #region Constructor

        public ConventionCollectiveProfilBindingObject()
        {
        }

        #endregion

        #region Transactable

        public IConventionCollectiveProfil ConventionCollectiveProfilInstance
        {
            // The as-cast yields null when nothing bound is an IConventionCollectiveProfil, which
            // the getters below handle.
            get { return Transactable as IConventionCollectiveProfil; }
        }
        #endregion

        #region properties

        public Guid IdConventionCollective
        {
            // Guid.Empty is returned when no instance is bound.
            // ConventionCollectiveBindingObject.NewConventionCollectiveProfil sets this value
            // after binding, since the setter needs a bound instance.
            get { return (ConventionCollectiveProfilInstance == null ? Guid.Empty : ConventionCollectiveProfilInstance.IdConventionCollective); }
            set { ConventionCollectiveProfilInstance.IdConventionCollective = value; }
        }

        #endregion properties

        #region One to One
        /// <summary>
        /// The new convention wrapper is bound to a business object from its own CreateObject; no
        /// id is copied onto this profile, so the two are not linked by this call.
        /// </summary>
        private ConventionCollectiveBindingObject NewConventionCollective()
        {
            ConventionCollectiveBindingObject bindingInstance = new ConventionCollectiveBindingObject();
            bindingInstance.SetBusinessObject(bindingInstance.CreateObject());
            return bindingInstance;
        }

        public UbiDataBindingLinkProperty<ConventionCollectiveBindingObject> ConventionCollective
        {
            get
            {
                // Rebuilt on every read with at most one wrapper; it stays empty when no profile
                // is bound or its ConventionCollective is null.
                UbiDataBindingLinkProperty<ConventionCollectiveBindingObject> linkProperty = new UbiDataBindingLinkProperty<ConventionCollectiveBindingObject>(NewConventionCollective);
                IConventionCollective item = ConventionCollectiveProfilInstance == null ? null : ConventionCollectiveProfilInstance.ConventionCollective;
                if (item != null)
                {
                    ConventionCollectiveBindingObject bindingInstance = new ConventionCollectiveBindingObject();
                    bindingInstance.SetBusinessObject(item);
                    linkProperty.Add(bindingInstance);
                }
                return linkProperty;
            }
        }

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
            // Without an InstanceId key the lookup is skipped and null is returned.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // Unboxing to Guid throws if the stored value is null or of another type.
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetConventionCollectiveProfilByPK(id);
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
            // NewConventionCollectiveProfil binds this result to its wrapper before assigning
            // IdConventionCollective.
            return PaieMainManager.InfosGlobalesManager.CreateConventionCollectiveProfil();
        }

		#endregion
	}
	#endregion ConventionCollectiveProfil bindingObject
}
