/*
 * Exposes a user business object to data-bound UI through scalar properties for identity, contact
 * details, password state and access flags, and through link properties for its roles,
 * associations, client, messages and consents. All reads go through UtilisateurInstance, the bound
 * Transactable cast to IUtilisateur, and fall back to empty, false, zero or null when nothing of
 * that type is bound; setters write to the instance and need one bound. Each collection property
 * wraps every business item in a new binding object on every read. The public New... factories
 * create a child and set its key to this user's InstanceId, and the manager looks users up by
 * InstanceId through AdministrationManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding ;

using AlteTra.Orchestra.Model ;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra;
using DeclarationsSocialesProtocolGenerated;

namespace DeclarationsSociales.Objects
{
	#region Class UtilisateurBindingObject

	/// <summary>
	/// Generated class
	/// </summary>
	[Serializable]

	[UbiDataBindingManagerTypeAttribute(typeof(UtilisateurBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IUtilisateur")]
	public sealed class UtilisateurBindingObject : PaieOrchestraDataBindingObject
	{
		

		public UtilisateurBindingObject() : base()
		{
		}

		/// <summary>
		/// Joins Nom and Prenom with one space: Nom "A" and Prenom "B" give "A B"; a null part
		/// concatenates as empty, so a missing Nom gives " B", and an unbound object gives "".
		/// </summary>
		public string NomPrenom
		{
			get
			{
                if (UtilisateurInstance == null)
                {
                    return ("");
                }
                return (UtilisateurInstance.Nom + " " + UtilisateurInstance.Prenom);
			}
		}
		/// <summary>
		/// Null when nothing is bound or when the bound object is not an IUtilisateur; the getters
		/// check this before they read any field.
		/// </summary>
		public AlteTra.Orchestra.Model.Administration.IUtilisateur UtilisateurInstance
		{
			get
			{
				return this.Transactable as AlteTra.Orchestra.Model.Administration.IUtilisateur;
			}
		}
	
		public string Code
		{
			get
			{
                return UtilisateurInstance?.Code ?? "";
            }
			set
			{
				UtilisateurInstance.Code = value;
			}
		}
		public string Nom
		{
			get
			{
                return UtilisateurInstance?.Nom ?? "";
            }
			set
			{
				UtilisateurInstance.Nom = value;
			}
		}
		public string Prenom
		{
			get
			{
                return UtilisateurInstance?.Prenom ?? "";
            }
			set
			{
				UtilisateurInstance.Prenom = value;
			}
		}
		public string MotPasse
		{
			get
			{
                return UtilisateurInstance?.MotPasse ?? "";
            }
			set
			{
				UtilisateurInstance.MotPasse = value;
			}
		}
		public AlteTra.Orchestra.Model.Administration.TypeUtilisateur TypeUtilisateur
		{
			get
			{
                // The literal 0 converts to the enum, so an unbound object reports the zero
                // member; Civilite and TypeClient below follow the same rule.
                return UtilisateurInstance?.TypeUtilisateur ?? 0;
            }
			set
			{
				UtilisateurInstance.TypeUtilisateur = value;
			}
		}
	
		public string TypeUtilisateurLocalizedLabel
		{
			get
			{
				// The label is looked up from the current value, so an unbound object gets the
				// label of the zero member.
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeUtilisateur);
			}
		}

		public string Theme
		{
			get
			{
                return UtilisateurInstance?.Theme ?? "";
            }
			set
			{
				UtilisateurInstance.Theme = value;
			}
		}
		/// <summary>
		/// Read-only, since it has no setter; the client link can still be changed through
		/// IdClientPaie, which has a setter.
		/// </summary>
		public string CodeClientPaie
		{
			get
			{
                return UtilisateurInstance?.CodeClientPaie ?? "";
            }
		}
		public AlteTra.Orchestra.Model.Administration.TypeCivilite Civilite
		{
			get
			{
                return UtilisateurInstance?.Civilite ?? 0;
            }
			set
			{
				UtilisateurInstance.Civilite = value;
			}
		}
	
		public string CiviliteLocalizedLabel
		{
			get
			{
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Civilite);
			}
		}

		public string Telephone
		{
			get
			{
                return UtilisateurInstance?.Telephone ?? "";
            }
			set
			{
				UtilisateurInstance.Telephone = value;
			}
		}
		public string Email
		{
			get
			{
                return UtilisateurInstance?.Email ?? "";
            }
			set
			{
				UtilisateurInstance.Email = value;
			}
		}
		public Nullable<System.Guid> IdClientPaie
		{
			get
			{
                // Null both when nothing is bound and when the user has no client id stored.
                return UtilisateurInstance?.IdClientPaie;
            }
			set
			{
				UtilisateurInstance.IdClientPaie = value;
			}
		}
		public Nullable<System.DateTime> DateDerniereConnexion
		{
			get
			{
                // Returns null without calling the UbiDate converter when nothing is bound; the
                // setter converts a nullable DateTime back through the same helper.
                if (UtilisateurInstance == null)
                {
                    return null;
                }
                return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(UtilisateurInstance.DateDerniereConnexion);
            }
			set
			{
				UtilisateurInstance.DateDerniereConnexion = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
			}
		}
		public Nullable<System.Int64> IDProduitIsisInscription
		{
			get
			{
                // A null stored value and an unbound object both read as null.
                return UtilisateurInstance?.IDProduitIsisInscription;
            }
			set
			{
				UtilisateurInstance.IDProduitIsisInscription = value;
			}
		}
		public System.Boolean Suspendu
		{
			get
			{
                return UtilisateurInstance?.Suspendu ?? false;
            }
			set
			{
				UtilisateurInstance.Suspendu = value;
			}
		}
		public AlteTra.Orchestra.Model.IsisCiel.TypeClientEnum TypeClient
		{
			get
			{
                return UtilisateurInstance?.TypeClient ?? 0;
            }
			set
			{
				UtilisateurInstance.TypeClient = value;
			}
		}
	
		public string TypeClientLocalizedLabel
		{
			get
			{
				return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeClient);
			}
		}

		public bool UtilisateurAccesRestreint
		{
			get
			{
                return UtilisateurInstance?.UtilisateurAccesRestreint ?? false;
            }
			set
			{
				UtilisateurInstance.UtilisateurAccesRestreint = value;
			}
		}
		public Nullable<System.DateTime> LastPasswordUpdate
		{
			get
			{
                // Uses the UbiTimestamp converters in both directions, not the UbiDate ones used
                // by DateDerniereConnexion.
                if (UtilisateurInstance == null)
                {
                    return null;
                }
                return Valdera.Kernel.DateTime.UbiTimestamp.ToNullableDateTime(UtilisateurInstance.LastPasswordUpdate);
            }
			set
			{
				UtilisateurInstance.LastPasswordUpdate = Valdera.Kernel.DateTime.UbiTimestamp.FromNullableDateTime(value);
			}
		}
		public bool NeedPasswordUpdate
		{
			get
			{
                return UtilisateurInstance?.NeedPasswordUpdate ?? false;
            }
			set
			{
				UtilisateurInstance.NeedPasswordUpdate = value;
			}
		}
		public string LastPasswords
		{
			get
			{
                return UtilisateurInstance?.LastPasswords ?? "";
            }
			set
			{
				UtilisateurInstance.LastPasswords = value;
			}
		}
		public int PasswordErrorCount
		{
			get
			{
                // Zero both when nothing is bound and when the stored count is zero.
                return UtilisateurInstance?.PasswordErrorCount ?? 0;
            }
			set
			{
				UtilisateurInstance.PasswordErrorCount = value;
			}
		}
		public bool IsGrantedAccessDS
		{
			get
			{
                return UtilisateurInstance?.IsGrantedAccessDS ?? false;
            }
			set
			{
				UtilisateurInstance.IsGrantedAccessDS = value;
			}
		}
		public bool IsGrantedAccessScriptEditor
		{
			get
			{
                return UtilisateurInstance?.IsGrantedAccessScriptEditor ?? false;
            }
			set
			{
				UtilisateurInstance.IsGrantedAccessScriptEditor = value;
			}
		}
		public string SageCloudId
		{
			get
			{
                return UtilisateurInstance?.SageCloudId ?? "";
            }
			set
			{
				UtilisateurInstance.SageCloudId = value;
			}
		}
		public bool ForcerMigration
		{
			get
			{
                return UtilisateurInstance?.ForcerMigration ?? false;
            }
			set
			{
				UtilisateurInstance.ForcerMigration = value;
			}
		}
		public UbiDataBindingLinkProperty< RoleBindingObject > Roles
		{
			get
			{
				// Uses the parameterless constructor, so unlike the association links no factory
				// for new items is supplied; a null list or an unbound user gives an empty
				// property.
				UbiDataBindingLinkProperty< RoleBindingObject > prop = new UbiDataBindingLinkProperty<RoleBindingObject>();
				Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Autorisations.IRole> businessObjectsReference = this.UtilisateurInstance?.Roles ;
				if (businessObjectsReference != null)
				{
					// One new RoleBindingObject per role, in list order; the wrappers are rebuilt
					// on each read, so they are not the same instances across reads.
					foreach (AlteTra.Orchestra.Model.Autorisations.IRole businessObject in businessObjectsReference)
					{
						RoleBindingObject dataBindingObject = new RoleBindingObject() ;
						dataBindingObject.SetBusinessObject(businessObject) ;
						prop.Add(dataBindingObject) ;
					}
				}
				return prop;
			}
		}
	
		/// <summary>
		/// The child is bound to a newly created business object before IdUtilisateur is set, so
		/// the key is written to that object; the association then points at this user by its
		/// current InstanceId.
		/// </summary>
		public AssociationUtilisateurRoleBindingObject NewAssociationsUtilisateurRole()
		{
			AssociationUtilisateurRoleBindingObject dataBindingObject = new AssociationUtilisateurRoleBindingObject() ;
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject()) ;
			dataBindingObject.IdUtilisateur = InstanceId ;
			return dataBindingObject ;
		}
	
		public UbiDataBindingLinkProperty< AssociationUtilisateurRoleBindingObject > AssociationsUtilisateurRole
		{
			get
			{
				// Passes NewAssociationsUtilisateurRole as the factory for new items, then wraps
				// each existing association found on the user.
				UbiDataBindingLinkProperty< AssociationUtilisateurRoleBindingObject > prop = new UbiDataBindingLinkProperty< AssociationUtilisateurRoleBindingObject >(new UbiDataBindingLinkProperty<AssociationUtilisateurRoleBindingObject>.NewDataBindingObject(NewAssociationsUtilisateurRole)) ;
				Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Autorisations.IAssociationUtilisateurRole> businessObjectsReference = this.UtilisateurInstance?.AssociationsUtilisateurRole ;
				if (businessObjectsReference != null)
				{
					foreach (AlteTra.Orchestra.Model.Autorisations.IAssociationUtilisateurRole businessObject in businessObjectsReference)
					{
						AssociationUtilisateurRoleBindingObject dataBindingObject = new AssociationUtilisateurRoleBindingObject() ;
						dataBindingObject.SetBusinessObject(businessObject) ;
						prop.Add(dataBindingObject) ;
					}
				}
				return prop;
			}
		}
		public UbiDataBindingLinkProperty< ClientSageBindingObject > ClientsSage
		{
			get
			{
				// Built like Roles, with no factory for new items; each client in the user's list
				// gets its own fresh wrapper.
				UbiDataBindingLinkProperty< ClientSageBindingObject > prop = new UbiDataBindingLinkProperty<ClientSageBindingObject>();
				Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Administration.IClientSage> businessObjectsReference = this.UtilisateurInstance?.ClientsSage ;
				if (businessObjectsReference != null)
				{
					foreach (AlteTra.Orchestra.Model.Administration.IClientSage businessObject in businessObjectsReference)
					{
						ClientSageBindingObject dataBindingObject = new ClientSageBindingObject() ;
						dataBindingObject.SetBusinessObject(businessObject) ;
						prop.Add(dataBindingObject) ;
					}
				}
				return prop;
			}
		}
	
		/// <summary>
		/// Same order as the role association factory: the business object is bound first, then
		/// IdUtilisateur is set to this user's InstanceId.
		/// </summary>
		public AssociationUtilisateurClientSageBindingObject NewAssociationsUtilsateurClientSage()
		{
			AssociationUtilisateurClientSageBindingObject dataBindingObject = new AssociationUtilisateurClientSageBindingObject() ;
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject()) ;
			dataBindingObject.IdUtilisateur = InstanceId ;
			return dataBindingObject ;
		}
	
		public UbiDataBindingLinkProperty< AssociationUtilisateurClientSageBindingObject > AssociationsUtilsateurClientSage
		{
			get
			{
				UbiDataBindingLinkProperty< AssociationUtilisateurClientSageBindingObject > prop = new UbiDataBindingLinkProperty< AssociationUtilisateurClientSageBindingObject >(new UbiDataBindingLinkProperty<AssociationUtilisateurClientSageBindingObject>.NewDataBindingObject(NewAssociationsUtilsateurClientSage)) ;
				Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Administration.IAssociationUtilisateurClientSage> businessObjectsReference = this.UtilisateurInstance?.AssociationsUtilsateurClientSage ;
				if (businessObjectsReference != null)
				{
					foreach (AlteTra.Orchestra.Model.Administration.IAssociationUtilisateurClientSage businessObject in businessObjectsReference)
					{
						AssociationUtilisateurClientSageBindingObject dataBindingObject = new AssociationUtilisateurClientSageBindingObject() ;
						dataBindingObject.SetBusinessObject(businessObject) ;
						prop.Add(dataBindingObject) ;
					}
				}
				return prop;
			}
		}
		/// <summary>
		/// Private, and unlike the public factories it sets no key on the new client, which is only
		/// bound to a freshly created business object.
		/// </summary>
		private ClientPaieBindingObject NewClientPaie()
		{
			ClientPaieBindingObject dataBindingObject = new ClientPaieBindingObject() ;
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject()) ;
			return dataBindingObject ;
		}
	
		public UbiDataBindingLinkProperty< ClientPaieBindingObject > ClientPaie
		{
			get
			{
				// Holds no item when the user has no client and exactly one otherwise; it is
				// rebuilt on each read.
				UbiDataBindingLinkProperty< ClientPaieBindingObject > prop = new UbiDataBindingLinkProperty< ClientPaieBindingObject >(new UbiDataBindingLinkProperty<ClientPaieBindingObject>.NewDataBindingObject(NewClientPaie)) ;
				AlteTra.Orchestra.Model.Administration.IClientPaie businessObject = this.UtilisateurInstance?.ClientPaie ;
				if (businessObject != null)
				{
					ClientPaieBindingObject dataBindingObject = new ClientPaieBindingObject() ;
					dataBindingObject.SetBusinessObject(businessObject) ;
					prop.Add(dataBindingObject) ;
				}
				return prop;
			}
		}
	
		/// <summary>
		/// Sets IdEmetteur rather than IdUtilisateur; as in the other factories, the business
		/// object is bound before the key is assigned.
		/// </summary>
		public MessageBindingObject NewMessagesEmis()
		{
			MessageBindingObject dataBindingObject = new MessageBindingObject() ;
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject()) ;
			dataBindingObject.IdEmetteur = InstanceId ;
			return dataBindingObject ;
		}
	
		public UbiDataBindingLinkProperty< MessageBindingObject > MessagesEmis
		{
			get
			{
				UbiDataBindingLinkProperty< MessageBindingObject > prop = new UbiDataBindingLinkProperty< MessageBindingObject >(new UbiDataBindingLinkProperty<MessageBindingObject>.NewDataBindingObject(NewMessagesEmis)) ;
				Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Exploitation.IMessage> businessObjectsReference = this.UtilisateurInstance?.MessagesEmis ;
				if (businessObjectsReference != null)
				{
					foreach (AlteTra.Orchestra.Model.Exploitation.IMessage businessObject in businessObjectsReference)
					{
						MessageBindingObject dataBindingObject = new MessageBindingObject() ;
						dataBindingObject.SetBusinessObject(businessObject) ;
						prop.Add(dataBindingObject) ;
					}
				}
				return prop;
			}
		}
	
		/// <summary>
		/// ConsentementBindingObject.CreateObject calls AdministrationManager.CreateConsentement,
		/// and its IdUtilisateur setter writes straight to ConsentementInstance, so
		/// SetBusinessObject must run first; in the opposite order the setter would dereference
		/// null.
		/// </summary>
		public ConsentementBindingObject NewConsentement()
		{
			ConsentementBindingObject dataBindingObject = new ConsentementBindingObject() ;
			dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject()) ;
			dataBindingObject.IdUtilisateur = InstanceId ;
			return dataBindingObject ;
		}
	
		public UbiDataBindingLinkProperty< ConsentementBindingObject > Consentement
		{
			get
			{
				// May hold any number of consents, unlike ConsentementBindingObject.Utilisateur,
				// which links back to at most one user.
				UbiDataBindingLinkProperty< ConsentementBindingObject > prop = new UbiDataBindingLinkProperty< ConsentementBindingObject >(new UbiDataBindingLinkProperty<ConsentementBindingObject>.NewDataBindingObject(NewConsentement)) ;
				Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Administration.IConsentement> businessObjectsReference = this.UtilisateurInstance?.Consentement ;
				if (businessObjectsReference != null)
				{
					foreach (AlteTra.Orchestra.Model.Administration.IConsentement businessObject in businessObjectsReference)
					{
						ConsentementBindingObject dataBindingObject = new ConsentementBindingObject() ;
						dataBindingObject.SetBusinessObject(businessObject) ;
						prop.Add(dataBindingObject) ;
					}
				}
				return prop;
			}
		}
	
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// Only InstanceId is used; without it the result is null, and a value that is not a
			// boxed Guid throws InvalidCastException.
			if (keys.Contains("InstanceId"))
			{
				Guid id = (Guid)keys["InstanceId"] ;
				return (PaieOrchestraMainManager.AdministrationManager.GetUtilisateur(id)) ;
			}
			else
			{
				return null ;
			}
		}

		

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuits, so a missing key returns false without casting; a value equal
			// to this user's InstanceId returns true.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId ;
		}
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			// New users come from AdministrationManager; NewUtilisateur in
			// ConsentementBindingObject relies on this method to create linked users.
			return (PaieOrchestraMainManager.AdministrationManager.CreateUtilisateur()) ;
		}

	}

	#endregion Class UtilisateurBindingObject

	#region Class UtilisateurBindingManager

	/// <summary>
	/// Generated class
	/// </summary>
	public class UtilisateurBindingManager : PaieOrchestraDataBindingManager
	{
		public UtilisateurBindingManager()
		{
		}

		/// <summary>
		/// Each call creates a new wrapper, so wrapping the same transactable twice yields two
		/// distinct binding objects.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			DeclarationsSociales.Objects.UtilisateurBindingObject bindingObject = new DeclarationsSociales.Objects.UtilisateurBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
	
		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(UtilisateurBindingObject);
			}
		}

		/// <summary>
		/// Resolves keys exactly as the binding object's override does: only InstanceId is used,
		/// and without it the result is null.
		/// </summary>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (keys.Contains("InstanceId"))
			{
				Guid id = (Guid)keys["InstanceId"] ;
				return (PaieOrchestraMainManager.AdministrationManager.GetUtilisateur(id)) ;
			}
			else
			{
				return null ;
			}
		}

		/// <summary>
		/// Flagged as a default select method; each item from the base list is cast and would throw
		/// InvalidCastException if it were another type.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DeclarationsSociales.Objects.UtilisateurBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(item => (DeclarationsSociales.Objects.UtilisateurBindingObject)item);
		}

		/// <summary>
		/// Hides the base Select only to narrow the return type; a null base result passes through
		/// as null.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new DeclarationsSociales.Objects.UtilisateurBindingObject Select(IDictionary keys)
		{
			return (DeclarationsSociales.Objects.UtilisateurBindingObject)base.Select(keys);
		}
		
	}

	#endregion Class UtilisateurBindingManager
}
