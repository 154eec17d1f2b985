/*
 * Wraps an external contract business object so reports and forms can bind to it. Scalar getters
 * read through ContratExterneInstance and return a fixed default when no contract is attached,
 * while setters write straight through to it. Child events, banks, payment settings and the linked
 * caisse are exposed as link properties rebuilt on every read, each wrapping the current business
 * children and holding a factory that creates a new child. ContratExterneBindingManager, named in
 * the class attribute, picks the concrete subclass from the business object's class and then
 * attaches that object. SelectObject on both types resolves an object by its "InstanceId" key
 * through the LienPaieExterne manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Abstract base: concrete instances come from NewConcreteContratExterneBindingObject, which
	/// chooses between the establishment and employee contract subclasses.
	/// </summary>
	[Serializable, UbiDataBindingManagerType(typeof(ContratExterneBindingManager)), UbiDataBindingFactoryName("IContratExterne")]
	public abstract class ContratExterneBindingObject : PaieDataBindingObject
	{
		protected ContratExterneBindingObject()
		{
		}

		public string NumeroRattachementCalcule
		{
			// Asks the contract to compute the value through GetInfoContrat instead of reading the
			// stored NumeroRattachement property below; the result is null when no contract is
			// attached.
			get { return (string)ContratExterneInstance?.GetInfoContrat(CstContratExterne.NumeroRattachement, null, null, false); }
		}

		public string CodeDestinataireCalcule
		{
			get { return (string)ContratExterneInstance?.GetInfoContrat(CstContratExterne.CodeDestinataire, null, null, false); }
		}

		public IContratExterne ContratExterneInstance
		{
			// The as cast yields null when Transactable is absent or is not an IContratExterne,
			// which is what the ?. fallbacks in the getters below rely on.
			get { return Transactable as IContratExterne; }
		}


		public Guid IdCaisseExterne
		{
			// Guid.Empty stands in for "no caisse" when no contract is attached.
			get { return ContratExterneInstance?.IdCaisseExterne ?? Guid.Empty; }
			set { ContratExterneInstance.IdCaisseExterne = value; }
		}

		public string IDContrat
		{
			get { return ContratExterneInstance?.IDContrat ?? ""; }
			set { ContratExterneInstance.IDContrat = value; }
		}

		public string NumeroRattachement
		{
			get { return ContratExterneInstance?.NumeroRattachement ?? ""; }
			set { ContratExterneInstance.NumeroRattachement = value; }
		}

		public string CodeDelegataireGestion
		{
			get { return ContratExterneInstance?.CodeDelegataireGestion ?? ""; }
			set { ContratExterneInstance.CodeDelegataireGestion = value; }
		}

		public string CodeDestinataire
		{
			get { return ContratExterneInstance?.CodeDestinataire ?? ""; }
			set { ContratExterneInstance.CodeDestinataire = value; }
		}

		public string SirenStocke
		{
			// Reads go through the ISiretProvider view of the contract; casting a null contract
			// still gives null, so the getter falls back to "".
			get { return ((ISiretProvider)ContratExterneInstance)?.SirenStocke ?? ""; }
			set { ContratExterneInstance.SirenStocke = value; }
		}

		public string NicStocke
		{
			get { return ((ISiretProvider)ContratExterneInstance)?.NicStocke ?? ""; }
			set { ContratExterneInstance.NicStocke = value; }
		}

		public string Siret
		{
			get { return ((ISiretProvider)ContratExterneInstance)?.Siret ?? ""; }
			set { ContratExterneInstance.Siret = value; }
		}

		public string Siren
		{
			get { return ((ISiretProvider)ContratExterneInstance)?.Siren ?? ""; }
			set { ContratExterneInstance.Siren = value; }
		}

		public string Nic
		{
			get { return ((ISiretProvider)ContratExterneInstance)?.Nic ?? ""; }
			set { ContratExterneInstance.Nic = value; }
		}

		public ModePaiementDUCSEnum ModePaiement
		{
			// With no contract the mode reads as Aucun, so ModePaiementLocalizedLabel then shows
			// the label of Aucun.
			get { return ContratExterneInstance?.ModePaiement ?? ModePaiementDUCSEnum.Aucun; }
			set { ContratExterneInstance.ModePaiement = value; }
		}

		public string ModePaiementLocalizedLabel
		{
			get { return UbiCSharpEnum.Domain.GetEnumLabel(ModePaiement); }
		}

		public bool NePasDeclarerDSN
		{
			// Defaults to true, so a binding object with no contract reads as excluded from DSN
			// declaration.
			get { return ContratExterneInstance?.NePasDeclarerDSN ?? true; }
			set { ContratExterneInstance.NePasDeclarerDSN = value; }
		}

		public bool NePasDeclarerDADSU
		{
			get { return ContratExterneInstance?.NePasDeclarerDADSU ?? true; }
			set { ContratExterneInstance.NePasDeclarerDADSU = value; }
		}

		public string CodeCaisseMSA
		{
			get { return ContratExterneInstance?.CodeCaisseMSA ?? ""; }
			set { ContratExterneInstance.CodeCaisseMSA = value; }
		}

		public DateTime? DateDebutValidite
		{
			// Converts the model's UbiDate to a nullable DateTime and returns null when no
			// contract is attached; the setter converts back the other way.
			get { return ContratExterneInstance == null ? null : UbiDate.ToNullableDateTime(ContratExterneInstance.DateDebutValidite); }
			set { ContratExterneInstance.DateDebutValidite = UbiDate.FromNullableDateTime(value); }
		}

		public DateTime? DateFinValidite
		{
			get { return ContratExterneInstance == null ? null : UbiDate.ToNullableDateTime(ContratExterneInstance.DateFinValidite); }
			set { ContratExterneInstance.DateFinValidite = UbiDate.FromNullableDateTime(value); }
		}

		public DecalagePaieCaisseEnum DecalagePaie
		{
			// default(DecalagePaieCaisseEnum) is the enum's zero value.
			get { return ContratExterneInstance?.DecalagePaie ?? default(DecalagePaieCaisseEnum); }
			set { ContratExterneInstance.DecalagePaie = value; }
		}

		public string DecalagePaieLocalizedLabel
		{
			get { return UbiCSharpEnum.Domain.GetEnumLabel(DecalagePaie); }
		}

		public Guid? IdEtablissementDeclarant
		{
			// No fallback here: null means either no contract or no declaring establishment set.
			get { return ContratExterneInstance?.IdEtablissementDeclarant; }
			set { ContratExterneInstance.IdEtablissementDeclarant = value; }
		}

		public string Intitule
		{
			get { return ContratExterneInstance?.Intitule ?? ""; }
			set { ContratExterneInstance.Intitule = value; }
		}

		public string NumeroAffiliation
		{
			get { return ContratExterneInstance?.NumeroAffiliation ?? ""; }
			set { ContratExterneInstance.NumeroAffiliation = value; }
		}

		public string CodeCaisseCIBTP
		{
			get { return ContratExterneInstance?.CodeCaisseCIBTP ?? ""; }
			set { ContratExterneInstance.CodeCaisseCIBTP = value; }
		}

		/// <summary>
		/// Creates a new event and links it to this contract. SetBusinessObject must run before
		/// IdContratExterne is assigned, because that setter writes into the attached business
		/// object.
		/// </summary>
		public ContratExterneEvenementBindingObject NewContratExterneEvenements()
		{
			ContratExterneEvenementBindingObject bo = new ContratExterneEvenementBindingObject();
			bo.SetBusinessObject(bo.CreateObject());

			bo.IdContratExterne = InstanceId;

			return bo;
		}

		public UbiDataBindingLinkProperty<ContratExterneEvenementBindingObject> ContratExterneEvenements
		{
			get
			{
				// Rebuilt on every read, so it reflects the contract's current event list; the
				// factory lets the binding layer add new rows.
				UbiDataBindingLinkProperty<ContratExterneEvenementBindingObject> dependsOn = new UbiDataBindingLinkProperty<ContratExterneEvenementBindingObject>(NewContratExterneEvenements);
				// A missing contract or a null list leaves the link property empty.
				UbiList<IContratExterneEvenement> transactableList = ContratExterneInstance?.ContratExterneEvenements;

				if (transactableList != null)
				{
					foreach (IContratExterneEvenement transactable in transactableList)
					{
						ContratExterneEvenementBindingObject dependentObject = new ContratExterneEvenementBindingObject();
						dependentObject.SetBusinessObject(transactable);
						dependsOn.Add(dependentObject);
					}
				}

				return dependsOn;
			}
		}

		/// <summary>
		/// Same pattern as NewContratExterneEvenements: a new bank object keyed to this contract's
		/// InstanceId.
		/// </summary>
		public ContratExterneBanqueBindingObject NewContratExterneBanques()
		{
			ContratExterneBanqueBindingObject bo = new ContratExterneBanqueBindingObject();
			bo.SetBusinessObject(bo.CreateObject());

			bo.IdContratExterne = InstanceId;

			return bo;
		}

		public UbiDataBindingLinkProperty<ContratExterneBanqueBindingObject> ContratExterneBanques
		{
			get
			{
				UbiDataBindingLinkProperty<ContratExterneBanqueBindingObject> dependsOn = new UbiDataBindingLinkProperty<ContratExterneBanqueBindingObject>(NewContratExterneBanques);
				UbiList<IContratExterneBanque> transactableList = ContratExterneInstance?.ContratExterneBanques;

				if (transactableList != null)
				{
					foreach (IContratExterneBanque transactable in transactableList)
					{
						ContratExterneBanqueBindingObject dependentObject = new ContratExterneBanqueBindingObject();
						dependentObject.SetBusinessObject(transactable);
						dependsOn.Add(dependentObject);
					}
				}

				return dependsOn;
			}
		}

		/// <summary>
		/// Same pattern for payment settings: a new object whose IdContratExterne is this
		/// contract's InstanceId.
		/// </summary>
		public ContratExterneParametrageVersementBindingObject NewContratExterneParametrageVersements()
		{
			ContratExterneParametrageVersementBindingObject bo = new ContratExterneParametrageVersementBindingObject();
			bo.SetBusinessObject(bo.CreateObject());

			bo.IdContratExterne = InstanceId;

			return bo;
		}

		public UbiDataBindingLinkProperty<ContratExterneParametrageVersementBindingObject> ContratExterneParametrageVersements
		{
			get
			{
				UbiDataBindingLinkProperty<ContratExterneParametrageVersementBindingObject> dependsOn = new UbiDataBindingLinkProperty<ContratExterneParametrageVersementBindingObject>(NewContratExterneParametrageVersements);
				UbiList<IContratExterneParametrageVersement> transactableList = ContratExterneInstance?.ContratExterneParametrageVersements;

				if (transactableList != null)
				{
					foreach (IContratExterneParametrageVersement transactable in transactableList)
					{
						ContratExterneParametrageVersementBindingObject dependentObject = new ContratExterneParametrageVersementBindingObject();
						dependentObject.SetBusinessObject(transactable);
						dependsOn.Add(dependentObject);
					}
				}

				return dependsOn;
			}
		}

		/// <summary>
		/// Unlike the other factories, no key from this contract is copied into the new caisse.
		/// </summary>
		private CaisseExterneBindingObject NewCaisseExterne()
		{
			CaisseExterneBindingObject bo = new CaisseExterneBindingObject();
			bo.SetBusinessObject(bo.CreateObject());

			return bo;
		}

		public UbiDataBindingLinkProperty<CaisseExterneBindingObject> CaisseExterne
		{
			get
			{
				// Holds at most one element: the linked caisse, or nothing when it or the contract
				// is absent.
				UbiDataBindingLinkProperty<CaisseExterneBindingObject> dependsOn = new UbiDataBindingLinkProperty<CaisseExterneBindingObject>(NewCaisseExterne);
				ICaisseExterne transactable = ContratExterneInstance?.CaisseExterne;

				if (transactable != null)
				{
					CaisseExterneBindingObject dependentObject = new CaisseExterneBindingObject();
					dependentObject.SetBusinessObject(transactable);
					dependsOn.Add(dependentObject);
				}

				return dependsOn;
			}
		}

		/// <summary>
		/// Returns null when the "InstanceId" key is absent; a value that is not a Guid makes the
		/// unboxing cast throw.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetContratExterneByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// True only when the key is present and equals this object's own InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		#region DataBindingManager

		/// <summary>
		/// The establishment interface is tested first, so a class implementing both interfaces
		/// gets the establishment binding object. Any other class raises UbiException.
		/// </summary>
		public static ContratExterneBindingObject NewConcreteContratExterneBindingObject(UbiClass cls)
		{
			if (typeof(IEtablissementContratExterne).IsAssignableFrom(cls.Type))
				return new EtablissementContratExterneBindingObject();
			else if (typeof(ISalarieContratExterne).IsAssignableFrom(cls.Type))
				return new SalarieContratExterneBindingObject();

			throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
		}

		public static ContratExterneBindingObject NewConcreteBindingObject(IContratExterne contratExterne)
		{
			// Dispatches on the contract's own class as returned by GetFactory.
			return NewConcreteContratExterneBindingObject(contratExterne.GetFactory());
		}

		#endregion DataBindingManager
	}

	public class ContratExterneBindingManager : PaieDataBindingManager
	{
		public ContratExterneBindingManager()
		{ }

		public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
		{
			return ContratExterneBindingObject.NewConcreteContratExterneBindingObject(cls);
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Picks the subclass from the transactable's class, then attaches that same
			// transactable.
			var bo = ContratExterneBindingObject.NewConcreteBindingObject((IContratExterne)transactable);
			bo.SetBusinessObject(transactable);

			return bo;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(ContratExterneBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetContratExterneByPK(instanceId);
		}

		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public List<ContratExterneBindingObject> SelectObjects()
		{
			// Narrows each base result to ContratExterneBindingObject; an item of another type
			// makes the cast throw.
			return base.SelectObjects().ConvertAll(item => (ContratExterneBindingObject)item);
		}

		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public new ContratExterneBindingObject Select(IDictionary keys)
		{
			return (ContratExterneBindingObject)base.Select(keys);
		}
	}
}
