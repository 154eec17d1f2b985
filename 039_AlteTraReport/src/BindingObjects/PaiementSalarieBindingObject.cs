/*
 * Wraps one employee payment line, holding the employee, amount and bank details, for report data
 * binding, together with the manager that creates, looks up and lists these wrappers. RIB joins
 * bank code, branch code, account number and key with " - " straight from the instance, so a bound
 * object is required. A null part is concatenated as empty text: bank "111", branch "222", account
 * null and key "44" give "111 - 222 -  - 44". Links to the employee and to the issuer are each
 * exposed as a list of zero or one item.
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

using AlteTra.Model.Paiements;

using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Objet binding pour la classe PaiementSalarie.
	/// </summary>
	/// <stereotype>business object</stereotype>
	/// <pattern>UbiBindingObject</pattern>
	[Serializable]
	[UbiDataBindingManagerType(typeof(PaiementSalarieBindingManager))]
	[UbiDataBindingFactoryName("IPaiementSalarie")]
	public sealed class PaiementSalarieBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public PaiementSalarieBindingObject() : 
				base()
		{
			// Constructeur
		}
		/// <summary>
		/// Concaténé RIB
		/// </summary>
		public string RIB
		{get { return PaiementSalarieInstance.CodeBanque + " - " +PaiementSalarieInstance.CodeGuichet +" - "+ PaiementSalarieInstance.NoCompte +" - "+ PaiementSalarieInstance.CleRIB;}}
		/// <summary>
		/// DM Generation : Properties RefToRef
		/// </summary>

		public IPaiementSalarie PaiementSalarieInstance
		{
			// Null when nothing is bound or the bound object is not an IPaiementSalarie. The
			// getters below test for this, while RIB and the setters use it directly.
			get { return Transactable as IPaiementSalarie; }
		}

		public Guid IdPaiementEmetteur
		{
		    get
		    {
		        // Guid.Empty when unbound. The issuer's NewPaiementsSalarie sets this value to
		        // link a new line to that issuer.
		        return PaiementSalarieInstance != null ? PaiementSalarieInstance.IdPaiementEmetteur : default(Guid);
		    }

		    set
		    {
		        PaiementSalarieInstance.IdPaiementEmetteur = value;
		    }
		}

		public Guid IdSalarie
		{
		    get
		    {
		        return PaiementSalarieInstance != null ? PaiementSalarieInstance.IdSalarie : default(Guid);
		    }

		    set
		    {
		        PaiementSalarieInstance.IdSalarie = value;
		    }
		}

		public string CodeBanque
		{
		    get
		    {
		        // A missing line or a null bank code both read as "". The other string properties
		        // of this class do the same, but RIB does not go through them.
		        return PaiementSalarieInstance?.CodeBanque ?? "";
		    }

		    set
		    {
		        // Writes to the bound instance without a check, so a line must be bound before any
		        // value is assigned. The same applies to each setter here.
		        PaiementSalarieInstance.CodeBanque = value;
		    }
		}

		public string CodeGuichet
		{
		    get
		    {
		        return PaiementSalarieInstance?.CodeGuichet ?? "";
		    }

		    set
		    {
		        PaiementSalarieInstance.CodeGuichet = value;
		    }
		}

		public string NoCompte
		{
		    get
		    {
		        return PaiementSalarieInstance?.NoCompte ?? "";
		    }

		    set
		    {
		        PaiementSalarieInstance.NoCompte = value;
		    }
		}

		public string Domiciliation
		{
		    get
		    {
		        return PaiementSalarieInstance?.Domiciliation ?? "";
		    }

		    set
		    {
		        PaiementSalarieInstance.Domiciliation = value;
		    }
		}

		public string NomSalarie
		{
		    get
		    {
		        return PaiementSalarieInstance?.NomSalarie ?? "";
		    }

		    set
		    {
		        PaiementSalarieInstance.NomSalarie = value;
		    }
		}

		public decimal MontantPaiement
		{
		    get
		    {
		        // With no bound line the amount reads as 0m rather than null, so an empty wrapper
		        // cannot be told apart from a zero payment.
		        return PaiementSalarieInstance != null ? PaiementSalarieInstance.MontantPaiement : default(decimal);
		    }

		    set
		    {
		        PaiementSalarieInstance.MontantPaiement = value;
		    }
		}

		public string CleRIB
		{
		    get
		    {
		        return PaiementSalarieInstance?.CleRIB ?? "";
		    }

		    set
		    {
		        PaiementSalarieInstance.CleRIB = value;
		    }
		}

		public string NomBanque
		{
		    get
		    {
		        return PaiementSalarieInstance?.NomBanque ?? "";
		    }

		    set
		    {
		        PaiementSalarieInstance.NomBanque = value;
		    }
		}

		public string IBAN
		{
		    get
		    {
		        return PaiementSalarieInstance?.IBAN ?? "";
		    }

		    set
		    {
		        PaiementSalarieInstance.IBAN = value;
		    }
		}

		public string CodeBIC
		{
		    get
		    {
		        return PaiementSalarieInstance?.CodeBIC ?? "";
		    }

		    set
		    {
		        PaiementSalarieInstance.CodeBIC = value;
		    }
		}

		/// <summary>
		/// DM Generation : FK Creation function
		/// </summary>

		private SalarieBindingObject NewSalarie()
		{
			SalarieBindingObject dataBindingObject = new SalarieBindingObject();
			// Creates and binds a new employee through SalarieBindingObject.CreateObject and sets
			// no link back to this payment line.
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			return dataBindingObject;
		}
		
		public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
		{
			get
			{
				// NewSalarie is the list's factory for new items. The list holds the employee when
				// one is set and is empty otherwise.
				UbiDataBindingLinkProperty<SalarieBindingObject> bindingList = new UbiDataBindingLinkProperty<SalarieBindingObject>(new UbiDataBindingLinkProperty<SalarieBindingObject>.NewDataBindingObject(this.NewSalarie));

				// Yields null both when no line is bound and when the line has no employee.
				ISalarie salarie = PaiementSalarieInstance?.Salarie;
				if (salarie != null)
				{
					SalarieBindingObject item = new SalarieBindingObject();
					item.SetBusinessObject(salarie);
					bindingList.Add(item);
				}

				return bindingList;
			}
		}
		/// <summary>
		/// DM Generation : FK Creation function
		/// </summary>

		private PaiementEmetteurBindingObject NewPaiementEmetteur()
		{
			PaiementEmetteurBindingObject dataBindingObject = new PaiementEmetteurBindingObject();
			// Creates and binds an issuer without linking it to this line. Linking in that
			// direction goes through IdPaiementEmetteur.
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			return dataBindingObject;
		}
		
		public UbiDataBindingLinkProperty<PaiementEmetteurBindingObject> PaiementEmetteur
		{
			get
			{
				UbiDataBindingLinkProperty<PaiementEmetteurBindingObject> bindingList = new UbiDataBindingLinkProperty<PaiementEmetteurBindingObject>(new UbiDataBindingLinkProperty<PaiementEmetteurBindingObject>.NewDataBindingObject(this.NewPaiementEmetteur));

				// The list receives the issuer only when the line is bound and has one, so it
				// holds zero or one item.
				IPaiementEmetteur paiementEmetteur = PaiementSalarieInstance?.PaiementEmetteur;
				if (paiementEmetteur != null)
				{
					PaiementEmetteurBindingObject item = new PaiementEmetteurBindingObject();
					item.SetBusinessObject(paiementEmetteur);
					bindingList.Add(item);
				}

				return bindingList;
			}
		}

		/// <summary>
		/// DM Generation : SelectObject implementation
		/// </summary>

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing "InstanceId" gives null. A present value that is not a boxed Guid makes
            // the cast throw.
            if (!keys.Contains("InstanceId"))
                return null;

			Guid id = (Guid)keys["InstanceId"];

			return PaieMainManager.PaiementsManager.GetPaiementSalarieByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only for a present key equal to this wrapper's own InstanceId.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
        }

        /// <summary>
        /// DM Generation : CreateObject implementation
        /// </summary>

        public override UbiTransactable CreateObject()
        {
            // Used by the New... factories that create lines before binding them.
            return PaieMainManager.PaiementsManager.CreatePaiementSalarie();
        }

	}

    /// <summary>
	/// Gestionnaire binding associé à l'objet build.
	/// </summary>
	/// <stereotype>business object</stereotype>
	public class PaiementSalarieBindingManager : PaieDataBindingManager
	{
        /// <summary>
        /// Constructeur.
        /// </summary>
        public PaiementSalarieBindingManager()
        {
        }

		/// <summary>
        /// DM Generation : NewBindingObject implementation
        /// </summary>

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Binds the given transactable to a fresh wrapper before returning it.
			UbiDataBindingObject dataBindingObject = new PaiementSalarieBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

        /// <summary>
        /// DM Generation : DataBindingObjectType implementation
        /// </summary>

		public override Type DataBindingObjectType
		{
			get { return typeof(PaiementSalarieBindingObject); }
		}

        /// <summary>
        /// DM Generation : SelectObject implementation
        /// </summary>

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];

			// Same key rule as the binding object: absent key gives null, otherwise a primary key
			// lookup runs.
			return PaieMainManager.PaiementsManager.GetPaiementSalarieByPK(id);
		}

        /// <summary>
        /// DM Generation : SelectObjects implementation
        /// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<PaiementSalarieBindingObject> SelectObjects()
		{
			// Every item is cast, so any base result that is not a PaiementSalarieBindingObject
			// throws InvalidCastException.
			return base.SelectObjects().ConvertAll<PaiementSalarieBindingObject>(item => (PaiementSalarieBindingObject)item);
		}

        /// <summary>
        /// DM Generation : Select implementation
        /// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new PaiementSalarieBindingObject Select(IDictionary keys)
		{
			// Hides the base Select with a typed result. A null from the base is returned as null.
			return (PaiementSalarieBindingObject)base.Select(keys);
		}

	}
}
