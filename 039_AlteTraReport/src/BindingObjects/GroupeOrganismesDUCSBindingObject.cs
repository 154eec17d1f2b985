/*
 * Exposes a DUCS organisation group to report data binding. It carries the group's institution
 * code, periodicity and payment mode, localized labels for the two enums, and links to the group's
 * bank record and member organisations. Link properties are rebuilt from the model instance on
 * each read. Each link is given a factory that creates a new child already keyed to this group's
 * InstanceId. The manager wraps, finds and lists groups through the DeclarationDUCS manager by the
 * "InstanceId" Guid.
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
	[UbiDataBindingManagerType(typeof(GroupeOrganismesDUCSBindingManager))]
	[UbiDataBindingFactoryName("IGroupeOrganismesDUCS")]
	public sealed class GroupeOrganismesDUCSBindingObject : TiersBindingObject
	{
		public GroupeOrganismesDUCSBindingObject()
		{
		}
		/// <summary>
		/// Null when no business object is attached, or when the attached object is not a group.
		/// The getters rely on this to return their fallback values.
		/// </summary>
		public AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS GroupeOrganismesDUCSInstance
		{
			get
			{
				return this.Transactable as AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS;
			}
		}
		public string CodeInstitutionDUCS
		{
			get
			{
				// The null-conditional read plus ?? returns "" both when no instance is attached
				// and when the stored code itself is null.
				return GroupeOrganismesDUCSInstance?.CodeInstitutionDUCS ?? "";
			}
			set
			{
				GroupeOrganismesDUCSInstance.CodeInstitutionDUCS = value;
			}
		}
		public AlteTra.Model.DeclarationDUCS.PeriodiciteDUCSEnum Periodicite
		{
			get
			{
				// With no instance attached, this returns the enum's default value, so the label
				// property below shows that default's label instead of raising an error.
				return GroupeOrganismesDUCSInstance!=null?GroupeOrganismesDUCSInstance.Periodicite:default(AlteTra.Model.DeclarationDUCS.PeriodiciteDUCSEnum);
			}
			set
			{
				GroupeOrganismesDUCSInstance.Periodicite = value;
			}
		}
		public string PeriodiciteLocalizedLabel
		{
			get
			{
				// Reads through Periodicite rather than the instance, so it inherits that
				// property's fallback when no instance is attached.
				return UbiCSharpEnum.Domain.GetEnumLabel(Periodicite);
			}
		}
		public AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum ModePaiement
		{
			get
			{
				return GroupeOrganismesDUCSInstance!=null?GroupeOrganismesDUCSInstance.ModePaiement:default(AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum);
			}
			set
			{
				GroupeOrganismesDUCSInstance.ModePaiement = value;
			}
		}
		public string ModePaiementLocalizedLabel
		{
			get
			{
				return UbiCSharpEnum.Domain.GetEnumLabel(ModePaiement);
			}
		}
		/// <summary>
		/// Creates the model bank record first, then sets its foreign key. A record added through
		/// the link property below is therefore already tied to this group.
		/// </summary>
		private GroupeOrganismesDUCSBanqueBindingObject NewGroupeOrganismesDUCSBanque()
		{
			GroupeOrganismesDUCSBanqueBindingObject returnValue =new GroupeOrganismesDUCSBanqueBindingObject();
			returnValue.SetBusinessObject(returnValue.CreateObject());
			returnValue.IdGroupeOrganismesDUCS = this.InstanceId;
			return returnValue;
		}
		public UbiDataBindingLinkProperty<GroupeOrganismesDUCSBanqueBindingObject> GroupeOrganismesDUCSBanque
		{
			get
			{
				// Built afresh on every read. It holds at most the single bank record the model
				// returns for this group.
				UbiDataBindingLinkProperty<GroupeOrganismesDUCSBanqueBindingObject> returnValue = new UbiDataBindingLinkProperty<GroupeOrganismesDUCSBanqueBindingObject>(new UbiDataBindingLinkProperty<GroupeOrganismesDUCSBanqueBindingObject>.NewDataBindingObject(this.NewGroupeOrganismesDUCSBanque));
				AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque src = GroupeOrganismesDUCSInstance!=null?GroupeOrganismesDUCSInstance.GroupeOrganismesDUCSBanque:null;
				if (src != null)
				{
					GroupeOrganismesDUCSBanqueBindingObject item = new GroupeOrganismesDUCSBanqueBindingObject();
					item.SetBusinessObject(src);
					returnValue.Add(item);
				}
				return returnValue;
			}
		}
		/// <summary>
		/// Public factory for the Organismes link. It links the new organisation to this group
		/// through IdGroupeOrganisme, after CreateObject has made the model object.
		/// </summary>
		public OrganismeBindingObject NewOrganismes()
		{
			OrganismeBindingObject returnValue =new OrganismeBindingObject();
			returnValue.SetBusinessObject(returnValue.CreateObject());
			returnValue.IdGroupeOrganisme =  this.InstanceId ;
			return returnValue;
		}
		public UbiDataBindingLinkProperty<OrganismeBindingObject> Organismes
		{
			get
			{
				UbiDataBindingLinkProperty<OrganismeBindingObject> returnValue = new UbiDataBindingLinkProperty<OrganismeBindingObject>(new UbiDataBindingLinkProperty<OrganismeBindingObject>.NewDataBindingObject(this.NewOrganismes));
				// Each model organisation is wrapped in its own new OrganismeBindingObject, in
				// list order. If no instance is attached or the list is null, the link is returned
				// empty.
				UbiList<AlteTra.Model.Dossier.IOrganisme> srcList = GroupeOrganismesDUCSInstance!=null?
				GroupeOrganismesDUCSInstance.Organismes:null;
				if (srcList != null)
					foreach (AlteTra.Model.Dossier.IOrganisme src in srcList)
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
			if (!keys.Contains("InstanceId")) return null;
			System.Guid PK = (System.Guid)keys["InstanceId"];
			// Looks up by primary key through GetGroupeOrganismesDUCSByPK. Key absence and the
			// Guid cast are handled as in IsPrimaryKeyInValues below.
			return PaieMainManager.DeclarationDUCSManager.GetGroupeOrganismesDUCSByPK(PK);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		/// <summary>
		/// The bank binding object's NewGroupeOrganismesDUCS calls this to obtain the model object
		/// that a new wrapper starts with.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateGroupeOrganismesDUCS();
		}
	}
	
	public class GroupeOrganismesDUCSBindingManager : TiersBindingManager
	{
		public GroupeOrganismesDUCSBindingManager()
		{
		}
		/// <summary>
		/// Wraps an already existing model object; nothing is created here.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject returnValue = new GroupeOrganismesDUCSBindingObject();
			returnValue.SetBusinessObject(transactable);
			return returnValue;
		}
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(GroupeOrganismesDUCSBindingObject);
			}
		}
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			System.Guid PK = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetGroupeOrganismesDUCSByPK(PK);
		}
		
		/// <summary>
		/// Both select methods are flagged as default Select data methods, and each casts the base
		/// result to this wrapper type.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<GroupeOrganismesDUCSBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item=>(GroupeOrganismesDUCSBindingObject)item);
		}
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public GroupeOrganismesDUCSBindingObject Select(System.Collections.IDictionary keys)
		{
			return (GroupeOrganismesDUCSBindingObject)base.Select(keys);
		}
	}
}
