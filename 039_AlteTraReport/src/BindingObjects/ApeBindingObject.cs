/*
 * Exposes one Ape business object to report binding as flat Code and Libelle properties, read
 * through the bound Transactable cast to IApe. Reads fall back to an empty string when no IApe is
 * bound, while writes go straight to the instance. The overrides let the framework fetch, match
 * and create Ape records through the global-information manager.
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
	[UbiDataBindingManagerType(typeof(ApeBindingManager))]
	[UbiDataBindingFactoryName("IApe")]
	public sealed class ApeBindingObject : PaieDataBindingObject
	{
		#region Constructor

		public ApeBindingObject()
		{
		}

		#endregion

        #region Properties

		public IApe ApeInstance
		{
			get { return this.Transactable as IApe; }
		}

		public System.String Code {
			get { return ApeInstance?.Code ?? ""; }
			// Setting needs a bound IApe. With none, ApeInstance is null and the assignment throws
			// NullReferenceException, unlike the getter, which returns "".
			set { ApeInstance.Code = value; }
		}

		public System.String Libelle {
			get { return ApeInstance?.Libelle ?? ""; }
			set { ApeInstance.Libelle = value; }
		}

		#endregion

		#region base override

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetApeByPK(instanceId);
		}

		public override System.Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			// Returns true only when the key is present and equals this object's InstanceId. A
			// missing key returns false before the Guid cast runs, but a present non-Guid value
			// throws.
			return ( values.Contains("InstanceId") && ((System.Guid)values["InstanceId"])== this.InstanceId );
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.InfosGlobalesManager.CreateApe();
		}

		#endregion

	}
}
