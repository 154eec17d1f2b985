/*
 * Exposes one Contrat business object to report binding as Code and Libelle, read through the
 * bound Transactable cast to IContrat. Getters return "" when no contract is bound, and setters
 * write to the instance. The base overrides supply lookup by InstanceId, key matching and creation
 * through the global-information manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(ContratBindingManager))]
	[UbiDataBindingFactoryName("IContrat")]
	public sealed class ContratBindingObject : PaieDataBindingObject
	{
		#region Constructor

		public ContratBindingObject()
		{
		}

		#endregion

        #region Properties

		public IContrat ContratInstance
		{
			get { return this.Transactable as IContrat; }
		}

		public System.String Code {
			get { return ContratInstance?.Code ?? ""; }
			// Setting needs a bound IContrat, because ContratInstance is null otherwise and the
			// assignment throws NullReferenceException.
			set { ContratInstance.Code = value; }
		}

		public System.String Libelle {
			get { return ContratInstance?.Libelle ?? ""; }
			set { ContratInstance.Libelle = value; }
		}

		#endregion

		#region base override

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetContratByPK(instanceId);
		}

		public override System.Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			// The match is on InstanceId only. An absent key gives false, and a value that is not
			// a Guid throws on the cast.
			return ( values.Contains("InstanceId") && ((System.Guid)values["InstanceId"])== this.InstanceId );
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.InfosGlobalesManager.CreateContrat();
		}

		#endregion

	}
}
