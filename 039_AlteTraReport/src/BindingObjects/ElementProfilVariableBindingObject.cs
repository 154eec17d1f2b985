/*
 * Exposes a payroll-plan element that links a profile to a variable as bindable properties, and
 * supplies the manager the binding framework uses to wrap, select and list such elements. Every
 * getter reads through ElementProfilVariableInstance and falls back to an empty string,
 * Guid.Empty, null or TypeProfilEnum.Bulletin when nothing of that type is bound, while setters
 * write straight through. The variable's value is offered in three forms: a variant, a domain
 * number and a stored object. Related objects are wrapped afresh on each read, and lookups by the
 * "InstanceId" key go through PlanPaieManager.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie;

using System.ComponentModel.DataAnnotations;

namespace AlteTra.Report.BindingObjects {
#region ElementProfilVariableBindingObject Class

	[Serializable]
	[UbiDataBindingManagerType(typeof(ElementProfilVariableBindingManager))]
	[UbiDataBindingFactoryName ( "IElementProfilVariable" )]
	public sealed class ElementProfilVariableBindingObject : PaieDataBindingObject
    {
		/// <summary>
		/// Binding Object Constructor.
		/// </summary>
		public ElementProfilVariableBindingObject () {
		}
		public IElementProfilVariable ElementProfilVariableInstance {
			get {
				// The as-cast gives null when nothing is bound or the transactable is another
				// type, so every getter here uses null-conditional access.
				return Transactable as IElementProfilVariable;
			}
		}
		/// <summary>
		/// Read-only, like CodeVariable: neither code can be changed through this wrapper.
		/// </summary>
		public string CodeProfil
        {
			get{
				return ElementProfilVariableInstance?.CodeProfil ?? "";
            }
		} 
		public TypeProfilEnum TypeProfil {
			get{
				// An unbound wrapper reports TypeProfilEnum.Bulletin, and TypeProfilLocalizedLabel
				// then shows that label.
				return ElementProfilVariableInstance?.TypeProfil ?? TypeProfilEnum.Bulletin;
            }
			set{
				// No null guard: any setter on an unbound wrapper throws NullReferenceException,
				// unlike the getters.
				ElementProfilVariableInstance.TypeProfil = value;
            }
		} 
		public string TypeProfilLocalizedLabel
        {
			get{
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeProfil);
            }
		} 
		public string CodeVariable
        {
			get{
				return ElementProfilVariableInstance?.CodeVariable ?? "";
            }
		} 
		public UbiVariant Valeur {
			get{
				// An unbound wrapper yields null here.
				return ElementProfilVariableInstance?.Valeur ?? null;
            }
			set{
				ElementProfilVariableInstance.Valeur = value;
            }
		} 
		/// <summary>
		/// Read-only here, unlike Valeur and ValeurStockee; null when unbound.
		/// </summary>
		public long? ValeurDomaine
        {
			get{
				return ElementProfilVariableInstance?.ValeurDomaine ?? null;
            }
		} 
		public object ValeurStockee {
			get{
				// Falls back to an empty string, not null, so an unbound wrapper gives "" here
				// while Valeur gives null.
				return ElementProfilVariableInstance?.ValeurStockee ?? "";
            }
			set{
				ElementProfilVariableInstance.ValeurStockee = value;
            }
		} 
		public Guid IdProfil {
			get{
				// Unbound wrappers report Guid.Empty for both IdProfil and IdVariable.
				return ElementProfilVariableInstance?.IdProfil ?? Guid.Empty;
            }
			set{
				ElementProfilVariableInstance.IdProfil = value;
            }
		} 
		public Guid IdVariable {
			get{
				return ElementProfilVariableInstance?.IdVariable ?? Guid.Empty;
            }
			set{
				ElementProfilVariableInstance.IdVariable = value;
            }
		} 
		public UbiDataBindingLinkProperty<ElementProfilVariableVersionBindingObject> VersionEnCours {
			get {
				// Built anew on each read: zero entries when unbound or without a current version,
				// otherwise one fresh wrapper.
				var result = new UbiDataBindingLinkProperty<ElementProfilVariableVersionBindingObject>();
				IElementProfilVariableVersion item = ElementProfilVariableInstance?.VersionEnCours;
				if( item != null ) {
					ElementProfilVariableVersionBindingObject dataBindingItem = new ElementProfilVariableVersionBindingObject();
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			}
		}
		public UbiDataBindingLinkProperty<ProfilBindingObject> Profil {
			get {
				var result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil item = ElementProfilVariableInstance?.Profil;
				if( item != null ) {
					// The profile wrapper is chosen by
					// ProfilBindingObject.NewConcreteBindingObject from the item, then bound to
					// that item.
					ProfilBindingObject dataBindingItem = ProfilBindingObject.NewConcreteBindingObject(item);
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			} 
		}
		private VariableBindingObject NewVariable()
		{
			// Factory for the Variable collection: returns a wrapper already bound to a business
			// object made by VariableBindingObject.CreateObject.
			var result = new VariableBindingObject ();
			result.SetBusinessObject( result.CreateObject() );
			return result;
		}
		public UbiDataBindingLinkProperty<VariableBindingObject> Variable {
			get{
				// Holds at most one existing variable, but unlike Profil it carries NewVariable as
				// its factory for new entries.
				var result = new UbiDataBindingLinkProperty<VariableBindingObject> ( new UbiDataBindingLinkProperty<VariableBindingObject>.NewDataBindingObject(NewVariable)  );
				IVariable item = ElementProfilVariableInstance?.Variable;
				if( item != null ) {
					VariableBindingObject dataBindingItem = new VariableBindingObject();
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			} 
		}
		/// <summary>
		/// Nouvelle instance d'un ElementProfilVariableVersionBindingObject
		/// </summary>
		public ElementProfilVariableVersionBindingObject NewVersions()
		{
            // The new version wrapper gets a fresh business object, then IdElementProfilVariable
            // is set to this element's InstanceId so it refers to its parent; Versions uses this
            // method as its factory.
            var item = new ElementProfilVariableVersionBindingObject();
			item.SetBusinessObject( item.CreateObject() );
			item.IdElementProfilVariable = InstanceId;
			return item;
		}
		public UbiDataBindingLinkProperty<ElementProfilVariableVersionBindingObject> Versions {
			get{
				// One new wrapper per version, in enumeration order; empty when unbound or when
				// Versions is null.
				var result = new UbiDataBindingLinkProperty<ElementProfilVariableVersionBindingObject> ( new UbiDataBindingLinkProperty<ElementProfilVariableVersionBindingObject>.NewDataBindingObject(NewVersions)  );
				var items = ElementProfilVariableInstance?.Versions;
				if( items != null ) {
                    foreach(IElementProfilVariableVersion item in items) { 
						ElementProfilVariableVersionBindingObject dataBindingItem = new ElementProfilVariableVersionBindingObject();
						dataBindingItem.SetBusinessObject(item );
						result.Add ( dataBindingItem );
					}
				}
				return result;
			} 
		}

		/// <summary>
		/// Sélectionne l'objet métier IElementProfilVariable à partir de sa clé
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys) {
			// Without the InstanceId key nothing is selected and null is returned.
			if ( !keys.Contains("InstanceId") ) {
				return null;
			}
			// The unboxing cast throws InvalidCastException for a non-Guid value and
			// NullReferenceException for null.
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.PlanPaieManager.GetElementProfilVariableByPK(instanceId);
		}

		/// <summary>
		/// Indique si la clé primaire de ElementProfilVariableBindingObject figure dans values
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Short-circuits before the cast when the key is missing; true only when the stored
			// Guid equals this wrapper's InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Permet de créer un nouvel objet métier de IElementProfilVariable
		/// </summary>
		public override UbiTransactable CreateObject() {
			// Delegates creation to PlanPaieManager; NewVariable and NewVersions rely on this
			// pattern for their wrappers.
			return this.PaieMainManager.PlanPaieManager.CreateElementProfilVariable();
		}
    }
#endregion


	/// <summary>
	/// Binding Manager Class
	/// </summary>
	public class ElementProfilVariableBindingManager : PaieDataBindingManager
    {
		/// <summary>
		/// Binding Manager Constructor.
		/// </summary>
		public ElementProfilVariableBindingManager () {
		}


        /// <summary>
        /// Creates a new ElementProfilVariableBindingObject bound to the given transactable.
        /// </summary>
        /// <param name="transactable">the transactable to bind to the object created</param>
        /// <returns>The new ElementProfilVariableBindingObject object.</returns>
        public override UbiDataBindingObject NewBindingObject ( UbiTransactable transactable )
        {
		    // The transactable is bound without a type check; a mismatched one leaves every getter
		    // on its fallback.
		    UbiDataBindingObject dataBindingObject = new ElementProfilVariableBindingObject ();
		    dataBindingObject.SetBusinessObject( transactable );
		    return dataBindingObject;
	    }
		
		/// <summary>
		/// Type des ElementProfilVariableBindingObject
		/// </summary>
		public override Type DataBindingObjectType
		{
			get 
			{
				return typeof(ElementProfilVariableBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys) {
			if ( !keys.Contains("InstanceId") ) {
				return null;
			}
			Guid instanceId = (Guid)keys["InstanceId"];
			return this.PaieMainManager.PlanPaieManager.GetElementProfilVariableByPK(instanceId);
		}

		/// <summary>
		/// Select all objects. 
		/// </summary>
		/// <returns>The list of ElementProfilVariableBindingObject objects.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ElementProfilVariableBindingObject> SelectObjects()
        {
            // Each base item is cast, so an item of another wrapper type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<ElementProfilVariableBindingObject>(delegate(UbiDataBindingObject item) { return (ElementProfilVariableBindingObject)item; });
        }

		/// <summary>
		/// Select a specific object from the database giving keys to identify it. 
		/// </summary>
		/// <returns>The existing ElementProfilVariableBindingObject object.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ElementProfilVariableBindingObject Select(IDictionary keys)
        {
            // A null result from base.Select stays null through the cast.
            return (ElementProfilVariableBindingObject)base.Select(keys);
        }

    }

}
