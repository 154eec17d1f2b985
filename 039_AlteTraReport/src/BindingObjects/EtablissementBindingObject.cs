/*
 * Exposes an establishment model object to the data-binding and reporting layer. The establishment
 * is whatever the inherited Transactable holds, cast to IEtablissement. Scalar properties read
 * through it and fall back to empty strings, false, null or enum defaults when nothing is bound.
 * Their setters write straight into the model. Each related object or collection is wrapped in a
 * freshly built UbiDataBindingLinkProperty of child binding objects. Most of these lists are given
 * a factory that creates a new child already pointing back at this establishment. SelectObject,
 * IsPrimaryKeyInValues and CreateObject load, match and create establishments through
 * PaieMainManager.DossierManager.
 */
namespace AlteTra.Report.BindingObjects
{
	using System;
	
	using AlteTra.Model;
	using AlteTra.Model.DeclarationDADSU;
	using AlteTra.Model.DeclarationASSEDIC;
	using AlteTra.Model.DeclarationDSN;
	using AlteTra.Model.Declarations;
	using AlteTra.Model.Dossier;
	using AlteTra.Model.LienPaieExterne;
	using AlteTra.Model.InfosGlobales;
	using System.Collections;
	
	using Valdera.Kernel;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.DataBinding;
	
	/// <summary>
	/// Classe représentant l'objet de binding 'Etablissement'.
	/// </summary>
	[Serializable()]
	[UbiDataBindingManagerType(typeof(EtablissementBindingManager))]
	[UbiDataBindingFactoryName("IEtablissement")]
	public sealed class EtablissementBindingObject : PaieDataBindingObject
	{

	#region constructors		
				
		/// <summary>
		/// Constructeur par défaut de la classe <see cref="EtablissementBindingObject"/>.
		/// </summary>
		public EtablissementBindingObject()
		{
		}
					
	#endregion
		
	/// <summary>
	/// Display label for the establishment; it is the same value as RaisonSociale, so it is an
	/// empty string when no establishment is bound.
	/// </summary>
	public string Label
	{
		
		get
		{
			return RaisonSociale;
		}
	}
#region business properties
	/// <summary>
	/// Status icon for lists: a sprite class string when the establishment reports itself
	/// incomplete, otherwise null so no icon is drawn. Unlike the scalar getters below, it calls
	/// IsIncomplet without a null check, so an establishment must be bound before it is read.
	/// </summary>
	public string ImageStatut
	{
		get
		{
			// IsIncomplet is evaluated on every read, so the icon follows the model's current
			// state rather than a cached value.
			if (this.EtablissementInstance.IsIncomplet())
			{
				// Space-separated CSS classes that pick the alert sprite in the 16x16 icon sheet.
				return "SpriteIcones Icones16x16 BoutonsAlerte";
			}
			return null;
		}
		
	}
	/// <summary>
	/// Tooltip paired with ImageStatut. It uses the same IsIncomplet test, so the icon and its text
	/// are always shown or hidden together, and it also needs a bound establishment.
	/// </summary>
	public string ToolTipImage
	{
		get
		{
			if (this.EtablissementInstance.IsIncomplet())
			{
				return "Etablissement incomplet";
			}
			return null;
		}
		
	}

	/// <summary>
	/// Returns the raw DADSU model object, not a binding wrapper; see EtablissementDADSU further
	/// down for the wrapped form. It is null when no establishment is bound or when it has no DADSU
	/// part.
	/// </summary>
	public AlteTra.Model.DeclarationDADSU.IEtablissementDADSU DadsuEtablissement
	{
		get
		{
			return EtablissementInstance?.EtablissementDADSU;
		}
				
	}
	#endregion
			
	#region public properties
		
		/// <summary>
		/// Typed view of the bound transactable, used by every member of this class. The "as" cast
		/// gives null both when nothing is bound and when the bound object is not an
		/// IEtablissement; getters handle that null, setters do not.
		/// </summary>
		public AlteTra.Model.Dossier.IEtablissement EtablissementInstance
		{
		get
		{
			return Transactable as AlteTra.Model.Dossier.IEtablissement;
		}		
		}
		
		/// <summary>
		/// Getters in this block use ?. with ?? so that unbound reads return an empty string
		/// instead of throwing. Setters write through without a null check, so assigning requires a
		/// bound establishment.
		/// </summary>
		public string Code
		{
			get
			{
				// Example: with no establishment bound, EtablissementInstance is null, ?. yields
				// null, and ?? turns it into "".
				return EtablissementInstance?.Code ?? "";
			}
			// Writes directly to the model object; no validation or change notification is done
			// here.
			set
			{
				EtablissementInstance.Code = value;
			}
		}
				
		/// <summary>
		/// Also feeds Label, so changing the name changes the displayed label too.
		/// </summary>
		public string RaisonSociale
		{
			get
			{
				return EtablissementInstance?.RaisonSociale ?? "";
			}
			set
			{
				EtablissementInstance.RaisonSociale = value;
			}
		}
				
