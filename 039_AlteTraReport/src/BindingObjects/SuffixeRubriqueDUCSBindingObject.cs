/*
 * Makes a DUCS suffix linked to a Rubrique readable by data binding for reports, on top of the
 * SuffixeDUCS binding base classes. The binding object reads IdRubrique and the linked Rubrique
 * from the ISuffixeRubriqueDUCS held in Transactable, using empty values when nothing is bound.
 * The manager wraps instances in binding objects. Key lookup and creation both go through
 * PaieMainManager.DeclarationDUCSManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Model;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Binding object for a suffix tied to a Rubrique; its attributes name the manager type and the
	/// factory name "ISuffixeRubriqueDUCS".
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SuffixeRubriqueDUCSBindingManager))]
	[UbiDataBindingFactoryName("ISuffixeRubriqueDUCS")]
	public sealed class SuffixeRubriqueDUCSBindingObject : SuffixeDUCSBindingObject
	{
		public SuffixeRubriqueDUCSBindingObject()
		{
		}


		#region Business properties

		public ISuffixeRubriqueDUCS SuffixeRubriqueDUCSInstance
		{
			// The `as` cast yields null when Transactable is unset or holds another suffix type.
			get { return Transactable as ISuffixeRubriqueDUCS; }
		}

		public Guid IdRubrique
		{
			// Gives Guid.Empty when unbound; the setter has no null check and needs a bound
			// suffix.
			get { return SuffixeRubriqueDUCSInstance == null ? Guid.Empty : SuffixeRubriqueDUCSInstance.IdRubrique; }
			set { SuffixeRubriqueDUCSInstance.IdRubrique = value; }
		}


		/// <summary>
		/// Factory given to the Rubrique link; the new RubriqueBindingObject is bound to what its
		/// own CreateObject returns.
		/// </summary>
		private RubriqueBindingObject NewRubrique()
		{
			RubriqueBindingObject newBindingObject = new RubriqueBindingObject();
			newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
			return newBindingObject;
		}

		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
		{
			get
			{
				// A new collection is built per read, empty when no Rubrique is linked and holding
				// a single wrapper otherwise.
				UbiDataBindingLinkProperty<RubriqueBindingObject> rubrique = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubrique);
				IRubrique rubriqueInstance = SuffixeRubriqueDUCSInstance == null ? null : SuffixeRubriqueDUCSInstance.Rubrique;
				if (rubriqueInstance != null)
				{
					RubriqueBindingObject rubriqueBindingObject = new RubriqueBindingObject();
					rubriqueBindingObject.SetBusinessObject(rubriqueInstance);
					rubrique.Add(rubriqueBindingObject);
				}

				return rubrique;
			}
		}


		#endregion


		#region Gestion des clés

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Returns null without "InstanceId"; a non-Guid value under that key throws
			// InvalidCastException.
			if (!keys.Contains("InstanceId")) 
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetSuffixeRubriqueDUCSByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Short-circuiting skips the cast on a missing key; {InstanceId = g} gives true only
			// when g matches this InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		#endregion


		#region Création des objets

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateSuffixeRubriqueDUCS();
		}

		#endregion
	}


	/// <summary>
	/// Manager for Rubrique suffixes, adding typed wrapping, lookup and select methods to the
	/// SuffixeDUCS manager.
	/// </summary>
	public class SuffixeRubriqueDUCSBindingManager : SuffixeDUCSBindingManager
	{
		#region BindingManager

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject newObject = new SuffixeRubriqueDUCSBindingObject();
			newObject.SetBusinessObject(transactable);
			return newObject;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(SuffixeRubriqueDUCSBindingObject); }
		}

		/// <summary>
		/// Same key rule as the binding object, looked up through DeclarationDUCSManager.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (! keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetSuffixeRubriqueDUCSByPK(instanceId);
		}
		#endregion


		#region Surcharge des méthodes pour typer fortement le binding object

		/// <summary>
		/// `new` hides the untyped base methods; each item is cast, so a different binding type
		/// throws InvalidCastException.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SuffixeRubriqueDUCSBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (SuffixeRubriqueDUCSBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SuffixeRubriqueDUCSBindingObject Select(IDictionary keys)
		{
			return (SuffixeRubriqueDUCSBindingObject)base.Select(keys);
		}
		#endregion
	}
}
