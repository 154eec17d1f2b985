/*
 * Binding wrapper for one ISalarieAdresseHistorique record, which it reaches through the base
 * Transactable. CreateObject and SelectObject create or fetch records through
 * PaieMainManager.SalariesManager, keyed by InstanceId. PersonneAdresse exposes the linked address
 * as a child link list. NewPersonneAdresse is handed to that list as its delegate for producing
 * new, already bound address wrappers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
    /// Description r√©sum√©e de SalarieAdresseHistoriqueBindingObject.
	/// </summary>
	[Serializable()]
	[UbiDataBindingManagerType(typeof(SalarieAdresseHistoriqueBindingManager))]
	[UbiDataBindingFactoryName("ISalarieAdresseHistorique")]
	public sealed class SalarieAdresseHistoriqueBindingObject : AlteTra.Report.BindingObjects.HistoriqueBindingObject
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalarieAdresseHistoriqueBindingObject() : base()
		{
		}
#region SalarieAdresseHistoriqueBindingObject members
		public AlteTra.Model.Salaries.ISalarieAdresseHistorique SalarieAdresseHistoriqueInstance
		{
			get
			{
				// The as-cast gives null when nothing is bound or the bound object is of another
				// type; PersonneAdresse checks for that case.
				return this.Transactable as AlteTra.Model.Salaries.ISalarieAdresseHistorique;
			}
		}

		private PersonneAdresseBindingObject NewPersonneAdresse()
		{
			PersonneAdresseBindingObject obj = new PersonneAdresseBindingObject();
			// obj has to exist before its own CreateObject can be called, so construction comes
			// first and binding second.
			obj.SetBusinessObject(obj.CreateObject());
			return obj;
		}
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<PersonneAdresseBindingObject> PersonneAdresse
		{
			get
			{
				// A new link list is built on every read and holds zero or one wrapper: it is
				// empty when no record is bound or the record has no PersonneAdresse.
				UbiDataBindingLinkProperty<PersonneAdresseBindingObject> list = new UbiDataBindingLinkProperty<PersonneAdresseBindingObject>(new UbiDataBindingLinkProperty<PersonneAdresseBindingObject>.NewDataBindingObject(NewPersonneAdresse));
				AlteTra.Model.Outils.IPersonneAdresse tmpPersonneAdresse = this.SalarieAdresseHistoriqueInstance == null ? null : this.SalarieAdresseHistoriqueInstance.PersonneAdresse;
				if (tmpPersonneAdresse != null)
				{
					PersonneAdresseBindingObject obj = new PersonneAdresseBindingObject();
					obj.SetBusinessObject(tmpPersonneAdresse);
					list.Add(obj);
				}
				return list;
			}
		}
		#region SalarieAdresseHistoriqueBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalarieAdresseHistoriqueByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuits, so the Guid cast runs only when the key exists. For example,
			// {InstanceId = this.InstanceId} gives true and an empty dictionary gives false.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}
		#endregion
		#region SalarieAdresseHistoriqueBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalarieAdresseHistorique();
		}
		#endregion
#endregion
	}
}
