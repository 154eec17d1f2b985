/*
 * Exposes a payroll-plan grid as bindable properties and supplies the manager the binding
 * framework uses to wrap, select and list grids. The grid holds a value and two tested values,
 * horizontal and vertical, each offered as a variant, a domain number and a stored object, plus an
 * operator and a tranche per axis. Every getter reads through GrilleInstance with a fallback when
 * no grid is bound, while setters write straight through. Related tranches and versions are
 * wrapped afresh on each read, and lookups by the "InstanceId" key go through PlanPaieManager.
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
#region GrilleBindingObject Class

	[Serializable]
	[UbiDataBindingManagerType(typeof(GrilleBindingManager))]
	[UbiDataBindingFactoryName ( "IGrille" )]
	public sealed class GrilleBindingObject : PaieDataBindingObject
    {
		/// <summary>
		/// Binding Object Constructor.
		/// </summary>
		public GrilleBindingObject () {
		}
        /// <summary>
        /// Reports the edit command as valid whatever object is bound.
        /// </summary>
        public override bool IsEditCommandValid => true;
		public IGrille GrilleInstance {
			get {
				// The as-cast gives null when nothing is bound or the transactable is not an
				// IGrille, hence the null-conditional reads below.
				return Transactable as IGrille;
			}
		}
		public string Code {
			get{
				// Unbound wrappers show an empty string for text properties such as Code, Libelle
				// and Description.
				return GrilleInstance?.Code ?? "";
            }
			set{
				// No null guard: setting any property on an unbound wrapper throws
				// NullReferenceException.
				GrilleInstance.Code = value;
            }
		} 
		public string Libelle {
			get{
				return GrilleInstance?.Libelle ?? "";
            }
			set{
				GrilleInstance.Libelle = value;
            }
		} 
		public UbiVariant Valeur {
			get{
				return GrilleInstance?.Valeur ?? null;
            }
			set{
				GrilleInstance.Valeur = value;
            }
		} 
		/// <summary>
		/// Writable here, unlike the domain properties on the profile element wrappers; null when
		/// unbound.
		/// </summary>
		public long? ValeurDomaine {
			get{
				return GrilleInstance?.ValeurDomaine ?? null;
            }
			set{
				GrilleInstance.ValeurDomaine = value;
            }
		} 
		public object ValeurStockee {
			get{
				// Falls back to an empty string rather than null, so an unbound wrapper gives ""
				// here while Valeur gives null; the tested-value Stockee properties do the same.
				return GrilleInstance?.ValeurStockee ?? "";
            }
			set{
				GrilleInstance.ValeurStockee = value;
            }
		} 
		public UbiDataBindingLinkProperty<GrilleVersionBindingObject> VersionEnCours {
			get {
				var result = new UbiDataBindingLinkProperty<GrilleVersionBindingObject>();
				// Built anew on each read: zero entries when unbound or without a current version,
				// otherwise one fresh wrapper.
				IGrilleVersion item = GrilleInstance?.VersionEnCours;
				if( item != null ) {
					GrilleVersionBindingObject dataBindingItem = new GrilleVersionBindingObject();
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			}
		}
		/// <summary>
		/// The horizontal tested value mirrors Valeur's three forms, each form with the same
		/// fallback as its Valeur counterpart.
		/// </summary>
		public UbiVariant ValeurTesteeHorizontale {
			get{
				return GrilleInstance?.ValeurTesteeHorizontale ?? null;
            }
			set{
				GrilleInstance.ValeurTesteeHorizontale = value;
            }
		} 
		public long? ValeurTesteeHorizontaleDomaine {
			get{
				return GrilleInstance?.ValeurTesteeHorizontaleDomaine ?? null;
            }
			set{
				GrilleInstance.ValeurTesteeHorizontaleDomaine = value;
            }
		} 
		public object ValeurTesteeHorizontaleStockee {
			get{
				return GrilleInstance?.ValeurTesteeHorizontaleStockee ?? "";
            }
			set{
				GrilleInstance.ValeurTesteeHorizontaleStockee = value;
            }
		} 
		public TypeOperateurEnum OperateurHorizontal {
			get{
				// An unbound wrapper reports default(TypeOperateurEnum), the value whose
				// underlying number is 0, and the localized label below is taken from that.
				return GrilleInstance?.OperateurHorizontal ?? default(TypeOperateurEnum);
            }
			set{
				GrilleInstance.OperateurHorizontal = value;
            }
		} 
		public string OperateurHorizontalLocalizedLabel
        {
			get{
				return UbiCSharpEnum.Domain.GetEnumLabel(OperateurHorizontal);
            }
		} 
		/// <summary>
		/// Mirrors OperateurHorizontal for the vertical axis, with the same fallback and label
		/// behaviour.
		/// </summary>
		public TypeOperateurEnum OperateurVertical {
			get{
				return GrilleInstance?.OperateurVertical ?? default(TypeOperateurEnum);
            }
			set{
				GrilleInstance.OperateurVertical = value;
            }
		} 
		public string OperateurVerticalLocalizedLabel
        {
			get{
				return UbiCSharpEnum.Domain.GetEnumLabel(OperateurVertical);
            }
		} 
		public UbiVariant ValeurTesteeVerticale {
			get{
				return GrilleInstance?.ValeurTesteeVerticale ?? null;
            }
			set{
				GrilleInstance.ValeurTesteeVerticale = value;
            }
		} 
		public long? ValeurTesteeVerticaleDomaine {
			get{
				return GrilleInstance?.ValeurTesteeVerticaleDomaine ?? null;
            }
			set{
				GrilleInstance.ValeurTesteeVerticaleDomaine = value;
            }
		} 
		public object ValeurTesteeVerticaleStockee {
			get{
				return GrilleInstance?.ValeurTesteeVerticaleStockee ?? "";
            }
			set{
				GrilleInstance.ValeurTesteeVerticaleStockee = value;
            }
		} 
		public UbiDataBindingLinkProperty<GrilleTrancheBindingObject> GrilleTrancheHorizontale {
			get {
				var result = new UbiDataBindingLinkProperty<GrilleTrancheBindingObject>();
				// Holds zero or one tranche and carries no factory, so no new tranche can be
				// created through this collection; GrilleTrancheVerticale works the same way.
				IGrilleTranche item = GrilleInstance?.GrilleTrancheHorizontale;
				if( item != null ) {
					GrilleTrancheBindingObject dataBindingItem = new GrilleTrancheBindingObject();
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			}
		}
		public UbiDataBindingLinkProperty<GrilleTrancheBindingObject> GrilleTrancheVerticale {
			get {
				var result = new UbiDataBindingLinkProperty<GrilleTrancheBindingObject>();
				IGrilleTranche item = GrilleInstance?.GrilleTrancheVerticale;
				if( item != null ) {
					GrilleTrancheBindingObject dataBindingItem = new GrilleTrancheBindingObject();
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			} 
		}
		public string Description {
			get{
				return GrilleInstance?.Description ?? "";
            }
			set{
				GrilleInstance.Description = value;
            }
		} 
		public bool EstFiscal {
			get{
				// An unbound wrapper reports false.
				return GrilleInstance?.EstFiscal ?? false;
            }
			set{
				GrilleInstance.EstFiscal = value;
            }
		} 
		/// <summary>
		/// Nouvelle instance d'un GrilleVersionBindingObject
		/// </summary>
		public GrilleVersionBindingObject NewVersions()
		{
			// The new version wrapper gets a fresh business object, then IdGrille is set to this
			// grid's InstanceId so it refers to its parent; Versions uses this method as its
			// factory.
			var item = new GrilleVersionBindingObject();
			item.SetBusinessObject( item.CreateObject() );
			item.IdGrille = InstanceId;
			return item;
		}
		public UbiDataBindingLinkProperty<GrilleVersionBindingObject> Versions {
			get{
				// One new wrapper per version, in enumeration order; empty when unbound or when
				// Versions is null.
				var result = new UbiDataBindingLinkProperty<GrilleVersionBindingObject> ( new UbiDataBindingLinkProperty<GrilleVersionBindingObject>.NewDataBindingObject(NewVersions)  );
				var items = GrilleInstance?.Versions;
				if( items != null ) {
                    foreach(IGrilleVersion item in items) { 
						GrilleVersionBindingObject dataBindingItem = new GrilleVersionBindingObject();
						dataBindingItem.SetBusinessObject(item );
						result.Add ( dataBindingItem );
					}
				}
				return result;
			} 
		}

		/// <summary>
		/// Sélectionne l'objet métier IGrille à partir de sa clé
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys) {
			// Without the InstanceId key nothing is selected and null is returned.
			if ( !keys.Contains("InstanceId") ) {
				return null;
			}
			// The unboxing cast throws InvalidCastException for a non-Guid value and
			// NullReferenceException for null.
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.PlanPaieManager.GetGrilleByPK(instanceId);
		}

		/// <summary>
		/// Indique si la clé primaire de GrilleBindingObject figure dans values
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Short-circuits before the cast when the key is missing; a dictionary holding this
			// grid's own InstanceId gives true, any other Guid false.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Permet de créer un nouvel objet métier de IGrille
		/// </summary>
		public override UbiTransactable CreateObject() {
			// Delegates creation to PlanPaieManager; NewVersions on this class follows the same
			// create-then-bind pattern through the version wrapper.
			return this.PaieMainManager.PlanPaieManager.CreateGrille();
		}
    }
#endregion


	/// <summary>
	/// Binding Manager Class
	/// </summary>
	public class GrilleBindingManager : PaieDataBindingManager
    {
		/// <summary>
		/// Binding Manager Constructor.
		/// </summary>
		public GrilleBindingManager () {
		}
		public static string KeyIdGrille = "IdGrille";


        /// <summary>
        /// Creates a new GrilleBindingObject bound to the given transactable.
        /// </summary>
        /// <param name="transactable">the transactable to bind to the object created</param>
        /// <returns>The new GrilleBindingObject object.</returns>
        public override UbiDataBindingObject NewBindingObject ( UbiTransactable transactable )
        {
		    // The transactable is bound without a type check; a non-grid leaves every getter on
		    // its fallback.
		    UbiDataBindingObject dataBindingObject = new GrilleBindingObject ();
		    dataBindingObject.SetBusinessObject( transactable );
		    return dataBindingObject;
	    }
		
		/// <summary>
		/// Type des GrilleBindingObject
		/// </summary>
		public override Type DataBindingObjectType
		{
			get 
			{
				return typeof(GrilleBindingObject);
			}
		}

		/// <summary>
		/// Same lookup as GrilleBindingObject.SelectObject, with the same missing-key and cast
		/// behaviour.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys) {
			if ( !keys.Contains("InstanceId") ) {
				return null;
			}
			Guid instanceId = (Guid)keys["InstanceId"];
			return this.PaieMainManager.PlanPaieManager.GetGrilleByPK(instanceId);
		}

		/// <summary>
		/// Select all objects. 
		/// </summary>
		/// <returns>The list of GrilleBindingObject objects.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<GrilleBindingObject> SelectObjects()
        {
            // Each base item is cast, so an item of another wrapper type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<GrilleBindingObject>(delegate(UbiDataBindingObject item) { return (GrilleBindingObject)item; });
        }

		/// <summary>
		/// Select a specific object from the database giving keys to identify it. 
		/// </summary>
		/// <returns>The existing GrilleBindingObject object.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public GrilleBindingObject Select(IDictionary keys)
        {
            // A null result from base.Select stays null through the cast.
            return (GrilleBindingObject)base.Select(keys);
        }

    }

}
