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

	#region Class AssociationOrganismeRubriqueBindingManager

	/// <summary>
	/// Manage AssociationOrganismeRubriqueBindingObject.
	/// </summary>
	public class AssociationOrganismeRubriqueBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public AssociationOrganismeRubriqueBindingManager()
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
			// The business object is attached right after construction; until then every getter
			// returns its default value.
			UbiDataBindingObject bindingObject = new AssociationOrganismeRubriqueBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Declaring type of binding object.
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(AssociationOrganismeRubriqueBindingObject); }
		}

		/// <summary>
		/// Renvoie l'objet métier à binder à partir de sa clé.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Renvoie un objet métier ou Null si aucune instance ne correspond à la clé.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// The manager applies the same key rule as the binding object: no "InstanceId" entry
			// gives null.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}

			Guid instanceId = (Guid)keys["InstanceId"];

			// Both this manager and the binding object resolve the key through the same manager
			// call, so they return the same instance for a given key.
			return PaieMainManager.DeclarationDUCSManager.GetAssociationOrganismeRubriqueByPK(instanceId);
		}

		/// <summary>
		/// Renvoie la liste des binding objects.
		/// </summary>
		/// <returns>Liste de binding objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AssociationOrganismeRubriqueBindingObject> SelectObjects()
		{
			// Each item from the base list is cast directly; an item of another binding type would
			// throw here.
			return base.SelectObjects().ConvertAll<AssociationOrganismeRubriqueBindingObject>(item => (AssociationOrganismeRubriqueBindingObject)item);
		}

		/// <summary>
		/// Renvoie le binding object correspondant aux clés.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Binding object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public AssociationOrganismeRubriqueBindingObject Select(System.Collections.IDictionary keys)
		{
			// The result is null when the base lookup finds nothing; the cast keeps null as null.
			return (AssociationOrganismeRubriqueBindingObject)base.Select(keys);
		}

		#endregion
	}

	#endregion

}
