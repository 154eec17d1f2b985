/*
 * Exposes a payroll-plan association between a profile and a variable as a bindable report object,
 * with the manager that builds and looks up such objects. Getters read the wrapped
 * IAssociationProfilVariable and fall back to empty text, 0 or Guid.Empty when none is bound;
 * setters write straight to it. Link properties rebuild their binding objects for the current
 * version, the profile, the variable and every version on each read. Key lookup and creation of
 * business objects go through the plan-paie manager of the base class.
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
	#region AssociationProfilVariableBindingObject

	/// <summary>
	/// Ties this binding object to AssociationProfilVariableBindingManager and to the factory name
	/// of its model interface.
	/// </summary>
	[UbiDataBindingManagerType(typeof(AssociationProfilVariableBindingManager))]
	[UbiDataBindingFactoryName("IAssociationProfilVariable")]
	[Serializable()]
	public sealed class AssociationProfilVariableBindingObject : PaieDataBindingObject
	{
		public AssociationProfilVariableBindingObject()
		{
		}

		/* Accès a l'instance du modèle */
		public IAssociationProfilVariable AssociationProfilVariableInstance
		{
			get
			{
				// The as-cast gives null when no object is bound or it is not an
				// IAssociationProfilVariable; every getter below checks for that null.
				return base.Transactable as IAssociationProfilVariable;
			}
		}

		/* Accès aux propriétés métier */
		public string CodeProfil
		{
			get
			{
				// ?. and ?? map both a missing association and a null code to empty text.
				return this.AssociationProfilVariableInstance?.CodeProfil ?? "";
			}
		}
		public TypeProfilEnum TypeProfil
		{
			get
			{
				// Enum value 0 is returned without a bound association, and
				// TypeProfilLocalizedLabel then labels that value; the setter requires a bound
				// association.
				return (this.AssociationProfilVariableInstance != null) ? this.AssociationProfilVariableInstance.TypeProfil : 0;
			}
			set
			{
				this.AssociationProfilVariableInstance.TypeProfil = value;
			}
		}
		public string TypeProfilLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeProfil);
			}
		}
		public string CodeVariable
		{
			get
			{
				return this.AssociationProfilVariableInstance?.CodeVariable ?? "";
			}
		}
		public Guid IdProfil
		{
			get
			{
				// Guid.Empty is returned when no association is bound; writing IdProfil or
				// IdVariable needs a bound association.
				return (this.AssociationProfilVariableInstance != null) ? this.AssociationProfilVariableInstance.IdProfil : Guid.Empty;
			}
			set
			{
				this.AssociationProfilVariableInstance.IdProfil = value;
			}
		}
		public Guid IdVariable
		{
			get
			{
				return (this.AssociationProfilVariableInstance != null) ? this.AssociationProfilVariableInstance.IdVariable : Guid.Empty;
			}
			set
			{
				this.AssociationProfilVariableInstance.IdVariable = value;
			}
		}
		
		/* Accès aux propriétés d'association */
		public UbiDataBindingLinkProperty<AssociationProfilVariableVersionBindingObject> VersionEnCours
		{
			get
			{
				// A new link property is made on each read and holds at most one binding, for the
				// current version when it exists.
				UbiDataBindingLinkProperty<AssociationProfilVariableVersionBindingObject> property = new UbiDataBindingLinkProperty<AssociationProfilVariableVersionBindingObject>();
				var item = (this.AssociationProfilVariableInstance != null) ? this.AssociationProfilVariableInstance.VersionEnCours : null;
				if (item != null)
				{
					var linkItem = new AssociationProfilVariableVersionBindingObject();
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
				var item = (this.AssociationProfilVariableInstance != null) ? this.AssociationProfilVariableInstance.Profil : null;
				if (item != null)
				{
					// The profile binding is made through
					// ProfilBindingObject.NewConcreteBindingObject from the profile, then bound to
					// it.
					var linkItem = ProfilBindingObject.NewConcreteBindingObject(item);
					linkItem.SetBusinessObject(item);
					property.Add(linkItem);
				}
				return property;
			}
		}
		private VariableBindingObject NewVariable()
		{
			var binding = new VariableBindingObject();
			binding.SetBusinessObject(binding.CreateObject());
			return binding;
		}
		public UbiDataBindingLinkProperty<VariableBindingObject> Variable
		{
			get
			{
				// Same zero-or-one shape as VersionEnCours, with NewVariable passed to the link
				// property.
				UbiDataBindingLinkProperty<VariableBindingObject> property = new UbiDataBindingLinkProperty<VariableBindingObject>(NewVariable);
				var item = (this.AssociationProfilVariableInstance != null) ? this.AssociationProfilVariableInstance.Variable : null;
				if (item != null)
				{
					var linkItem = new VariableBindingObject();
					linkItem.SetBusinessObject(item);
					property.Add(linkItem);
				}
				return property;
			}
		}
		public AssociationProfilVariableVersionBindingObject NewVersions()
		{
			var binding = new AssociationProfilVariableVersionBindingObject();
			binding.SetBusinessObject(binding.CreateObject());
			// Setting IdAssociationProfilVariable to this InstanceId makes the new version refer
			// to this association.
			binding.IdAssociationProfilVariable = this.InstanceId;
			return binding;
		}
		public UbiDataBindingLinkProperty<AssociationProfilVariableVersionBindingObject> Versions
		{
			get
			{
				// Each version becomes its own binding object in collection order; a null
				// collection or no association leaves the link property empty.
				UbiDataBindingLinkProperty<AssociationProfilVariableVersionBindingObject> property = new UbiDataBindingLinkProperty<AssociationProfilVariableVersionBindingObject>(NewVersions);
				var collection = (this.AssociationProfilVariableInstance != null) ? this.AssociationProfilVariableInstance.Versions : null;
				if (collection != null)
				{
					foreach (var item in collection)
					{
						var linkItem = new AssociationProfilVariableVersionBindingObject();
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
			// Null is returned when "InstanceId" is absent; when present its value must be a Guid
			// for the unboxing cast.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			Guid instanceId = (Guid)keys["InstanceId"];
			return base.PaieMainManager.PlanPaieManager.GetAssociationProfilVariableByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// True only for values whose "InstanceId" equals this object's InstanceId.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			// The created association is returned unbound; callers bind it with SetBusinessObject.
			return base.PaieMainManager.PlanPaieManager.CreateAssociationProfilVariable();
		}

	}
	#endregion // AssociationProfilVariableBindingObject

	#region AssociationProfilVariableBindingManager
	/// <summary>
	/// Builds AssociationProfilVariableBindingObject instances around business objects and provides
	/// typed selections for data sources.
	/// </summary>
	public class AssociationProfilVariableBindingManager : PaieDataBindingManager
	{
		public AssociationProfilVariableBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Binds the transactable without a type check; a non-matching one makes the instance
			// property null.
			UbiDataBindingObject bindingObject = new AssociationProfilVariableBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		// Type du UbiDataBindingObject associé a ce processer
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AssociationProfilVariableBindingObject);
			}
		}

		// Méthodes d’accès aux données
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Same key rule as the binding object's SelectObject: null without "InstanceId",
			// otherwise a primary-key lookup.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			
			Guid instanceId = (Guid)keys["InstanceId"];
			return base.PaieMainManager.PlanPaieManager.GetAssociationProfilVariableByPK(instanceId);
		}

		/// <summary>
		/// Each item of the base selection is cast, so the base must return only this binding type.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AssociationProfilVariableBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<AssociationProfilVariableBindingObject>(delegate (UbiDataBindingObject item) { return (AssociationProfilVariableBindingObject)item; });
		}

		[System.ComponentModel.DataObjectMethod(DataObjectMethodType.Select, true)]
		public AssociationProfilVariableBindingObject Select(System.Collections.IDictionary keys)
		{
			// A null base result comes back as null.
			return (AssociationProfilVariableBindingObject)base.Select(keys);
		}
	}

	#endregion // AssociationProfilVariableBindingManager
}
