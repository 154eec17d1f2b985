/*
 * Presents an IElementProfilRubVersion business object as bindable properties for reports and
 * editing. Getters read through a type-checked view of the wrapped transactable and return "",
 * null or Guid.Empty when it is absent. Setters dereference it directly and therefore need an
 * instance in place. Dates cross between the UbiDate form and DateTime? on every access. The start
 * update, end update and parent ElementProfilRub come back as link properties holding zero or one
 * item. LabelProfil chains through two of these links to reach a profile label.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System;
using System.Collections;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// The business Logic for the ElementProfilRubVersion.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(ElementProfilRubVersionBindingManager))]
	[UbiDataBindingFactoryName("IElementProfilRubVersion")]
	public sealed class ElementProfilRubVersionBindingObject : PaieDataBindingObject
	{
		public ElementProfilRubVersionBindingObject() : base()
		{
		}

		/// <summary>
		/// Reads the ElementProfilRub link and then that object's Profil link, taking SingleItem of
		/// each, so every read builds new link properties and wrapper objects. None of the null
		/// fallbacks the other getters use applies here.
		/// </summary>
		public string LabelProfil => this.ElementProfilRub.SingleItem.Profil.SingleItem.Label;

		public IElementProfilRubVersion ElementProfilRubVersionInstance
		{
			get
			{
				// The 'as' cast yields null for a missing transactable or one of another type, and
				// the getters below rely on that null to choose their fallback.
				return this.Transactable as IElementProfilRubVersion;
			}
		}

		public Guid IdElementProfilRub
		{
			get
			{
				// Non-nullable Guid, so an absent instance gives Guid.Empty.
				return (this.ElementProfilRubVersionInstance != null) ? this.ElementProfilRubVersionInstance.IdElementProfilRub: Guid.Empty;
			}
			set
			{
				this.ElementProfilRubVersionInstance.IdElementProfilRub = value;
			}
		}
		
		public Guid? IdMiseAJourPlanPaieDebut
		{
			get
			{
    			// Null either when no instance is wrapped or when no start update id is stored.
    			return this.ElementProfilRubVersionInstance?.IdMiseAJourPlanPaieDebut;
			}
			set
			{
				this.ElementProfilRubVersionInstance.IdMiseAJourPlanPaieDebut = value;
			}
		}
		
		public Guid? IdMiseAJourPlanPaieFin
		{
			get
			{
    			return this.ElementProfilRubVersionInstance?.IdMiseAJourPlanPaieFin;
			}
			set
			{
				this.ElementProfilRubVersionInstance.IdMiseAJourPlanPaieFin = value;
			}
		}
		
		public string Assiette
		{
			get
			{
    			// Both a missing instance and a null stored value read as "". The remaining string
    			// fields follow the same rule.
    			return this.ElementProfilRubVersionInstance?.Assiette ?? "";
			}
			set
			{
				this.ElementProfilRubVersionInstance.Assiette = value;
			}
		}
		
		public string Base
		{
			get
			{
    			return this.ElementProfilRubVersionInstance?.Base ?? "";
			}
			set
			{
				this.ElementProfilRubVersionInstance.Base = value;
			}
		}
		
		public string TauxSalarial
		{
			get
			{
    			return this.ElementProfilRubVersionInstance?.TauxSalarial ?? "";
			}
			set
			{
				this.ElementProfilRubVersionInstance.TauxSalarial = value;
			}
		}
		
		public string TauxPatronal
		{
			get
			{
    			return this.ElementProfilRubVersionInstance?.TauxPatronal ?? "";
			}
			set
			{
				this.ElementProfilRubVersionInstance.TauxPatronal = value;
			}
		}
		
		public string MontantSalarial
		{
			get
			{
    			return this.ElementProfilRubVersionInstance?.MontantSalarial ?? "";
			}
			set
			{
				this.ElementProfilRubVersionInstance.MontantSalarial = value;
			}
		}
		
		public string MontantPatronal
		{
			get
			{
    			return this.ElementProfilRubVersionInstance?.MontantPatronal ?? "";
			}
			set
			{
				this.ElementProfilRubVersionInstance.MontantPatronal = value;
			}
		}
		
		public DateTime? DateDebut
		{
			get
			{
    			// Converted from the instance's UbiDate form to DateTime? on each read; null when
    			// no instance is wrapped.
    			return (this.ElementProfilRubVersionInstance != null) ? UbiDate.ToNullableDateTime(this.ElementProfilRubVersionInstance.DateDebut) : null;
			}
			set
			{
				// Converted back through UbiDate.FromNullableDateTime before it is stored on the
				// instance.
				this.ElementProfilRubVersionInstance.DateDebut = UbiDate.FromNullableDateTime(value);
			}
		}
		
		public DateTime? DateFin
		{
			get
			{
    			return (this.ElementProfilRubVersionInstance != null) ? UbiDate.ToNullableDateTime(this.ElementProfilRubVersionInstance.DateFin) : null;
			}
			set
			{
				this.ElementProfilRubVersionInstance.DateFin = UbiDate.FromNullableDateTime(value);
			}
		}
		
		public string Libelle
		{
			get
			{
    			return this.ElementProfilRubVersionInstance?.Libelle ?? "";
			}
			set
			{
				this.ElementProfilRubVersionInstance.Libelle = value;
			}
		}
		
		public DateTime? DateRegularisation
		{
			get
			{
    			// Follows the same conversion rule as DateDebut and DateFin, in both directions.
    			return (this.ElementProfilRubVersionInstance != null) ? UbiDate.ToNullableDateTime(this.ElementProfilRubVersionInstance.DateRegularisation) : null;
			}
			set
			{
				this.ElementProfilRubVersionInstance.DateRegularisation = UbiDate.FromNullableDateTime(value);
			}
		}

		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
		{
			get
			{
				// Built anew on each read: one wrapped item when the instance has a start update,
				// an empty link otherwise. The factory given here supplies new items.
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieDebut);
    			var instance = this.ElementProfilRubVersionInstance?.MiseAJourPlanPaieDebut;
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
			// The binding object creates its own backing model instance through CreateObject and
			// then wraps it, in that order.
			result.SetBusinessObject(result.CreateObject());
			return result;
		}
		
		public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieFin
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieFin);
    			var instance = this.ElementProfilRubVersionInstance?.MiseAJourPlanPaieFin;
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
		
		public UbiDataBindingLinkProperty<ElementProfilRubBindingObject> ElementProfilRub
		{
			get
			{
				var result = new UbiDataBindingLinkProperty<ElementProfilRubBindingObject>(NewElementProfilRub);
    			// When the instance is missing or has no parent ElementProfilRub, the link stays
    			// empty; LabelProfil reads from this link.
    			var instance = this.ElementProfilRubVersionInstance?.ElementProfilRub;
				if (instance != null)
				{
					var dataBindingObject = new ElementProfilRubBindingObject();
					dataBindingObject.SetBusinessObject(instance);
					result.Add(dataBindingObject);
				}

				return result;
			}
		}

		private ElementProfilRubBindingObject NewElementProfilRub() 
		{
			var result = new ElementProfilRubBindingObject();
			result.SetBusinessObject(result.CreateObject());
			return result;
		}
		

		/// <summary>
		/// Retrieve the instance of the ElementProfilRubVersion
		/// </summary>
		/// <param name="keys">an IDictionary where the key is the attribute</param>
		/// <returns>null if keys does not contains a primary key. otherwise the corresponding instance</returns>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// Only an "InstanceId" key is honoured, and its value must be a boxed Guid or the cast
			// throws. Without that key the result is null.
			if(keys.Contains("InstanceId"))
			{
				var instanceId = (Guid)keys["InstanceId"];
				return PaieMainManager.PlanPaieManager.GetElementProfilRubVersionByPK(instanceId);
			}
			return null;
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && stops before the cast when "InstanceId" is absent, returning false; otherwise
			// the result is true only if the value equals this object's InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			// Asks the plan manager for a new ElementProfilRubVersion; NewElementProfilRub-style
			// factories elsewhere call this same kind of method.
			return PaieMainManager.PlanPaieManager.CreateElementProfilRubVersion();
		}
	}
}
