/*
 * Lets data-bound report controls list and fetch MiseAJourPlanPaie records. The binding framework
 * reads DataBindingObjectType to learn the wrapper type, and NewBindingObject wraps each business
 * object in a MiseAJourPlanPaieBindingObject. SelectObject loads one record by its "InstanceId"
 * Guid through PlanPaieManager. The typed Select and SelectObjects methods cast what the base
 * class returns, so design-time data sources see the concrete type.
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
	
	public class MiseAJourPlanPaieBindingManager : PaieDataBindingManager
	{
		#region Constructeurs

        public MiseAJourPlanPaieBindingManager()
		{
		}
        
		#endregion
		
		#region Constantes
		    
        public static string KeyIdMiseAJourPlanPaie = "IdMiseAJourPlanPaie";

		#endregion

        #region Méthodes de création
        
        /// <summary>
        /// Wraps the given transactable as it is. With null, the wrapper's getters fall back to a
        /// null date and empty strings.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
        	UbiDataBindingObject retour = new MiseAJourPlanPaieBindingObject();
        	retour.SetBusinessObject(transactable);
        	return retour;
        }
        
		public override Type DataBindingObjectType
		{
			get
			{
				return  typeof(MiseAJourPlanPaieBindingObject);
			}
		}

        #endregion

        #region Méthodes de sélection

		/// <summary>
		/// A missing "InstanceId" key gives null, and a value that does not unbox to Guid makes the
		/// cast throw.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if(!keys.Contains("InstanceId"))
			return null;

			Guid instanceIdParam = (Guid) keys["InstanceId"];
			return this.PaieMainManager.PlanPaieManager.GetMiseAJourPlanPaieByPK(instanceIdParam);
		}

		/// <summary>
		/// Both methods are flagged as default Select methods for design-time data sources; the
		/// casts throw if the base returns any other binding type.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<MiseAJourPlanPaieBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (MiseAJourPlanPaieBindingObject) item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public MiseAJourPlanPaieBindingObject Select(IDictionary keys)
		{
			return (MiseAJourPlanPaieBindingObject) base.Select(keys);
		}
        
        #endregion
	}
}
