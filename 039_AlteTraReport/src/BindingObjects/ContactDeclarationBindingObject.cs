/*
 * Exposes a declaration contact to report data binding as a person wrapper extended with
 * declaration fields, its linked establishments and the association rows behind them. Getters
 * tolerate a missing business object with fixed defaults, setters require one, and contacts are
 * loaded and created through the declarations manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(ContactDeclarationBindingManager))]
	[UbiDataBindingFactoryName("IContactDeclaration")]
	public sealed class ContactDeclarationBindingObject : PersonneBindingObject
	{
		public ContactDeclarationBindingObject() {}

		public IContactDeclaration ContactDeclarationInstance
		{ get {return Transactable as IContactDeclaration;}}
		public string QualiteDadsu
		{
			get {return ContactDeclarationInstance?.QualiteDadsu ?? "";}
			set {ContactDeclarationInstance.QualiteDadsu = value;}
		}
		public string DomaineIntervention
		{
			get {return ContactDeclarationInstance?.DomaineIntervention ?? "";}
			set {ContactDeclarationInstance.DomaineIntervention = value;}
		}
		public bool ToutEtablissement
		{
			// With no business object this reads true, whereas ToutTypeContactDeclare below reads
			// false, so an empty wrapper does not report both flags the same way.
			get {return ContactDeclarationInstance != null ? ContactDeclarationInstance.ToutEtablissement : true;}
			set {ContactDeclarationInstance.ToutEtablissement = value;}
		}
		public string TypesContactDeclare
		{
			get {return ContactDeclarationInstance?.TypesContactDeclare ?? "";}
			set {ContactDeclarationInstance.TypesContactDeclare = value;}
		}
		public bool ToutTypeContactDeclare
		{
			get {return ContactDeclarationInstance != null ? ContactDeclarationInstance.ToutTypeContactDeclare : false;}
			set {ContactDeclarationInstance.ToutTypeContactDeclare = value;}
		}
		public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissements
		{
			get
			{
				// Rebuilt on every read from the contact's Etablissements; empty when no contact
				// or no list is attached.
				var biObjs = new UbiDataBindingLinkProperty<EtablissementBindingObject>();
				IList<IEtablissement> associations = ContactDeclarationInstance != null ? ContactDeclarationInstance.Etablissements : null;
				if (associations != null)
				{
					foreach (IEtablissement transObj in associations)
					{
						var biObj = new EtablissementBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}


		/// <summary>
		/// Factory for the association list below: creates a new link through the association
		/// wrapper's CreateObject and records this contact's InstanceId as
		/// SourceContactDeclarationInstanceId.
		/// </summary>
		public AssociationContactDeclarationEtablissementBindingObject NewAssociationContactDeclarationEtablissement()
		{
			var biObj = new AssociationContactDeclarationEtablissementBindingObject();
			biObj.SetBusinessObject(biObj.CreateObject());
			biObj.SourceContactDeclarationInstanceId = InstanceId;
			return biObj;
		}

		public UbiDataBindingLinkProperty<AssociationContactDeclarationEtablissementBindingObject> AssociationContactDeclarationEtablissement
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<AssociationContactDeclarationEtablissementBindingObject>(new UbiDataBindingLinkProperty<AssociationContactDeclarationEtablissementBindingObject>.NewDataBindingObject(NewAssociationContactDeclarationEtablissement));
				IList<IAssociationContactDeclarationEtablissement> associations = ContactDeclarationInstance != null ? ContactDeclarationInstance.AssociationContactDeclarationEtablissement : null;
				if (associations != null)
				{
					foreach (IAssociationContactDeclarationEtablissement transObj in associations)
					{
						var biObj = new AssociationContactDeclarationEtablissementBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}

		/// <summary>
		/// Returns null without an InstanceId key; otherwise the value must be a Guid, and the
		/// contact is fetched through GetContactDeclaration.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
                return null;
			}
			Guid key = (Guid)keys["InstanceId"];

			return  PaieMainManager.DeclarationsManager.GetContactDeclaration(key);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}
		/// <summary>
		/// Creates the underlying contact through the declarations manager, which is what a caller
		/// gets when it uses CreateObject on this wrapper, as the association factories do with
		/// theirs.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			return  PaieMainManager.DeclarationsManager.CreateContactDeclaration();
		}
	}
}
