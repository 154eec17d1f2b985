/*
 * Presents a DSN control report to report data binding: the control date, the counts of blocking
 * and non-blocking anomalies, the outcome, the raw bytes, the duration and the related DSN. Each
 * accessor goes through RapportControleDsnInstance, which is the attached transactable cast to
 * IRapportControleDsn, and returns null or 0 when nothing is attached. The control date is
 * converted between the model's UbiTimestamp and a nullable DateTime in both directions. The
 * related DSNAncetre is wrapped through DSNAncetreBindingObject.NewConcreteBindingObject. Lookup
 * and creation go through PaieMainManager.DeclarationDSNManager, keyed by "InstanceId".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;


namespace AlteTra.Report.BindingObjects
{

	#region RapportControleDsnBindingObject

	/// <summary>
	/// Description of RapportControleDsnBindingObject.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof (RapportControleDsnBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IRapportControleDsn")]
	public sealed class RapportControleDsnBindingObject : PaieDataBindingObject
	{
		#region Constructeur public

		/// <summary>
		/// Constructeur.
		/// </summary>
		public RapportControleDsnBindingObject() : base()
		{
		}

		#endregion

		#region Accesseurs

		public IRapportControleDsn RapportControleDsnInstance
		{
			get
			{
				// Null when nothing is attached or the attached object does not implement
				// IRapportControleDsn, which is why each getter tests it.
				return this.Transactable as IRapportControleDsn;
			}
		}

		/// <summary>
		/// Accesseur pour la propriété DateControle.
		/// </summary>
		public DateTime? DateControle
		{
			get
			{
				// Converts the stored timestamp with UbiTimestamp.ToNullableDateTime, and returns
				// null when no instance is attached.
				return RapportControleDsnInstance == null ? null
				: Valdera.Kernel.DateTime.UbiTimestamp.ToNullableDateTime(RapportControleDsnInstance.DateControle);
			}
			// Converts back with FromNullableDateTime before storing. Like every setter here, it
			// needs a business object attached.
			set
			{
				RapportControleDsnInstance.DateControle =  Valdera.Kernel.DateTime.UbiTimestamp.FromNullableDateTime(value);
			}
		}
		/// <summary>
		/// Accesseur pour la propriété NombreAnomaliesBloquantes.
		/// </summary>
		public long NombreAnomaliesBloquantes
		{
			get
			{
				// Gives 0 with no instance, the same value as a report with no blocking anomalies,
				// so the two cannot be told apart from this property.
				return RapportControleDsnInstance == null ? 0 : RapportControleDsnInstance.NombreAnomaliesBloquantes;
			}
			set
			{
				RapportControleDsnInstance.NombreAnomaliesBloquantes = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété NombreAnomaliesNonBloquantes.
		/// </summary>
		public long NombreAnomaliesNonBloquantes
		{
			get
			{
				return RapportControleDsnInstance == null ? 0 : RapportControleDsnInstance.NombreAnomaliesNonBloquantes;
			}
			set
			{
				RapportControleDsnInstance.NombreAnomaliesNonBloquantes = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété IsOk.
		/// </summary>
		public bool? IsOk
		{
			get
			{
				// Has three states: null when no outcome is stored or no instance is attached,
				// otherwise true or false.
				return RapportControleDsnInstance == null ? null : RapportControleDsnInstance.IsOk;
			}
			set
			{
				RapportControleDsnInstance.IsOk = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété DonneesBrutes.
		/// </summary>
		public byte[] DonneesBrutes
		{
			get
			{
				// Null either when no instance is attached or when the instance holds no raw data.
				return RapportControleDsnInstance == null ? null : RapportControleDsnInstance.DonneesBrutes;
			}
			set
			{
				RapportControleDsnInstance.DonneesBrutes = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété IdDsn.
		/// </summary>
		public Guid? IdDsn
		{
			get
			{
				return RapportControleDsnInstance == null ? null : RapportControleDsnInstance.IdDsn;
			}
			set
			{
				RapportControleDsnInstance.IdDsn = value;
			}
		}
		/// <summary>
		/// Accesseur pour la propriété DureeControle.
		/// </summary>
		public double DureeControle
		{
			get
			{
				// Gives 0 when no instance is attached.
				return RapportControleDsnInstance == null ? 0 : RapportControleDsnInstance.DureeControle;
			}
			set
			{
				RapportControleDsnInstance.DureeControle = value;
			}
		}

		/// <summary>
		/// Accesseur pour l'objet lie DSNAncetre.
		/// </summary>
		public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSNAncetre
		{
			get
			{
				// Unlike the other link properties here, this one is built with no factory for new
				// items. It holds at most one wrapper, around the attached DSNAncetre when
				// present.
				var linkProperty = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
				var bizobject = RapportControleDsnInstance == null ? null : RapportControleDsnInstance.DSNAncetre;
				if (bizobject != null)
				{
					// The wrapper comes from NewConcreteBindingObject given the business object,
					// and SetBusinessObject then attaches that same object to it.
					var concreteBindingObject = DSNAncetreBindingObject.NewConcreteBindingObject(bizobject);
					concreteBindingObject.SetBusinessObject(bizobject);
					linkProperty.Add(concreteBindingObject);
				}
				return linkProperty;
			}
		}

		#endregion

		#region Methodes surchargees

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing "InstanceId" gives null, and a present value must be a boxed Guid or the
			// cast throws.
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetRapportControleDsn(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing "InstanceId" short-circuits to false; otherwise it matches only when the
			// id equals this object's InstanceId.
			return values.Contains("InstanceId")
				&& (Guid)values["InstanceId"] == InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSNManager.CreateRapportControleDsn();
		}

		#endregion
	}

	/// <summary>
	/// Description of RapportControleDsnBindingManager.
	/// </summary>
	public class RapportControleDsnBindingManager : PaieDataBindingManager
	{
		#region Constructeur public

		/// <summary>
		/// Constructeur.
		/// </summary>
		public RapportControleDsnBindingManager() : base()
		{
		}

		#endregion

		#region Methode surchargees

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Each business object passed in gets its own new wrapper.
			UbiDataBindingObject concreteBindingObject = new RapportControleDsnBindingObject();
			concreteBindingObject.SetBusinessObject(transactable);
			return concreteBindingObject;
		}

		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(RapportControleDsnBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			// Uses the same key rule and lookup as the binding object's SelectObject.
			return PaieMainManager.DeclarationDSNManager.GetRapportControleDsn(instanceId);
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<RapportControleDsnBindingObject> SelectObjects()
		{
			// Each UbiDataBindingObject from the base list is cast down, which holds only for
			// wrappers built by NewBindingObject.
			return base.SelectObjects()
				.ConvertAll<RapportControleDsnBindingObject>
					(delegate (UbiDataBindingObject item)
				{return (RapportControleDsnBindingObject)item ;}
			)
			;
		}

		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
		public RapportControleDsnBindingObject Select(System.Collections.IDictionary keys)
		{
			// The cast relies on base.Select returning a wrapper built by NewBindingObject.
			return (RapportControleDsnBindingObject)base.Select(keys);
		}

		#endregion
	}
	#endregion
}
