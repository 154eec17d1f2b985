/*
 * Wraps an IParametrageVersementContratSocial business object for report binding, reached through
 * Transactable. Getters read through ParametrageVersementContratSocialInstance and fall back to
 * Mensuelle, 1, Guid.Empty, "", null or the enum default when no object is attached. Setters write
 * through and need one attached. The two raison sociale properties look up establishments by id
 * through DossierManager. The link properties wrap the related navigation objects in lists of zero
 * or one item. SelectObject, IsPrimaryKeyInValues and CreateObject use the "InstanceId" Guid key.
 */
using System;
using System.Linq;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using AlteTra.Model.DeclarationDUCS;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// BindingObject de l'entité ParametrageVersementContratSocial
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(ParametrageVersementContratSocialBindingManager))]
	[UbiDataBindingFactoryName("IParametrageVersementContratSocial")]
	public sealed class ParametrageVersementContratSocialBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public ParametrageVersementContratSocialBindingObject()
		{
		}

		public string EtablissementRaisonSociale
		{
			get
			{
				// With no business object attached, IdEtablissement is Guid.Empty and that value
				// is passed to the lookup. A null result gives an empty string.
				IEtablissement etablissement = PaieMainManager.DossierManager.GetEtablissementByPK(IdEtablissement);
				if (etablissement != null)
				{
					return etablissement.RaisonSociale;
				}
				return string.Empty;
			}
		}

		public string EtablissementPayeurRaisonSociale
		{
			get
			{
				// The nullable id is checked first, so the cast below never meets null. No payeur
				// means an empty string.
				if (IdEtablissementPayeur == null) return string.Empty;

				// Looks up by id instead of using the EtablissementPayeur navigation property
				// below.
				IEtablissement etablissement = PaieMainManager.DossierManager.GetEtablissementByPK((Guid)IdEtablissementPayeur);
				if (etablissement != null)
				{
					return etablissement.RaisonSociale;
				}
				return string.Empty;
			}
		}

		#region Propriétés de ce qui est précalculé
		public IParametrageVersementContratSocial ParametrageVersementContratSocialInstance
		{
			get
			{
				// The as cast gives null when nothing suitable is attached. The getters use that
				// null to choose their defaults.
				return Transactable as IParametrageVersementContratSocial;
			}
		}

		public PeriodiciteDUCSEnum Periodicite
		{
			get
			{
				// An unbound object reports Mensuelle, and PeriodiciteLocalizedLabel shows that
				// label.
				return ParametrageVersementContratSocialInstance?.Periodicite ?? PeriodiciteDUCSEnum.Mensuelle;
			}
			set
			{
				// There is no null check. This needs an attached business object.
				ParametrageVersementContratSocialInstance.Periodicite = value;
			}
		}

		public string PeriodiciteLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(Periodicite);
			}
		}

		public string CodePopulation
		{
			get
			{
				return ParametrageVersementContratSocialInstance?.CodePopulation ?? "";
			}
			set
			{
				ParametrageVersementContratSocialInstance.CodePopulation = value;
			}
		}

		public string TypePopulation
		{
			get
			{
				return ParametrageVersementContratSocialInstance?.TypePopulation ?? "";
			}
			set
			{
				ParametrageVersementContratSocialInstance.TypePopulation = value;
			}
		}

		public ModePaiementDUCSEnum ModePaiement
		{
			get
			{
				// With no object attached, this falls back to default(ModePaiementDUCSEnum), which
				// is the enum value 0.
				return ParametrageVersementContratSocialInstance?.ModePaiement ?? default(ModePaiementDUCSEnum);
			}
			set
			{
				ParametrageVersementContratSocialInstance.ModePaiement = value;
			}
		}

		public string ModePaiementLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(ModePaiement);
			}
		}

		public int JourPaiement
		{
			get
			{
				// Falls back to 1 rather than 0 when unbound.
				return ParametrageVersementContratSocialInstance?.JourPaiement ?? 1;
			}
			set
			{
				ParametrageVersementContratSocialInstance.JourPaiement = value;
			}
		}

		public PeriodiciteMensuelleEnum DatePaiementPeriodicite
		{
			get
			{
				// Falls back to the zero value of PeriodiciteMensuelleEnum when unbound.
				return ParametrageVersementContratSocialInstance?.DatePaiementPeriodicite ?? default(PeriodiciteMensuelleEnum);
			}
			set
			{
				ParametrageVersementContratSocialInstance.DatePaiementPeriodicite = value;
			}
		}

		public string DatePaiementPeriodiciteLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(DatePaiementPeriodicite);
			}
		}

		public Guid IdDossierContratSocial
		{
			get
			{
				// Guid.Empty stands for "no object attached".
				return ParametrageVersementContratSocialInstance?.IdDossierContratSocial ?? Guid.Empty;
			}
			set
			{
				ParametrageVersementContratSocialInstance.IdDossierContratSocial = value;
			}
		}

		public Guid IdEtablissement
		{
			get
			{
				// This Guid.Empty fallback is what EtablissementRaisonSociale passes to
				// GetEtablissementByPK when unbound.
				return ParametrageVersementContratSocialInstance?.IdEtablissement ?? Guid.Empty;
			}
			set
			{
				ParametrageVersementContratSocialInstance.IdEtablissement = value;
			}
		}

		public Guid? IdEtablissementPayeur
		{
			get
			{
				// Stays null when unbound. EtablissementPayeurRaisonSociale treats null as having
				// no payeur.
				return ParametrageVersementContratSocialInstance?.IdEtablissementPayeur;
			}
			set
			{
				ParametrageVersementContratSocialInstance.IdEtablissementPayeur = value;
			}
		}
		#endregion

		#region Liens 11
		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		private EtablissementBindingObject NewEtablissement()
		{
			var value = new EtablissementBindingObject();
			// Creates a new establishment without setting any id on this object. Linking it is not
			// done here.
			value.SetBusinessObject(value.CreateObject());
			return value;
		}

		/// <summary>
		/// Gets the Etablissement.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
		{
			get
			{
				// Holds zero or one item and uses NewEtablissement as its factory.
				UbiDataBindingLinkProperty<EtablissementBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);

				IEtablissement propDTOCollection = ParametrageVersementContratSocialInstance?.Etablissement;
				if (propDTOCollection != null)
				{
					EtablissementBindingObject propDBO = new EtablissementBindingObject();
					propDBO.SetBusinessObject(propDTOCollection);
					propDBOBindingObjectList.Add(propDBO);
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		private EtablissementBindingObject NewEtablissementPayeur()
		{
			var value = new EtablissementBindingObject();
			value.SetBusinessObject(value.CreateObject());
			return value;
		}

		/// <summary>
		/// Gets the EtablissementPayeur.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementBindingObject> EtablissementPayeur
		{
			get
			{
				UbiDataBindingLinkProperty<EtablissementBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissementPayeur);

				// Reads the navigation object directly, whereas EtablissementPayeurRaisonSociale
				// goes through the id lookup.
				IEtablissement propDTOCollection = ParametrageVersementContratSocialInstance?.EtablissementPayeur;
				if (propDTOCollection != null)
				{
					EtablissementBindingObject propDBO = new EtablissementBindingObject();
					propDBO.SetBusinessObject(propDTOCollection);
					propDBOBindingObjectList.Add(propDBO);
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		private DossierContratSocialBindingObject NewDossierContratSocial()
		{
			var value = new DossierContratSocialBindingObject();
			// Creates a new dossier object through its own CreateObject, without linking it to
			// this object.
			value.SetBusinessObject(value.CreateObject());
			return value;
		}

		/// <summary>
		/// Gets the DossierContratSocial.
		/// </summary>
		public UbiDataBindingLinkProperty<DossierContratSocialBindingObject> DossierContratSocial
		{
			get
			{
				UbiDataBindingLinkProperty<DossierContratSocialBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<DossierContratSocialBindingObject>(NewDossierContratSocial);

				// A single reference, so the returned list holds at most one item.
				IDossierContratSocial propDTOCollection = ParametrageVersementContratSocialInstance?.DossierContratSocial;
				if (propDTOCollection != null)
				{
					DossierContratSocialBindingObject propDBO = new DossierContratSocialBindingObject();
					propDBO.SetBusinessObject(propDTOCollection);
					propDBOBindingObjectList.Add(propDBO);
				}
				return propDBOBindingObjectList;
			}
		}


		#endregion

		#region Méthodes surchargées

		/// <summary>
		/// SelectObject
		/// </summary>
		/// <param name="keys">IDictionnary contenant la clé primaire</param>
		/// <returns>Objet métier correspondant</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A missing key gives null.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			else
			{
				// The value is unboxed to Guid. Any other type under "InstanceId" throws
				// InvalidCastException.
				Guid __key = ((Guid)(keys["InstanceId"]));
				return PaieMainManager.DossierManager.GetParametrageVersementContratSocial(__key);
			}
		}

		/// <summary>
		/// Permet de comparer la clé primaire de ce BO avec les valeurs passées en paramètre 
		/// </summary>
		/// <param name="values">IDictionnary contenant la clé primaire</param>
		/// <returns>booléen indiquant si les valeurs sont correctes</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The && short-circuits, so a missing key gives false before the cast.
			return values.Contains("InstanceId") && ((Guid)(values["InstanceId"])) == InstanceId;
		}

		/// <summary>
		/// CreateObject
		/// </summary>
		/// <returns>Objet métier</returns>
		public override UbiTransactable CreateObject()
		{
			// Returns a new business object created by DossierManager.
			return PaieMainManager.DossierManager.CreateParametrageVersementContratSocial();
		}


		#endregion

	}
}
