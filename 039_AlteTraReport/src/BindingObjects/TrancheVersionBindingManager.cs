/*
 * Exposes TrancheVersion records to report data binding. DataBindingObjectType names the wrapper
 * type, and NewBindingObject wraps each business object. SelectObject loads one record by its
 * "InstanceId" Guid through PlanPaieManager. The typed Select methods cast base results to
 * TrancheVersionBindingObject.
 */
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace AlteTra.Report.BindingObjects
{
	
	public class TrancheVersionBindingManager : PaieDataBindingManager
	{
		#region Constructeurs

        public TrancheVersionBindingManager()
		{
		}

		#endregion
        #region Méthodes de création
        
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
        	UbiDataBindingObject retour = new TrancheVersionBindingObject();
        	retour.SetBusinessObject(transactable);
        	return retour;
        }
        
		public override Type DataBindingObjectType
		{
			get
			{
				return  typeof(TrancheVersionBindingObject);
			}
		}

        #endregion

        #region Méthodes de sélection

		/// <summary>
		/// Returns null when "InstanceId" is absent; a value that does not unbox to Guid throws.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if(!keys.Contains("InstanceId"))
			return null;

			Guid instanceIdParam = (Guid) keys["InstanceId"];
			return this.PaieMainManager.PlanPaieManager.GetTrancheVersionByPK(instanceIdParam);
		}

		/// <summary>
		/// Both methods are default Select methods; the cast throws if the base returns any other
		/// binding type.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<TrancheVersionBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (TrancheVersionBindingObject) item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public TrancheVersionBindingObject Select(IDictionary keys)
		{
			return (TrancheVersionBindingObject) base.Select(keys);
		}
        
        #endregion
	}
}
