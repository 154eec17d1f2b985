/*
 * Exposes an event-reason record to data binding: code, label, the available types and the default
 * type, with localized labels for both enums. Getters fall back to "" or the enum's default value
 * when nothing is bound. Setters require a bound record. Lookup, key matching and creation all go
 * through LienPaieExterneManager by "InstanceId".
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
	/// Types d'évènements
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(MotifContratExterneEvenementBindingManager))]
	[UbiDataBindingFactoryName("IMotifContratExterneEvenement")]
	public sealed class MotifContratExterneEvenementBindingObject : PaieDataBindingObject
	{
		#region constructors
		public MotifContratExterneEvenementBindingObject()
			: base()
		{
			
		}
		#endregion constructors

		#region properties
		/// <summary>
		/// Null when nothing is bound or the transactable is not an IMotifContratExterneEvenement;
		/// the getters guard on this, but the setters do not.
		/// </summary>
		public IMotifContratExterneEvenement MotifContratExterneEvenementInstance
		{
			get
			{
				return Transactable as IMotifContratExterneEvenement;
			}
		}
		public String Code
		{
			get
			{
				return MotifContratExterneEvenementInstance != null ? MotifContratExterneEvenementInstance.Code : "";
			}
			set
			{
				MotifContratExterneEvenementInstance.Code = value;
			}
		}
		public String Libelle
		{
			get
			{
				return MotifContratExterneEvenementInstance != null ? MotifContratExterneEvenementInstance.Libelle : "";
			}
			set
			{
				MotifContratExterneEvenementInstance.Libelle = value;
			}
		}
		/// <summary>
		/// When unbound this returns default(TypeMotifContratExterneEvenement), the enum's zero
		/// value, so its localized label is still computed.
		/// </summary>
		public TypeMotifContratExterneEvenement TypesDispo
		{
			get
			{
				return MotifContratExterneEvenementInstance != null ? MotifContratExterneEvenementInstance.TypesDispo : default(TypeMotifContratExterneEvenement);
			}
			set
			{
				MotifContratExterneEvenementInstance.TypesDispo = value;
			}
		}
		/// <summary>
		/// Recomputed on each read from TypesDispo through the enum domain, so it always matches
		/// the current value and cannot be set.
		/// </summary>
		public String TypesDispoLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(TypesDispo);
			}	
		}
		public TypeMotifContratExterneEvenement TypeDefaut
		{
			get
			{
				return MotifContratExterneEvenementInstance != null ? MotifContratExterneEvenementInstance.TypeDefaut : default(TypeMotifContratExterneEvenement);
			}
			set
			{
				MotifContratExterneEvenementInstance.TypeDefaut = value;
			}
		}
		/// <summary>
		/// Same as TypesDispoLocalizedLabel, but for TypeDefaut.
		/// </summary>
		public String TypeDefautLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeDefaut);
			}	
		}
		#endregion properties

		#region workers
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetMotifContratExterneEvenementByPK(instanceId);
		}
		/// <summary>
		/// Matches only when the values contain "InstanceId" and it equals this object's key; a
		/// non-Guid value throws on the cast.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId;
		}
		/// <summary>
		/// Asks the manager for a new record rather than constructing one, so callers then attach
		/// it with SetBusinessObject.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.LienPaieExterneManager.CreateMotifContratExterneEvenement();
		}
		#endregion workers
	}
}
