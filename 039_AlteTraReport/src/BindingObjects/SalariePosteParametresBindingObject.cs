/*
 * Binding wrapper for one ISalariePosteParametres record reached through Transactable.
 * IdSalariePoste reads and writes that record. SalariePoste presents the linked ISalariePoste as a
 * list of at most one wrapper. SalariePosteParametresHistoriques presents the record's history
 * entries as a list with one wrapper per entry. NewSalariePosteParametresHistoriques creates
 * entries already tied to this object's InstanceId. CreateObject goes through
 * PaieMainManager.SalariesManager, while SelectObject throws for any input.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Description r√©sum√©e de SalariePosteParametresBindingObject.
	/// </summary>
	[Serializable()]
	[UbiDataBindingManagerType(typeof(SalariePosteParametresBindingManager))]
	[UbiDataBindingFactoryName("ISalariePosteParametres")]
	public sealed class SalariePosteParametresBindingObject : AlteTra.Report.BindingObjects.ParametresBindingObject
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalariePosteParametresBindingObject() : base()
		{
		}
#region SalariePosteParametresBindingObject members
		public AlteTra.Model.Salaries.ISalariePosteParametres SalariePosteParametresInstance
		{
			get
			{
				return this.Transactable as AlteTra.Model.Salaries.ISalariePosteParametres;
			}
		}
		public Guid IdSalariePoste
		{
			// Returns Guid.Empty when nothing is bound; the setter has no such check and needs a
			// bound record.
			get { return SalariePosteParametresInstance == null ? Guid.Empty : SalariePosteParametresInstance.IdSalariePoste; }
			set { SalariePosteParametresInstance.IdSalariePoste = value; }
		}
		/// <summary>
		/// Public factory for history entries. It binds a newly created record first, then sets
		/// IdObjetPaie to this object's InstanceId, so the new entry refers back to this parent.
		/// </summary>
		public SalariePosteParametresHistoriqueBindingObject NewSalariePosteParametresHistoriques()
		{
			SalariePosteParametresHistoriqueBindingObject obj = new SalariePosteParametresHistoriqueBindingObject();
			obj.SetBusinessObject(obj.CreateObject());
			obj.IdObjetPaie = this.InstanceId;
			return obj;
		}
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<SalariePosteParametresHistoriqueBindingObject> SalariePosteParametresHistoriques
		{
			get
			{
				// One wrapper is added per history item, in the collection's order. A missing
				// bound record or a null collection both leave the list empty.
				UbiDataBindingLinkProperty<SalariePosteParametresHistoriqueBindingObject> list = new UbiDataBindingLinkProperty<SalariePosteParametresHistoriqueBindingObject>(new UbiDataBindingLinkProperty<SalariePosteParametresHistoriqueBindingObject>.NewDataBindingObject(NewSalariePosteParametresHistoriques));
				Valdera.Kernel.Collections.UbiList<AlteTra.Model.Salaries.ISalariePosteParametresHistorique> tmpSalariePosteParametresHistoriques = this.SalariePosteParametresInstance == null ? null : this.SalariePosteParametresInstance.SalariePosteParametresHistoriques;
				if (tmpSalariePosteParametresHistoriques != null)
				{
					foreach (AlteTra.Model.Salaries.ISalariePosteParametresHistorique item in tmpSalariePosteParametresHistoriques)
					{
						SalariePosteParametresHistoriqueBindingObject obj = new SalariePosteParametresHistoriqueBindingObject();
						obj.SetBusinessObject(item);
						list.Add(obj);
					}
				}
				return list;
			}
		}
		private SalariePosteBindingObject NewSalariePoste()
		{
			SalariePosteBindingObject obj = new SalariePosteBindingObject();
			obj.SetBusinessObject(obj.CreateObject());
			// The SalariePoste wrapper is bound to a fresh record from its own CreateObject;
			// unlike history entries, no parent id is set.
			return obj;
		}
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
		{
			get
			{
				// A new list is built per read and holds a single wrapper only when the bound
				// record has a SalariePoste.
				UbiDataBindingLinkProperty<SalariePosteBindingObject> list = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(new UbiDataBindingLinkProperty<SalariePosteBindingObject>.NewDataBindingObject(NewSalariePoste));
				AlteTra.Model.Salaries.ISalariePoste tmpSalariePoste = this.SalariePosteParametresInstance == null ? null : this.SalariePosteParametresInstance.SalariePoste;
				if (tmpSalariePoste != null)
				{
					SalariePosteBindingObject obj = new SalariePosteBindingObject();
					obj.SetBusinessObject(tmpSalariePoste);
					list.Add(obj);
				}
				return list;
			}
		}
		#region SalariePosteParametresBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// UbiException is thrown for every input, matching the manager, so this type cannot be
			// fetched by key through the binding object either.
			throw new Valdera.Kernel.Core.UbiException("Invalid call to SalariePosteParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The comparison uses this object's InstanceId only; a missing key gives false, and a
			// non-Guid value throws on the cast.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}
		#endregion
		#region SalariePosteParametresBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalariePosteParametres();
		}
		#endregion
#endregion
	}
}
