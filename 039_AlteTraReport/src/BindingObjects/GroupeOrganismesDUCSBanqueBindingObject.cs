/*
 * Exposes the bank record attached to a DUCS organisation group to report data binding. The
 * binding object reads and writes fields through the wrapped model instance, and the manager
 * wraps, looks up and lists such records. Both types find a record the same way: by the
 * "InstanceId" Guid, through the DeclarationDUCS manager. A lookup therefore resolves to the same
 * record whichever of the two performs it.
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


	/// <summary>
	/// The attributes pair this wrapper with GroupeOrganismesDUCSBanqueBindingManager and with the
	/// name "IGroupeOrganismesDUCSBanque".
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(GroupeOrganismesDUCSBanqueBindingManager))]
	[UbiDataBindingFactoryName("IGroupeOrganismesDUCSBanque")]
	public sealed class GroupeOrganismesDUCSBanqueBindingObject : BanqueBindingObject
	{
		public GroupeOrganismesDUCSBanqueBindingObject()
		{
		}
		/// <summary>
		/// Typed view of the attached business object. It is null when none is attached, or when
		/// the attached object does not implement the bank interface; the getters below test for
		/// that null.
		/// </summary>
		public AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque GroupeOrganismesDUCSBanqueInstance
		{
			get
			{
				return this.Transactable as AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque;
			}
		}
		public System.Guid IdGroupeOrganismesDUCS
		{
			get
			{
				// Falls back to Guid.Empty when no instance is attached, so a bound report reads
				// an empty key instead of failing.
				return GroupeOrganismesDUCSBanqueInstance!=null?GroupeOrganismesDUCSBanqueInstance.IdGroupeOrganismesDUCS:System.Guid.Empty;
			}
			set
			{
				// Unlike the getter, the setter needs an instance to be attached.
				GroupeOrganismesDUCSBanqueInstance.IdGroupeOrganismesDUCS = value;
			}
		}
		/// <summary>
		/// Builds a new group wrapper around a freshly created model object. It is handed to the
		/// link property below as the way that link makes new items.
		/// </summary>
		private GroupeOrganismesDUCSBindingObject NewGroupeOrganismesDUCS()
		{
			GroupeOrganismesDUCSBindingObject returnValue =new GroupeOrganismesDUCSBindingObject();
			returnValue.SetBusinessObject(returnValue.CreateObject());
			return returnValue;
		}
		public UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject> GroupeOrganismesDUCS
		{
			get
			{
				// Built afresh on every read. It holds zero or one wrapper: the parent group is
				// added only when the model returns one.
				UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject> returnValue = new UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject>(new UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject>.NewDataBindingObject(this.NewGroupeOrganismesDUCS));
				AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS src = GroupeOrganismesDUCSBanqueInstance!=null?GroupeOrganismesDUCSBanqueInstance.GroupeOrganismesDUCS:null;
				if (src != null)
				{
					GroupeOrganismesDUCSBindingObject item = new GroupeOrganismesDUCSBindingObject();
					item.SetBusinessObject(src);
					returnValue.Add(item);
				}
				return returnValue;
			}
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Without an "InstanceId" entry there is nothing to look up, so null is returned. When
			// the entry is present, its value must be a boxed Guid or the cast throws.
			if (!keys.Contains("InstanceId")) return null;
			System.Guid PK = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetGroupeOrganismesDUCSBanque(PK);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuits, so the Guid cast runs only when the key exists. Equality with
			// this object's InstanceId decides the match.
			return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
		}
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateGroupeOrganismesDUCSBanque();
		}
	}
	
	public class GroupeOrganismesDUCSBanqueBindingManager : BanqueBindingManager
	{
		public GroupeOrganismesDUCSBanqueBindingManager()
		{
		}
		/// <summary>
		/// Wraps an existing model object without creating one, unlike NewGroupeOrganismesDUCS,
		/// which first calls CreateObject.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject returnValue = new GroupeOrganismesDUCSBanqueBindingObject();
			returnValue.SetBusinessObject(transactable);
			return returnValue;
		}
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(GroupeOrganismesDUCSBanqueBindingObject);
			}
		}
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			System.Guid PK = (System.Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDUCSManager.GetGroupeOrganismesDUCSBanque(PK);
		}
		
		/// <summary>
		/// Narrows the base list to this wrapper type; an element of any other type would throw
		/// InvalidCastException.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<GroupeOrganismesDUCSBanqueBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item=>(GroupeOrganismesDUCSBanqueBindingObject)item);
		}
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public GroupeOrganismesDUCSBanqueBindingObject Select(System.Collections.IDictionary keys)
		{
			return (GroupeOrganismesDUCSBanqueBindingObject)base.Select(keys);
		}
	}
}
