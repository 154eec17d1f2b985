/*
 * Exposes RubriqueVersion records to report data binding. The framework learns the wrapper type
 * from DataBindingObjectType, and NewBindingObject wraps each business object. SelectObject loads
 * one record by its "InstanceId" Guid through PlanPaieManager. The typed Select methods cast base
 * results to RubriqueVersionBindingObject.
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
	
	public class RubriqueVersionBindingManager : PaieDataBindingManager
	{
		#region Constructeurs

        public RubriqueVersionBindingManager()
		{
		}

		#endregion
        #region Méthodes de création
        
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
        	UbiDataBindingObject retour = new RubriqueVersionBindingObject();
        	retour.SetBusinessObject(transactable);
        	return retour;
        }
        
		public override Type DataBindingObjectType
		{
			get
			{
				return  typeof(RubriqueVersionBindingObject);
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
			return this.PaieMainManager.PlanPaieManager.GetRubriqueVersionByPK(instanceIdParam);
		}

		/// <summary>
		/// Both methods are default Select methods; the cast throws if the base hands back any
		/// other binding type.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<RubriqueVersionBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (RubriqueVersionBindingObject) item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public RubriqueVersionBindingObject Select(IDictionary keys)
		{
			return (RubriqueVersionBindingObject) base.Select(keys);
		}
        
        #endregion
	}
}
