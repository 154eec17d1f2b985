using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

using AlteTra.Model.DeclarationDUCS;

namespace AlteTra.Report.BindingObjects
{

	#region Class CodeDUCSChangementValeurBindingObject

	/// <summary>
	/// Binding Object matérialisant un changement de valeur du code DUCS.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerType(typeof(CodeDUCSChangementValeurBindingManager))]	
	[UbiDataBindingFactoryName("ICodeDUCSChangementValeur")]
	public sealed class CodeDUCSChangementValeurBindingObject : PaieDataBindingObject
	{	
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public CodeDUCSChangementValeurBindingObject()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Accès à l'instance métier.
		/// </summary>
		public ICodeDUCSChangementValeur CodeDUCSChangementValeurInstance
		{
			get
			{
				return base.Transactable as ICodeDUCSChangementValeur;
			}
		}

		public DateTime? Date
		{
			get
			{
				// UbiDate is converted to a nullable DateTime on read and back on write, so the UI
				// only deals with DateTime?.
				return CodeDUCSChangementValeurInstance == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(CodeDUCSChangementValeurInstance.Date);
			}
			set
			{
				CodeDUCSChangementValeurInstance.Date = UbiDate.FromNullableDateTime(value);
			}
		}

		public String Libelle
		{
			get
			{
				return CodeDUCSChangementValeurInstance?.Libelle ?? "";
			}
			set
			{
				CodeDUCSChangementValeurInstance.Libelle = value;
			}
		}

		public Guid IdCodeDUCS
		{
			get
			{
				// Unlike the nullable keys elsewhere, IdCodeDUCS is a plain Guid, so an unattached
				// object reads as Guid.Empty.
				return CodeDUCSChangementValeurInstance == null ? Guid.Empty : CodeDUCSChangementValeurInstance.IdCodeDUCS;
			}
			set
			{
				CodeDUCSChangementValeurInstance.IdCodeDUCS = value;
			}
		}

		/// <summary>
		/// The created code gets no back link to this value change; the link is held through
		/// IdCodeDUCS on this side.
		/// </summary>
		private CodeDUCSBindingObject NewCodeDUCS()
		{
			CodeDUCSBindingObject bo = new CodeDUCSBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		public UbiDataBindingLinkProperty<CodeDUCSBindingObject> CodeDUCS
		{
			get
			{
				// Rebuilt on each read: zero items when no code is attached, otherwise exactly
				// one.
				UbiDataBindingLinkProperty<CodeDUCSBindingObject> value = new UbiDataBindingLinkProperty<CodeDUCSBindingObject>(NewCodeDUCS);
				
				ICodeDUCS item = CodeDUCSChangementValeurInstance == null ? null : CodeDUCSChangementValeurInstance.CodeDUCS;
				if (item != null)
				{
					CodeDUCSBindingObject bo = new CodeDUCSBindingObject();
					bo.SetBusinessObject(item);
					value.Add(bo);
				}
				
				return value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Renvoie l'objet métier à binder à partir de sa clé.
		/// </summary>
		/// <param name="values">Liste de valeurs communes à l'ensemble des objets métiers recherchés.</param>
		/// <returns>Renvoie un objet métier ou Null si aucune instance ne correspond à la clé.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary values)
		{
			if (!values.Contains("InstanceId"))
			{
				return null;
			}

			Guid instanceId = (Guid)values["InstanceId"];

			// This lookup uses GetCodeDUCSChangementValeur, not a ByPK method like the other
			// types; it is still keyed only on "InstanceId".
			return PaieMainManager.DeclarationDUCSManager.GetCodeDUCSChangementValeur(instanceId);
		}

		/// <summary>
		/// Indique si la clé primaire est dans les valeurs paramètres.
		/// </summary>
		/// <param name="values">Liste de valeurs.</param>
		/// <returns>Renvoie un booléen.</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Crée un nouveau BO métier.
		/// </summary>
		/// <returns>
		/// Renvoie un objet métier.
		/// </returns>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateCodeDUCSChangementValeur();
		}

		#endregion

	}

	#endregion

	#region Class CodeDUCSChangementValeurBindingManager

	/// <summary>
	/// Manage CodeDUCSChangementValeurBindingObject.
	/// </summary>
	public class CodeDUCSChangementValeurBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public CodeDUCSChangementValeurBindingManager()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Create a new binding object with business object.
		/// </summary>
		/// <param name="transactable">Business object.</param>
		/// <returns>Binding object.</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject bindingObject = new CodeDUCSChangementValeurBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Declaring type of binding object.
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(CodeDUCSChangementValeurBindingObject); }
		}

		/// <summary>
		/// Renvoie l'objet métier à binder à partir de sa clé.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Renvoie un objet métier ou Null si aucune instance ne correspond à la clé.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}

			Guid instanceId = (Guid)keys["InstanceId"];

			// Same lookup as in the binding object, so both resolve a key to the same value
			// change.
			return PaieMainManager.DeclarationDUCSManager.GetCodeDUCSChangementValeur(instanceId);
		}

		/// <summary>
		/// Renvoie la liste des binding objects.
		/// </summary>
		/// <returns>Liste de binding objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<CodeDUCSChangementValeurBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<CodeDUCSChangementValeurBindingObject>(item => (CodeDUCSChangementValeurBindingObject)item);
		}

		/// <summary>
		/// Renvoie le binding object correspondant aux clés.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Binding object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public CodeDUCSChangementValeurBindingObject Select(System.Collections.IDictionary keys)
		{
			return (CodeDUCSChangementValeurBindingObject)base.Select(keys);
		}

		#endregion
	}

	#endregion

}
