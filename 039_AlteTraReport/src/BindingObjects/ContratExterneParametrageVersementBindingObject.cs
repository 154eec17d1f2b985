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
	/// Link BindingObject of objet métier ContratExterneParametrageVersement.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(ContratExterneParametrageVersementBindingManager))]
	[UbiDataBindingFactoryNameAttribute(@"IContratExterneParametrageVersement")]
	public sealed class ContratExterneParametrageVersementBindingObject : ParametrageVersementBindingObject
	{
		#region Constructors

		public ContratExterneParametrageVersementBindingObject()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Objet métier encapsulé : contratExterneParametrageVersement
		/// </summary>
		public IContratExterneParametrageVersement ContratExterneParametrageVersementInstance
		{
			get
			{
				// Null when no business object is set; the getters below fall back to defaults.
				return Transactable as IContratExterneParametrageVersement;
			}
		}

		/// <summary>
		/// Identifiant technique (primary key) de l'objet métier encapsulé : contratExterneParametrageVersement
		/// </summary>
		public Guid IdContratExterne
		{
			get
			{
				// Reads give Guid.Empty when nothing is wrapped.
				return (ContratExterneParametrageVersementInstance != null) ? ContratExterneParametrageVersementInstance.IdContratExterne : Guid.Empty;
			}
			set
			{
				// No null guard: the setter throws NullReferenceException until a business object
				// is attached.
				ContratExterneParametrageVersementInstance.IdContratExterne = value;
			}
		}

		/// <summary>
		/// Liaison ContratExterne
		/// </summary>
		public UbiDataBindingLinkProperty<ContratExterneBindingObject> ContratExterne
		{
			get
			{
				// No factory is given, unlike CaisseExterne, because the concrete contract type
				// comes from the existing instance.
				UbiDataBindingLinkProperty<ContratExterneBindingObject> items = new UbiDataBindingLinkProperty<ContratExterneBindingObject>();
				if (ContratExterneParametrageVersementInstance != null &&
					ContratExterneParametrageVersementInstance.ContratExterne != null)
				{
					// Chooses the binding class matching the contract's runtime type, then
					// attaches the same object explicitly.
					ContratExterneBindingObject newBindingObject = ContratExterneBindingObject.NewConcreteBindingObject(ContratExterneParametrageVersementInstance.ContratExterne);
					newBindingObject.SetBusinessObject(ContratExterneParametrageVersementInstance.ContratExterne);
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
		/// Select an ContratExterneParametrageVersement object.
		/// Subclasses cannot override this method
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing InstanceId key yields null instead of an exception.
			if (!keys.Contains("InstanceId"))
				return null;

			// A key holding a non-Guid value throws InvalidCastException.
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetContratExterneParametrageVersementByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing key gives false; a non-Guid value under InstanceId throws on the cast.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Create a ContratExterneParametrageVersement instance.
		/// Subclasses cannot override this method
		/// </summary>
		/// <returns></returns>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDSNManager.CreateContratExterneParametrageVersement();
		}
		#endregion
	}
}
