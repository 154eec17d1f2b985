/*
 * Adapts the DSIJ work-accident interruption records held by
 * PaieMainManager.DeclarationDSIJManager to data binding. Full and filtered sets come from the
 * manager's list calls, and a single record from the Guid under InstanceId. NewBindingObject wraps
 * each record in a DSIJInterruptionActivite_ATBindingObject. The members hidden with new return
 * the base selections retyped to that binding class, so data sources bound to this manager work
 * with the concrete type.
 */
namespace AlteTra.Report.BindingObjects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;

	using Valdera.Kernel;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;

	public class DSIJInterruptionActivite_ATBindingManager : PaieDataBindingManager
	{
		public DSIJInterruptionActivite_ATBindingManager()
			: base()
		{
		}
        
		/// <summary>
		/// Retourne la collection de tous les objets de type DSIJInterruptionActivite_AT.
		/// </summary>
		public override UbiCollection AllObjects()
		{
			return PaieMainManager.DeclarationDSIJManager.GetAllDSIJInterruptionActivite_ATs();
		}
		
		/// <summary>
		/// Retourne le Binding Object associé à l'objet DSIJInterruptionActivite_AT passé en paramètre.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) 
		{
			UbiDataBindingObject obj = new DSIJInterruptionActivite_ATBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		
		public override System.Type DataBindingObjectType
		{
			get { return typeof(DSIJInterruptionActivite_ATBindingObject); }
		}

		public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			// An empty string is always passed in the middle position; filtering and ordering
			// depend only on suchThat and sortExpression.
			return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActivite_ATs(suchThat, string.Empty, sortExpression);
		}

		public override UbiTransactable SelectObject(IDictionary keys)
        {
			// Without InstanceId the method returns null without querying; with it, the value has
			// to be a boxed Guid or the unboxing throws.
			if (!keys.Contains("InstanceId"))
			{
			    return null;
			}

			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActivite_AT(id);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new List<DSIJInterruptionActivite_ATBindingObject> SelectObjects()
		{
			// Each base element is cast separately; the typed list has the same length and order
			// as the base list, and an element of another type throws InvalidCastException.
			return base.SelectObjects().ConvertAll(delegate (UbiDataBindingObject item) { return (DSIJInterruptionActivite_ATBindingObject)item; });
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new DSIJInterruptionActivite_ATBindingObject Select(IDictionary keys)
		{
			// Going through object makes this a run-time cast that passes a null base result
			// through unchanged.
			return (DSIJInterruptionActivite_ATBindingObject)(object)base.Select(keys);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new List<DSIJInterruptionActivite_ATBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
		{
			return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate (UbiDataBindingObject item) { return (DSIJInterruptionActivite_ATBindingObject)item; });
		}
	}
}
