/*
 * Exposes a payroll-plan element that links a profile to a rubric as bindable properties, and
 * supplies the manager the binding framework uses to wrap, select and list such elements. Every
 * getter reads through ElementProfilRubInstance and falls back to an empty string, Guid.Empty,
 * null or TypeProfilEnum.Bulletin when no matching object is bound, while setters write straight
 * through to it. Related objects are wrapped afresh on each read into link-property collections,
 * two of which carry a factory for new entries. Both the object and the manager resolve the
 * "InstanceId" key through PlanPaieManager.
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
#region ElementProfilRubBindingObject Class

	[Serializable]
	[UbiDataBindingManagerType(typeof(ElementProfilRubBindingManager))]
	[UbiDataBindingFactoryName ( "IElementProfilRub" )]
	public sealed class ElementProfilRubBindingObject : PaieDataBindingObject
    {
		/// <summary>
		/// Binding Object Constructor.
		/// </summary>
		public ElementProfilRubBindingObject () {
		}
		/// <summary>
		/// The as-cast yields null both when nothing is bound and when the bound transactable is
		/// another type, which is why every getter below uses null-conditional access.
		/// </summary>
		public IElementProfilRub ElementProfilRubInstance {
			get {
				return Transactable as IElementProfilRub;
			}
		}
		/// <summary>
		/// Read-only: there is no setter, so the profile code cannot be changed through this
		/// wrapper; CodeRubrique below is the same.
		/// </summary>
		public string CodeProfil
        {
			get{
				return ElementProfilRubInstance?.CodeProfil ?? "";
            }
		} 
		public TypeProfilEnum TypeProfil {
			get{
				// With no bound instance this reports TypeProfilEnum.Bulletin instead of failing.
				return ElementProfilRubInstance?.TypeProfil ?? TypeProfilEnum.Bulletin;
            }
			set{
				// Setters have no null guard, so assigning any property on an unbound wrapper
				// throws NullReferenceException, unlike the getters.
				ElementProfilRubInstance.TypeProfil = value;
            }
		} 
		public string TypeProfilLocalizedLabel
        {
			get{
				// Recomputed from TypeProfil on each read, so an unbound wrapper shows the label
				// of Bulletin.
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeProfil);
            }
		} 
		public string CodeRubrique
        {
			get{
				return ElementProfilRubInstance?.CodeRubrique ?? "";
            }
		} 
		public string Base {
			get{
				return ElementProfilRubInstance?.Base ?? "";
            }
			set{
				ElementProfilRubInstance.Base = value;
            }
		} 
		public string TauxSalarial {
			get{
				return ElementProfilRubInstance?.TauxSalarial ?? "";
            }
			set{
				ElementProfilRubInstance.TauxSalarial = value;
            }
		} 
		public string MontantPatronal {
			get{
				return ElementProfilRubInstance?.MontantPatronal ?? "";
            }
			set{
				ElementProfilRubInstance.MontantPatronal = value;
            }
		} 
		public string MontantSalarial {
			get{
				return ElementProfilRubInstance?.MontantSalarial ?? "";
            }
			set{
				ElementProfilRubInstance.MontantSalarial = value;
            }
		} 
		public string TauxPatronal {
			get{
				return ElementProfilRubInstance?.TauxPatronal ?? "";
            }
			set{
				ElementProfilRubInstance.TauxPatronal = value;
            }
		} 
		public DateTime? DateRegularisation {
			get{
				if (ElementProfilRubInstance == null) {
					return null;
				}
				// The stored value goes through UbiDate.ToNullableDateTime on every read, and the
				// setter converts back with FromNullableDateTime, so bound controls only deal with
				// DateTime?.
				return UbiDate.ToNullableDateTime(ElementProfilRubInstance.DateRegularisation);
            }
			set{
				ElementProfilRubInstance.DateRegularisation = UbiDate.FromNullableDateTime(value);
            }
		} 
		public string Assiette {
			get{
				return ElementProfilRubInstance?.Assiette ?? "";
            }
			set{
				ElementProfilRubInstance.Assiette = value;
            }
		} 
		public Guid IdProfil {
			get{
				return ElementProfilRubInstance?.IdProfil ?? Guid.Empty;
            }
			set{
				ElementProfilRubInstance.IdProfil = value;
            }
		} 
		public Guid IdRubrique {
			get{
				return ElementProfilRubInstance?.IdRubrique ?? Guid.Empty;
            }
			set{
				ElementProfilRubInstance.IdRubrique = value;
            }
		} 
		public UbiDataBindingLinkProperty<ElementProfilRubVersionBindingObject> VersionEnCours {
			get {
				// A new collection and a new wrapper are built on each read: zero entries when
				// unbound or when there is no current version, otherwise exactly one.
				var result = new UbiDataBindingLinkProperty<ElementProfilRubVersionBindingObject>();
				IElementProfilRubVersion item = ElementProfilRubInstance?.VersionEnCours;
				if( item != null ) {
					ElementProfilRubVersionBindingObject dataBindingItem = new ElementProfilRubVersionBindingObject();
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			}
		}
		public string Libelle {
			get{
				return ElementProfilRubInstance?.Libelle ?? "";
            }
			set{
				ElementProfilRubInstance.Libelle = value;
            }
		} 
		public UbiDataBindingLinkProperty<ProfilBindingObject> Profil {
			get {
				var result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				IProfil item = ElementProfilRubInstance?.Profil;
				if( item != null ) {
					// The profile wrapper comes from ProfilBindingObject.NewConcreteBindingObject,
					// which receives the item, rather than from a plain constructor; it is then
					// bound to that same item.
					ProfilBindingObject dataBindingItem = ProfilBindingObject.NewConcreteBindingObject(item);
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			} 
		}
		private RubriqueBindingObject NewRubrique()
		{
			// Factory handed to the Rubrique collection: it returns a wrapper already bound to a
			// business object made by RubriqueBindingObject.CreateObject.
			var result = new RubriqueBindingObject ();
			result.SetBusinessObject( result.CreateObject() );
			return result;
		}
		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique {
			get{
				// Unlike VersionEnCours and Profil, this collection is built with NewRubrique as
				// its factory for new entries; it still holds at most one existing rubric.
				var result = new UbiDataBindingLinkProperty<RubriqueBindingObject> ( new UbiDataBindingLinkProperty<RubriqueBindingObject>.NewDataBindingObject(NewRubrique)  );
				IRubrique item = ElementProfilRubInstance?.Rubrique;
				if( item != null ) {
					RubriqueBindingObject dataBindingItem = new RubriqueBindingObject();
					dataBindingItem.SetBusinessObject(item );
					result.Add ( dataBindingItem );
				}
				return result;
			} 
		}
		/// <summary>
		/// Nouvelle instance d'un ElementProfilRubVersionBindingObject
		/// </summary>
		public ElementProfilRubVersionBindingObject NewVersions()
		{
			// Binds the new wrapper to a fresh business object, then sets IdElementProfilRub to
			// this element's InstanceId so the new version refers to its parent; Versions passes
			// this method as its factory.
			var item = new ElementProfilRubVersionBindingObject();
			item.SetBusinessObject( item.CreateObject() );
			item.IdElementProfilRub = InstanceId;
			return item;
		}
		public UbiDataBindingLinkProperty<ElementProfilRubVersionBindingObject> Versions {
			get{
				// Wraps each version in enumeration order, one new wrapper per item; the
				// collection is empty when unbound or when Versions is null.
				var result = new UbiDataBindingLinkProperty<ElementProfilRubVersionBindingObject> ( new UbiDataBindingLinkProperty<ElementProfilRubVersionBindingObject>.NewDataBindingObject(NewVersions)  );
				var items = ElementProfilRubInstance?.Versions;
				if( items != null ) {
                    foreach(IElementProfilRubVersion item in items) { 
						ElementProfilRubVersionBindingObject dataBindingItem = new ElementProfilRubVersionBindingObject();
						dataBindingItem.SetBusinessObject(item );
						result.Add ( dataBindingItem );
					}
				}
				return result;
			} 
		}

		/// <summary>
		/// Sélectionne l'objet métier IElementProfilRub à partir de sa clé
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys) {
			// A dictionary without the InstanceId key selects nothing and returns null rather than
			// throwing.
			if ( !keys.Contains("InstanceId") ) {
				return null;
			}
			// The unboxing cast throws InvalidCastException if the value is not a Guid, and
			// NullReferenceException if it is null.
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.PlanPaieManager.GetElementProfilRubByPK(instanceId);
		}

		/// <summary>
		/// Indique si la clé primaire de ElementProfilRubBindingObject figure dans values
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuits, so the cast runs only when the key exists: a dictionary
			// holding this wrapper's own InstanceId gives true, any other Guid gives false, and a
			// missing key gives false.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Permet de créer un nouvel objet métier de IElementProfilRub
		/// </summary>
		public override UbiTransactable CreateObject() {
			// Creation is delegated to PlanPaieManager; factories such as NewRubrique and
			// NewVersions call CreateObject like this and then bind the result.
			return this.PaieMainManager.PlanPaieManager.CreateElementProfilRub();
		}
    }
#endregion


	/// <summary>
	/// Binding Manager Class
	/// </summary>
	public class ElementProfilRubBindingManager : PaieDataBindingManager
    {
		/// <summary>
		/// Binding Manager Constructor.
		/// </summary>
		public ElementProfilRubBindingManager () {
		}


        /// <summary>
        /// Creates a new ElementProfilRubBindingObject bound to the given transactable.
        /// </summary>
        /// <param name="transactable">the transactable to bind to the object created</param>
        /// <returns>The new ElementProfilRubBindingObject object.</returns>
        public override UbiDataBindingObject NewBindingObject ( UbiTransactable transactable )
        {
		    // No type check is made: a transactable that is not an IElementProfilRub is still
		    // bound, and the wrapper's getters then return their fallback values.
		    UbiDataBindingObject dataBindingObject = new ElementProfilRubBindingObject ();
		    dataBindingObject.SetBusinessObject( transactable );
		    return dataBindingObject;
	    }
		
		/// <summary>
		/// Type des ElementProfilRubBindingObject
		/// </summary>
		public override Type DataBindingObjectType
		{
			get 
			{
				return typeof(ElementProfilRubBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys) {
			if ( !keys.Contains("InstanceId") ) {
				return null;
			}
			Guid instanceId = (Guid)keys["InstanceId"];
			return this.PaieMainManager.PlanPaieManager.GetElementProfilRubByPK(instanceId);
		}

		/// <summary>
		/// Select all objects. 
		/// </summary>
		/// <returns>The list of ElementProfilRubBindingObject objects.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ElementProfilRubBindingObject> SelectObjects()
        {
            // Each item from the base list is cast, so an item of another wrapper type would throw
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<ElementProfilRubBindingObject>(delegate(UbiDataBindingObject item) { return (ElementProfilRubBindingObject)item; });
        }

		/// <summary>
		/// Select a specific object from the database giving keys to identify it. 
		/// </summary>
		/// <returns>The existing ElementProfilRubBindingObject object.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ElementProfilRubBindingObject Select(IDictionary keys)
        {
            // A null result from base.Select passes through the cast as null.
            return (ElementProfilRubBindingObject)base.Select(keys);
        }

    }

}
