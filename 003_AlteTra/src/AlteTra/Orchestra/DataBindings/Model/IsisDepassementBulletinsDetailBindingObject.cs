using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.DataBinding;
using AlteTra.Orchestra.Model.IsisCiel;
using DeclarationsSociales;

namespace AlteTra.Orchestra.DataBindings.Model
{
	/// <summary>
	///     Class to bind object 'IsisDepassementBulletinsDetail'.
	/// </summary>
	/// <remarks>
	///     The factory name allows to find corresponding data binding object in the datasource designer.
	/// </remarks>
    [UbiDataBindingManagerType(typeof(IsisDepassementBulletinsDetailBindingManager))]
    [UbiDataBindingFactoryName("IIsisDepassementBulletinsDetail")]
    [Serializable]
    public sealed class IsisDepassementBulletinsDetailBindingObject : PaieOrchestraDataBindingObject
    {
        //================================================================================================
        //    Managed type gestion
        //================================================================================================
        #region Managed type gestion

        /// <summary>
        ///     Constructeur by default needed. DO not remove it.
        /// </summary>
        public IsisDepassementBulletinsDetailBindingObject()
            : base()
        {

        }

        #endregion

        //================================================================================================
        //    Properties
        //================================================================================================
        #region Properties
	
		/// <summary>
		///     Method that return 'IsisDepassementBulletinsDetailInstance' object.
		/// </summary>
		/// <value>
		///     The IsisDepassementBulletinsDetail Instance.
		/// </value>
		public IIsisDepassementBulletinsDetail IsisDepassementBulletinsDetailInstance
		{
			get
			{
				// Yields null for a missing or foreign transactable, so the getters return
				// defaults and the setters throw NullReferenceException.
				return this.Transactable as IIsisDepassementBulletinsDetail;
			}
		}
		
		/// <summary>
		///     Method that read / write case of Transactable model for IdIsisFacturation
		/// </summary>
		public Guid IdIsisFacturation
		{
			get
			{
				// Guid.Empty stands for no detail attached; it cannot be told apart from a detail
				// whose parent id is really empty.
				return this.IsisDepassementBulletinsDetailInstance?.IdIsisFacturation ?? Guid.Empty;
			}
			set
			{
				this.IsisDepassementBulletinsDetailInstance.IdIsisFacturation = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Mois
		/// </summary>
		public int Mois
		{
			get
			{
				// Mois and Annee default to 0 with no detail attached; 0 is not a valid month, so
				// a bound month of 0 means no data.
				return this.IsisDepassementBulletinsDetailInstance?.Mois ?? 0;
			}
			set
			{
				this.IsisDepassementBulletinsDetailInstance.Mois = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Annee
		/// </summary>
		public int Annee
		{
			get
			{
				return this.IsisDepassementBulletinsDetailInstance?.Annee ?? 0;
			}
			set
			{
				this.IsisDepassementBulletinsDetailInstance.Annee = value;
			}
		}

		/// <summary>
		///     Method that read / write case of Transactable model for Quantite
		/// </summary>
		public int Quantite
		{
			get
			{
				// Zero here cannot be told apart from a real quantity of zero.
				return this.IsisDepassementBulletinsDetailInstance?.Quantite ?? 0;
			}
			set
			{
				this.IsisDepassementBulletinsDetailInstance.Quantite = value;
			}
		}

		/// <summary>
		///     Method to link to 'IsisFacturation' objects.
		/// </summary>
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<IsisFacturationBindingObject> IsisFacturation
		{
			get
			{
				// Rebuilt on each read; the single parent billing record is exposed as a
				// one-element list, and it is empty when there is no detail or no parent.
				UbiDataBindingLinkProperty<IsisFacturationBindingObject> proprietes = new UbiDataBindingLinkProperty<IsisFacturationBindingObject>(NewIsisFacturation);
				AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation sortie = this.IsisDepassementBulletinsDetailInstance?.IsisFacturation;
            	if (sortie != null)
                {
                    IsisFacturationBindingObject itemBinding = new IsisFacturationBindingObject();
                    itemBinding.SetBusinessObject(sortie);
                    proprietes.Add(itemBinding);
                }
                return proprietes;
			}
		}
		
		/// <summary>
		///     Create instance of 'IsisFacturation' object.
		/// </summary>
        private IsisFacturationBindingObject NewIsisFacturation()
        {
            IsisFacturationBindingObject itemBinding = new IsisFacturationBindingObject();
            // The new billing record is not tied back to this detail here; IdIsisFacturation has
            // to be set separately.
            itemBinding.SetBusinessObject(itemBinding.CreateObject());
            return itemBinding;
        }
        #endregion

        //================================================================================================
        //    Methods
        //================================================================================================
        #region Methods
        /// <summary>
        ///     Overriden method that return a lastly opened 'IsisDepassementBulletinsDetail' object matching by values.
        /// </summary>
        /// <param name="keys">
        ///     The primary test to verify if an object can be set.
        /// </param>
        /// <returns>
        ///     The 'IsisDepassementBulletinsDetail' object.
        /// </returns>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            // Without "InstanceId" there is nothing to look up, so null is returned.
            if (!(keys.Contains("InstanceId")))
                return null;            
            // The cast throws InvalidCastException if the entry is not a boxed Guid.
            System.Guid selectedInstanceId = (System.Guid)keys["InstanceId"];
            return PaieOrchestraMainManager.IsisCielManager.GetIsisDepassementBulletinsDetail(selectedInstanceId);
        }

        /// <summary>
        ///     Overriden method to verify if 'IsisDepassementBulletinsDetail' object is matching.
        /// </summary>
        /// <param name="values">
        ///     The primary test to verify if an object can be set.
        /// </param>
        /// <returns>
        ///     'True' if values of objects are matching. othesrwise, 'False'
        /// </returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The key is checked first so a missing key gives false instead of an exception.
            return (values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId));
        }

        /// <summary>
        ///     Overriden method to create 'IsisDepassementBulletinsDetail' object.
        /// </summary>
        /// <returns>
        ///     The 'IsisDepassementBulletinsDetail' object.
        /// </returns>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // Creation goes through IsisCielManager, the same source SelectObject reads from.
            return PaieOrchestraMainManager.IsisCielManager.CreateIsisDepassementBulletinsDetail();
        }
        #endregion
    }
}
