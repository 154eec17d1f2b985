/*
 * Wraps a payment business object so report data sources can bind to its dates, payment type and
 * issuer lines, and supplies the manager that creates, looks up and lists such wrappers. Each
 * bindable property reads through PaiementInstance, so getters fall back to null or the enum
 * default when nothing of that type is bound. The issuer collection is rebuilt as fresh wrappers
 * on every read, and issuers created from it are already linked to this payment's InstanceId. Key
 * lookups go to PaieMainManager.PaiementsManager with a Guid stored under "InstanceId".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Paiements;

using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Objet binding pour la classe Paiement.
	/// </summary>
	/// <stereotype>business object</stereotype>
	/// <pattern>UbiBindingObject</pattern>
	[Serializable]
	[UbiDataBindingManagerType(typeof(PaiementBindingManager))]
	[UbiDataBindingFactoryName("IPaiement")]
	public sealed class PaiementBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public PaiementBindingObject() : 
				base()
		{
			// Constructeur
		}

		/// <summary>
		/// DM Generation : Properties RefToRef
		/// </summary>

		public IPaiement PaiementInstance
		{
			// The as cast yields null both when nothing is bound and when the bound object is not
			// an IPaiement; the null checks in the getters below rely on this.
			get { return Transactable as IPaiement; }
		}

		public DateTime? DateDebut
		{
		    get
		    {
		        // The model's date is converted to a nullable DateTime for binding, and the setter
		        // converts back. Setters write straight to the bound instance, so a business
		        // object must be bound before any value is assigned.
		        return PaiementInstance != null ? PaiementInstance.DateDebut.ToNullableDateTime() : null;
		    }

		    set
		    {
		        PaiementInstance.DateDebut = value.FromNullableDateTime();
		    }
		}

		public DateTime? DateFin
		{
		    get
		    {
		        return PaiementInstance != null ? PaiementInstance.DateFin.ToNullableDateTime() : null;
		    }

		    set
		    {
		        PaiementInstance.DateFin = value.FromNullableDateTime();
		    }
		}

		public TypePaiementEnum TypePaiement
		{
		    get
		    {
		        // With no bound payment this returns default(TypePaiementEnum), the zero value of
		        // the enum, and TypePaiementLocalizedLabel then shows the label for that value.
		        return PaiementInstance != null ? PaiementInstance.TypePaiement : default(TypePaiementEnum);
		    }

		    set
		    {
		        PaiementInstance.TypePaiement = value;
		    }
		}

        public string TypePaiementLocalizedLabel
        {
            get
            {
                // The label comes from the enum domain for whatever TypePaiement returns,
                // including its fallback value.
                return UbiCSharpEnum.Domain.GetEnumLabel(TypePaiement);
            }
        }

		 public DateTime? DateExecution
		{
		    get
		    {
		        // Same conversion as DateDebut: null when no payment is bound.
		        return PaiementInstance != null ? PaiementInstance.DateExecution.ToNullableDateTime() : null;
		    }

		    set
		    {
		        PaiementInstance.DateExecution = value.FromNullableDateTime();
		    }
		}

		/// <summary>
		/// DM Generation : FK Creation function
		/// </summary>

		public PaiementEmetteurBindingObject NewPaiementsEmetteur()
		{
			PaiementEmetteurBindingObject dataBindingObject = new PaiementEmetteurBindingObject();
			// The issuer is created through its own CreateObject, which calls
			// PaiementsManager.CreatePaiementEmetteur. It is bound before IdPaiement is set
			// because that setter writes to the bound instance.
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			// Copying this payment's InstanceId into IdPaiement is what attaches the new issuer to
			// this payment.
			dataBindingObject.IdPaiement = this.InstanceId;
			return dataBindingObject;
		}

		public UbiDataBindingLinkProperty<PaiementEmetteurBindingObject> PaiementsEmetteur
		{
			get
			{
				// NewPaiementsEmetteur is given to the link list as its factory for new items, so
				// items made that way carry this payment's id.
				UbiDataBindingLinkProperty<PaiementEmetteurBindingObject> bindingList = new UbiDataBindingLinkProperty<PaiementEmetteurBindingObject>(new UbiDataBindingLinkProperty<PaiementEmetteurBindingObject>.NewDataBindingObject(this.NewPaiementsEmetteur));

				// A missing payment and a null collection both leave the list empty instead of
				// failing.
				UbiList<IPaiementEmetteur> paiementsEmetteur = PaiementInstance?.PaiementsEmetteur;
				if (paiementsEmetteur != null)
				{
					foreach (IPaiementEmetteur tmpTransactable in paiementsEmetteur)
					{
						// Each read wraps the model items in new binding objects, so two reads
						// return distinct wrappers over the same issuers.
						PaiementEmetteurBindingObject item = new PaiementEmetteurBindingObject();
						item.SetBusinessObject(tmpTransactable);
						bindingList.Add(item);
					}
				}

				return bindingList;
			}
		}

		/// <summary>
		/// DM Generation : SelectObject implementation
		/// </summary>

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without "InstanceId" returns null. When the key is present its value must
            // be a boxed Guid, otherwise the cast throws InvalidCastException.
            if (!keys.Contains("InstanceId"))
                return null;

			Guid id = (Guid)keys["InstanceId"];

			return PaieMainManager.PaiementsManager.GetPaiementByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only when the key is present and equals this wrapper's own InstanceId. A
            // missing key gives false without evaluating the cast.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
        }

        /// <summary>
        /// DM Generation : CreateObject implementation
        /// </summary>

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PaiementsManager.CreatePaiement();
        }

	}

    /// <summary>
	/// Gestionnaire binding associé à l'objet build.
	/// </summary>
	/// <stereotype>business object</stereotype>
	public class PaiementBindingManager : PaieDataBindingManager
	{
        /// <summary>
        /// Constructeur.
        /// </summary>
        public PaiementBindingManager()
        {
        }

		/// <summary>
        /// DM Generation : NewBindingObject implementation
        /// </summary>

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps a transactable returned by lookups. Binding happens before the wrapper is
			// handed out.
			UbiDataBindingObject dataBindingObject = new PaiementBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

        /// <summary>
        /// DM Generation : DataBindingObjectType implementation
        /// </summary>

		public override Type DataBindingObjectType
		{
			get { return typeof(PaiementBindingObject); }
		}

        /// <summary>
        /// DM Generation : SelectObject implementation
        /// </summary>

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same key rule as the binding object's SelectObject: a missing "InstanceId" gives
			// null, otherwise its Guid is passed to GetPaiementByPK.
			if (!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];

			return PaieMainManager.PaiementsManager.GetPaiementByPK(id);
		}

        /// <summary>
        /// DM Generation : SelectObjects implementation
        /// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<PaiementBindingObject> SelectObjects()
		{
			// The cast inside ConvertAll throws InvalidCastException if the base list holds
			// anything other than a PaiementBindingObject.
			return base.SelectObjects().ConvertAll<PaiementBindingObject>(item => (PaiementBindingObject)item);
		}

        /// <summary>
        /// DM Generation : Select implementation
        /// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new PaiementBindingObject Select(IDictionary keys)
		{
			// Hides the base Select to return a typed result. A null from the base stays null
			// through the reference cast.
			return (PaiementBindingObject)base.Select(keys);
		}

	}
}
