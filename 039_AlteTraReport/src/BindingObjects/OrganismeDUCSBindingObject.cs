/*
 * Exposes the DUCS settings of one organisation to report binding. It covers periodicity and
 * payment mode with their localized labels, the organisation key, two flags, and a link to the
 * organisation itself. Getters fall back to default values when no model object is attached, while
 * setters write straight to the instance. The manager wraps loaded model objects and selects them
 * by the "InstanceId" Guid through the DeclarationDUCS manager, the same lookup the binding object
 * performs.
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
	[UbiDataBindingManagerType(typeof(OrganismeDUCSBindingManager))]
	[UbiDataBindingFactoryName("IOrganismeDUCS")]
	public sealed class OrganismeDUCSBindingObject : PaieDataBindingObject
	{
		public OrganismeDUCSBindingObject()
		{
		}
		/// <summary>
		/// Null when nothing is attached or when the attached object is not an IOrganismeDUCS.
		/// Every getter below checks this before reading.
		/// </summary>
		public AlteTra.Model.DeclarationDUCS.IOrganismeDUCS OrganismeDUCSInstance
		{
			get
			{
				return this.Transactable as AlteTra.Model.DeclarationDUCS.IOrganismeDUCS;
			}
		}
		public AlteTra.Model.DeclarationDUCS.PeriodiciteDUCSEnum Periodicite
		{
			get
			{
				// Returns the enum's default value when no instance is attached; the localized
				// label then describes that default.
				return OrganismeDUCSInstance!=null?OrganismeDUCSInstance.Periodicite:default(AlteTra.Model.DeclarationDUCS.PeriodiciteDUCSEnum);
			}
			set
			{
				OrganismeDUCSInstance.Periodicite = value;
			}
		}
		public string PeriodiciteLocalizedLabel
		{
			get
			{
				// Goes through Periodicite, so a missing instance still yields a label, namely the
				// label of the default value.
				return UbiCSharpEnum.Domain.GetEnumLabel(Periodicite);
			}
		}
		public AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum ModePaiement
		{
			get
			{
				return OrganismeDUCSInstance!=null?OrganismeDUCSInstance.ModePaiement:default(AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum);
			}
			set
			{
				OrganismeDUCSInstance.ModePaiement = value;
			}
		}
		public string ModePaiementLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(ModePaiement);
			}
		}
		public System.Guid IdOrganisme
		{
			get
			{
				// Guid.Empty stands for "no instance attached"; the setter, by contrast, needs an
				// attached instance.
				return OrganismeDUCSInstance!=null?OrganismeDUCSInstance.IdOrganisme:System.Guid.Empty;
			}
			set
			{
				OrganismeDUCSInstance.IdOrganisme = value;
			}
		}
		public bool NonDeclare
		{
			get
			{
				// Both flags read as false when no instance is attached, so from these getters
				// alone a missing record looks the same as an unset flag.
				return OrganismeDUCSInstance!=null?OrganismeDUCSInstance.NonDeclare:false;
			}
			set
			{
				OrganismeDUCSInstance.NonDeclare = value;
			}
		}
		public bool Inactif
		{
			get
			{
				return OrganismeDUCSInstance!=null?OrganismeDUCSInstance.Inactif:false;
			}
			set
			{
				OrganismeDUCSInstance.Inactif = value;
			}
		}
		/// <summary>
		/// Factory for the Organisme link. The new organisation is created through its own binding
		/// object's CreateObject.
		/// </summary>
		private OrganismeBindingObject NewOrganisme()
		{
			OrganismeBindingObject returnValue =new OrganismeBindingObject();
			returnValue.SetBusinessObject(returnValue.CreateObject());
			return returnValue;
		}
		public UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
		{
			get
			{
				// Rebuilt on each read. It holds zero or one wrapper, for the organisation the
				// model returns.
				UbiDataBindingLinkProperty<OrganismeBindingObject> returnValue = new UbiDataBindingLinkProperty<OrganismeBindingObject>(new UbiDataBindingLinkProperty<OrganismeBindingObject>.NewDataBindingObject(this.NewOrganisme));
				AlteTra.Model.Dossier.IOrganisme src = OrganismeDUCSInstance!=null?OrganismeDUCSInstance.Organisme:null;
				if (src != null)
				{
					OrganismeBindingObject item = new OrganismeBindingObject();
					item.SetBusinessObject(src);
					returnValue.Add(item);
				}
				return returnValue;
			}
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A missing "InstanceId" key gives null. A present key must hold a Guid, which
			// GetOrganismeDUCSByPK resolves.
			if (!keys.Contains("InstanceId")) return null;
			System.Guid PK = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetOrganismeDUCSByPK(PK);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		/// <summary>
		/// Creates the model object through the DeclarationDUCS manager; the new wrapper's fields
		/// then write to it.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateOrganismeDUCS();
		}
	}
	
	public class OrganismeDUCSBindingManager : PaieDataBindingManager
	{
		public OrganismeDUCSBindingManager()
		{
		}
		/// <summary>
		/// Wraps an existing model object; no new record is created.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject returnValue = new OrganismeDUCSBindingObject();
			returnValue.SetBusinessObject(transactable);
			return returnValue;
		}
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(OrganismeDUCSBindingObject);
			}
		}
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			System.Guid PK = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetOrganismeDUCSByPK(PK);
		}
		
		/// <summary>
		/// Casts the base results to this wrapper type; the methods are flagged as default Select
		/// data methods.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<OrganismeDUCSBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item=>(OrganismeDUCSBindingObject)item);
		}
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public OrganismeDUCSBindingObject Select(System.Collections.IDictionary keys)
		{
			return (OrganismeDUCSBindingObject)base.Select(keys);
		}
	}
}
