/*
 * Makes an association between a CalculDonnee and a CumulVariable readable by data binding for
 * reports. The binding object reads the ids, the Sens and the two linked objects from the
 * IAssociationCalculDonneeCumulVariable held in Transactable. Each getter returns an empty value
 * when nothing of that type is bound. The manager wraps given instances in binding objects and
 * uses the "InstanceId" key to fetch stored associations from PaieMainManager.DeclarationsManager.
 * Key handling is written out in both the binding object and the manager and must stay identical.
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
	/// Binding object for one CumulVariable association; its attributes name the manager type and
	/// the factory name "IAssociationCalculDonneeCumulVariable".
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AssociationCalculDonneeCumulVariableBindingManager))]
	[UbiDataBindingFactoryName("IAssociationCalculDonneeCumulVariable")]
	public sealed class AssociationCalculDonneeCumulVariableBindingObject : PaieDataBindingObject
	{
		public AssociationCalculDonneeCumulVariableBindingObject()
		{
		}

		public string LabelCumulVariable
		{
			// Empty when no variable accumulator is linked, like Code.
			get { return CumulVariable.SingleItem?.Label ?? ""; }
		}

		public string Code
		{
			// Empty when no association is bound or its CumulVariable is null.
			get { return AssociationCalculDonneeCumulVariableInstance?.CumulVariable?.Code ?? ""; }
		}

		#region Business properties

		public IAssociationCalculDonneeCumulVariable AssociationCalculDonneeCumulVariableInstance
		{
			// The `as` cast yields null both when Transactable is unset and when it holds another
			// type; the getters below treat both cases as unbound.
			get { return Transactable as IAssociationCalculDonneeCumulVariable; }
		}

		public Guid IdCalculDonnee
		{
			// Reading while unbound gives Guid.Empty; the setter has no null check and needs a
			// bound association.
			get { return AssociationCalculDonneeCumulVariableInstance == null ? Guid.Empty : AssociationCalculDonneeCumulVariableInstance.IdCalculDonnee; }
			set { AssociationCalculDonneeCumulVariableInstance.IdCalculDonnee = value; }
		}

		public Guid IdCumulVariable
		{
			// Same rule as IdCalculDonnee: an empty Guid on read when unbound, and a bound
			// instance is required to write.
			get { return AssociationCalculDonneeCumulVariableInstance == null ? Guid.Empty : AssociationCalculDonneeCumulVariableInstance.IdCumulVariable; }
			set { AssociationCalculDonneeCumulVariableInstance.IdCumulVariable = value; }
		}

		public AjoutEnum Sens
		{
			// Falls back to default(AjoutEnum), the zero value, when no association is bound.
			get { return AssociationCalculDonneeCumulVariableInstance == null ? default(AjoutEnum) : AssociationCalculDonneeCumulVariableInstance.Sens; }
			set { AssociationCalculDonneeCumulVariableInstance.Sens = value; }
		}

		public string SensLocalizedLabel
		{
			// The label comes from Sens, so an unbound object shows the label of the default
			// AjoutEnum value.
			get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
		}


		public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculDonnee
		{
			get
			{
				// A new collection is created on each read, holding no item when CalculDonnee is
				// null and a single wrapper otherwise.
				UbiDataBindingLinkProperty<CalculDonneeBindingObject> calculDonnee = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
				ICalculDonnee calculDonneeInstance = AssociationCalculDonneeCumulVariableInstance == null ? null : AssociationCalculDonneeCumulVariableInstance.CalculDonnee;
				if (calculDonneeInstance != null)
				{
					// NewConcreteBindingObject picks the wrapper from the instance here, whereas
					// the CumulVariable link below uses a plain constructor.
					CalculDonneeBindingObject calculDonneeBindingObject = CalculDonneeBindingObject.NewConcreteBindingObject(calculDonneeInstance);
					calculDonneeBindingObject.SetBusinessObject(calculDonneeInstance);
					calculDonnee.Add(calculDonneeBindingObject);
				}

				return calculDonnee;
			}
		}


		/// <summary>
		/// Factory given to the CumulVariable link; the new binding object is bound to whatever its
		/// own CreateObject returns.
		/// </summary>
		private CumulVariableBindingObject NewCumulVariable()
		{
			CumulVariableBindingObject newBindingObject = new CumulVariableBindingObject();
			newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
			return newBindingObject;
		}

		public UbiDataBindingLinkProperty<CumulVariableBindingObject> CumulVariable
		{
			get
			{
				// Zero or one item, like CalculDonnee, but with NewCumulVariable supplied;
				// LabelCumulVariable reads SingleItem from this collection.
				UbiDataBindingLinkProperty<CumulVariableBindingObject> cumulVariable = new UbiDataBindingLinkProperty<CumulVariableBindingObject>(NewCumulVariable);
				ICumulVariable cumulVariableInstance = AssociationCalculDonneeCumulVariableInstance == null ? null : AssociationCalculDonneeCumulVariableInstance.CumulVariable;
				if (cumulVariableInstance != null)
				{
					CumulVariableBindingObject cumulVariableBindingObject = new CumulVariableBindingObject();
					cumulVariableBindingObject.SetBusinessObject(cumulVariableInstance);
					cumulVariable.Add(cumulVariableBindingObject);
				}

				return cumulVariable;
			}
		}


		#endregion


		#region Gestion des clés

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Returns null when the dictionary lacks "InstanceId"; if the entry holds something
			// other than a Guid, the unboxing cast throws InvalidCastException.
			if (!keys.Contains("InstanceId")) 
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulVariableByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Short-circuit evaluation keeps the cast from running on a missing key, so an empty
			// dictionary gives false; {InstanceId = g} gives true only when g matches this
			// InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		#endregion


		#region Création des objets

		public override UbiTransactable CreateObject()
		{
			// New instances come from DeclarationsManager, the same manager SelectObject queries.
			return PaieMainManager.DeclarationsManager.CreateAssociationCalculDonneeCumulVariable();
		}

		#endregion
	}


	/// <summary>
	/// Manager that wraps transactables in AssociationCalculDonneeCumulVariableBindingObject and
	/// resolves keys to stored associations.
	/// </summary>
	public class AssociationCalculDonneeCumulVariableBindingManager : PaieDataBindingManager
	{
		#region BindingManager

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The transactable is bound without a type check; a mismatched type leaves the
			// wrapper's getters returning empty values.
			UbiDataBindingObject newObject = new AssociationCalculDonneeCumulVariableBindingObject();
			newObject.SetBusinessObject(transactable);
			return newObject;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(AssociationCalculDonneeCumulVariableBindingObject); }
		}

		/// <summary>
		/// Same key rule as the binding object: null without "InstanceId", an exception for a
		/// non-Guid value.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (! keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeCumulVariableByPK(instanceId);
		}
		#endregion


		#region Surcharge des méthodes pour typer fortement le binding object

		/// <summary>
		/// DataObjectMethod marks these as the default Select methods for design-time data sources;
		/// `new` hides the untyped base versions.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<AssociationCalculDonneeCumulVariableBindingObject> SelectObjects()
		{
			// Each base item is cast one by one, so any item of another type throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (AssociationCalculDonneeCumulVariableBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new AssociationCalculDonneeCumulVariableBindingObject Select(IDictionary keys)
		{
			return (AssociationCalculDonneeCumulVariableBindingObject)base.Select(keys);
		}
		#endregion
	}
}
