using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Link BindingObject of objet métier CaisseExterneParametrageVersement.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(CaisseExterneParametrageVersementBindingManager))]
	[UbiDataBindingFactoryNameAttribute(@"ICaisseExterneParametrageVersement")]
	public sealed class CaisseExterneParametrageVersementBindingObject : ParametrageVersementBindingObject
	{
		#region Constructors

		public CaisseExterneParametrageVersementBindingObject()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Objet métier encapsulé : caisseExterneParametrageVersement
		/// </summary>
		public ICaisseExterneParametrageVersement CaisseExterneParametrageVersementInstance
		{
			get
			{
				// Null when no business object is set; the getters below return defaults in that
				// case.
				return Transactable as ICaisseExterneParametrageVersement;
			}
		}

		/// <summary>
		/// Identifiant technique (primary key) de l'objet métier encapsulé : caisseExterneParametrageVersement
		/// </summary>
		public Guid IdCaisseExterne
		{
			get
			{
				// Reads give Guid.Empty rather than failing when nothing is wrapped.
				return (CaisseExterneParametrageVersementInstance != null) ? CaisseExterneParametrageVersementInstance.IdCaisseExterne : Guid.Empty;
			}
			set
			{
				// No null guard: setting before a business object is attached throws
				// NullReferenceException.
				CaisseExterneParametrageVersementInstance.IdCaisseExterne = value;
			}
		}

		private CaisseExterneBindingObject NewCaisseExterne()
		{
			CaisseExterneBindingObject newBindingObject = new CaisseExterneBindingObject();
			// Used as the link's factory, so adding through the link creates a brand-new external
			// fund through CreateObject.
			newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
			return newBindingObject;
		}

		/// <summary>
		/// Liaison CaisseExterne
		/// </summary>
		public UbiDataBindingLinkProperty<CaisseExterneBindingObject> CaisseExterne
		{
			get
			{
				// Rebuilt on each read with at most one item; nothing is cached between reads.
				UbiDataBindingLinkProperty<CaisseExterneBindingObject> items = new UbiDataBindingLinkProperty<CaisseExterneBindingObject>(NewCaisseExterne);
				if (CaisseExterneParametrageVersementInstance != null &&
					CaisseExterneParametrageVersementInstance.CaisseExterne != null)
				{
					CaisseExterneBindingObject newBindingObject = new CaisseExterneBindingObject();
					newBindingObject.SetBusinessObject(CaisseExterneParametrageVersementInstance.CaisseExterne);
					items.Add(newBindingObject);
				}
				return items;
			}
		}
		#endregion

		#region Optimistic concurency support methods
		/// <summary>
		/// This function is call when the ObjectDataSource try to select again an object that
		/// a concurrentUpdate exception error has been raised.
		/// </summary>
		/// <summary>
		/// Select an CaisseExterneParametrageVersement object.
		/// Subclasses cannot override this method
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Without an InstanceId key the lookup is skipped and null returned, so no exception
			// reaches the data source.
			if (!keys.Contains("InstanceId"))
				return null;

			// A present key must hold a Guid; any other value throws InvalidCastException.
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing key gives false; a non-Guid value under InstanceId throws on the cast.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Create a CaisseExterneParametrageVersement instance.
		/// Subclasses cannot override this method
		/// </summary>
		/// <returns></returns>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSNManager.CreateCaisseExterneParametrageVersement();
		}
		#endregion
	}
}
