/*
 * Exposes a payroll-plan association between a profile and a rubrique as a bindable report object,
 * and supplies the manager that creates and looks up such objects. The binding object wraps a
 * business object held by its base class and reads every field through an interface cast of it,
 * falling back to empty text, Guid.Empty or 0 when nothing is bound. Related records (current
 * version, profile, rubrique, versions) are wrapped on each read into fresh binding objects inside
 * link properties. Key lookups and creation of new business objects go through the plan-paie
 * manager reached from the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;

using AlteTra.Velnefen.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	#region AssociationProfilRubBindingObject

	/// <summary>
	/// Ties this binding object to AssociationProfilRubBindingManager and to the factory name of
	/// its model interface.
	/// </summary>
	[UbiDataBindingManagerType(typeof(AssociationProfilRubBindingManager))]
	[UbiDataBindingFactoryName("IAssociationProfilRub")]
	[Serializable()]
	public sealed class AssociationProfilRubBindingObject : PaieDataBindingObject
	{
		public AssociationProfilRubBindingObject()
		{
		}

		/// <summary>
		/// Builds a new collection from the association model held by the shared PaieModel
		/// instance; it does not depend on a bound business object.
		/// </summary>
		public UbiCollection CreateNewCollection()
		{
			return Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilRubModel.NewCollection();
		}
		

		public string LibelleProfil
		{
			get 
			{
				// With no bound association the label is empty; otherwise the profile is read
				// straight from the association, so a bound association is expected to carry a
				// profile.
				if (this.AssociationProfilRubInstance == null)
				{
					return "";
				}

				return this.AssociationProfilRubInstance.Profil.GetLibelle();
			}
		}

		public string MiseAJourPlanPaieDateDebut
		{
			get
			{
				// Asks PlanPaieHelper for the plan update of this association; a null result or a
				// null date falls back to the fixed initial-plan text, otherwise the date is
				// formatted with ToEditString.
				IMiseAJourPlanPaie miseAJourPlanpaie = PlanPaieHelper.GetCurrentVersionMiseAJourPlanPaie(AssociationProfilRubInstance);
				if (miseAJourPlanpaie != null && miseAJourPlanpaie.Date != null)
				{
					return miseAJourPlanpaie.Date.ToEditString();
				}

				return "Plan de paie initale";
			}
		}

		public string DateEffetPourProfilSalarieOuBulletin
		{
			get
			{
				// Each read of Profil builds a new link property, and its SingleItem gives the
				// profile binding whose TypeProfil picks the dated source. Example: a Salarie
				// profile whose poste has a bulletin in progress yields that bulletin's start
				// date, a Salarie profile without one yields empty text, a Bulletin profile yields
				// its bulletin's start date, and any other type yields empty text.
				if (this.Profil.SingleItem.TypeProfil == TypeProfilEnum.Salarie)
				{
					// The direct cast to ISalariePosteProfil throws if the profile's wrapped
					// object is of another type, so a Salarie profile must wrap a salarie-poste
					// profile.
					if (((Model.Salaries.ISalariePosteProfil)this.Profil.SingleItem.Transactable).SalariePoste.BulletinEnCours != null)
					{
						return ((Model.Salaries.ISalariePosteProfil)this.Profil.SingleItem.Transactable).SalariePoste.BulletinEnCours.DateDebut.ToEditString();
					}
					return "";
				}
				else if (this.Profil.SingleItem.TypeProfil == TypeProfilEnum.Bulletin)
				{
					return ((Model.Bulletins.IBulletinProfil)this.Profil.SingleItem.Transactable).Bulletin.DateDebut.ToEditString(); 
				}
				return "";
			}
		}


		/* Accès a l'instance du modèle */
		public IAssociationProfilRub AssociationProfilRubInstance
		{
			get
			{
				// The as-cast yields null when nothing is bound or the bound object is not an
				// IAssociationProfilRub, which is why the getters below test for null.
				return base.Transactable as IAssociationProfilRub;
			}
		}

		/* Accès aux propriétés métier */
		public string CodeProfil
		{
			get
			{
				// Null-conditional access plus ?? turns both a missing association and a null code
				// into empty text.
				return this.AssociationProfilRubInstance?.CodeProfil ?? "";
			}
		}
		public string CodeRubrique
		{
			get
			{
				return this.AssociationProfilRubInstance?.CodeRubrique ?? "";
			}
		}
		public Guid IdProfil
		{
			get
			{
				// Reads fall back to Guid.Empty without a bound association, while the setter
				// writes straight through to it and so needs one bound first.
				return (this.AssociationProfilRubInstance != null) ? this.AssociationProfilRubInstance.IdProfil : Guid.Empty;
			}
			set
			{
				this.AssociationProfilRubInstance.IdProfil = value;
			}
		}
		public Guid IdRubrique
		{
			get
			{
				return (this.AssociationProfilRubInstance != null) ? this.AssociationProfilRubInstance.IdRubrique : Guid.Empty;
			}
			set
			{
				this.AssociationProfilRubInstance.IdRubrique = value;
			}
		}
		public TypeProfilEnum TypeProfil
		{
			get
			{
				// Without a bound association the enum value 0 is returned, and
				// TypeProfilLocalizedLabel then shows the label for that value.
				return (this.AssociationProfilRubInstance != null) ? this.AssociationProfilRubInstance.TypeProfil : 0;
			}
			set
			{
				this.AssociationProfilRubInstance.TypeProfil = value;
			}
		}
		public string TypeProfilLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeProfil);
			}
		}
		
		/* Accès aux propriétés d'association */
		public UbiDataBindingLinkProperty<AssociationProfilRubVersionBindingObject> VersionEnCours
		{
			get
			{
				// A fresh link property is built on every read; it holds one binding object for
				// the current version, or stays empty when there is none or nothing is bound.
				UbiDataBindingLinkProperty<AssociationProfilRubVersionBindingObject> property = new UbiDataBindingLinkProperty<AssociationProfilRubVersionBindingObject>();
				var item = (this.AssociationProfilRubInstance != null) ? this.AssociationProfilRubInstance.VersionEnCours : null;
				if (item != null)
				{
					var linkItem = new AssociationProfilRubVersionBindingObject();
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
				var item = (this.AssociationProfilRubInstance != null) ? this.AssociationProfilRubInstance.Profil : null;
				if (item != null)
				{
					// The profile binding comes from ProfilBindingObject.NewConcreteBindingObject
					// applied to the profile itself and is then bound to it, unlike the other
					// links, which use a fixed binding type.
					var linkItem = ProfilBindingObject.NewConcreteBindingObject(item);
					linkItem.SetBusinessObject(item);
					property.Add(linkItem);
				}
				return property;
			}
		}
		private RubriqueBindingObject NewRubrique()
		{
			var binding = new RubriqueBindingObject();
			binding.SetBusinessObject(binding.CreateObject());
			return binding;
		}
		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
		{
			get
			{
				// Same zero-or-one shape as VersionEnCours, with NewRubrique passed to the link
				// property's constructor.
				UbiDataBindingLinkProperty<RubriqueBindingObject> property = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
				var item = (this.AssociationProfilRubInstance != null) ? this.AssociationProfilRubInstance.Rubrique : null;
				if (item != null)
				{
					var linkItem = new RubriqueBindingObject();
					linkItem.SetBusinessObject(item);
					property.Add(linkItem);
				}
				return property;
			}
		}
		public AssociationProfilRubVersionBindingObject NewVersions()
		{
			// Creates a new version business object and sets its IdAssociationProfilRub to this
			// association's InstanceId, so the new version refers to the association being shown.
			var binding = new AssociationProfilRubVersionBindingObject();
			binding.SetBusinessObject(binding.CreateObject());
			binding.IdAssociationProfilRub = this.InstanceId;
			return binding;
		}
		public UbiDataBindingLinkProperty<AssociationProfilRubVersionBindingObject> Versions
		{
			get
			{
				// Wraps each version of the association in its own binding object, in the
				// collection's order; a null collection gives an empty link property.
				UbiDataBindingLinkProperty<AssociationProfilRubVersionBindingObject> property = new UbiDataBindingLinkProperty<AssociationProfilRubVersionBindingObject>(NewVersions);
				var collection = (this.AssociationProfilRubInstance != null) ? this.AssociationProfilRubInstance.Versions : null;
				if (collection != null)
				{
					foreach (var item in collection)
					{
						var linkItem = new AssociationProfilRubVersionBindingObject();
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
			// Lookup needs an "InstanceId" entry; without it null is returned, and the entry's
			// value must be a boxed Guid for the unboxing cast below.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			Guid instanceId = (Guid)keys["InstanceId"];
			return base.PaieMainManager.PlanPaieManager.GetAssociationProfilRubByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// True only when the values carry an "InstanceId" equal to this object's InstanceId; a
			// missing key short-circuits before the cast.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			// The new association is returned unbound; the factories above show the pattern of
			// passing such a result to SetBusinessObject.
			return base.PaieMainManager.PlanPaieManager.CreateAssociationProfilRub();
		}

	}
	#endregion // AssociationProfilRubBindingObject

	#region AssociationProfilRubBindingManager
	/// <summary>
	/// Turns business objects into AssociationProfilRubBindingObject instances and serves key
	/// lookups and typed selections for data sources.
	/// </summary>
	public class AssociationProfilRubBindingManager : PaieDataBindingManager
	{
		public AssociationProfilRubBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps the given transactable without checking its type; the binding's instance
			// property then yields null if it is not an association.
			UbiDataBindingObject bindingObject = new AssociationProfilRubBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		// Type du UbiDataBindingObject associé a ce processer
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AssociationProfilRubBindingObject);
			}
		}

		// Méthodes d’accès aux données
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Same key rule as the binding object's SelectObject: null without "InstanceId",
			// otherwise a primary-key lookup through the plan-paie manager.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			Guid instanceId = (Guid)keys["InstanceId"];
			return base.PaieMainManager.PlanPaieManager.GetAssociationProfilRubByPK(instanceId);
		}

		/// <summary>
		/// DataObjectMethod marks this as a Select method for design-time data source tools; each
		/// item of the base selection is cast, so the base must return only this binding type.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AssociationProfilRubBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<AssociationProfilRubBindingObject>(delegate (UbiDataBindingObject item) { return (AssociationProfilRubBindingObject)item; });
		}

		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Select, true)]
		public AssociationProfilRubBindingObject Select(System.Collections.IDictionary keys)
		{
			// A null result from the base selection passes through the cast as null.
			return (AssociationProfilRubBindingObject)base.Select(keys);
		}
	}

	#endregion // AssociationProfilRubBindingManager
}
