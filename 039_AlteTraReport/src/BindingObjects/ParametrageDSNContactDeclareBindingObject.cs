/*
 * Exposes the single DSN contact-declaration setting for report data binding, along with a manager
 * that returns it. Every read goes through ParametrageDSNContactDeclareInstance, which is the
 * attached transactable cast to IParametrageDSNContactDeclare, and falls back to false or null
 * when nothing is attached. Both SelectObject overrides and SelectSingleton ignore any keys and
 * return PaieMainManager.DeclarationDSNManager.ParametrageDSNContactDeclare, so only that one
 * setting can be selected. Its other declared contacts appear as a link property, and each new
 * item is created already pointing back at this setting through its InstanceId.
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

	#region ParametrageDSNContactDeclareBindingObject

	/// <summary>
	/// Description of ParametrageDSNContactDeclareBindingObject.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof (ParametrageDSNContactDeclareBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IParametrageDSNContactDeclare")]
	public sealed class ParametrageDSNContactDeclareBindingObject : PaieDataBindingObject
	{
		#region Constructeur public

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ParametrageDSNContactDeclareBindingObject() : base()
		{
		}

		#endregion

		#region Accesseurs

		public IParametrageDSNContactDeclare ParametrageDSNContactDeclareInstance
		{
			get
			{
				// Null when nothing is attached or when the attached object does not implement
				// IParametrageDSNContactDeclare, which is why the getters below test it.
				return this.Transactable as IParametrageDSNContactDeclare;
			}
		}

		/// <summary>
		/// Accesseur pour la propriété PrendreEmetteur.
		/// </summary>
		public bool PrendreEmetteur
		{
			get
			{
				// Gives false with no instance, so an unbound setting reads as not taking the
				// emitter.
				return ParametrageDSNContactDeclareInstance == null ? false : ParametrageDSNContactDeclareInstance.PrendreEmetteur;
			}
			// The setters have no null test, so a business object must be attached before any
			// assignment.
			set
			{
				ParametrageDSNContactDeclareInstance.PrendreEmetteur = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété IdAutreContactDeclare.
		/// </summary>
		public Guid? IdAutreContactDeclare
		{
			get
			{
				// Null means either that no other contact id is set or that no instance is
				// attached.
				return ParametrageDSNContactDeclareInstance == null ? null : ParametrageDSNContactDeclareInstance.IdAutreContactDeclare;
			}
			set
			{
				ParametrageDSNContactDeclareInstance.IdAutreContactDeclare = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété UI_PrendreAutreContactDeclare.
		/// </summary>
		public bool UI_PrendreAutreContactDeclare
		{
			get
			{
				return ParametrageDSNContactDeclareInstance == null ? false : ParametrageDSNContactDeclareInstance.UI_PrendreAutreContactDeclare;
			}
			set
			{
				ParametrageDSNContactDeclareInstance.UI_PrendreAutreContactDeclare = value;
			}
		}

		/// <summary>
		/// Retourne un objet de liaison initialisé avec un élément : nouvel objet de liaison
		/// </summary>
		public AutreContactDeclareCRMBindingObject NewAutresContactsDeclaresCRM()
		{
			// Public, and also handed to the link property below as its factory. It creates a
			// business object through the child wrapper's CreateObject, then sets
			// IdParametrageDSNContactDeclare to this setting's InstanceId, so the new contact is
			// tied to this setting before it is returned.
			AutreContactDeclareCRMBindingObject concreteBindingObject = new AutreContactDeclareCRMBindingObject();
			concreteBindingObject.SetBusinessObject(concreteBindingObject.CreateObject());
			concreteBindingObject.IdParametrageDSNContactDeclare = InstanceId;
			return concreteBindingObject;
		}
		/// <summary>
		/// Accesseur pour l'objet lie AutresContactsDeclaresCRM.
		/// </summary>
		public UbiDataBindingLinkProperty<AutreContactDeclareCRMBindingObject> AutresContactsDeclaresCRM
		{
			get
			{
				// Rebuilt on every read, with one wrapper per item of the instance's
				// AutresContactsDeclaresCRM, in the collection's own order; a missing instance or
				// collection gives an empty link property.
				var linkProperty = new UbiDataBindingLinkProperty<AutreContactDeclareCRMBindingObject>(NewAutresContactsDeclaresCRM);
				var bizobject = ParametrageDSNContactDeclareInstance == null ? null : ParametrageDSNContactDeclareInstance.AutresContactsDeclaresCRM;
				if (bizobject != null)
				{
					foreach(var item in bizobject)
					{
						AutreContactDeclareCRMBindingObject concreteBindingObject = new AutreContactDeclareCRMBindingObject();
						concreteBindingObject.SetBusinessObject(item);
						linkProperty.Add(concreteBindingObject);
					}
				}
				return linkProperty;
			}
		}

		#endregion

		#region Methodes surchargees

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// The keys are never read: this always returns the manager's single
			// ParametrageDSNContactDeclare, which may be null.
			return PaieMainManager.DeclarationDSNManager.ParametrageDSNContactDeclare;
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Compares the "InstanceId" entry with this object's InstanceId; the entry must hold a
			// boxed Guid or the cast throws, while a missing entry gives false.
			return values.Contains("InstanceId")
				&& (Guid)values["InstanceId"] == InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSNManager.CreateParametrageDSNContactDeclare();
		}

		#endregion
	}

	/// <summary>
	/// Description of ParametrageDSNContactDeclareBindingManager.
	/// </summary>
	public class ParametrageDSNContactDeclareBindingManager : PaieDataBindingManager
	{
		#region Constructeur public

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ParametrageDSNContactDeclareBindingManager() : base()
		{
		}

		#endregion

		#region Methodes publiques

		/// <summary>
		/// Retourne la seule instance du singleton.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public ParametrageDSNContactDeclareBindingObject SelectSingleton()
		{
			// Returns null when the manager holds no setting; otherwise it builds a new wrapper on
			// each call.
			var singleton = PaieMainManager.DeclarationDSNManager.ParametrageDSNContactDeclare;
			if (singleton == null) return null;
			ParametrageDSNContactDeclareBindingObject concreteBindingObject = new ParametrageDSNContactDeclareBindingObject();
			concreteBindingObject.SetBusinessObject(singleton);
			return concreteBindingObject;
		}

		#endregion

		#region Methode surchargees

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each business object passed in gets its own new wrapper.
			UbiDataBindingObject concreteBindingObject = new ParametrageDSNContactDeclareBindingObject();
			concreteBindingObject.SetBusinessObject(transactable);
			return concreteBindingObject;
		}

		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(ParametrageDSNContactDeclareBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Uses the same key-independent lookup as the binding object's SelectObject.
			return PaieMainManager.DeclarationDSNManager.ParametrageDSNContactDeclare;
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<ParametrageDSNContactDeclareBindingObject> SelectObjects()
		{
			// base.SelectObjects returns UbiDataBindingObject items, and each is cast down, which
			// holds only for wrappers built by NewBindingObject.
			return base.SelectObjects()
				.ConvertAll<ParametrageDSNContactDeclareBindingObject>
					(delegate (UbiDataBindingObject item)
				{return (ParametrageDSNContactDeclareBindingObject)item ;}
			)
			;
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public ParametrageDSNContactDeclareBindingObject Select(System.Collections.IDictionary keys)
		{
			// The cast relies on base.Select returning a wrapper built by NewBindingObject.
			return (ParametrageDSNContactDeclareBindingObject)base.Select(keys);
		}

		#endregion
	}
	#endregion
}
