/*
 * Wraps a consent business object so data-bound UI controls can read and write it, and pairs it
 * with a manager that looks consents up by id. Every property goes through ConsentementInstance,
 * the bound Transactable cast to IConsentement. Getters fall back to empty, false, zero or null
 * when nothing of that type is bound, while setters write straight to the instance and so need one
 * bound first. Lookups by key and creation of new consents both go through
 * PaieOrchestraMainManager.AdministrationManager, and the linked user is exposed as a link
 * property that is rebuilt on every read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding ;

using AlteTra.Orchestra.Model ;
using AlteTra.Orchestra.Model.Administration;

namespace DeclarationsSociales.Objects
{
	#region Class ConsentementBindingObject

	/// <summary>
	/// Generated class
	/// </summary>
	[Serializable]

	[UbiDataBindingManagerTypeAttribute(typeof(ConsentementBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IConsentement")]
	public sealed class ConsentementBindingObject : PaieOrchestraDataBindingObject
	{
		

		public ConsentementBindingObject() : base()
		{
		}

		/// <summary>
		/// Null when nothing is bound or when the bound object is not an IConsentement, because the
		/// as cast yields null instead of throwing; the null-safe getters below depend on this.
		/// </summary>
		public AlteTra.Orchestra.Model.Administration.IConsentement ConsentementInstance
		{
			get
			{
				return this.Transactable as AlteTra.Orchestra.Model.Administration.IConsentement;
			}
		}
	
		public string VersionAcceptee
		{
			get
			{
                return ConsentementInstance?.VersionAcceptee ?? "";
            }
			set
			{
				ConsentementInstance.VersionAcceptee = value;
			}
		}
		public Nullable<System.DateTime> DateConsentement
		{
			get
			{
                // Returns null without calling the UbiDate converter when nothing is bound;
                // otherwise the stored value is converted to a nullable framework DateTime, and
                // the setter converts back the same way.
                if (ConsentementInstance == null)
                {
                    return null;
                }
                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(ConsentementInstance.DateConsentement);
            }
			set
			{
				ConsentementInstance.DateConsentement = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
			}
		}
		public Guid IdUtilisateur
		{
			get
			{
                return ConsentementInstance?.IdUtilisateur ?? Guid.Empty;
            }
			set
			{
				ConsentementInstance.IdUtilisateur = value;
			}
		}
		public AlteTra.Orchestra.Model.Administration.TypeConsentement TypeConsentement
		{
			get
			{
                // The literal 0 converts implicitly to any enum, so an unbound object reports the
                // enum's zero value rather than null.
                return ConsentementInstance?.TypeConsentement ?? 0;
            }
			set
			{
				ConsentementInstance.TypeConsentement = value;
			}
		}
	
		public string TypeConsentementLocalizedLabel
		{
			get
			{
				// The label is looked up from the current value, so with nothing bound it is the
				// label of the zero value.
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeConsentement);
			}
		}

		public bool Accepte
		{
			get
			{
                return ConsentementInstance?.Accepte ?? false;
            }
			set
			{
				ConsentementInstance.Accepte = value;
			}
		}
		/// <summary>
		/// Factory handed to the link property for new items: UtilisateurBindingObject.CreateObject
		/// calls AdministrationManager.CreateUtilisateur, and the result is bound to the wrapper
		/// before it is returned.
		/// </summary>
		private UtilisateurBindingObject NewUtilisateur()
		{
			UtilisateurBindingObject dataBindingObject = new UtilisateurBindingObject() ;
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject()) ;
			return dataBindingObject ;
		}
	
		public UbiDataBindingLinkProperty< UtilisateurBindingObject > Utilisateur
		{
			get
			{
				// A new link property and a new wrapper are built on every read, so the property
				// holds no item when no user is linked and exactly one otherwise, and each read
				// returns a distinct instance.
				UbiDataBindingLinkProperty< UtilisateurBindingObject > prop = new UbiDataBindingLinkProperty< UtilisateurBindingObject >(new UbiDataBindingLinkProperty<UtilisateurBindingObject>.NewDataBindingObject(NewUtilisateur)) ;
				AlteTra.Orchestra.Model.Administration.IUtilisateur businessObject = this.ConsentementInstance?.Utilisateur ;
				if (businessObject != null)
				{
					UtilisateurBindingObject dataBindingObject = new UtilisateurBindingObject() ;
					dataBindingObject.SetBusinessObject(businessObject) ;
					prop.Add(dataBindingObject) ;
				}
				return prop;
			}
		}
	
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// Only the InstanceId key is used and any other key is ignored; without it the result
			// is null, and its value must be a boxed Guid or the cast throws InvalidCastException.
			if (keys.Contains("InstanceId"))
			{
				Guid id = (Guid)keys["InstanceId"] ;
				return (PaieOrchestraMainManager.AdministrationManager.GetConsentement(id)) ;
			}
			else
			{
				return null ;
			}
		}

		

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuits, so a missing key returns false before the cast runs; a
			// dictionary holding this object's own InstanceId returns true, and any other Guid
			// returns false.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId ;
		}
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return (PaieOrchestraMainManager.AdministrationManager.CreateConsentement()) ;
		}

	}

	#endregion Class ConsentementBindingObject

	#region Class ConsentementBindingManager

	/// <summary>
	/// Generated class
	/// </summary>
	public class ConsentementBindingManager : PaieOrchestraDataBindingManager
	{
		public ConsentementBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			DeclarationsSociales.Objects.ConsentementBindingObject bindingObject = new DeclarationsSociales.Objects.ConsentementBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
	
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(ConsentementBindingObject);
			}
		}

		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (keys.Contains("InstanceId"))
			{
				Guid id = (Guid)keys["InstanceId"] ;
				return (PaieOrchestraMainManager.AdministrationManager.GetConsentement(id)) ;
			}
			else
			{
				return null ;
			}
		}

		/// <summary>
		/// Flagged as a default select method for designer-built data sources; each item of the
		/// base list is cast, so an item of another type would throw InvalidCastException.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DeclarationsSociales.Objects.ConsentementBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (DeclarationsSociales.Objects.ConsentementBindingObject)item);
		}

		/// <summary>
		/// Hides the base Select only to narrow its return type; a null result from the base passes
		/// through the cast as null.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new DeclarationsSociales.Objects.ConsentementBindingObject Select(IDictionary keys)
		{
			return (DeclarationsSociales.Objects.ConsentementBindingObject)base.Select(keys);
		}
		
	}

	#endregion Class ConsentementBindingManager
}
