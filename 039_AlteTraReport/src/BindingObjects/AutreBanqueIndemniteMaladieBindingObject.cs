using System;
using Valdera.Kernel.Core;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Collections;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Link BindingObject of objet métier AutreBanqueIndemniteMaladie.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AutreBanqueIndemniteMaladieBindingManager))]
	[UbiDataBindingFactoryNameAttribute(@"IAutreBanqueIndemniteMaladie")]
	public sealed class AutreBanqueIndemniteMaladieBindingObject : BanqueBindingObject
	{
		#region Constructors

		public AutreBanqueIndemniteMaladieBindingObject()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Objet métier encapsulé : autreBanqueIndemniteMaladie
		/// </summary>
		public IAutreBanqueIndemniteMaladie AutreBanqueIndemniteMaladieInstance
		{
			get
			{
				// Null when nothing is wrapped; inherited bank members decide how that case is
				// handled.
				return Transactable as IAutreBanqueIndemniteMaladie;
			}
		}
		#endregion

		#region Optimistic concurency support methods
		/// <summary>
		/// This function is call when the ObjectDataSource try to select again an object that
		/// a concurrentUpdate exception error has been raised.
		/// </summary>
		/// <summary>
		/// Select an AutreBanqueIndemniteMaladie object.
		/// Subclasses cannot override this method
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// The keys are ignored: this record is a single instance held by the DeclarationDSN
			// manager, so any reselect returns that same object.
			return PaieMainManager.DeclarationDSNManager.AutreBanqueIndemniteMaladie;
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// A missing key gives false; a non-Guid value under InstanceId throws on the cast.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Create a AutreBanqueIndemniteMaladie instance.
		/// Subclasses cannot override this method
		/// </summary>
		/// <returns></returns>
		public override UbiTransactable CreateObject()
		{
			// Creation goes through the manager, which owns the single sick-pay bank record.
			return PaieMainManager.DeclarationDSNManager.CreateAutreBanqueIndemniteMaladie();
		}
		#endregion
	}
}
