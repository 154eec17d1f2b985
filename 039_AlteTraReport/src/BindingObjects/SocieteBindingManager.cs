/*
 * Serves the dossier's single company to report binding. Unlike the other managers, it never looks
 * a record up by key: both SelectSingleton and SelectObject read the Societe held by the dossier
 * manager. SelectObjects and Select only cast the base class's generic results to
 * SocieteBindingObject.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
	public class SocieteBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public SocieteBindingManager() : base() {}

		#endregion

		#region Public methods

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public SocieteBindingObject SelectSingleton()
		{
			// There is one company per dossier, read straight from the dossier manager.
			AlteTra.Model.Dossier.ISociete societe = PaieMainManager.DossierManager.Societe;
			// With no company in the dossier, the result is null rather than an empty wrapper.
			if( societe == null )
				return null;
			SocieteBindingObject so = new SocieteBindingObject();
			so.SetBusinessObject(societe);
			return so;
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new SocieteBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		#endregion

		#region Properties

		public override Type DataBindingObjectType
		{
			get { return typeof(SocieteBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Ignores keys entirely: any dictionary, even an empty one, yields the dossier's
			// company, or null when there is none.
			return PaieMainManager.DossierManager.Societe;
		}

		#endregion

	  #region Members

		#region Methods

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<SocieteBindingObject> SelectObjects()
		{
			// Each base element is cast, so an element of another type throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, SocieteBindingObject>(
				delegate(UbiDataBindingObject item)
				{
					return (SocieteBindingObject)item;
				}));
		}

	   
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new SocieteBindingObject Select(IDictionary keys)
		{
		  // Hides the base Select, so only calls through this type receive a SocieteBindingObject.
		  return (SocieteBindingObject)base.Select(keys);
		}

		#endregion

	  #endregion

	}
}
