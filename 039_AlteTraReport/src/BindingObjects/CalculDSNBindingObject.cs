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
	/// Link BindingObject of objet métier CalculDSN.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(CalculDSNBindingManager))]
	[UbiDataBindingFactoryNameAttribute(@"ICalculDSN")]
	public sealed class CalculDSNBindingObject : CalculDonneeBindingObject
	{
		#region Constructors

		public CalculDSNBindingObject()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Objet métier encapsulé : calculDSN
		/// </summary>
		public ICalculDSN CalculDSNInstance
		{
			get
			{
				// Null when nothing is wrapped or the object is not a CalculDSN.
				return Transactable as ICalculDSN;
			}
		}
		#endregion

		#region Optimistic concurency support methods
		/// <summary>
		/// This function is call when the ObjectDataSource try to select again an object that
		/// a concurrentUpdate exception error has been raised.
		/// </summary>
		/// <summary>
		/// Select an CalculDSN object.
		/// Subclasses cannot override this method
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// No InstanceId key means no lookup and a null result rather than an exception.
			if (!keys.Contains("InstanceId"))
				return null;

			// A key holding a non-Guid value throws InvalidCastException.
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSNManager.GetCalculDSNByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing key gives false; a non-Guid value under InstanceId throws on the cast.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Create a CalculDSN instance.
		/// Subclasses cannot override this method
		/// </summary>
		/// <returns></returns>
		public override UbiTransactable CreateObject()
		{
			// New calculations are created by the DeclarationDSN manager, not constructed
			// directly.
			return PaieMainManager.DeclarationDSNManager.CreateCalculDSN();
		}
		#endregion
	}
}
