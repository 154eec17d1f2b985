/*
 * Exposes the single DUCS drafting settings record to report binding. Lookups ignore any key and
 * return the one record held by the DeclarationDUCS manager. As a result, the binding object, the
 * manager's SelectObject and SelectSingleton all resolve to that same record. New records come
 * from the manager's CreateParametrageDUCSRedacteur.
 */
namespace AlteTra.Report.BindingObjects
{
using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Collections;using System;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using System.Collections;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Domains;
using System.ComponentModel;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Types;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using System.Diagnostics.CodeAnalysis;


	[Serializable]
	[UbiDataBindingManagerType(typeof(ParametrageDUCSRedacteurBindingManager))]
	[UbiDataBindingFactoryName("IParametrageDUCSRedacteur")]
	public sealed class ParametrageDUCSRedacteurBindingObject : ParametrageDeclarationEtablissementBindingObject
	{
		public ParametrageDUCSRedacteurBindingObject()
		{
		}
		/// <summary>
		/// Null when nothing is attached or when the attached object is not an
		/// IParametrageDUCSRedacteur.
		/// </summary>
		public AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur ParametrageDUCSRedacteurInstance
		{
			get
			{
				return this.Transactable as AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur;
			}
		}
	

		/// <summary>
		/// The keys are never read. Whatever is passed, including an empty dictionary, the shared
		/// record is returned.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			return PaieMainManager.DeclarationDUCSManager.ParametrageDUCSRedacteur;
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Still matches on "InstanceId", so a values dictionary must carry the singleton's
			// Guid to count as this object.
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateParametrageDUCSRedacteur();
		}
	}
	
	public class ParametrageDUCSRedacteurBindingManager : ParametrageDeclarationEtablissementBindingManager
	{
		public ParametrageDUCSRedacteurBindingManager()
		{
		}
	

		/// <summary>
		/// Fetches the shared record and wraps it, giving data sources a single-object select that
		/// takes no keys.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public  ParametrageDUCSRedacteurBindingObject SelectSingleton()
		{
			AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur obj = PaieMainManager.DeclarationDUCSManager.ParametrageDUCSRedacteur;
			// Returns null rather than an empty wrapper when the manager holds no record, so
			// callers must check for null.
			if (obj == null) return null;
			ParametrageDUCSRedacteurBindingObject returnValue = new ParametrageDUCSRedacteurBindingObject();
			returnValue.SetBusinessObject(obj);
			return returnValue;
		}

		/// <summary>
		/// Wraps a given model object, which need not be the shared record.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject returnValue = new ParametrageDUCSRedacteurBindingObject();
			returnValue.SetBusinessObject(transactable);
			return returnValue;
		}
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(ParametrageDUCSRedacteurBindingObject);
			}
		}
		

		/// <summary>
		/// Like the binding object's override, this ignores the keys and returns the shared record.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			return PaieMainManager.DeclarationDUCSManager.ParametrageDUCSRedacteur;
		}
		
		/// <summary>
		/// Casts the base results to this wrapper type; an element of any other type throws
		/// InvalidCastException.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<ParametrageDUCSRedacteurBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item=>(ParametrageDUCSRedacteurBindingObject)item);
		}
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public ParametrageDUCSRedacteurBindingObject Select(System.Collections.IDictionary keys)
		{
			return (ParametrageDUCSRedacteurBindingObject)base.Select(keys);
		}
	}
}
