/*
 * Adapts the DSIJ issuer records held by PaieMainManager.DeclarationDSIJManager to data binding.
 * The overrides supply the full set, a filtered and sorted set, and a single record found by its
 * InstanceId Guid, and NewBindingObject wraps each record in a DSIJEmetteurBindingObject. The
 * three members hidden with new hand back the base selections cast to the concrete binding type; a
 * caller holding a base-typed reference still reaches the untyped base versions.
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

	public class DSIJEmetteurBindingManager : PaieDataBindingManager
	{
		public DSIJEmetteurBindingManager()
			: base()
		{
		}
        
		/// <summary>
		/// Retourne la collection de tous les objets de type DSIJEmetteur.
		/// </summary>
		public override UbiCollection AllObjects()
		{
			return PaieMainManager.DeclarationDSIJManager.GetAllDSIJEmetteurs();
		}
		
		/// <summary>
		/// Retourne le Binding Object associé à l'objet DSIJEmetteur passé en paramètre.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) 
		{
			UbiDataBindingObject obj = new DSIJEmetteurBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		
		public override System.Type DataBindingObjectType
		{
			get { return typeof(DSIJEmetteurBindingObject); }
		}

		public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			// The middle argument is always an empty string here; only the filter expression and
			// the sort order come from the caller.
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEmetteurs(suchThat, string.Empty, sortExpression);
		}

		public override UbiTransactable SelectObject(IDictionary keys)
        {
			// A key dictionary without InstanceId gives null instead of an exception; when the key
			// is present its value must be a boxed Guid, or the unboxing below throws
			// InvalidCastException.
			if (!keys.Contains("InstanceId"))
			{
			    return null;
			}

			Guid id = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEmetteurByPK(id);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new List<DSIJEmetteurBindingObject> SelectObjects()
		{
			// Each element is cast on its own: one of another binding type throws
			// InvalidCastException, and an empty base list gives an empty typed list.
			return base.SelectObjects().ConvertAll(delegate (UbiDataBindingObject item) { return (DSIJEmetteurBindingObject)item; });
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new DSIJEmetteurBindingObject Select(IDictionary keys)
		{
			// Casting through object leaves the type check to run time; a null result from the
			// base stays null.
			return (DSIJEmetteurBindingObject)(object)base.Select(keys);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new List<DSIJEmetteurBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
		{
			return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate (UbiDataBindingObject item) { return (DSIJEmetteurBindingObject)item; });
		}
	}
}
