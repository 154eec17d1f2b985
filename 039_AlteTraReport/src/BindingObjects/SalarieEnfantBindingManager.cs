using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using System.ComponentModel;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe gérant les objets de type <see cref="SalarieEnfantBindingObject"/>.
	/// </summary>
	/// <remarks><para>Cette classe implémente les méthodes magiques permettant de faire les sélections SELECT, INSERT, UPDATE 
	/// et DELETE pour les BindingObjects de type <see cref="SalarieEnfantBindingObject"/>.</para>
	/// <para>Ces méthodes définissent les méthodes à exposer ainsi que leurs signatures. Elles doivent obligatoirement
	/// être préfixées par un attribut de type System.ComponentModel.DataObjectMethod.</para>
	/// <para>Parmi les méthodes obligatoires exposées pour un BindingManager, on trouve : SelectObjects, SelectObject, InsertObject,
	/// UpdateObject et DeleteObject.</para>
	/// </remarks>
	/// 
	public class SalarieEnfantBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur de classe
		/// </summary>
		///
		public SalarieEnfantBindingManager() : base() { }

		/// <summary>
		/// Retourne un nouveau objet de binding <see cref="SalarieEnfantBindingObject"/>.
		/// </summary>
		/// <param name="transactable">Le modèle transactable avec lequel on alimente le conteneur de binding.</param>
		/// <returns>Le nouveau conteneur de binding.</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Every binding object this manager produces is a SalarieEnfantBindingObject, which is
			// what lets the casts in SelectObjects and Select succeed.
			UbiDataBindingObject bindingCont = new SalarieEnfantBindingObject();
			bindingCont.SetBusinessObject(transactable);
			return bindingCont;
		}

		/// <summary>
		/// Retourne le type d'objet attendu pour réaliser certaines opérations.
		/// </summary>
		public override Type DataBindingObjectType { get { return typeof(SalarieEnfantBindingObject); } }

		/// <summary>
		/// Same lookup as SalarieEnfantBindingObject.SelectObject; both must be changed together if
		/// the primary key ever changes.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalarieEnfantByPK(instanceId);
		}

		/// <summary>
		/// The attribute marks this as the default Select method that data-source designers expose.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalarieEnfantBindingObject> SelectObjects()
		{
			// Casts every item; an item of any other binding type would throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll<SalarieEnfantBindingObject>(delegate(UbiDataBindingObject item)
			{
				return (SalarieEnfantBindingObject)item;
			});
		}

		/// <summary>
		/// Returns null, not an exception, when the base lookup finds nothing, because a cast of
		/// null succeeds.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalarieEnfantBindingObject Select(IDictionary keys)
		{
			return (SalarieEnfantBindingObject)base.Select(keys);
		}
	}
}
