/*
 * Wraps an IIsisFacturation business object so forms can bind to its fields. Each scalar property
 * reads through to the wrapped object and writes straight back to it. When no object is bound,
 * reads fall back to a default: empty string, zero, false, Guid.Empty, the enum's default or a
 * null date. Writes expect an object to be bound. Dates are converted between the kernel's date
 * type and nullable DateTime on every access. Navigation properties build a fresh link collection
 * on each read, wrapping every related business object in its own binding object and supplying a
 * factory for new related records. SelectObject, IsPrimaryKeyInValues and CreateObject tie the
 * type to the IsisCiel manager for lookup and creation.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Collections;
using AlteTra.Orchestra.Velnefen;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.DataBindings.Model;
using Isis;
namespace DeclarationsSociales
{
	/// <summary>
	/// The attributes tie this type to IsisFacturationBindingManager and register it under the
	/// factory name "IIsisFacturation".
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(IsisFacturationBindingManager))]
	[UbiDataBindingFactoryName("IIsisFacturation")]
	public sealed class IsisFacturationBindingObject : PaieOrchestraDataBindingObject
	{
		/// <summary>
		/// Null when no business object is bound or when the bound one is not an IIsisFacturation,
		/// because of the as cast. Every property below goes through this.
		/// </summary>
		public IIsisFacturation IsisFacturationInstance
		{
			get
			{
				return base.Transactable as IIsisFacturation;
			}
		}
		public string CodeClient
		{
			get
			{
				// The null-conditional access plus ?? means an unbound object reads as an empty
				// code instead of throwing. The other scalar getters follow the same pattern, each
				// with its own default.
				return this.IsisFacturationInstance?.CodeClient ?? "";
			}
			set
			{
				// The setter has no null check, so a business object must be bound through
				// SetBusinessObject before any property is assigned.
				this.IsisFacturationInstance.CodeClient = value;
			}
		}
		public long IDClient
		{
			get
			{
				return this.IsisFacturationInstance?.IDClient ?? 0L;
			}
			set
			{
				this.IsisFacturationInstance.IDClient = value;
			}
		}
		public string CodeProduit
		{
			get
			{
				return this.IsisFacturationInstance?.CodeProduit ?? "";
			}
			set
			{
				this.IsisFacturationInstance.CodeProduit = value;
			}
		}
		public long IDProduit
		{
			get
			{
				return this.IsisFacturationInstance?.IDProduit ?? 0L;
			}
			set
			{
				this.IsisFacturationInstance.IDProduit = value;
			}
		}
		public int Quantite
		{
			get
			{
				return this.IsisFacturationInstance?.Quantite ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.Quantite = value;
			}
		}
		public int Mois
		{
			get
			{
				return this.IsisFacturationInstance?.Mois ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.Mois = value;
			}
		}
		public int Annee
		{
			get
			{
				return this.IsisFacturationInstance?.Annee ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.Annee = value;
			}
		}
		public DateTime? DateFinContrat
		{
			get
			{
				// The null guard comes first because the conversion below reads the wrapped value.
				// An unbound object reads as no date.
				if (this.IsisFacturationInstance == null)
				{
					return default(DateTime?);
				}
				return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(this.IsisFacturationInstance.DateFinContrat);
			}
			set
			{
				// A null value is handed to FromNullableDateTime as is, so what an absent date
				// becomes is decided by that conversion.
				this.IsisFacturationInstance.DateFinContrat = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
			}
		}
		public DateTime? DateDemande
		{
			get
			{
				if (this.IsisFacturationInstance == null)
				{
					return default(DateTime?);
				}
				return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(this.IsisFacturationInstance.DateDemande);
			}
			set
			{
				this.IsisFacturationInstance.DateDemande = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
			}
		}
		public bool FacturationFaite
		{
			get
			{
				return this.IsisFacturationInstance?.FacturationFaite ?? false;
			}
			set
			{
				this.IsisFacturationInstance.FacturationFaite = value;
			}
		}
		public Guid IdIsisProduit
		{
			get
			{
				return this.IsisFacturationInstance?.IdIsisProduit ?? Guid.Empty;
			}
			set
			{
				this.IsisFacturationInstance.IdIsisProduit = value;
			}
		}
		public ActionEnum Action
		{
			get
			{
				return this.IsisFacturationInstance?.Action ?? default(ActionEnum);
			}
			set
			{
				this.IsisFacturationInstance.Action = value;
			}
		}
		public string ActionLocalizedLabel
		{
			get
			{
				// Computed from Action on each read, so it has no setter and follows Action. On an
				// unbound object it labels the enum's default value.
				return UbiCSharpEnum.Domain.GetEnumLabel(this.Action);
			}
		}
		public string Commentaire
		{
			get
			{
				return this.IsisFacturationInstance?.Commentaire ?? "";
			}
			set
			{
				this.IsisFacturationInstance.Commentaire = value;
			}
		}
		public int NoOrdre
		{
			get
			{
				return this.IsisFacturationInstance?.NoOrdre ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.NoOrdre = value;
			}
		}
		/// <summary>
		/// QuantiteM1 through QuantiteM11 are eleven separate pass-through fields, each with the
		/// same zero default.
		/// </summary>
		public int QuantiteM1
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM1 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM1 = value;
			}
		}
		public int QuantiteM2
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM2 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM2 = value;
			}
		}
		public int QuantiteM3
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM3 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM3 = value;
			}
		}
		public int QuantiteM4
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM4 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM4 = value;
			}
		}
		public int QuantiteM5
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM5 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM5 = value;
			}
		}
		public int QuantiteM6
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM6 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM6 = value;
			}
		}
		public int QuantiteM7
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM7 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM7 = value;
			}
		}
		public int QuantiteM8
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM8 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM8 = value;
			}
		}
		public int QuantiteM9
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM9 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM9 = value;
			}
		}
		public int QuantiteM10
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM10 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM10 = value;
			}
		}
		public int QuantiteM11
		{
			get
			{
				return this.IsisFacturationInstance?.QuantiteM11 ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.QuantiteM11 = value;
			}
		}
		public int MoisDeFacturation
		{
			get
			{
				return this.IsisFacturationInstance?.MoisDeFacturation ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.MoisDeFacturation = value;
			}
		}
		public int AnneeDeFacturation
		{
			get
			{
				return this.IsisFacturationInstance?.AnneeDeFacturation ?? 0;
			}
			set
			{
				this.IsisFacturationInstance.AnneeDeFacturation = value;
			}
		}
		public bool NePasFacturer
		{
			get
			{
				return this.IsisFacturationInstance?.NePasFacturer ?? false;
			}
			set
			{
				this.IsisFacturationInstance.NePasFacturer = value;
			}
		}
		public CasFacturationEnum CasFacturation
		{
			get
			{
				return this.IsisFacturationInstance?.CasFacturation ?? default(CasFacturationEnum);
			}
			set
			{
				this.IsisFacturationInstance.CasFacturation = value;
			}
		}
		public string CasFacturationLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.CasFacturation);
			}
		}
		public Guid? IdFacturationPrincipale
		{
			get
			{
				// Both branches return the same result: a stored Guid comes back as is, and an
				// unbound object or a stored null both yield null.
				Guid? nullable = this.IsisFacturationInstance?.IdFacturationPrincipale;
				if (nullable.HasValue)
				{
					return nullable;
				}
				return default(Guid?);
			}
			set
			{
				this.IsisFacturationInstance.IdFacturationPrincipale = value;
			}
		}
		/// <summary>
		/// Creates a new detail record through its own binding object's CreateObject. It links the
		/// record to this facturation by copying InstanceId into IdIsisFacturation. The link
		/// property below uses this method as its factory.
		/// </summary>
		public IsisDepassementBulletinsDetailBindingObject NewIsisDepassementBulletinsDetails()
		{
			IsisDepassementBulletinsDetailBindingObject bdgObject = new IsisDepassementBulletinsDetailBindingObject();
			bdgObject.SetBusinessObject(bdgObject.CreateObject());
			bdgObject.IdIsisFacturation = this.InstanceId;
			return bdgObject;
		}
		public UbiDataBindingLinkProperty<IsisDepassementBulletinsDetailBindingObject> IsisDepassementBulletinsDetails
		{
			get
			{
				// Built anew on every get, so two reads return different collection instances
				// holding separate wrappers around the same business objects.
				UbiDataBindingLinkProperty<IsisDepassementBulletinsDetailBindingObject> result = new UbiDataBindingLinkProperty<IsisDepassementBulletinsDetailBindingObject>(new UbiDataBindingLinkProperty<IsisDepassementBulletinsDetailBindingObject>.NewDataBindingObject(this.NewIsisDepassementBulletinsDetails));
				UbiList<IIsisDepassementBulletinsDetail> ubiLinkValue = this.IsisFacturationInstance?.IsisDepassementBulletinsDetails;
				// An unbound object or a missing list yields an empty collection, which can still
				// create items through the factory.
				if (ubiLinkValue != null)
				{
					foreach (IIsisDepassementBulletinsDetail isisDepassementBulletinsDetail in ubiLinkValue)
					{
						IsisDepassementBulletinsDetailBindingObject isisDepassementBulletinsDetailBdgObject = new IsisDepassementBulletinsDetailBindingObject();
						isisDepassementBulletinsDetailBdgObject.SetBusinessObject(isisDepassementBulletinsDetail);
						result.Add(isisDepassementBulletinsDetailBdgObject);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// A new linked facturation points back to this one because this record's InstanceId is
		/// stored in its IdFacturationPrincipale.
		/// </summary>
		public IsisFacturationBindingObject NewIsisFacturationsLiees()
		{
			IsisFacturationBindingObject bdgObject = new IsisFacturationBindingObject();
			bdgObject.SetBusinessObject(bdgObject.CreateObject());
			bdgObject.IdFacturationPrincipale = this.InstanceId;
			return bdgObject;
		}
		public UbiDataBindingLinkProperty<IsisFacturationBindingObject> IsisFacturationsLiees
		{
			get
			{
				UbiDataBindingLinkProperty<IsisFacturationBindingObject> result = new UbiDataBindingLinkProperty<IsisFacturationBindingObject>(new UbiDataBindingLinkProperty<IsisFacturationBindingObject>.NewDataBindingObject(this.NewIsisFacturationsLiees));
				UbiList<IIsisFacturation> ubiLinkValue = this.IsisFacturationInstance?.IsisFacturationsLiees;
				if (ubiLinkValue != null)
				{
					foreach (IIsisFacturation isisFacturation in ubiLinkValue)
					{
						IsisFacturationBindingObject isisFacturationBdgObject = new IsisFacturationBindingObject();
						isisFacturationBdgObject.SetBusinessObject(isisFacturation);
						result.Add(isisFacturationBdgObject);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Unlike the factories above, this one sets no key, so the new product is not linked to
		/// this facturation here.
		/// </summary>
		IsisProduitBindingObject NewIsisProduit()
		{
			IsisProduitBindingObject bdgObject = new IsisProduitBindingObject();
			bdgObject.SetBusinessObject(bdgObject.CreateObject());
			return bdgObject;
		}
		public UbiDataBindingLinkProperty<IsisProduitBindingObject> IsisProduit
		{
			get
			{
				// A single reference is exposed as a link collection holding zero or one item,
				// built fresh on each read.
				UbiDataBindingLinkProperty<IsisProduitBindingObject> result = new UbiDataBindingLinkProperty<IsisProduitBindingObject>(new UbiDataBindingLinkProperty<IsisProduitBindingObject>.NewDataBindingObject(this.NewIsisProduit));
				IIsisProduit ubiLinkValue = this.IsisFacturationInstance?.IsisProduit;
				if (ubiLinkValue != null)
				{
					IsisProduitBindingObject isisProduitBdgObject = new IsisProduitBindingObject();
					isisProduitBdgObject.SetBusinessObject(ubiLinkValue);
					result.Add(isisProduitBdgObject);
				}
				return result;
			}
		}
		/// <summary>
		/// This factory also sets no key, so a principal facturation created through it is not tied
		/// to the current record.
		/// </summary>
		IsisFacturationBindingObject NewIsisFacturationPrincipale()
		{
			IsisFacturationBindingObject bdgObject = new IsisFacturationBindingObject();
			bdgObject.SetBusinessObject(bdgObject.CreateObject());
			return bdgObject;
		}
		public UbiDataBindingLinkProperty<IsisFacturationBindingObject> IsisFacturationPrincipale
		{
			get
			{
				UbiDataBindingLinkProperty<IsisFacturationBindingObject> result = new UbiDataBindingLinkProperty<IsisFacturationBindingObject>(new UbiDataBindingLinkProperty<IsisFacturationBindingObject>.NewDataBindingObject(this.NewIsisFacturationPrincipale));
				IIsisFacturation ubiLinkValue = this.IsisFacturationInstance?.IsisFacturationPrincipale;
				if (ubiLinkValue != null)
				{
					IsisFacturationBindingObject isisFacturationBdgObject = new IsisFacturationBindingObject();
					isisFacturationBdgObject.SetBusinessObject(ubiLinkValue);
					result.Add(isisFacturationBdgObject);
				}
				return result;
			}
		}
		/// <summary>
		/// Same lookup as the manager's SelectObject: it returns null without an "InstanceId" key,
		/// and the key's value must be a boxed Guid.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (keys.Contains("InstanceId"))
			{
				Guid instanceId = (Guid)keys["InstanceId"];
				return PaieOrchestraMainManager.IsisCielManager.GetIsisFacturation(instanceId);
			}
			return null;
		}
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Example: values whose "InstanceId" equals this.InstanceId give true, while a
			// different Guid or a missing key gives false. The && stops the cast from running when
			// the key is absent.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
		}
		/// <summary>
		/// Used by the New… factories above: each one calls CreateObject on a fresh binding object,
		/// then binds the result with SetBusinessObject.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieOrchestraMainManager.IsisCielManager.CreateIsisFacturation();
		}
	}
}
