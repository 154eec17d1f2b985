/*
 * Makes a DUCS suffix linked to a FormatCodeDUCS readable by data binding for reports, on top of
 * the SuffixeDUCS binding base classes. The binding object reads IdFormatCodeDUCS and the linked
 * FormatCodeDUCS from the ISuffixeFormatCodeDUCS held in Transactable, using empty values when
 * nothing is bound. The manager wraps instances in binding objects. Lookup by the "InstanceId" key
 * and creation both go through PaieMainManager.DeclarationDUCSManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Model;
using AlteTra.Model.DeclarationDUCS;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Binding object for a suffix tied to a FormatCodeDUCS; its attributes name the manager type
	/// and the factory name "ISuffixeFormatCodeDUCS".
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SuffixeFormatCodeDUCSBindingManager))]
	[UbiDataBindingFactoryName("ISuffixeFormatCodeDUCS")]
	public sealed class SuffixeFormatCodeDUCSBindingObject : SuffixeDUCSBindingObject
	{
		public SuffixeFormatCodeDUCSBindingObject()
		{
		}


		#region Business properties

		public ISuffixeFormatCodeDUCS SuffixeFormatCodeDUCSInstance
		{
			// Null when nothing is bound or when the bound object is a different suffix type.
			get { return Transactable as ISuffixeFormatCodeDUCS; }
		}

		public Guid IdFormatCodeDUCS
		{
			// Reading gives Guid.Empty when unbound; writing dereferences the instance and so
			// needs a bound suffix.
			get { return SuffixeFormatCodeDUCSInstance == null ? Guid.Empty : SuffixeFormatCodeDUCSInstance.IdFormatCodeDUCS; }
			set { SuffixeFormatCodeDUCSInstance.IdFormatCodeDUCS = value; }
		}


		/// <summary>
		/// Factory passed to the FormatCodeDUCS link; it binds a new FormatCodeDUCSBindingObject to
		/// the result of its own CreateObject.
		/// </summary>
		private FormatCodeDUCSBindingObject NewFormatCodeDUCS()
		{
			FormatCodeDUCSBindingObject newBindingObject = new FormatCodeDUCSBindingObject();
			newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
			return newBindingObject;
		}

		public UbiDataBindingLinkProperty<FormatCodeDUCSBindingObject> FormatCodeDUCS
		{
			get
			{
				// Each read builds a new collection, with no item when the suffix has no
				// FormatCodeDUCS and one wrapper otherwise.
				UbiDataBindingLinkProperty<FormatCodeDUCSBindingObject> formatCodeDUCS = new UbiDataBindingLinkProperty<FormatCodeDUCSBindingObject>(NewFormatCodeDUCS);
				IFormatCodeDUCS formatCodeDUCSInstance = SuffixeFormatCodeDUCSInstance == null ? null : SuffixeFormatCodeDUCSInstance.FormatCodeDUCS;
				if (formatCodeDUCSInstance != null)
				{
					FormatCodeDUCSBindingObject formatCodeDUCSBindingObject = new FormatCodeDUCSBindingObject();
					formatCodeDUCSBindingObject.SetBusinessObject(formatCodeDUCSInstance);
					formatCodeDUCS.Add(formatCodeDUCSBindingObject);
				}

				return formatCodeDUCS;
			}
		}


		#endregion


		#region Gestion des clés

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing "InstanceId" gives null; a value that is not a Guid makes the unboxing
			// cast throw InvalidCastException.
			if (!keys.Contains("InstanceId")) 
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetSuffixeFormatCodeDUCSByPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && prevents the cast when the key is absent; {InstanceId = g} gives true only if
			// g equals this object's InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		#endregion


		#region Création des objets

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateSuffixeFormatCodeDUCS();
		}

		#endregion
	}


	/// <summary>
	/// Manager for this suffix type, extending the SuffixeDUCS manager with typed creation, lookup
	/// and select methods.
	/// </summary>
	public class SuffixeFormatCodeDUCSBindingManager : SuffixeDUCSBindingManager
	{
		#region BindingManager

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject newObject = new SuffixeFormatCodeDUCSBindingObject();
			newObject.SetBusinessObject(transactable);
			return newObject;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(SuffixeFormatCodeDUCSBindingObject); }
		}

		/// <summary>
		/// Same key rule as the binding object's SelectObject, querying DeclarationDUCSManager by
		/// primary key.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (! keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetSuffixeFormatCodeDUCSByPK(instanceId);
		}
		#endregion


		#region Surcharge des méthodes pour typer fortement le binding object

		/// <summary>
		/// `new` hides the base methods; each item is cast, so an item of another type throws
		/// InvalidCastException.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SuffixeFormatCodeDUCSBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (SuffixeFormatCodeDUCSBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SuffixeFormatCodeDUCSBindingObject Select(IDictionary keys)
		{
			return (SuffixeFormatCodeDUCSBindingObject)base.Select(keys);
		}
		#endregion
	}
}
