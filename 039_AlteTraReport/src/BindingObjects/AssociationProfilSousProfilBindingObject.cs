/*
 * Exposes a payroll-plan association that links a profile to a sub-profile with a priority as a
 * bindable report object, together with its manager. Scalar getters read the wrapped
 * IAssociationProfilSousProfil and return empty text, 0 or Guid.Empty when none is bound, while
 * setters write straight through to it. Link properties rebuild, on every read, binding objects
 * for the current version, the profile, the sub-profile model and all versions. Key lookup and
 * creation of business objects go through the plan-paie manager of the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	#region AssociationProfilSousProfilBindingObject

	/// <summary>
	/// Ties this binding object to AssociationProfilSousProfilBindingManager and to the factory
	/// name of its model interface.
	/// </summary>
	[UbiDataBindingManagerType(typeof(AssociationProfilSousProfilBindingManager))]
	[UbiDataBindingFactoryName("IAssociationProfilSousProfil")]
	[Serializable()]
	public sealed class AssociationProfilSousProfilBindingObject : PaieDataBindingObject
	{
		public AssociationProfilSousProfilBindingObject()
		{
		}

		/* Accès a l'instance du modèle */
		public IAssociationProfilSousProfil AssociationProfilSousProfilInstance
		{
			get
			{
				// Null when nothing is bound or the bound object is not an
				// IAssociationProfilSousProfil; the getters below rely on this null to pick their
				// defaults.
				return base.Transactable as IAssociationProfilSousProfil;
			}
		}

		/* Accès aux propriétés métier */
		public string CodeProfil
		{
			get
			{
				// A missing association and a null code both end as empty text through ?. and ??.
				return this.AssociationProfilSousProfilInstance?.CodeProfil ?? "";
			}
		}
		public string CodeSousProfil
		{
			get
			{
				return this.AssociationProfilSousProfilInstance?.CodeSousProfil ?? "";
			}
		}
		public int Priorite
		{
			get
			{
				// Priority reads as 0 when no association is bound, so an unbound object cannot be
				// told apart from one with priority 0; the setter needs a bound association.
				return (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.Priorite : 0;
			}
			set
			{
				this.AssociationProfilSousProfilInstance.Priorite = value;
			}
		}
		public Guid IdProfil
		{
			get
			{
				// Both identifier getters return Guid.Empty without a bound association; their
				// setters write to the bound association and so need one bound first.
				return (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.IdProfil : Guid.Empty;
			}
			set
			{
				this.AssociationProfilSousProfilInstance.IdProfil = value;
			}
		}
		public Guid IdSousProfil
		{
			get
			{
				return (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.IdSousProfil : Guid.Empty;
			}
			set
			{
				this.AssociationProfilSousProfilInstance.IdSousProfil = value;
			}
		}
		public TypeProfilEnum TypeProfil
		{
			get
			{
				// Both the profile type and the sub-profile type fall back to enum value 0, and
				// their localized labels are then the labels of that value.
				return (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.TypeProfil : 0;
			}
			set
			{
				this.AssociationProfilSousProfilInstance.TypeProfil = value;
			}
		}
		public string TypeProfilLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeProfil);
			}
		}
		public TypeProfilEnum TypeSousProfil
		{
			get
			{
				return (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.TypeSousProfil : 0;
			}
			set
			{
				this.AssociationProfilSousProfilInstance.TypeSousProfil = value;
			}
		}
		public string TypeSousProfilLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeSousProfil);
			}
		}
		
		/* Accès aux propriétés d'association */
		public UbiDataBindingLinkProperty<AssociationProfilSousProfilVersionBindingObject> VersionEnCours
		{
			get
			{
				// Built anew on each read: one binding for the current version, or an empty link
				// property when there is none or nothing is bound.
				UbiDataBindingLinkProperty<AssociationProfilSousProfilVersionBindingObject> property = new UbiDataBindingLinkProperty<AssociationProfilSousProfilVersionBindingObject>();
				var item = (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.VersionEnCours : null;
				if (item != null)
				{
					var linkItem = new AssociationProfilSousProfilVersionBindingObject();
					linkItem.SetBusinessObject(item);
					property.Add(linkItem);
				}
				return property;
			}
		}
		public UbiDataBindingLinkProperty<ProfilBindingObject> Profil
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> property = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				var item = (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.Profil : null;
				if (item != null)
				{
					// The profile binding is obtained from
					// ProfilBindingObject.NewConcreteBindingObject applied to the profile, then
					// bound to that same profile.
					var linkItem = ProfilBindingObject.NewConcreteBindingObject(item);
					linkItem.SetBusinessObject(item);
					property.Add(linkItem);
				}
				return property;
			}
		}
		private ProfilModeleBindingObject NewSousProfil()
		{
			var binding = new ProfilModeleBindingObject();
			binding.SetBusinessObject(binding.CreateObject());
			return binding;
		}
		public UbiDataBindingLinkProperty<ProfilModeleBindingObject> SousProfil
		{
			get
			{
				// The sub-profile is always wrapped as a ProfilModeleBindingObject, whatever
				// profile the association holds.
				UbiDataBindingLinkProperty<ProfilModeleBindingObject> property = new UbiDataBindingLinkProperty<ProfilModeleBindingObject>(NewSousProfil);
				var item = (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.SousProfil : null;
				if (item != null)
				{
					var linkItem = new ProfilModeleBindingObject();
					linkItem.SetBusinessObject(item);
					property.Add(linkItem);
				}
				return property;
			}
		}
		public AssociationProfilSousProfilVersionBindingObject NewVersions()
		{
			// The new version is linked back by setting IdAssociationProfilSousProfil to this
			// association's InstanceId.
			var binding = new AssociationProfilSousProfilVersionBindingObject();
			binding.SetBusinessObject(binding.CreateObject());
			binding.IdAssociationProfilSousProfil = this.InstanceId;
			return binding;
		}
		public UbiDataBindingLinkProperty<AssociationProfilSousProfilVersionBindingObject> Versions
		{
			get
			{
				// One binding object per version, in collection order; with no association or a
				// null collection the link property stays empty.
				UbiDataBindingLinkProperty<AssociationProfilSousProfilVersionBindingObject> property = new UbiDataBindingLinkProperty<AssociationProfilSousProfilVersionBindingObject>(NewVersions);
				var collection = (this.AssociationProfilSousProfilInstance != null) ? this.AssociationProfilSousProfilInstance.Versions : null;
				if (collection != null)
				{
					foreach (var item in collection)
					{
						var linkItem = new AssociationProfilSousProfilVersionBindingObject();
						linkItem.SetBusinessObject(item);
						property.Add(linkItem);
					}
				}
				return property;
			}
		}

		/* Méthodes d'accès aux données */
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Returns null unless the keys contain "InstanceId"; that entry must hold a Guid,
			// otherwise the unboxing cast throws.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			Guid instanceId = (Guid)keys["InstanceId"];
			return base.PaieMainManager.PlanPaieManager.GetAssociationProfilSousProfilByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Matches only when "InstanceId" is present and equals this object's own InstanceId.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			// Returns the new association unbound; callers bind it with SetBusinessObject.
			return base.PaieMainManager.PlanPaieManager.CreateAssociationProfilSousProfil();
		}

	}
	#endregion // AssociationProfilSousProfilBindingObject

	#region AssociationProfilSousProfilBindingManager
	/// <summary>
	/// Creates AssociationProfilSousProfilBindingObject instances around business objects and
	/// offers typed selections for data sources.
	/// </summary>
	public class AssociationProfilSousProfilBindingManager : PaieDataBindingManager
	{
		public AssociationProfilSousProfilBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Any transactable is bound as given; a non-matching one makes the instance property
			// return null.
			UbiDataBindingObject bindingObject = new AssociationProfilSousProfilBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		// Type du UbiDataBindingObject associé a ce processer
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AssociationProfilSousProfilBindingObject);
			}
		}

		// Méthodes d’accès aux données
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Same key rule as the binding object's SelectObject, repeated on the manager side.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			Guid instanceId = (Guid)keys["InstanceId"];
			return base.PaieMainManager.PlanPaieManager.GetAssociationProfilSousProfilByPK(instanceId);
		}

		/// <summary>
		/// The base selection is cast item by item, so it must contain only this binding type.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AssociationProfilSousProfilBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<AssociationProfilSousProfilBindingObject>(delegate (UbiDataBindingObject item) { return (AssociationProfilSousProfilBindingObject)item; });
		}

		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Select, true)]
		public AssociationProfilSousProfilBindingObject Select(System.Collections.IDictionary keys)
		{
			// A null base result stays null after the cast.
			return (AssociationProfilSousProfilBindingObject)base.Select(keys);
		}
	}

	#endregion // AssociationProfilSousProfilBindingManager
}
