/*
 * Exposes an employee-specific external data record to data binding, adding the employee id to the
 * inherited data fields. Lookup, key matching and creation go through LienPaieExterneManager by
 * "InstanceId".
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

using AlteTra.Model.LienPaieExterne;


namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Donnée spécifique salarié d'un fournisseur de données paie
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(SalarieDonneeExterneBindingManager))]
	[UbiDataBindingFactoryName("ISalarieDonneeExterne")]
	public sealed class SalarieDonneeExterneBindingObject : DonneeExterneBindingObject
	{
		#region constructors
		public SalarieDonneeExterneBindingObject()
			: base()
		{
			
		}
		#endregion constructors

		#region properties
		/// <summary>
		/// Null when unbound or of another type; IdSalarie then reads as Guid.Empty.
		/// </summary>
		public ISalarieDonneeExterne SalarieDonneeExterneInstance
		{
			get
			{
				return Transactable as ISalarieDonneeExterne;
			}
		}
		/// <summary>
		/// The setter dereferences the instance directly, so it must only be used while a record is
		/// bound.
		/// </summary>
		public Guid IdSalarie
		{
			get
			{
				return SalarieDonneeExterneInstance != null ? SalarieDonneeExterneInstance.IdSalarie : Guid.Empty;
			}
			set
			{
				SalarieDonneeExterneInstance.IdSalarie = value;
			}
		}
		#endregion properties

		#region workers
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetSalarieDonneeExterne(instanceId);
		}
		/// <summary>
		/// Matches only when "InstanceId" is present and equal to this object's key; a non-Guid
		/// value makes the cast throw.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}
		/// <summary>
		/// The manager creates the record; the caller then binds it with SetBusinessObject.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.LienPaieExterneManager.CreateSalarieDonneeExterne();
		}
		#endregion workers
	}
}
