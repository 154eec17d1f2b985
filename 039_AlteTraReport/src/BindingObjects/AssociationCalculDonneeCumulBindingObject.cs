/*
 * Makes an association between a CalculDonnee and a Cumul readable by data binding for reports.
 * The binding object wraps the business instance held in Transactable. It reads that instance's
 * ids, Sens and linked objects, and falls back to empty values when nothing suitable is bound. The
 * manager wraps given instances in binding objects and finds stored ones by the "InstanceId" key
 * through PaieMainManager.DeclarationsManager. The binding object and the manager each resolve
 * that key, so a change to the key name must be made in both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using AlteTra.Model;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Binding object for one association; the attributes tie it to its manager type and to the
	/// factory name "IAssociationCalculDonneeCumul".
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AssociationCalculDonneeCumulBindingManager))]
	[UbiDataBindingFactoryName("IAssociationCalculDonneeCumul")]
	public sealed class AssociationCalculDonneeCumulBindingObject : PaieDataBindingObject
	{
		public AssociationCalculDonneeCumulBindingObject()
		{
		}

		public string LabelCumul
		{
			// Empty when no accumulator is linked, like Code.
			get { return Cumul.SingleItem?.Label ?? ""; }
		}

		public string Code
		{
			// Empty when no association is bound or its Cumul is null.
			get { return AssociationCalculDonneeCumulInstance?.Cumul?.Code ?? ""; }
		}

		#region Business properties

		public IAssociationCalculDonneeCumul AssociationCalculDonneeCumulInstance
		{
			// Null when nothing is bound or when the bound object is not an
			// IAssociationCalculDonneeCumul, because `as` does not throw; every getter below
			// checks for this null.
			get { return Transactable as IAssociationCalculDonneeCumul; }
		}

		public Guid IdCalculDonnee
		{
			// The getter gives Guid.Empty when unbound, but the setter dereferences the instance
			// directly, so writing needs a bound association.
			get { return AssociationCalculDonneeCumulInstance == null ? Guid.Empty : AssociationCalculDonneeCumulInstance.IdCalculDonnee; }
			set { AssociationCalculDonneeCumulInstance.IdCalculDonnee = value; }
		}

		public Guid IdCumul
		{
			get { return AssociationCalculDonneeCumulInstance == null ? Guid.Empty : AssociationCalculDonneeCumulInstance.IdCumul; }
			set { AssociationCalculDonneeCumulInstance.IdCumul = value; }
		}

		public AjoutEnum Sens
		{
			// With no association bound this is default(AjoutEnum), the enum's zero value.
			get { return AssociationCalculDonneeCumulInstance == null ? default(AjoutEnum) : AssociationCalculDonneeCumulInstance.Sens; }
			set { AssociationCalculDonneeCumulInstance.Sens = value; }
		}

		public string SensLocalizedLabel
		{
			// Computed from Sens, so an unbound object yields the label of default(AjoutEnum).
			get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
		}


		public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculDonnee
		{
			get
			{
				// Every read builds a new collection: it is empty when there is no linked
				// CalculDonnee and holds exactly one wrapper otherwise.
				UbiDataBindingLinkProperty<CalculDonneeBindingObject> calculDonnee = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
				ICalculDonnee calculDonneeInstance = AssociationCalculDonneeCumulInstance == null ? null : AssociationCalculDonneeCumulInstance.CalculDonnee;
				if (calculDonneeInstance != null)
				{
					// Wrapped through NewConcreteBindingObject rather than a plain constructor,
					// and this link is built without a factory, unlike Cumul below.
					CalculDonneeBindingObject calculDonneeBindingObject = CalculDonneeBindingObject.NewConcreteBindingObject(calculDonneeInstance);
					calculDonneeBindingObject.SetBusinessObject(calculDonneeInstance);
					calculDonnee.Add(calculDonneeBindingObject);
				}

				return calculDonnee;
			}
		}


		/// <summary>
		/// Factory passed to the Cumul link; it returns a CumulBindingObject bound to a fresh
		/// object from that binding object's own CreateObject.
		/// </summary>
		private CumulBindingObject NewCumul()
		{
			CumulBindingObject newBindingObject = new CumulBindingObject();
			newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
			return newBindingObject;
		}

		public UbiDataBindingLinkProperty<CumulBindingObject> Cumul
		{
			get
			{
				// Same zero-or-one shape as CalculDonnee, but NewCumul is passed in; LabelCumul
				// reads SingleItem from this collection.
				UbiDataBindingLinkProperty<CumulBindingObject> cumul = new UbiDataBindingLinkProperty<CumulBindingObject>(NewCumul);
				ICumul cumulInstance = AssociationCalculDonneeCumulInstance == null ? null : AssociationCalculDonneeCumulInstance.Cumul;
				if (cumulInstance != null)
				{
					CumulBindingObject cumulBindingObject = new CumulBindingObject();
					cumulBindingObject.SetBusinessObject(cumulInstance);
					cumul.Add(cumulBindingObject);
				}

				return cumul;
			}
		}


		#endregion


		#region Gestion des clés

		/// <summary>
		/// A missing "InstanceId" gives null instead of an error, while a value that is not a Guid
		/// makes the unboxing cast throw InvalidCastException.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) 
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && skips the cast when the key is missing, so an empty dictionary gives false;
			// {InstanceId = g} gives true only when g equals this object's InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		#endregion


		#region Création des objets

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeCumul();
		}

		#endregion
	}


	/// <summary>
	/// Manager that wraps instances in AssociationCalculDonneeCumulBindingObject and resolves
	/// "InstanceId" keys for them.
	/// </summary>
	public class AssociationCalculDonneeCumulBindingManager : PaieDataBindingManager
	{
		#region BindingManager

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject newObject = new AssociationCalculDonneeCumulBindingObject();
			// The transactable is bound as given; if it is not an IAssociationCalculDonneeCumul,
			// the wrapper's getters fall back to empty values.
			newObject.SetBusinessObject(transactable);
			return newObject;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(AssociationCalculDonneeCumulBindingObject); }
		}

		/// <summary>
		/// Follows the same key rule as the binding object's SelectObject: null when the key is
		/// absent.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (! keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulByPK(instanceId);
		}
		#endregion


		#region Surcharge des méthodes pour typer fortement le binding object

		/// <summary>
		/// DataObjectMethod marks these as the default Select methods for design-time data sources;
		/// `new` hides the base methods so callers get typed results.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<AssociationCalculDonneeCumulBindingObject> SelectObjects()
		{
			// Each item is cast, so an item of any other binding type throws InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (AssociationCalculDonneeCumulBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new AssociationCalculDonneeCumulBindingObject Select(IDictionary keys)
		{
			return (AssociationCalculDonneeCumulBindingObject)base.Select(keys);
		}
		#endregion
	}
}