		public string FormeJuridique
		{
			get
			{
				return EtablissementInstance?.FormeJuridique ?? "";
			}
			set
			{
				EtablissementInstance.FormeJuridique = value;
			}
		}
				
		public string Activite
		{
			get
			{
				return EtablissementInstance?.Activite ?? "";
			}
			set
			{
				EtablissementInstance.Activite = value;
			}
		}
		
		/// <summary>
		/// Read-only: the value is derived on the model side and cannot be set through this
		/// binding.
		/// </summary>
		public string CodeRegion
		{
			get
			{
				return EtablissementInstance?.CodeRegion ?? "";
			}
		}
				
		public string Siret
		{
			get
			{
				return EtablissementInstance?.Siret ?? "";
			}
			set
			{
				EtablissementInstance.Siret = value;
			}
		}
				
		public string Siren
		{
			get
			{
				return EtablissementInstance?.Siren ?? "";
			}
			set
			{
				EtablissementInstance.Siren = value;
			}
		}
				
		public string Nic
		{
			get
			{
				return EtablissementInstance?.Nic ?? "";
			}
			set
			{
				EtablissementInstance.Nic = value;
			}
		}
		
		/// <summary>
		/// Read-only like CodeRegion; the APE reference itself is set through IdAPE or the Ape
		/// link.
		/// </summary>
		public string CodeAPE
		{
			get
			{
				return EtablissementInstance?.CodeAPE ?? "";
			}
		}
		
		public string PrenomEmployeur
		{
			get
			{
				return EtablissementInstance?.PrenomEmployeur ?? "";
			}
			set
			{
				EtablissementInstance.PrenomEmployeur = value;
			}
		}
            
		/// <summary>
		/// Boolean flags fall back to false when no establishment is bound, so an unbound object
		/// reads as not subject to the tax.
		/// </summary>
		public bool SoumisTaxeSalaires
		{
			get
			{
				return EtablissementInstance?.SoumisTaxeSalaires ?? false;
			}
			set
			{
				EtablissementInstance.SoumisTaxeSalaires = value;
			}
		}
		/// <summary>
		/// With no establishment bound this returns default(TypePersonneEnum), the enum member
		/// whose value is 0.
		/// </summary>
		public AlteTra.Model.Dossier.TypePersonneEnum TypePersonne
		{
			get
			{
				// The ?? is needed because ?. on an enum property yields a nullable value that
				// must be brought back to the non-nullable type.
				return EtablissementInstance?.TypePersonne ?? default(TypePersonneEnum);
			}
			set
			{
				EtablissementInstance.TypePersonne = value;
			}
		}
		
