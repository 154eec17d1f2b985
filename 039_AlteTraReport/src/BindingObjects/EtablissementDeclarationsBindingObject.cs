/*
 * Binds an IEtablissementDeclarations model object for reports. Scalar properties read and write
 * the model's identifiers and MSA codes. Link properties wrap its contact declarations, DUCS
 * establishment and establishment in their own binding objects. Each link property gets a factory
 * that builds a related binding object backed by a freshly created model object, and only the DUCS
 * factory ties the new child back to this object's InstanceId. The object also loads, key-checks
 * and creates its model through PaieMainManager.DeclarationsManager, the same lookup
 * EtablissementDeclarationsBindingManager uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Serializable, and paired through attributes with EtablissementDeclarationsBindingManager and
	/// with the name of the wrapped model interface.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(AlteTra.Report.BindingObjects.EtablissementDeclarationsBindingManager))]
	[UbiDataBindingFactoryName("IEtablissementDeclarations")]
	public sealed class EtablissementDeclarationsBindingObject : PaieDataBindingObject
	{
		public EtablissementDeclarationsBindingObject() : base()
		{
			
		}

		public global::AlteTra.Model.Declarations.IEtablissementDeclarations EtablissementDeclarationsInstance
		{
			// Uses "as", so a Transactable of another type, or none at all, gives null. Every
			// getter then falls back to its empty value.
			get { return this.Transactable as global::AlteTra.Model.Declarations.IEtablissementDeclarations; }
		}

		public Guid IdEtablissement
		{
			// Guid.Empty stands in for a missing instance.
			get { return this.EtablissementDeclarationsInstance == null ? Guid.Empty : this.EtablissementDeclarationsInstance.IdEtablissement; }
			set
			{
				// Setters dereference the instance without a check, so all of them throw
				// NullReferenceException when no model object is set.
				this.EtablissementDeclarationsInstance.IdEtablissement = value;
			}
		}

		public global::System.Nullable<Guid> IdContactDeclarations
		{
			get
			{
				global::System.Nullable<Guid> Result = (this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.IdContactDeclarations);
				// This is null both when there is no instance and when no contact id is stored.
				return Result.HasValue ? Result : null;
			}
			set
			{
				this.EtablissementDeclarationsInstance.IdContactDeclarations = value;
			}
		}

		public global::System.Nullable<Guid> IdContactDSIJs
		{
			get
			{
				global::System.Nullable<Guid> Result = (this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.IdContactDSIJs);
				return Result.HasValue ? Result : null;
			}
			set
			{
				this.EtablissementDeclarationsInstance.IdContactDSIJs = value;
			}
		}

		public string MSAUniteGestion
		{
			// A null code on an existing instance also reads as "".
			get { return this.EtablissementDeclarationsInstance == null ? "" : this.EtablissementDeclarationsInstance.MSAUniteGestion ?? ""; }

			set
			{
				this.EtablissementDeclarationsInstance.MSAUniteGestion = value;
			}
		}

		public global::System.Nullable<Guid> IdContactDADSUs
		{
			get
			{
				global::System.Nullable<Guid> Result = (this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.IdContactDADSUs);
				return Result.HasValue ? Result : null;
			}
			set
			{
				this.EtablissementDeclarationsInstance.IdContactDADSUs = value;
			}
		}

		public global::System.Nullable<Guid> IdContactDUCSs
		{
			get
			{
				global::System.Nullable<Guid> Result = (this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.IdContactDUCSs);
				return Result.HasValue ? Result : null;
			}
			set
			{
				this.EtablissementDeclarationsInstance.IdContactDUCSs = value;
			}
		}

		public string MSACodeActiviteProfessionnelle
		{
			get { return this.EtablissementDeclarationsInstance == null ? "" : this.EtablissementDeclarationsInstance.MSACodeActiviteProfessionnelle ?? ""; }

			set
			{
				this.EtablissementDeclarationsInstance.MSACodeActiviteProfessionnelle = value;
			}
		}

 		/// <summary>
 		/// Factory handed to the ContactDeclarations link property. It builds a wrapper around
 		/// whatever ContactDeclarationBindingObject.CreateObject returns and sets no reference back
 		/// to this object.
 		/// </summary>
 		private global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject NewContactDeclarations()
 		{
			ContactDeclarationBindingObject Result = new ContactDeclarationBindingObject();
			Result.SetBusinessObject(Result.CreateObject());
			return Result;
 		}
		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> ContactDeclarations
		{
			get
			{
			    // Each read builds a fresh collection with the factory attached. It holds the
			    // current contact wrapper, or nothing when there is no instance or no contact.
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> (NewContactDeclarations);
			    global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject bindingObject;
			    // The linked contact is read from the navigation property, independently of the
			    // IdContactDeclarations value above.
			    global::AlteTra.Model.Declarations.IContactDeclaration contactdeclarationsInstance = this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.ContactDeclarations;
			    if(contactdeclarationsInstance != null)
			    {
			    	bindingObject = new ContactDeclarationBindingObject();
			    	bindingObject.SetBusinessObject(contactdeclarationsInstance);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

 		/// <summary>
 		/// Unlike the contact factories, this one assigns IdEtablissementDeclarations from this
 		/// object's InstanceId once the new business object is set, so the created DUCS object
 		/// points back here.
 		/// </summary>
 		private global::AlteTra.Report.BindingObjects.EtablissementDUCSBindingObject NewEtablissementDUCS()
 		{
			EtablissementDUCSBindingObject Result = new EtablissementDUCSBindingObject();
			Result.SetBusinessObject(Result.CreateObject());
			Result.IdEtablissementDeclarations = this.InstanceId;
			return Result;
 		}
		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.EtablissementDUCSBindingObject> EtablissementDUCS
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.EtablissementDUCSBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.EtablissementDUCSBindingObject> (NewEtablissementDUCS);
			    global::AlteTra.Report.BindingObjects.EtablissementDUCSBindingObject bindingObject;
			    // The DUCS model type comes from the DeclarationDUCS namespace, not Declarations.
			    global::AlteTra.Model.DeclarationDUCS.IEtablissementDUCS etablissementDUCSInstance = this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.EtablissementDUCS;
			    if(etablissementDUCSInstance != null)
			    {
			    	bindingObject = new EtablissementDUCSBindingObject();
			    	bindingObject.SetBusinessObject(etablissementDUCSInstance);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

 		/// <summary>
 		/// Same as NewContactDeclarations; the contact roles share ContactDeclarationBindingObject
 		/// as their wrapper type.
 		/// </summary>
 		private global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject NewContactDADSUs()
 		{
			ContactDeclarationBindingObject Result = new ContactDeclarationBindingObject();
			Result.SetBusinessObject(Result.CreateObject());
			return Result;
 		}
		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> ContactDADSUs
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> (NewContactDADSUs);
			    global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject bindingObject;
			    // The local keeps the name contactdeclarationsInstance but reads the ContactDADSUs
			    // navigation.
			    global::AlteTra.Model.Declarations.IContactDeclaration contactdeclarationsInstance = this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.ContactDADSUs;
			    if(contactdeclarationsInstance != null)
			    {
			    	bindingObject = new ContactDeclarationBindingObject();
			    	bindingObject.SetBusinessObject(contactdeclarationsInstance);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

 		/// <summary>
 		/// Contact factory for the ContactDSIJs link; it sets no back-reference.
 		/// </summary>
 		private global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject NewContactDSIJs()
 		{
			ContactDeclarationBindingObject Result = new ContactDeclarationBindingObject();
			Result.SetBusinessObject(Result.CreateObject());
			return Result;
 		}
		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> ContactDSIJs
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> (NewContactDSIJs);
			    global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject bindingObject;
			    // Reads ContactDSIJs; the collection is empty when either this object's instance
			    // or the contact is missing.
			    global::AlteTra.Model.Declarations.IContactDeclaration contactdeclarationsInstance = this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.ContactDSIJs;
			    if(contactdeclarationsInstance != null)
			    {
			    	bindingObject = new ContactDeclarationBindingObject();
			    	bindingObject.SetBusinessObject(contactdeclarationsInstance);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

 		/// <summary>
 		/// Contact factory for the ContactDUCSs link; it sets no back-reference.
 		/// </summary>
 		private global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject NewContactDUCSs()
 		{
			ContactDeclarationBindingObject Result = new ContactDeclarationBindingObject();
			Result.SetBusinessObject(Result.CreateObject());
			return Result;
 		}
		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> ContactDUCSs
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject> (NewContactDUCSs);
			    global::AlteTra.Report.BindingObjects.ContactDeclarationBindingObject bindingObject;
			    global::AlteTra.Model.Declarations.IContactDeclaration contactdeclarationsInstance = this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.ContactDUCSs;
			    if(contactdeclarationsInstance != null)
			    {
			    	bindingObject = new ContactDeclarationBindingObject();
			    	bindingObject.SetBusinessObject(contactdeclarationsInstance);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

 		/// <summary>
 		/// Establishment factory; like the contact factories it does not link the new object to
 		/// this one.
 		/// </summary>
 		private global::AlteTra.Report.BindingObjects.EtablissementBindingObject NewEtablissement()
 		{
			EtablissementBindingObject Result = new EtablissementBindingObject();
			Result.SetBusinessObject(Result.CreateObject());
			return Result;
 		}
		public global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.EtablissementBindingObject> Etablissement
		{
			get
			{
			    global::Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.EtablissementBindingObject> Result = new Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<global::AlteTra.Report.BindingObjects.EtablissementBindingObject> (NewEtablissement);
			    global::AlteTra.Report.BindingObjects.EtablissementBindingObject bindingObject;
			    // The establishment model comes from the Dossier namespace.
			    global::AlteTra.Model.Dossier.IEtablissement etablissementInstance = this.EtablissementDeclarationsInstance == null ? null: this.EtablissementDeclarationsInstance.Etablissement;
			    if(etablissementInstance != null)
			    {
			    	bindingObject = new EtablissementBindingObject();
			    	bindingObject.SetBusinessObject(etablissementInstance);
			    	Result.Add(bindingObject);
			    }
			    return Result;
			}
		}

		/// <summary>
		/// Same lookup as the manager's SelectObject: null when the key is absent, and the value
		/// must be a boxed Guid.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationsManager.GetEtablissementDeclarations(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuits, so the cast runs only when the key exists. A map whose
			// InstanceId equals this.InstanceId gives true, an empty map gives false, and a
			// non-Guid value throws.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			// Model creation is left to the declarations manager. The link factories above call
			// the CreateObject of their own binding types instead.
			return PaieMainManager.DeclarationsManager.CreateEtablissementDeclarations();
		}
	}
}
