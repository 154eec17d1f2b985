/*
 * Presents an IElementProfilCompteurVersion business object, the transactable handed to
 * SetBusinessObject, as flat properties that data-binding controls can read and write. Getters
 * fall back when nothing suitable is wrapped: Guid.Empty or null for ids, "" for strings, null for
 * dates and numbers. Setters write straight through to the instance, so one must be wrapped before
 * any assignment. Each related object comes back as a link property holding zero or one wrapped
 * binding object, plus a factory for a new one. Loading by key and creating new versions both go
 * through PaieMainManager.PlanPaieManager.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using System;
using System.Collections;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// The business Logic for the ElementProfilCompteurVersion.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(ElementProfilCompteurVersionBindingManager))]
	[UbiDataBindingFactoryName("IElementProfilCompteurVersion")]
	public sealed class ElementProfilCompteurVersionBindingObject : PaieDataBindingObject
	{
		public ElementProfilCompteurVersionBindingObject() : base()
		{
		}

		/// <summary>
		/// Uses an 'as' cast, so this is null both when no transactable is set and when it is of
		/// another type; every getter below checks for that null before reading.
		/// </summary>
		public IElementProfilCompteurVersion ElementProfilCompteurVersionInstance
		{
			get
			{
				return this.Transactable as IElementProfilCompteurVersion;
			}
		}

		public Guid IdElementProfilCompteur
		{
			get
			{
				// The property is a non-nullable Guid, so a missing instance reads as Guid.Empty
				// rather than null.
				return (this.ElementProfilCompteurVersionInstance != null) ? this.ElementProfilCompteurVersionInstance.IdElementProfilCompteur: Guid.Empty;
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.IdElementProfilCompteur = value;
			}
		}
		
		public Guid? IdMiseAJourPlanPaieDebut
		{
			get
			{
    			// The null-conditional read gives null when no instance is wrapped, as well as
    			// when the stored id itself is null.
    			return this.ElementProfilCompteurVersionInstance?.IdMiseAJourPlanPaieDebut;
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.IdMiseAJourPlanPaieDebut = value;
			}
		}
		
		public Guid? IdMiseAJourPlanPaieFin
		{
			get
			{
    			return this.ElementProfilCompteurVersionInstance?.IdMiseAJourPlanPaieFin;
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.IdMiseAJourPlanPaieFin = value;
			}
		}
		
		public DateTime? DateDebut
		{
			get
			{
    			// The instance keeps dates in the UbiDate form, so each read converts them to
    			// DateTime?; without an instance the value is null.
    			return (this.ElementProfilCompteurVersionInstance != null) ? UbiDate.ToNullableDateTime(this.ElementProfilCompteurVersionInstance.DateDebut) : null;
			}
			set
			{
				// The reverse conversion runs on every write, so the instance never holds a raw
				// DateTime.
				this.ElementProfilCompteurVersionInstance.DateDebut = UbiDate.FromNullableDateTime(value);
			}
		}
		
		public DateTime? DateFin
		{
			get
			{
    			return (this.ElementProfilCompteurVersionInstance != null) ? UbiDate.ToNullableDateTime(this.ElementProfilCompteurVersionInstance.DateFin) : null;
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.DateFin = UbiDate.FromNullableDateTime(value);
			}
		}
		
		public string ValeurAcquise
		{
			get
			{
    			// A missing instance and a null stored value both come out as "", so bound text
    			// never receives null.
    			return this.ElementProfilCompteurVersionInstance?.ValeurAcquise ?? "";
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.ValeurAcquise = value;
			}
		}
		
		public string ValeurAcquiseSupplementaire
		{
			get
			{
    			return this.ElementProfilCompteurVersionInstance?.ValeurAcquiseSupplementaire ?? "";
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.ValeurAcquiseSupplementaire = value;
			}
		}
		
		public string ValeurPrise
		{
			get
			{
    			return this.ElementProfilCompteurVersionInstance?.ValeurPrise ?? "";
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.ValeurPrise = value;
			}
		}
		
		public string ValeurPriseSupplementaire
		{
			get
			{
    			return this.ElementProfilCompteurVersionInstance?.ValeurPriseSupplementaire ?? "";
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.ValeurPriseSupplementaire = value;
			}
		}
		
		public int? DureeDePrise
		{
			get
			{
    			// This stays nullable and passes null through, so an unset duration stays distinct
    			// from 0.
    			return this.ElementProfilCompteurVersionInstance?.DureeDePrise;
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.DureeDePrise = value;
			}
		}
		
		public int? DelaiDePrise
		{
			get
			{
    			return this.ElementProfilCompteurVersionInstance?.DelaiDePrise;
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.DelaiDePrise = value;
			}
		}
		
		public MoisEnum? MoisInitialisation
		{
			get
			{
    			return this.ElementProfilCompteurVersionInstance?.MoisInitialisation;
			}
			set
			{
				this.ElementProfilCompteurVersionInstance.MoisInitialisation = value;
			}
		}
		
		public string MoisInitialisationLocalizedLabel
		{
			get
			{
				// Nothing is cached: the label is looked up in the enum domain from the current
				// MoisInitialisation on every read.
				return UbiCSharpEnum.Domain.GetEnumLabel(this.MoisInitialisation);
			}
		}

		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
		{
			get
			{
				// A new link property is built on each read; it holds one wrapped object when the
				// instance has a start update, otherwise none. NewMiseAJourPlanPaieDebut is handed
				// in as the factory for new items.
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieDebut);
    			var instance = this.ElementProfilCompteurVersionInstance?.MiseAJourPlanPaieDebut;
				if (instance != null)
				{
					var dataBindingObject = new MiseAJourPlanPaieBindingObject();
					dataBindingObject.SetBusinessObject(instance);
					result.Add(dataBindingObject);
				}

				return result;
			}
		}

		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieDebut() 
		{
			var result = new MiseAJourPlanPaieBindingObject();
			// CreateObject is called on the fresh binding object before it wraps anything, and its
			// result becomes that object's business object, so the item comes back already backed
			// by a new model instance.
			result.SetBusinessObject(result.CreateObject());
			return result;
		}
		
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieFin
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieFin);
    			var instance = this.ElementProfilCompteurVersionInstance?.MiseAJourPlanPaieFin;
				if (instance != null)
				{
					var dataBindingObject = new MiseAJourPlanPaieBindingObject();
					dataBindingObject.SetBusinessObject(instance);
					result.Add(dataBindingObject);
				}

				return result;
			}
		}

		private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieFin() 
		{
			var result = new MiseAJourPlanPaieBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}
		
		public UbiDataBindingLinkProperty<ElementProfilCompteurBindingObject> ElementProfilCompteur
		{
			get
			{
				// Same zero-or-one pattern as the update links, here wrapping the parent
				// ElementProfilCompteur.
				var result = new UbiDataBindingLinkProperty<ElementProfilCompteurBindingObject>(NewElementProfilCompteur);
    			var instance = this.ElementProfilCompteurVersionInstance?.ElementProfilCompteur;
				if (instance != null)
				{
					var dataBindingObject = new ElementProfilCompteurBindingObject();
					dataBindingObject.SetBusinessObject(instance);
					result.Add(dataBindingObject);
				}

				return result;
			}
		}

		private ElementProfilCompteurBindingObject NewElementProfilCompteur() 
		{
			var result = new ElementProfilCompteurBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}
		

		/// <summary>
		/// Retrieve the instance of the ElementProfilCompteurVersion
		/// </summary>
		/// <param name="keys">an IDictionary where the key is the attribute</param>
		/// <returns>null if keys does not contains a primary key. otherwise the corresponding instance</returns>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// Only the "InstanceId" entry counts. Any other set of keys gives null, and a value
			// under that key that is not a boxed Guid makes the cast throw.
			if(keys.Contains("InstanceId"))
			{
				var instanceId = (Guid)keys["InstanceId"];
				return PaieMainManager.PlanPaieManager.GetElementProfilCompteurVersionByPK(instanceId);
			}
			return null;
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Thanks to &&, a dictionary without "InstanceId" returns false before any cast. For
			// example, {InstanceId = G} matches only when this.InstanceId equals G.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			// Returns a new version made by the plan manager; the factories of other binding
			// objects call CreateObject the same way.
			return PaieMainManager.PlanPaieManager.CreateElementProfilCompteurVersion();
		}
	}
}
