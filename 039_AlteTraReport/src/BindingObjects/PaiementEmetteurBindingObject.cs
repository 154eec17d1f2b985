/*
 * Wraps a payment issuer, holding its bank details, address, identifiers and generated files, for
 * report data binding, together with the manager that creates, looks up and lists these wrappers.
 * String getters return "" when no issuer is bound or the value is null. Byte array, Guid and
 * nullable enum getters return their type default instead. The issuer sits between two links: a
 * list of employee payments rebuilt on each read, whose new items are linked to this issuer, and a
 * zero-or-one list holding the parent payment. Lookups by the "InstanceId" Guid go through
 * PaieMainManager.PaiementsManager.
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


using AlteTra.Model.Dossier;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Objet binding pour la classe PaiementEmetteur.
	/// </summary>
	/// <stereotype>business object</stereotype>
	/// <pattern>UbiBindingObject</pattern>
	[Serializable]
	[UbiDataBindingManagerType(typeof(PaiementEmetteurBindingManager))]
	[UbiDataBindingFactoryName("IPaiementEmetteur")]
	public sealed class PaiementEmetteurBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public PaiementEmetteurBindingObject() : 
				base()
		{
			// Constructeur
		}

		/// <summary>
		/// DM Generation : Properties RefToRef
		/// </summary>

		public IPaiementEmetteur PaiementEmetteurInstance
		{
			// Null when nothing is bound or the bound object is not an IPaiementEmetteur. Every
			// getter below checks for this, while every setter writes through it directly.
			get { return Transactable as IPaiementEmetteur; }
		}

		public string CleRIB
		{
		    get
		    {
		        // The ?. and ?? pair turns both a missing issuer and a null field into "", so
		        // bound controls never receive null for the bank key. The other string properties
		        // follow the same rule.
		        return PaiementEmetteurInstance?.CleRIB ?? "";
		    }

		    set
		    {
		        // The setter assumes a bound issuer because it dereferences the instance without a
		        // check. The same holds for every setter in this class.
		        PaiementEmetteurInstance.CleRIB = value;
		    }
		}

		public string CodeBanque
		{
		    get
		    {
		        return PaiementEmetteurInstance?.CodeBanque ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.CodeBanque = value;
		    }
		}

		public string CodeGuichet
		{
		    get
		    {
		        return PaiementEmetteurInstance?.CodeGuichet ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.CodeGuichet = value;
		    }
		}

		public string NoCompte
		{
		    get
		    {
		        return PaiementEmetteurInstance?.NoCompte ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.NoCompte = value;
		    }
		}

		public string NoEmetteur
		{
		    get
		    {
		        return PaiementEmetteurInstance?.NoEmetteur ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.NoEmetteur = value;
		    }
		}

		public byte[] FichierCFONB
		{
		    get
		    {
		        // Unlike the strings, file contents are not replaced by an empty value: with no
		        // issuer the getter returns null.
		        return PaiementEmetteurInstance != null ? PaiementEmetteurInstance.FichierCFONB  : default(byte[]);
		    }

		    set
		    {
		        PaiementEmetteurInstance.FichierCFONB = value;
		    }
		}

		public Guid IdPaiement
		{
		    get
		    {
		        // Guid.Empty when no issuer is bound. NewPaiementsEmetteur on the payment side
		        // fills this value with the payment's InstanceId.
		        return PaiementEmetteurInstance != null ? PaiementEmetteurInstance.IdPaiement : default(Guid);
		    }

		    set
		    {
		        PaiementEmetteurInstance.IdPaiement = value;
		    }
		}

		public byte[] EditionBordereau
		{
		    get
		    {
		        // Same rule as FichierCFONB: null when no issuer is bound.
		        return PaiementEmetteurInstance != null ? PaiementEmetteurInstance.EditionBordereau  : default(byte[]);
		    }

		    set
		    {
		        PaiementEmetteurInstance.EditionBordereau = value;
		    }
		}

		public string LibelleCompte
		{
		    get
		    {
		        return PaiementEmetteurInstance?.LibelleCompte ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.LibelleCompte = value;
		    }
		}

		public string LibelleEtablissement
		{
		    get
		    {
		        return PaiementEmetteurInstance?.LibelleEtablissement ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.LibelleEtablissement = value;
		    }
		}

		public string DomiciliationEtablissement
		{
		    get
		    {
		        return PaiementEmetteurInstance?.DomiciliationEtablissement ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.DomiciliationEtablissement = value;
		    }
		}

		public string IBAN
		{
		    get
		    {
		        return PaiementEmetteurInstance?.IBAN ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.IBAN = value;
		    }
		}

		public string CodeBIC
		{
		    get
		    {
		        return PaiementEmetteurInstance?.CodeBIC ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.CodeBIC = value;
		    }
		}

		public byte[] FichierSEPA
		{
		    get
		    {
		        // Same rule as the other byte array properties: null when no issuer is bound.
		        return PaiementEmetteurInstance != null ? PaiementEmetteurInstance.FichierSEPA  : default(byte[]);
		    }

		    set
		    {
		        PaiementEmetteurInstance.FichierSEPA = value;
		    }
		}

		public string NumeroVoie
		{
		    get
		    {
		        return PaiementEmetteurInstance?.NumeroVoie ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.NumeroVoie = value;
		    }
		}

		public string Complement
		{
		    get
		    {
		        return PaiementEmetteurInstance?.Complement ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.Complement = value;
		    }
		}

		public string CodePostal
		{
		    get
		    {
		        return PaiementEmetteurInstance?.CodePostal ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.CodePostal = value;
		    }
		}

		public string Ville
		{
		    get
		    {
		        return PaiementEmetteurInstance?.Ville ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.Ville = value;
		    }
		}

		public string CodePaysISO2
		{
		    get
		    {
		        return PaiementEmetteurInstance?.CodePaysISO2 ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.CodePaysISO2 = value;
		    }
		}

		public string Siret
		{
		    get
		    {
		        return PaiementEmetteurInstance?.Siret ?? "";
		    }

		    set
		    {
		        PaiementEmetteurInstance.Siret = value;
		    }
		}

		 public FormatSEPA? NormeSEPA
		{
		    get
		    {
		        // default(FormatSEPA?) is null, so an unbound issuer and an issuer with no SEPA
		        // format both read as null.
		        return PaiementEmetteurInstance != null ? PaiementEmetteurInstance.NormeSEPA  : default(FormatSEPA?);
		    }

		    set
		    {
		        PaiementEmetteurInstance.NormeSEPA = value;
		    }
		}

        public string NormeSEPALocalizedLabel
        {
            get
            {
                // Passes the nullable value as is, so an unset format reaches GetEnumLabel as
                // null.
                return UbiCSharpEnum.Domain.GetEnumLabel(NormeSEPA);
            }
        }

		/// <summary>
		/// DM Generation : FK Creation function
		/// </summary>

		public PaiementSalarieBindingObject NewPaiementsSalarie()
		{
			PaiementSalarieBindingObject dataBindingObject = new PaiementSalarieBindingObject();
			// The employee payment is created through PaiementsManager.CreatePaiementSalarie and
			// bound first, because the IdPaiementEmetteur setter writes to the bound instance.
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			// Setting IdPaiementEmetteur to this issuer's InstanceId links the new employee
			// payment to this issuer.
			dataBindingObject.IdPaiementEmetteur = this.InstanceId;
			return dataBindingObject;
		}

		public UbiDataBindingLinkProperty<PaiementSalarieBindingObject> PaiementsSalarie
		{
			get
			{
				// The factory handed to the list is NewPaiementsSalarie, so items made through the
				// list already point to this issuer.
				UbiDataBindingLinkProperty<PaiementSalarieBindingObject> bindingList = new UbiDataBindingLinkProperty<PaiementSalarieBindingObject>(new UbiDataBindingLinkProperty<PaiementSalarieBindingObject>.NewDataBindingObject(this.NewPaiementsSalarie));

				// A missing issuer and a null collection both leave the returned list empty.
				UbiList<IPaiementSalarie> paiementsSalarie = PaiementEmetteurInstance?.PaiementsSalarie;
				if (paiementsSalarie != null)
				{
					foreach (IPaiementSalarie tmpTransactable in paiementsSalarie)
					{
						// New wrappers are built on every read, and none are cached between calls.
						PaiementSalarieBindingObject item = new PaiementSalarieBindingObject();
						item.SetBusinessObject(tmpTransactable);
						bindingList.Add(item);
					}
				}

				return bindingList;
			}
		}

		/// <summary>
		/// DM Generation : FK Creation function
		/// </summary>

		private PaiementBindingObject NewPaiement()
		{
			PaiementBindingObject dataBindingObject = new PaiementBindingObject();
			// Unlike NewPaiementsSalarie, this factory only creates and binds a payment and sets
			// no link value.
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
			return dataBindingObject;
		}
		
		public UbiDataBindingLinkProperty<PaiementBindingObject> Paiement
		{
			get
			{
				// Exposes the single parent payment as a list so it can be bound like the other
				// links. The list holds one item when the issuer has a payment and none otherwise.
				UbiDataBindingLinkProperty<PaiementBindingObject> bindingList = new UbiDataBindingLinkProperty<PaiementBindingObject>(new UbiDataBindingLinkProperty<PaiementBindingObject>.NewDataBindingObject(this.NewPaiement));

				IPaiement paiement = PaiementEmetteurInstance?.Paiement;
				if (paiement != null)
				{
					PaiementBindingObject item = new PaiementBindingObject();
					item.SetBusinessObject(paiement);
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
            // Returns null when "InstanceId" is absent. A present value must be a boxed Guid or
            // the cast throws.
            if (!keys.Contains("InstanceId"))
                return null;

			Guid id = (Guid)keys["InstanceId"];

			return PaieMainManager.PaiementsManager.GetPaiementEmetteurByPK(id);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Matches only when the key exists and equals this wrapper's InstanceId.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
        }

        /// <summary>
        /// DM Generation : CreateObject implementation
        /// </summary>

        public override UbiTransactable CreateObject()
        {
            // Creation is delegated to PaiementsManager.CreatePaiementEmetteur, which the New...
            // factories call before binding.
            return PaieMainManager.PaiementsManager.CreatePaiementEmetteur();
        }

	}

    /// <summary>
	/// Gestionnaire binding associé à l'objet build.
	/// </summary>
	/// <stereotype>business object</stereotype>
	public class PaiementEmetteurBindingManager : PaieDataBindingManager
	{
        /// <summary>
        /// Constructeur.
        /// </summary>
        public PaiementEmetteurBindingManager()
        {
        }

		/// <summary>
        /// DM Generation : NewBindingObject implementation
        /// </summary>

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps transactables returned by the base manager's lookups, binding each one before
			// returning it.
			UbiDataBindingObject dataBindingObject = new PaiementEmetteurBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

        /// <summary>
        /// DM Generation : DataBindingObjectType implementation
        /// </summary>

		public override Type DataBindingObjectType
		{
			get { return typeof(PaiementEmetteurBindingObject); }
		}

        /// <summary>
        /// DM Generation : SelectObject implementation
        /// </summary>

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];

			// Looks up the issuer by primary key. Null is returned when the key is absent.
			return PaieMainManager.PaiementsManager.GetPaiementEmetteurByPK(id);
		}

        /// <summary>
        /// DM Generation : SelectObjects implementation
        /// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<PaiementEmetteurBindingObject> SelectObjects()
		{
			// Throws InvalidCastException if any item from the base list is not a
			// PaiementEmetteurBindingObject.
			return base.SelectObjects().ConvertAll<PaiementEmetteurBindingObject>(item => (PaiementEmetteurBindingObject)item);
		}

        /// <summary>
        /// DM Generation : Select implementation
        /// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public new PaiementEmetteurBindingObject Select(IDictionary keys)
		{
			// Hides the base Select to give callers a typed result. A null result stays null after
			// the cast.
			return (PaiementEmetteurBindingObject)base.Select(keys);
		}

	}
}
