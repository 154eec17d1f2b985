/*
 * Serves the DSIJ issuer settings, which DeclarationDSIJManager exposes as one instance, to report
 * data sources. SelectSingleton and SelectObject both read that instance directly: the first wraps
 * it in a ParametrageDSIJEmetteurBindingObject, the second returns the model object and ignores
 * the keys it is given. AllObjects, ObjectsSuchThat and the typed list selections defer to the
 * establishment-settings base class and only retype what it returns.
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

	/// <summary>
	/// Binding manager that exposes the single issuer settings object to report data sources. It
	/// inherits from the establishment-settings manager; list queries read the issuer settings only.
	/// </summary>
	public class ParametrageDSIJEmetteurBindingManager : ParametrageDeclarationEtablissementBindingManager
	{
		public ParametrageDSIJEmetteurBindingManager()
			: base()
		{
		}
        
		/// <summary>
		/// Retourne la collection de tous les objets de type ParametrageDSIJEmetteur.
		/// </summary>
		public override UbiCollection AllObjects()
		{
			// Delegates unchanged to the base implementation; no issuer-specific collection is
			// fetched here.
			return base.AllObjects();
		}
		
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public ParametrageDSIJEmetteurBindingObject SelectSingleton()
		{
			AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmetteur instance = this.PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmetteur;
			
			// With no settings instance the method returns null rather than an empty binding
			// object, so callers must handle that case.
			if (instance == null)
			{
				return null;
			}
			else
			{
				// The wrapper is made fresh on each call and attached to the shared settings
				// instance.
				ParametrageDSIJEmetteurBindingObject newObject = new ParametrageDSIJEmetteurBindingObject();
				newObject.SetBusinessObject(instance);
				return newObject;
				
			}
		}
		
		/// <summary>
		/// Retourne le Binding Object associé à l'objet ParametrageDeclarationEtablissement passé en paramètre.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) 
		{
			UbiDataBindingObject obj = new ParametrageDSIJEmetteurBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		
		public override System.Type DataBindingObjectType
		{
			get { return typeof(ParametrageDSIJEmetteurBindingObject); }
		}

		public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
		{
			// Also passes straight to the base; the filter and sort are applied by the inherited
			// implementation.
			return base.ObjectsSuchThat(suchThat, sortExpression);
		}

		public override UbiTransactable SelectObject(IDictionary keys)
        {
			// The keys are never read: any dictionary, even an empty one, gives the same settings
			// instance, or null when none exists.
			return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmetteur;
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new List<ParametrageDSIJEmetteurBindingObject> SelectObjects()
		{
			// The base list holds ParametrageDeclarationEtablissementBindingObject items; each is
			// downcast, and one that is not a ParametrageDSIJEmetteurBindingObject throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(delegate (ParametrageDeclarationEtablissementBindingObject item) { return (ParametrageDSIJEmetteurBindingObject)item; });
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new ParametrageDSIJEmetteurBindingObject Select(IDictionary keys)
		{
			// The cast via object is checked at run time; a null from the base stays null.
			return (ParametrageDSIJEmetteurBindingObject)(object)base.Select(keys);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new List<ParametrageDSIJEmetteurBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
		{
			// This converter takes UbiDataBindingObject items, matching the element type of the
			// base SelectObjectsSuchThat list, whereas SelectObjects converts from the
			// establishment-settings binding type.
			return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate (UbiDataBindingObject item) { return (ParametrageDSIJEmetteurBindingObject)item; });
		}
	}
}