		/// <summary>
		/// Localised text for TypePersonne, obtained from the shared C# enum domain. When nothing
		/// is bound it gives the label of the default enum value rather than an empty string.
		/// </summary>
		public string TypePersonneLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.TypePersonne);
			}
		}
				
		
		/// <summary>
		/// Foreign-key identifiers are nullable Guids and read as null when nothing is bound.
		/// Setting one changes only the id; the matching link property reads the related object
		/// from the model.
		/// </summary>
		public Guid? IdAPE
		{
			get
			{
				return EtablissementInstance?.IdAPE ?? null;
			}
			set
			{
				EtablissementInstance.IdAPE = value;
			}
		}
		
		public Guid? IdBanquePrincipale
		{
			get
			{
				return EtablissementInstance?.IdBanquePrincipale ?? null;
			}
			set
			{
				EtablissementInstance.IdBanquePrincipale = value;
			}
		}
		
		public Guid? IdRegion
		{
			get
			{
				return EtablissementInstance?.IdRegion ?? null;
			}
			set
			{
				EtablissementInstance.IdRegion = value;
			}
		}
		
		public Guid? IdPremierTauxAT
		{
			get
			{
				return EtablissementInstance?.IdPremierTauxAT ?? null;
			}
			set
			{
				EtablissementInstance.IdPremierTauxAT = value;
			}
		}
		
		public Guid? IdAffiliationSecuriteSociale
		{
			get
			{
				return EtablissementInstance?.IdAffiliationSecuriteSociale ?? null;
			}
			set
			{
				EtablissementInstance.IdAffiliationSecuriteSociale = value;
			}
		}
		
		public Guid? IdContratParticulier
		{
			get
			{
				return EtablissementInstance?.IdContratParticulier ?? null;
			}
			set
			{
				EtablissementInstance.IdContratParticulier = value;
			}
		}
		
		/// <summary>
		/// Read-only; whether this establishment is the main one is decided on the model side.
		/// </summary>
		public bool EstEtablissementPrincipal
		{
			get
			{
				return EtablissementInstance?.EstEtablissementPrincipal ?? false;
			}
		}
				
		public string SirenStocke
		{
			get
			{
				return EtablissementInstance?.SirenStocke ?? "";
			}
			set
			{
				EtablissementInstance.SirenStocke = value;
			}
		}
				
		public string NicStocke
		{
			get
			{
				return EtablissementInstance?.NicStocke ?? "";
			}
			set
			{
				EtablissementInstance.NicStocke = value;
			}
		}
		/// <summary>
		/// Falls back to default(FormatSEPA) when no establishment is bound, for the same reason as
		/// TypePersonne.
		/// </summary>
		public AlteTra.Model.Dossier.FormatSEPA NormeSEPA
		{
			get
			{
				return EtablissementInstance?.NormeSEPA ?? default(FormatSEPA);
			}
			set
			{
				EtablissementInstance.NormeSEPA = value;
			}
		}
		
		/// <summary>
		/// Localised label of NormeSEPA through the enum domain, so it follows any change to
		/// NormeSEPA on the next read.
		/// </summary>
		public string NormeSEPALocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.NormeSEPA);
			}
		}
            
		public bool CvaeActif
		{
			get
			{
				return EtablissementInstance?.CvaeActif ?? false;
			}
			set
			{
				EtablissementInstance.CvaeActif = value;
			}
		}
	
		/// <summary>
		/// Bridges the model's UbiDate value and a System.DateTime? for binding, so report fields
		/// can treat a missing date as null.
		/// </summary>
		public System.DateTime? DateFinValiditeMessageChangementTypeDsn
		{
			get
			{
				// Tests for null explicitly before converting, because the conversion helper is
				// called on the model value only when an establishment exists.
				return EtablissementInstance == null ? null : UbiDate.ToNullableDateTime(EtablissementInstance.DateFinValiditeMessageChangementTypeDsn);
			}
			set
			{
				// Converts back with UbiDate.FromNullableDateTime, so assigning null stores the
				// model's representation of an absent date.
				EtablissementInstance.DateFinValiditeMessageChangementTypeDsn = UbiDate.FromNullableDateTime(value);
			}
		}
		
		
		/// <summary>
		/// Factory handed to the Region link list. It creates a new region through
		/// RegionBindingObject's own CreateObject. No establishment id is set on it, unlike the
		/// child factories below.
		/// </summary>
		private RegionBindingObject NewRegion()
		{
			RegionBindingObject newItem = new RegionBindingObject();

			// The binding object supplies its own model instance: CreateObject builds it, and
			// SetBusinessObject attaches it before the item is returned.
			newItem.SetBusinessObject(newItem.CreateObject());

			return newItem;
		}
		
		/// <summary>
		/// Single-valued link shown as a list holding zero or one region binding object. A new list
		/// and new wrappers are built on every read, so two reads never return the same wrapper
		/// instances.
		/// </summary>
		public UbiDataBindingLinkProperty<RegionBindingObject> Region
		{
			get
			{
				// The factory is passed as a delegate, so a new region is created only when the
				// list asks for one, not when the property is read.
				var list = new UbiDataBindingLinkProperty<RegionBindingObject>(NewRegion);

				AlteTra.Model.InfosGlobales.IRegion service = this.EtablissementInstance?.Region;

				// Null when no establishment is bound or no region is linked; either way the list
				// is returned empty.
				if (service != null)
				{
					RegionBindingObject dataItem = new RegionBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				// Example: with a linked region the list has Count 1; without one it has Count 0.
				return list;
			}
		}
					
		

		/// <summary>
		/// Creates a new profile binding object for this establishment and stamps it with this
		/// establishment's InstanceId so the new profile is attached to the parent.
		/// </summary>
		private EtablissementProfilBindingObject NewEtablissementProfil()
		{
			EtablissementProfilBindingObject newItem = new EtablissementProfilBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			// The id is copied after SetBusinessObject, because the child has no model object to
			// write into before that call.
			newItem.IdEtablissement = this.InstanceId ;
			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list holding the establishment's profile; its factory is
		/// NewEtablissementProfil, so items it creates already carry this establishment's id.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementProfilBindingObject> EtablissementProfil
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementProfilBindingObject>(NewEtablissementProfil);

				AlteTra.Model.Dossier.IEtablissementProfil service = this.EtablissementInstance?.EtablissementProfil;

				if (service != null)
				{
					EtablissementProfilBindingObject dataItem = new EtablissementProfilBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
					
		

		/// <summary>
		/// Factory for the APE link. Like NewRegion, it creates the object without any back
		/// reference to this establishment.
		/// </summary>
		private ApeBindingObject NewApe()
		{
			ApeBindingObject newItem = new ApeBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());

			return newItem;
		}
		
		public UbiDataBindingLinkProperty<ApeBindingObject> Ape
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<ApeBindingObject>(NewApe);

				AlteTra.Model.InfosGlobales.IApe service = this.EtablissementInstance?.Ape;

				if (service != null)
				{
					ApeBindingObject dataItem = new ApeBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
			
		
		/// <summary>
		/// Public factory for bank rows. Each new bank is created through its own CreateObject and
		/// then tied to this establishment through IdEtablissement.
		/// </summary>
		public EtablissementBanqueBindingObject NewBanques()
		{
			EtablissementBanqueBindingObject newItem = new EtablissementBanqueBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			// Because this.InstanceId is copied, the parent should be bound before the factory
			// runs so that the id it copies is its own.
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Collection link: one bank binding object per item in the model's Banques list, in the
		/// order the list enumerates. A null list or a missing establishment gives an empty list.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementBanqueBindingObject> Banques
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementBanqueBindingObject>(NewBanques);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IEtablissementBanque> service = this.EtablissementInstance?.Banques;

				if (service != null)
				{
					// Each model item gets its own new wrapper. Example: three banks in the model
					// give a list of three binding objects.
					foreach (AlteTra.Model.Dossier.IEtablissementBanque item in service)
					{
						EtablissementBanqueBindingObject dataItem = new EtablissementBanqueBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
		
		
		/// <summary>
		/// Public factory for accident-at-work rate rows, tied to this establishment through
		/// IdEtablissement in the same way as NewBanques.
		/// </summary>
		public EtablissementTauxATBindingObject NewTauxAT()
		{
			EtablissementTauxATBindingObject newItem = new EtablissementTauxATBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps every TauxAT model item. PremierTauxAT, further down, exposes one of these rates
		/// separately as a single link.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementTauxATBindingObject> TauxAT
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementTauxATBindingObject>(NewTauxAT);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IEtablissementTauxAT> service = this.EtablissementInstance?.TauxAT;

				if (service != null)
				{
					foreach (AlteTra.Model.Dossier.IEtablissementTauxAT item in service)
					{
						EtablissementTauxATBindingObject dataItem = new EtablissementTauxATBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
		
		

		/// <summary>
		/// Factory for the address link; the new address is linked back through IdEtablissement.
		/// </summary>
		private EtablissementAdresseBindingObject NewAdresse()
		{
			EtablissementAdresseBindingObject newItem = new EtablissementAdresseBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			newItem.IdEtablissement = this.InstanceId ;
			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list wrapping the establishment's address.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementAdresseBindingObject> Adresse
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementAdresseBindingObject>(NewAdresse);

				AlteTra.Model.Dossier.IEtablissementAdresse service = this.EtablissementInstance?.Adresse;

				if (service != null)
				{
					EtablissementAdresseBindingObject dataItem = new EtablissementAdresseBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
						
		
		/// <summary>
		/// Collection link built without a factory delegate, unlike most links in this class, so
		/// the list is given no way to create new organisms. It only wraps the existing ones.
		/// </summary>
		public UbiDataBindingLinkProperty<OrganismeBindingObject> Organismes
		{
			get
			{
				// The constructor takes no factory here. Associations with organisms are created
				// through AssociationsEtablissementOrganisme instead.
				var list = new UbiDataBindingLinkProperty<OrganismeBindingObject>();

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IOrganisme> service = this.EtablissementInstance?.Organismes;

				if (service != null)
				{
					foreach (AlteTra.Model.Dossier.IOrganisme item in service)
					{
						OrganismeBindingObject dataItem = new OrganismeBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
			
		
		/// <summary>
		/// Creates an establishment-to-organism association already pointing at this establishment
		/// through IdEtablissement.
		/// </summary>
		public AssociationEtablissementOrganismeBindingObject NewAssociationsEtablissementOrganisme()
		{
			AssociationEtablissementOrganismeBindingObject newItem = new AssociationEtablissementOrganismeBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps every association between this establishment and an organism, one binding object
		/// per model item.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationEtablissementOrganismeBindingObject> AssociationsEtablissementOrganisme
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<AssociationEtablissementOrganismeBindingObject>(NewAssociationsEtablissementOrganisme);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IAssociationEtablissementOrganisme> service = this.EtablissementInstance?.AssociationsEtablissementOrganisme;

				if (service != null)
				{
					foreach (AlteTra.Model.Dossier.IAssociationEtablissementOrganisme item in service)
					{
						AssociationEtablissementOrganismeBindingObject dataItem = new AssociationEtablissementOrganismeBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
		
		

		/// <summary>
		/// Factory for the unemployment-insurance part of the establishment; it is stamped with
		/// this establishment's id.
		/// </summary>
		private EtablissementAssedicBindingObject NewEtablissementAssedic()
		{
			EtablissementAssedicBindingObject newItem = new EtablissementAssedicBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			newItem.IdEtablissement = this.InstanceId ;
			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list wrapping the establishment's ASSEDIC data.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementAssedicBindingObject> EtablissementAssedic
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementAssedicBindingObject>(NewEtablissementAssedic);

				AlteTra.Model.DeclarationASSEDIC.IEtablissementAssedic service = this.EtablissementInstance?.EtablissementAssedic;

				if (service != null)
				{
					EtablissementAssedicBindingObject dataItem = new EtablissementAssedicBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
					
		

		/// <summary>
		/// Unlike NewBanques, this factory also makes the new bank the main bank. It writes the new
		/// item's InstanceId into this establishment's IdBanquePrincipale.
		/// </summary>
		private EtablissementBanqueBindingObject NewEtablissementBanquePrincipale()
		{
			EtablissementBanqueBindingObject newItem = new EtablissementBanqueBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			newItem.IdEtablissement = this.InstanceId ;
			
			// This must come after SetBusinessObject so that newItem.InstanceId refers to the
			// created object. It goes through the IdBanquePrincipale setter, so this establishment
			// must be bound.
			this.IdBanquePrincipale = newItem.InstanceId;
			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list holding the main bank as the model resolves it. Adding through this
		/// list's factory repoints IdBanquePrincipale at the new bank.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementBanqueBindingObject> EtablissementBanquePrincipale
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementBanqueBindingObject>(NewEtablissementBanquePrincipale);

				AlteTra.Model.Dossier.IEtablissementBanque service = this.EtablissementInstance?.EtablissementBanquePrincipale;

				if (service != null)
				{
					EtablissementBanqueBindingObject dataItem = new EtablissementBanqueBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
					
		

		/// <summary>
		/// Same pattern as NewEtablissementBanquePrincipale: it creates a rate linked to this
		/// establishment and records it as the first rate through IdPremierTauxAT.
		/// </summary>
		private EtablissementTauxATBindingObject NewPremierTauxAT()
		{
			EtablissementTauxATBindingObject newItem = new EtablissementTauxATBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			newItem.IdEtablissement = this.InstanceId ;
			
			// Depends on the new item already having its model object; the write goes through the
			// IdPremierTauxAT setter, so an establishment must be bound.
			this.IdPremierTauxAT = newItem.InstanceId;
			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list holding the first accident-at-work rate; creating one through the list
		/// also updates IdPremierTauxAT.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementTauxATBindingObject> PremierTauxAT
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementTauxATBindingObject>(NewPremierTauxAT);

				AlteTra.Model.Dossier.IEtablissementTauxAT service = this.EtablissementInstance?.PremierTauxAT;

				if (service != null)
				{
					EtablissementTauxATBindingObject dataItem = new EtablissementTauxATBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
					
		

		/// <summary>
		/// Creates an organism association and designates it as the social-security affiliation by
		/// storing its id in IdAffiliationSecuriteSociale.
		/// </summary>
		private AssociationEtablissementOrganismeBindingObject NewAffiliationSecuriteSociale()
		{
			AssociationEtablissementOrganismeBindingObject newItem = new AssociationEtablissementOrganismeBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			newItem.IdEtablissement = this.InstanceId ;
			
			// Side effect on the parent: any previous affiliation id is replaced by the new
			// association's id.
			this.IdAffiliationSecuriteSociale = newItem.InstanceId;
			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list holding the social-security affiliation association as returned by the
		/// model.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationEtablissementOrganismeBindingObject> AffiliationSecuriteSociale
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<AssociationEtablissementOrganismeBindingObject>(NewAffiliationSecuriteSociale);

				AlteTra.Model.Dossier.IAssociationEtablissementOrganisme service = this.EtablissementInstance?.AffiliationSecuriteSociale;

				if (service != null)
				{
					AssociationEtablissementOrganismeBindingObject dataItem = new AssociationEtablissementOrganismeBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
					
		

		/// <summary>
		/// Factory for the establishment settings object, linked back through IdEtablissement.
		/// </summary>
		private EtablissementParametresBindingObject NewEtablissementParametres()
		{
			EtablissementParametresBindingObject newItem = new EtablissementParametresBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			newItem.IdEtablissement = this.InstanceId ;
			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list wrapping the establishment's settings.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementParametresBindingObject> EtablissementParametres
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementParametresBindingObject>(NewEtablissementParametres);

				AlteTra.Model.Dossier.IEtablissementParametres service = this.EtablissementInstance?.EtablissementParametres;

				if (service != null)
				{
					EtablissementParametresBindingObject dataItem = new EtablissementParametresBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
			
		
		/// <summary>
		/// Public factory for contacts; each new contact carries this establishment's id.
		/// </summary>
		public EtablissementContactBindingObject NewEtablissementContacts()
		{
			EtablissementContactBindingObject newItem = new EtablissementContactBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps every contact of the establishment; an empty or missing model list gives an empty
		/// result.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementContactBindingObject> EtablissementContacts
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementContactBindingObject>(NewEtablissementContacts);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IEtablissementContact> service = this.EtablissementInstance?.EtablissementContacts;

				if (service != null)
				{
					foreach (AlteTra.Model.Dossier.IEtablissementContact item in service)
					{
						EtablissementContactBindingObject dataItem = new EtablissementContactBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
					
		

		/// <summary>
		/// Factory for the special-contract reference. Like NewRegion and NewApe, it sets no
		/// establishment id on the new object.
		/// </summary>
		private ContratParticulierBindingObject NewContratParticulier()
		{
			ContratParticulierBindingObject newItem = new ContratParticulierBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());

			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list wrapping the contract referenced by IdContratParticulier.
		/// </summary>
		public UbiDataBindingLinkProperty<ContratParticulierBindingObject> ContratParticulier
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<ContratParticulierBindingObject>(NewContratParticulier);

				AlteTra.Model.InfosGlobales.IContratParticulier service = this.EtablissementInstance?.ContratParticulier;

				if (service != null)
				{
					ContratParticulierBindingObject dataItem = new ContratParticulierBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
					
		

		/// <summary>
		/// Factory for the declarations part of the establishment, stamped with IdEtablissement.
		/// </summary>
		private EtablissementDeclarationsBindingObject NewEtablissementDeclarations()
		{
			EtablissementDeclarationsBindingObject newItem = new EtablissementDeclarationsBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			newItem.IdEtablissement = this.InstanceId ;
			return newItem;
		}
		
		/// <summary>
		/// Zero-or-one list wrapping the establishment's declarations object.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject> EtablissementDeclarations
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementDeclarationsBindingObject>(NewEtablissementDeclarations);

				AlteTra.Model.Declarations.IEtablissementDeclarations service = this.EtablissementInstance?.EtablissementDeclarations;

				if (service != null)
				{
					EtablissementDeclarationsBindingObject dataItem = new EtablissementDeclarationsBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
					
		

		/// <summary>
		/// Factory for the DADSU part, linked back through IdEtablissement.
		/// </summary>
		private EtablissementDADSUBindingObject NewEtablissementDADSU()
		{
			EtablissementDADSUBindingObject newItem = new EtablissementDADSUBindingObject();

			newItem.SetBusinessObject(newItem.CreateObject());
			
			
			newItem.IdEtablissement = this.InstanceId ;
			return newItem;
		}
		
		/// <summary>
		/// Wrapped counterpart of DadsuEtablissement: it reads the same model property but exposes
		/// it as a zero-or-one list of binding objects.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementDADSUBindingObject> EtablissementDADSU
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementDADSUBindingObject>(NewEtablissementDADSU);

				AlteTra.Model.DeclarationDADSU.IEtablissementDADSU service = this.EtablissementInstance?.EtablissementDADSU;

				if (service != null)
				{
					EtablissementDADSUBindingObject dataItem = new EtablissementDADSUBindingObject();

					dataItem.SetBusinessObject(service);
					list.Add(dataItem);
				}

				return list;
			}
		}
			
		
		/// <summary>
		/// Public factory for external contracts, each tied to this establishment by
		/// IdEtablissement.
		/// </summary>
		public EtablissementContratExterneBindingObject NewEtablissementContratsExternes()
		{
			EtablissementContratExterneBindingObject newItem = new EtablissementContratExterneBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// One binding object per external contract of the establishment.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementContratExterneBindingObject> EtablissementContratsExternes
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementContratExterneBindingObject>(NewEtablissementContratsExternes);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.LienPaieExterne.IEtablissementContratExterne> service = this.EtablissementInstance?.EtablissementContratsExternes;

				if (service != null)
				{
					foreach (AlteTra.Model.LienPaieExterne.IEtablissementContratExterne item in service)
					{
						EtablissementContratExterneBindingObject dataItem = new EtablissementContratExterneBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
			
		
		/// <summary>
		/// History rows are linked through IdObjetPaie rather than IdEtablissement; the same
		/// InstanceId is stored under that field name.
		/// </summary>
		public EtablissementHistoriqueBindingObject NewEtablissementHistoriques()
		{
			EtablissementHistoriqueBindingObject newItem = new EtablissementHistoriqueBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			// Copies the parent's id so the new history row belongs to this establishment.
			newItem.IdObjetPaie  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps every history entry of the establishment, in model order.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementHistoriqueBindingObject> EtablissementHistoriques
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<EtablissementHistoriqueBindingObject>(NewEtablissementHistoriques);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IEtablissementHistorique> service = this.EtablissementInstance?.EtablissementHistoriques;

				if (service != null)
				{
					foreach (AlteTra.Model.Dossier.IEtablissementHistorique item in service)
					{
						EtablissementHistoriqueBindingObject dataItem = new EtablissementHistoriqueBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
						
		
		/// <summary>
		/// Public factory for OETH supplements, linked through IdEtablissement.
		/// </summary>
		public ComplementOETHBindingObject NewComplementsOETH()
		{
			ComplementOETHBindingObject newItem = new ComplementOETHBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// One binding object per OETH supplement in the model list.
		/// </summary>
		public UbiDataBindingLinkProperty<ComplementOETHBindingObject> ComplementsOETH
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<ComplementOETHBindingObject>(NewComplementsOETH);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IComplementOETH> service = this.EtablissementInstance?.ComplementsOETH;

				if (service != null)
				{
					foreach (AlteTra.Model.DeclarationDSN.IComplementOETH item in service)
					{
						ComplementOETHBindingObject dataItem = new ComplementOETHBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
			
		
		/// <summary>
		/// Public factory for DSN contribution rows of this establishment.
		/// </summary>
		public CotisationEtablissementDSNBindingObject NewCotisationEtablissementDSN()
		{
			CotisationEtablissementDSNBindingObject newItem = new CotisationEtablissementDSNBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps each DSN contribution attached to the establishment.
		/// </summary>
		public UbiDataBindingLinkProperty<CotisationEtablissementDSNBindingObject> CotisationEtablissementDSN
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<CotisationEtablissementDSNBindingObject>(NewCotisationEtablissementDSN);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN> service = this.EtablissementInstance?.CotisationEtablissementDSN;

				if (service != null)
				{
					foreach (AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN item in service)
					{
						CotisationEtablissementDSNBindingObject dataItem = new CotisationEtablissementDSNBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
			
		
		/// <summary>
		/// Public factory for social-contract payment settings, tied to this establishment by
		/// IdEtablissement.
		/// </summary>
		public ParametrageVersementContratSocialBindingObject NewParametragesVersementContratSocial()
		{
			ParametrageVersementContratSocialBindingObject newItem = new ParametrageVersementContratSocialBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// One wrapper per payment-setting item; empty when the model list is null or nothing is
		/// bound.
		/// </summary>
		public UbiDataBindingLinkProperty<ParametrageVersementContratSocialBindingObject> ParametragesVersementContratSocial
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<ParametrageVersementContratSocialBindingObject>(NewParametragesVersementContratSocial);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IParametrageVersementContratSocial> service = this.EtablissementInstance?.ParametragesVersementContratSocial;

				if (service != null)
				{
					foreach (AlteTra.Model.Dossier.IParametrageVersementContratSocial item in service)
					{
						ParametrageVersementContratSocialBindingObject dataItem = new ParametrageVersementContratSocialBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
			
		
		/// <summary>
		/// Public factory for establishment contribution rows, linked through IdEtablissement.
		/// </summary>
		public CotisationEtablissementBindingObject NewCotisationsEtablissement()
		{
			CotisationEtablissementBindingObject newItem = new CotisationEtablissementBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps each contribution row of the establishment.
		/// </summary>
		public UbiDataBindingLinkProperty<CotisationEtablissementBindingObject> CotisationsEtablissement
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<CotisationEtablissementBindingObject>(NewCotisationsEtablissement);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement> service = this.EtablissementInstance?.CotisationsEtablissement;

				if (service != null)
				{
					foreach (AlteTra.Model.DeclarationDSN.ICotisationEtablissement item in service)
					{
						CotisationEtablissementBindingObject dataItem = new CotisationEtablissementBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
			
		
		/// <summary>
		/// Public factory for organism-association history entries, linked through IdEtablissement.
		/// </summary>
		public AssociationEtablissementOrganismeHistoriqueBindingObject NewAssociationEtablissementOrganismeHistorique()
		{
			AssociationEtablissementOrganismeHistoriqueBindingObject newItem = new AssociationEtablissementOrganismeHistoriqueBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.IdEtablissement  = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps each history entry of the establishment's organism associations.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationEtablissementOrganismeHistoriqueBindingObject> AssociationEtablissementOrganismeHistorique
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<AssociationEtablissementOrganismeHistoriqueBindingObject>(NewAssociationEtablissementOrganismeHistorique);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IAssociationEtablissementOrganismeHistorique> service = this.EtablissementInstance?.AssociationEtablissementOrganismeHistorique;

				if (service != null)
				{
					foreach (AlteTra.Model.Dossier.IAssociationEtablissementOrganismeHistorique item in service)
					{
						AssociationEtablissementOrganismeHistoriqueBindingObject dataItem = new AssociationEtablissementOrganismeHistoriqueBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
						
		
		/// <summary>
		/// Read-only collection link: like Organismes, it is built without a factory. New CRM
		/// contacts are attached through AssociationAutreContactDeclareCRMEtablissement.
		/// </summary>
		public UbiDataBindingLinkProperty<AutreContactDeclareCRMBindingObject> AutresContactsDeclaresCRMs
		{
			get
			{
				// No factory delegate is passed, so this list is given no creator for new items.
				var list = new UbiDataBindingLinkProperty<AutreContactDeclareCRMBindingObject>();

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IAutreContactDeclareCRM> service = this.EtablissementInstance?.AutresContactsDeclaresCRMs;

				if (service != null)
				{
					foreach (AlteTra.Model.DeclarationDSN.IAutreContactDeclareCRM item in service)
					{
						AutreContactDeclareCRMBindingObject dataItem = new AutreContactDeclareCRMBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
			
		
		/// <summary>
		/// Association factory: the link to this establishment goes through
		/// TargetEtablissementInstanceId rather than IdEtablissement.
		/// </summary>
		public AssociationAutreContactDeclareCRMEtablissementBindingObject NewAssociationAutreContactDeclareCRMEtablissement()
		{
			AssociationAutreContactDeclareCRMEtablissementBindingObject newItem = new AssociationAutreContactDeclareCRMEtablissementBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			// Sets the establishment side of the association; the contact side is left for the
			// caller to fill in.
			newItem.TargetEtablissementInstanceId = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps each association between this establishment and a declared CRM contact.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationAutreContactDeclareCRMEtablissementBindingObject> AssociationAutreContactDeclareCRMEtablissement
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<AssociationAutreContactDeclareCRMEtablissementBindingObject>(NewAssociationAutreContactDeclareCRMEtablissement);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IAssociationAutreContactDeclareCRMEtablissement> service = this.EtablissementInstance?.AssociationAutreContactDeclareCRMEtablissement;

				if (service != null)
				{
					foreach (AlteTra.Model.DeclarationDSN.IAssociationAutreContactDeclareCRMEtablissement item in service)
					{
						AssociationAutreContactDeclareCRMEtablissementBindingObject dataItem = new AssociationAutreContactDeclareCRMEtablissementBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
						
		
		/// <summary>
		/// Read-only collection of declaration contacts with no factory; they are linked through
		/// AssociationContactDeclarationEtablissement.
		/// </summary>
		public UbiDataBindingLinkProperty<ContactDeclarationBindingObject> ContactDeclarations
		{
			get
			{
				// Built without a factory, like AutresContactsDeclaresCRMs.
				var list = new UbiDataBindingLinkProperty<ContactDeclarationBindingObject>();

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Declarations.IContactDeclaration> service = this.EtablissementInstance?.ContactDeclarations;

				if (service != null)
				{
					foreach (AlteTra.Model.Declarations.IContactDeclaration item in service)
					{
						ContactDeclarationBindingObject dataItem = new ContactDeclarationBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
			
		
		/// <summary>
		/// Creates a contact-to-establishment association whose target establishment is this one,
		/// through TargetEtablissementInstanceId.
		/// </summary>
		public AssociationContactDeclarationEtablissementBindingObject NewAssociationContactDeclarationEtablissement()
		{
			AssociationContactDeclarationEtablissementBindingObject newItem = new AssociationContactDeclarationEtablissementBindingObject();
			
			newItem.SetBusinessObject(newItem.CreateObject());
			
			newItem.TargetEtablissementInstanceId = this.InstanceId ;
			return newItem;
		}

		
		/// <summary>
		/// Wraps each association between this establishment and a declaration contact.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationContactDeclarationEtablissementBindingObject> AssociationContactDeclarationEtablissement
		{
			get
			{
				var list = new UbiDataBindingLinkProperty<AssociationContactDeclarationEtablissementBindingObject>(NewAssociationContactDeclarationEtablissement);

				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Declarations.IAssociationContactDeclarationEtablissement> service = this.EtablissementInstance?.AssociationContactDeclarationEtablissement;

				if (service != null)
				{
					foreach (AlteTra.Model.Declarations.IAssociationContactDeclarationEtablissement item in service)
					{
						AssociationContactDeclarationEtablissementBindingObject dataItem = new AssociationContactDeclarationEtablissementBindingObject();

						dataItem.SetBusinessObject(item);
						list.Add(dataItem);
					}
				}
				return list;
			}
		}
						
		

	/// <summary>
	/// Loads an establishment from a key dictionary, using only the "InstanceId" entry. Any other
	/// entries are ignored.
	/// </summary>
	public override UbiTransactable SelectObject(IDictionary keys)
		{
		// A missing key is not an error: the method returns null and does no lookup.
		if (!keys.Contains("InstanceId"))
		{
			return null;
		}
		
		// Unboxing requires the value to be a boxed Guid. A string or other type throws
		// InvalidCastException, and a null value throws NullReferenceException.
		Guid key = (Guid)keys["InstanceId"];
		
		// The primary-key lookup is delegated to the dossier manager, and its result is returned
		// as is.
		return PaieMainManager.DossierManager.GetEtablissementByPK(key);
		}

		/// <summary>
		/// Tells whether a value dictionary names this same establishment, by comparing its
		/// "InstanceId" entry with this object's InstanceId.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuits, so the unboxing cast runs only when the key exists. Example:
			// a dictionary without "InstanceId" returns false without throwing.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Creates a new establishment model through the dossier manager. Callers pair it with
		/// SetBusinessObject, in the same pattern the child factories above use on their own types.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DossierManager.CreateEtablissement();
		}

#endregion		
			
	}
}
