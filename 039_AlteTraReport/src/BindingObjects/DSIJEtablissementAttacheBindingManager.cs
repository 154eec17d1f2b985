/*
 * Adapts the DSIJ attached-establishment records kept by PaieMainManager.DeclarationDSIJManager to
 * data binding. AllObjects fetches every record and ObjectsSuchThat a filtered, sorted subset,
 * while SelectObject finds one by the Guid under InstanceId. NewBindingObject puts each record
 * inside a DSIJEtablissementAttacheBindingObject. The members hidden with new repeat the base
 * selections but return that concrete type, so callers get typed lists and a typed single object.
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

	public class DSIJEtablissementAttacheBindingManager : PaieDataBindingManager
	{
		public DSIJEtablissementAttacheBindingManager()
			: base()
		{
		}
        
		/// <summary>
		/// Retourne la collection de tous les objets de type DSIJEtablissementAttache.
		/// </summary>
		public override UbiCollection AllObjects()
		{
			return PaieMainManager.DeclarationDSIJManager.GetAllDSIJEtablissementAttaches();
		}
		
		/// <summary>
		/// Retourne le Binding Object associé à l'objet DSIJEtablissementAttache passé en paramètre.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) 
		{
			UbiDataBindingObject obj = new DSIJEtablissementAttacheBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		
		public override System.Type DataBindingObjectType
		{
			get { return typeof(DSIJEtablissementAttacheBindingObject); }
		}

		public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			// The second argument is fixed to an empty string; the caller controls only the filter
			// text and the sort expression.
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEtablissementAttaches(suchThat, string.Empty, sortExpression);
		}

		public override UbiTransactable SelectObject(IDictionary keys)
        {
			// Missing InstanceId means no lookup and a null result; a value that is present but
			// not a boxed Guid makes the unboxing below throw.
			if (!keys.Contains("InstanceId"))
			{
			    return null;
			}

			Guid id = (Guid)keys["InstanceId"];
			// The lookup goes through GetDSIJEtablissementAttache, the same call the binding
			// object's SelectObject makes.
			return PaieMainManager.DeclarationDSIJManager.GetDSIJEtablissementAttache(id);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new List<DSIJEtablissementAttacheBindingObject> SelectObjects()
		{
			// The conversion casts element by element; an empty base list becomes an empty typed
			// list, and a foreign element type throws InvalidCastException.
			return base.SelectObjects().ConvertAll(delegate (UbiDataBindingObject item) { return (DSIJEtablissementAttacheBindingObject)item; });
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new DSIJEtablissementAttacheBindingObject Select(IDictionary keys)
		{
			// The intermediate object cast defers the check to run time and lets a null base
			// result through as null.
			return (DSIJEtablissementAttacheBindingObject)(object)base.Select(keys);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new List<DSIJEtablissementAttacheBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
		{
			return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate (UbiDataBindingObject item) { return (DSIJEtablissementAttacheBindingObject)item; });
		}
	}
}
