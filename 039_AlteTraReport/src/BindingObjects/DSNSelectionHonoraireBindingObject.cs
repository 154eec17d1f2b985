/*
 * Wraps a DSN honoraire selection business object for report data binding, and supplies the
 * manager that creates, lists and looks up those wrappers. The binding object reads and writes
 * every field through DSNSelectionHonoraireInstance, which is the attached transactable cast to
 * IDSNSelectionHonoraire, so its getters fall back to Guid.Empty, 0 or null when nothing is
 * attached. Lookups by key go through PaieMainManager.DeclarationDSNManager using the "InstanceId"
 * entry, and new objects come from the same manager's create method. The manager's list and single
 * selects call the inherited HonoraireValeurDADSU manager and cast each result to this binding
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;


namespace AlteTra.Report.BindingObjects
{

	#region DSNSelectionHonoraireBindingObject

	/// <summary>
	/// Description of DSNSelectionHonoraireBindingObject.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof (DSNSelectionHonoraireBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IDSNSelectionHonoraire")]
	public sealed class DSNSelectionHonoraireBindingObject : HonoraireValeurDADSUBindingObject
	{
		#region Constructeur public

		/// <summary>
		/// Constructeur.
		/// </summary>
		public DSNSelectionHonoraireBindingObject() : base()
		{
		}

		#endregion

		#region Accesseurs

		/// <summary>
		/// Cast with as, so this is null both when no business object is attached and when the
		/// attached one does not implement IDSNSelectionHonoraire, and every getter below tests it
		/// for that reason.
		/// </summary>
		public IDSNSelectionHonoraire DSNSelectionHonoraireInstance
		{
			get
			{
				return this.Transactable as IDSNSelectionHonoraire;
			}
		}

		/// <summary>
		/// Accesseur pour la propriété IdHonoraireDADSU.
		/// </summary>
		public Guid IdHonoraireDADSU
		{
			get
			{
				// Returns Guid.Empty rather than throwing when no instance is attached, so an
				// unbound row reads as an empty key.
				return DSNSelectionHonoraireInstance == null ? Guid.Empty : DSNSelectionHonoraireInstance.IdHonoraireDADSU;;
			}
			// The setters have no null test, so a business object must be attached before any
			// assignment, unlike the getters.
			set
			{
				DSNSelectionHonoraireInstance.IdHonoraireDADSU = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété IdDSNGroupeBeneficiaire.
		/// </summary>
		public Guid IdDSNGroupeBeneficiaire
		{
			get
			{
				return DSNSelectionHonoraireInstance == null ? Guid.Empty : DSNSelectionHonoraireInstance.IdDSNGroupeBeneficiaire;;
			}
			set
			{
				DSNSelectionHonoraireInstance.IdDSNGroupeBeneficiaire = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété Declare.
		/// </summary>
		public DeclareEnum Declare
		{
			get
			{
				// With no instance, the literal 0 converts to DeclareEnum, so the report sees the
				// enum value 0 rather than null.
				return DSNSelectionHonoraireInstance == null ? 0 : DSNSelectionHonoraireInstance.Declare;;
			}
			set
			{
				DSNSelectionHonoraireInstance.Declare = value;
			}
		}
		public string DeclareLocalizedLabel
		{
			get
			{
				// Reads through Declare, so with nothing attached this gives the label of the
				// value 0 instead of null.
				return UbiCSharpEnum.Domain.GetEnumLabel(Declare);
			}
		}
		/// <summary>
		/// Accesseur pour la propriété IdDSN.
		/// </summary>
		public Guid IdDSN
		{
			get
			{
				return DSNSelectionHonoraireInstance == null ? Guid.Empty : DSNSelectionHonoraireInstance.IdDSN;;
			}
			set
			{
				DSNSelectionHonoraireInstance.IdDSN = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété Millesime.
		/// </summary>
		public int? Millesime
		{
			get
			{
				// Null means either that no instance is attached or that the attached one holds no
				// value, and callers cannot tell the two apart.
				return DSNSelectionHonoraireInstance == null ? null : DSNSelectionHonoraireInstance.Millesime;;
			}
			set
			{
				DSNSelectionHonoraireInstance.Millesime = value;
			}
		}

		/// <summary>
		/// Retourne un objet de liaison initialisé avec un élément : nouvel objet de liaison
		/// </summary>
		private DSNGroupeBeneficiaireBindingObject NewDSNGroupeBeneficiaire()
		{
			// Factory handed to the link property below: it builds a wrapper around a fresh
			// business object from the wrapper's own CreateObject, without tying it to this
			// selection.
			DSNGroupeBeneficiaireBindingObject concreteBindingObject = new DSNGroupeBeneficiaireBindingObject();
			concreteBindingObject.SetBusinessObject(concreteBindingObject.CreateObject());
			return concreteBindingObject;
		}
		/// <summary>
		/// Accesseur pour l'objet lie DSNGroupeBeneficiaire.
		/// </summary>
		public UbiDataBindingLinkProperty<DSNGroupeBeneficiaireBindingObject> DSNGroupeBeneficiaire
		{
			get
			{
				// Built anew on every read with NewDSNGroupeBeneficiaire as its factory; it holds
				// at most one wrapper, around the related group when one exists.
				var linkProperty = new UbiDataBindingLinkProperty<DSNGroupeBeneficiaireBindingObject>(NewDSNGroupeBeneficiaire);
				var bizobject = DSNSelectionHonoraireInstance == null ? null : DSNSelectionHonoraireInstance.DSNGroupeBeneficiaire;
				if (bizobject != null)
				{
					DSNGroupeBeneficiaireBindingObject concreteBindingObject = new DSNGroupeBeneficiaireBindingObject();
					concreteBindingObject.SetBusinessObject(bizobject);
					linkProperty.Add(concreteBindingObject);
				}
				return linkProperty;
			}
		}

		#endregion

		#region Methodes surchargees

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Without an "InstanceId" entry the lookup gives null instead of failing; when the
			// entry is present it must hold a boxed Guid or the cast throws.
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetDSNSelectionHonoraireByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing "InstanceId" short-circuits to false before the cast; otherwise it matches
			// only when the id equals this object's InstanceId.
			return values.Contains("InstanceId")
				&& (Guid)values["InstanceId"] == InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSNManager.CreateDSNSelectionHonoraire();
		}

		#endregion
	}

	/// <summary>
	/// Description of DSNSelectionHonoraireBindingManager.
	/// </summary>
	public class DSNSelectionHonoraireBindingManager : HonoraireValeurDADSUBindingManager
	{
		#region Constructeur public

		/// <summary>
		/// Constructeur.
		/// </summary>
		public DSNSelectionHonoraireBindingManager() : base()
		{
		}

		#endregion

		#region Methode surchargees

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each business object passed in gets a fresh wrapper, and nothing is cached here.
			UbiDataBindingObject concreteBindingObject = new DSNSelectionHonoraireBindingObject();
			concreteBindingObject.SetBusinessObject(transactable);
			return concreteBindingObject;
		}

		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(DSNSelectionHonoraireBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			// Uses the same key rule and lookup as the binding object's SelectObject, so both
			// paths resolve an id to the same business object.
			return PaieMainManager.DeclarationDSNManager.GetDSNSelectionHonoraireByPK(instanceId);
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<DSNSelectionHonoraireBindingObject> SelectObjects()
		{
			// Casts every item of the base list down to this type, so an item built as another
			// binding type would raise InvalidCastException.
			return base.SelectObjects()
				.ConvertAll<DSNSelectionHonoraireBindingObject>
					(delegate (HonoraireValeurDADSUBindingObject item)
				{return (DSNSelectionHonoraireBindingObject)item ;}
			)
			;
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public DSNSelectionHonoraireBindingObject Select(System.Collections.IDictionary keys)
		{
			// base.Select returns the base binding type, and the cast relies on NewBindingObject
			// having built the result.
			return (DSNSelectionHonoraireBindingObject)base.Select(keys);
		}

		#endregion
	}
	#endregion
}
