/*
 * Exposes payroll profile business objects (IProfil) to data binding for reports. The abstract
 * ProfilBindingObject wraps the bound transactable and reads its code, labels and type through
 * ProfilInstance. It also turns each linked collection of rubriques, variables, compteurs,
 * sub-profiles and associations into a list of freshly wrapped binding objects.
 * ProfilBindingManager picks the concrete subclass from the runtime class of the profil, attaches
 * the business object, and looks profils up by the Guid stored under "InstanceId" through
 * PaieMainManager.PlanPaieManager. The profil commun and profil modèle pairs narrow lookup,
 * creation and wrapping to their own kind, and the profil commun is always resolved as the single
 * instance held by the plan de paie manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Abstract base for every profil binding object. All reads go through ProfilInstance, which is
	/// null when no object is bound or the bound object is not an IProfil. Getters guard against
	/// that case and return null, "" or a default value. Setters do not guard, so they need a bound
	/// profil first.
	/// </summary>
	[System.Serializable]
	[UbiDataBindingManagerType(typeof(ProfilBindingManager))]
	[UbiDataBindingFactoryName("IProfil")]
	public abstract class ProfilBindingObject : PaieDataBindingObject
	{
		//------------------------------------------------------------------------------
		protected ProfilBindingObject()
		{}


		#region propriétés de "substitution"
		//------------------------------------------------------------------------------
		public string CodeProfil 
		{
			get
			{
				// Returns null when nothing is bound, whereas Libelle and Label return "" in the
				// same case, so consumers of CodeProfil and LibelleProfil must handle null.
				return ProfilInstance != null ? ProfilInstance.GetCode() : null;
			}
		}

		//------------------------------------------------------------------------------
		public string LibelleProfil 
		{
			get
			{
				// Uses GetLibelle(), a different member from the Libelle property further down,
				// and unlike that property it gives null, not "", when unbound.
				return ProfilInstance != null ? ProfilInstance.GetLibelle() : null;
			}
		}

		#region Shortcut
		//------------------------------------------------------------------------------
		public IProfil ProfilInstance
		{
			// The "as" cast gives null instead of throwing when the transactable is of another
			// type, so the getters treat a foreign object exactly like an unbound one.
			get { return Transactable as IProfil; }
		} 
		#endregion
		#region TypeProfil
		//------------------------------------------------------------------------------
		public TypeProfilEnum TypeProfil
		{
			// default(TypeProfilEnum) is the enum's zero value, so an unbound object reports that
			// member rather than failing.
			get { return ProfilInstance != null ? ProfilInstance.TypeProfil : default(TypeProfilEnum); }
			// Writes straight to ProfilInstance, so it requires a bound profil.
			set { ProfilInstance.TypeProfil = value; }
		}

		//------------------------------------------------------------------------------
		public string TypeProfilLocalizedLabel
		{
			// Localizes whatever TypeProfil returns, so with no profil bound the label is the one
			// for the enum's zero value.
			get { return UbiCSharpEnum.Domain.GetEnumLabel(TypeProfil); }
		} 
		#endregion
		#region Libelle
		//------------------------------------------------------------------------------
		public string Libelle
		{
			// The null-conditional plus coalescing maps both "no profil" and "profil with a null
			// Libelle" to "". The setter requires a bound profil.
			get { return ProfilInstance?.Libelle ?? ""; }
			set { ProfilInstance.Libelle = value; }
		} 
		#endregion

		//------------------------------------------------------------------------------
		public string Label
		{
			// Read-only, with the same "" fallback as Libelle.
			get { return ProfilInstance?.Label ?? ""; }
		} 
		#endregion
		#region Sous profils
		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<ProfilModeleBindingObject> SousProfilsAssocies 
		{
			get
			{
				// Built without an item factory, unlike AssociationsProfilSousProfil, because new
				// rows are created through the association list and not through this list. Each
				// read builds a new list with new wrappers, and returns an empty list, never null,
				// when unbound.
				UbiDataBindingLinkProperty<ProfilModeleBindingObject> result = new UbiDataBindingLinkProperty<ProfilModeleBindingObject>();
				// Both a missing profil and a null collection lead to the same empty result.
				UbiList<IProfilModele> coll = ProfilInstance != null ? ProfilInstance.SousProfilsAssocies : null;
				if (coll != null)
				{
					foreach(IProfilModele item in coll)
					{
						ProfilModeleBindingObject bo = new ProfilModeleBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		}

		//------------------------------------------------------------------------------
		public AssociationProfilSousProfilBindingObject NewAssociationsProfilSousProfil()
		{
			// Creates a new association row owned by this profil. The wrapper is made first, then
			// the object from its own CreateObject is attached, then IdProfil is set to this
			// profil's InstanceId, which links the row to the profil from the IdProfil side.
			AssociationProfilSousProfilBindingObject itemBO = new AssociationProfilSousProfilBindingObject();
			itemBO.SetBusinessObject(itemBO.CreateObject());
			itemBO.IdProfil = this.InstanceId;
			return itemBO;
		}

		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<AssociationProfilSousProfilBindingObject> AssociationsProfilSousProfil
		{
			get
			{
				// NewAssociationsProfilSousProfil is passed as a delegate. This is the difference
				// from the read-only lists in this class, which get no factory.
				UbiDataBindingLinkProperty<AssociationProfilSousProfilBindingObject> result = new UbiDataBindingLinkProperty<AssociationProfilSousProfilBindingObject>(NewAssociationsProfilSousProfil);
				// Lists the association rows themselves, where SousProfilsAssocies lists the
				// sub-profiles they point to.
				UbiList<IAssociationProfilSousProfil> coll = ProfilInstance != null ? ProfilInstance.AssociationsProfilSousProfil : null;
				if (coll != null)
				{
					foreach(IAssociationProfilSousProfil item in coll)
					{
						AssociationProfilSousProfilBindingObject bo = new AssociationProfilSousProfilBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		} 

		#endregion
		#region Rubriques
		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<RubriqueBindingObject> RubriquesAssociees 
		{
			get
			{
				// Wraps IRubrique items with the fixed RubriqueBindingObject type. No factory is
				// passed, so rubriques are added through AssociationsProfilRub.
				UbiDataBindingLinkProperty<RubriqueBindingObject> result = new UbiDataBindingLinkProperty<RubriqueBindingObject>();
				UbiList<IRubrique> coll = ProfilInstance != null ? ProfilInstance.RubriquesAssociees : null;
				if (coll != null)
				{
					foreach(IRubrique item in coll)
					{
						RubriqueBindingObject bo = new RubriqueBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		}

		//------------------------------------------------------------------------------
		public AssociationProfilRubBindingObject NewAssociationsProfilRub()
		{
			// Same order as the other factories: attach the object from CreateObject, then set
			// IdProfil to this profil's InstanceId.
			AssociationProfilRubBindingObject itemBO = new AssociationProfilRubBindingObject();
			itemBO.SetBusinessObject(itemBO.CreateObject());
			itemBO.IdProfil = this.InstanceId;
			return itemBO;
		}

		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<AssociationProfilRubBindingObject> AssociationsProfilRub
		{
			get
			{
				// Uses NewAssociationsProfilRub as the item factory for the association rows.
				UbiDataBindingLinkProperty<AssociationProfilRubBindingObject> result = new UbiDataBindingLinkProperty<AssociationProfilRubBindingObject>(NewAssociationsProfilRub);
				UbiList<IAssociationProfilRub> coll = ProfilInstance != null ? ProfilInstance.AssociationsProfilRub : null;
				if (coll != null)
				{
					foreach(IAssociationProfilRub item in coll)
					{
						AssociationProfilRubBindingObject bo = new AssociationProfilRubBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		} 
		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<RubriqueBindingObject> RubriquesModifiees 
		{
			get
			{
				// Reads the profil's RubriquesModifiees collection, a separate collection from
				// RubriquesAssociees, though both are wrapped as RubriqueBindingObject.
				UbiDataBindingLinkProperty<RubriqueBindingObject> result = new UbiDataBindingLinkProperty<RubriqueBindingObject>();
				UbiList<IRubrique> coll = ProfilInstance != null ? ProfilInstance.RubriquesModifiees : null;
				if (coll != null)
				{
					foreach(IRubrique item in coll)
					{
						RubriqueBindingObject bo = new RubriqueBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		}

		//------------------------------------------------------------------------------
		public ElementProfilRubBindingObject NewElementsProfilRub()
		{
			// Element rows are created the same way as association rows, with the attach step done
			// before IdProfil is set.
			ElementProfilRubBindingObject itemBO = new ElementProfilRubBindingObject();
			itemBO.SetBusinessObject(itemBO.CreateObject());
			itemBO.IdProfil = this.InstanceId;
			return itemBO;
		}

		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<ElementProfilRubBindingObject> ElementsProfilRub
		{
			get
			{
				// Backed by ElementsProfilRub, with NewElementsProfilRub as its factory.
				UbiDataBindingLinkProperty<ElementProfilRubBindingObject> result = new UbiDataBindingLinkProperty<ElementProfilRubBindingObject>(NewElementsProfilRub);
				UbiList<IElementProfilRub> coll = ProfilInstance != null ? ProfilInstance.ElementsProfilRub : null;
				if (coll != null)
				{
					foreach(IElementProfilRub item in coll)
					{
						ElementProfilRubBindingObject bo = new ElementProfilRubBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		} 

		#endregion
		#region Variables
		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<VariableBindingObject> VariablesModifiees 
		{
			get
			{
				// Wraps the profil's VariablesModifiees as VariableBindingObject, with no factory.
				UbiDataBindingLinkProperty<VariableBindingObject> result = new UbiDataBindingLinkProperty<VariableBindingObject>();
				UbiList<IVariable> coll = ProfilInstance != null ? ProfilInstance.VariablesModifiees : null;
				if (coll != null)
				{
					foreach(IVariable item in coll)
					{
						VariableBindingObject bo = new VariableBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		}

		//------------------------------------------------------------------------------
		public ElementProfilVariableBindingObject NewElementsProfilVariable()
		{
			// Creates an ElementProfilVariable row tied to this profil through IdProfil.
			ElementProfilVariableBindingObject itemBO = new ElementProfilVariableBindingObject();
			itemBO.SetBusinessObject(itemBO.CreateObject());
			itemBO.IdProfil = this.InstanceId;
			return itemBO;
		}

		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<ElementProfilVariableBindingObject> ElementsProfilVariable
		{
			get
			{
				// Follows the element pattern, with NewElementsProfilVariable passed to the link
				// property.
				UbiDataBindingLinkProperty<ElementProfilVariableBindingObject> result = new UbiDataBindingLinkProperty<ElementProfilVariableBindingObject>(NewElementsProfilVariable);
				UbiList<IElementProfilVariable> coll = ProfilInstance != null ? ProfilInstance.ElementsProfilVariable : null;
				if (coll != null)
				{
					foreach(IElementProfilVariable item in coll)
					{
						ElementProfilVariableBindingObject bo = new ElementProfilVariableBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		} 
		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<CompteurBindingObject> CompteursModifies 
		{
			get
			{
				// Wraps CompteursModifies as CompteurBindingObject, with no factory.
				UbiDataBindingLinkProperty<CompteurBindingObject> result = new UbiDataBindingLinkProperty<CompteurBindingObject>();
				UbiList<ICompteur> coll = ProfilInstance != null ? ProfilInstance.CompteursModifies : null;
				if (coll != null)
				{
					foreach(ICompteur item in coll)
					{
						CompteurBindingObject bo = new CompteurBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		}

		//------------------------------------------------------------------------------
		public ElementProfilCompteurBindingObject NewElementsProfilCompteur()
		{
			// Creates an ElementProfilCompteur row and ties it to this profil through IdProfil.
			ElementProfilCompteurBindingObject itemBO = new ElementProfilCompteurBindingObject();
			itemBO.SetBusinessObject(itemBO.CreateObject());
			itemBO.IdProfil = this.InstanceId;
			return itemBO;
		}

		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<ElementProfilCompteurBindingObject> ElementsProfilCompteur
		{
			get
			{
				// Follows the element pattern, with NewElementsProfilCompteur as the factory.
				UbiDataBindingLinkProperty<ElementProfilCompteurBindingObject> result = new UbiDataBindingLinkProperty<ElementProfilCompteurBindingObject>(NewElementsProfilCompteur);
				UbiList<IElementProfilCompteur> coll = ProfilInstance != null ? ProfilInstance.ElementsProfilCompteur : null;
				if (coll != null)
				{
					foreach(IElementProfilCompteur item in coll)
					{
						ElementProfilCompteurBindingObject bo = new ElementProfilCompteurBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		} 
		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<VariableBindingObject> VariablesAssociees 
		{
			get
			{
				// Reads VariablesAssociees, distinct from VariablesModifiees, and wraps the items
				// in the same binding type.
				UbiDataBindingLinkProperty<VariableBindingObject> result = new UbiDataBindingLinkProperty<VariableBindingObject>();
				UbiList<IVariable> coll = ProfilInstance != null ? ProfilInstance.VariablesAssociees : null;
				if (coll != null)
				{
					foreach(IVariable item in coll)
					{
						VariableBindingObject bo = new VariableBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		}

		//------------------------------------------------------------------------------
		public AssociationProfilVariableBindingObject NewAssociationsProfilVariable()
		{
			// Creates an association row between this profil and a variable, owned through
			// IdProfil.
			AssociationProfilVariableBindingObject itemBO = new AssociationProfilVariableBindingObject();
			itemBO.SetBusinessObject(itemBO.CreateObject());
			itemBO.IdProfil = this.InstanceId;
			return itemBO;
		}

		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject> AssociationsProfilVariable
		{
			get
			{
				// Follows the association pattern, with NewAssociationsProfilVariable as the
				// factory.
				UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject> result = new UbiDataBindingLinkProperty<AssociationProfilVariableBindingObject>(NewAssociationsProfilVariable);
				UbiList<IAssociationProfilVariable> coll = ProfilInstance != null ? ProfilInstance.AssociationsProfilVariable : null;
				if (coll != null)
				{
					foreach(IAssociationProfilVariable item in coll)
					{
						AssociationProfilVariableBindingObject bo = new AssociationProfilVariableBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		} 
		#endregion

		//------------------------------------------------------------------------------
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing "InstanceId" key returns null instead of throwing. When the key exists,
			// its value must be a boxed Guid, otherwise the cast throws. For example, a string key
			// value fails here before any lookup.
			if (!keys.Contains("InstanceId"))
				return null;

			System.Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.PlanPaieManager.GetProfilByPK(id);
		}

		//------------------------------------------------------------------------------
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Matches only when "InstanceId" is present and equal to this object's InstanceId. The
			// && short-circuit keeps the Guid cast from running on a missing key, but a present
			// non-Guid value still throws.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == InstanceId;
		}

		//------------------------------------------------------------------------------
		public static ProfilBindingObject NewConcreteProfilBindingObject(UbiClass cls)
		{
			// Maps the model class to its binding subclass by testing interfaces in a fixed order,
			// and the first match wins. A class implementing several of these interfaces therefore
			// gets the earliest one, for example IProfilModele before IProfilCommun, so reordering
			// the tests changes the result. An unmatched class throws UbiException naming
			// cls.Name.
			if (typeof(AlteTra.Model.Dossier.IEtablissementProfil).IsAssignableFrom(cls.Type))
				return new EtablissementProfilBindingObject();
			else if (typeof(AlteTra.Model.Dossier.ISocieteProfil).IsAssignableFrom(cls.Type))
				return new SocieteProfilBindingObject();
			else if (typeof(AlteTra.Model.InfosGlobales.IConventionCollectiveProfil).IsAssignableFrom(cls.Type))
				return new ConventionCollectiveProfilBindingObject();
			else if (typeof(AlteTra.Model.InfosGlobales.IRegionProfil).IsAssignableFrom(cls.Type))
				return new RegionProfilBindingObject();
			else if (typeof(AlteTra.Model.InfosGlobales.IStatutConventionnelProfil).IsAssignableFrom(cls.Type))
				return new StatutConventionnelProfilBindingObject();
			else if (typeof(AlteTra.Model.PlanPaie.IProfilModele).IsAssignableFrom(cls.Type))
				return new ProfilModeleBindingObject();
			else if (typeof(AlteTra.Model.PlanPaie.IProfilCommun).IsAssignableFrom(cls.Type))
				return new ProfilCommunBindingObject();
			else if (typeof(AlteTra.Model.Salaries.ISalariePosteProfil).IsAssignableFrom(cls.Type))
				return new SalariePosteProfilBindingObject();
			else if (typeof(AlteTra.Model.Bulletins.IBulletinProfil).IsAssignableFrom(cls.Type))
				return new BulletinProfilBindingObject();
			else
			    throw new UbiException(string.Format("Invalid type : '{0}', could not create a binding object.", cls.Name));
		}

		//------------------------------------------------------------------------------
		public static ProfilBindingObject NewConcreteBindingObject(IProfil profil)
		{
            // Dispatches on the class the profil reports through GetFactory(). It only chooses and
            // creates the wrapper; callers attach the profil with SetBusinessObject afterwards.
            return NewConcreteProfilBindingObject(profil.GetFactory());
		}
	}
	
	//------------------------------------------------------------------------------
	public class ProfilBindingManager : PaieDataBindingManager
	{
		//------------------------------------------------------------------------------
		public ProfilBindingManager()
		{}


		//------------------------------------------------------------------------------
		public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
		{
			// Returns the right subclass with no business object attached.
			return ProfilBindingObject.NewConcreteProfilBindingObject(cls);
		}

		//------------------------------------------------------------------------------
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The cast throws if the transactable is not an IProfil. The wrapper is created from
			// the profil's own class first and bound afterwards.
			UbiDataBindingObject item = ProfilBindingObject.NewConcreteBindingObject((IProfil)transactable);
			item.SetBusinessObject(transactable);
			return item;
		}
		
		//------------------------------------------------------------------------------
		public override System.Type DataBindingObjectType
		{
			// Declares the abstract base as the bound type, so consumers see ProfilBindingObject
			// members for every kind of profil.
			get { return typeof(ProfilBindingObject); }
		}
		
		//------------------------------------------------------------------------------
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same key rule as ProfilBindingObject.SelectObject: a missing key gives null, and a
			// non-Guid value throws on the cast.
			if (!keys.Contains("InstanceId"))
				return null;

			System.Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.PlanPaieManager.GetProfilByPK(id);
		}

		#region DataObject Methods
		//------------------------------------------------------------------------------
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public List<ProfilBindingObject> SelectObjects()
		{
			// Downcasts each item from the base selection. Items that are not ProfilBindingObject
			// would throw during the conversion.
			return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item) { return (ProfilBindingObject)item; });
		}

		//------------------------------------------------------------------------------
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public ProfilBindingObject Select(IDictionary keys)
		{
			// The cast throws when the base returns another binding type; a null result passes
			// through as null.
			return (ProfilBindingObject)base.Select(keys);
		} 
		#endregion
	}

	#region Profil commun
	// ******************************************************************************
	// PROFIL COMMUN
	// ******************************************************************************
	//------------------------------------------------------------------------------
	[System.Serializable]
	[UbiDataBindingManagerType(typeof(ProfilCommunBindingManager))]
	[UbiDataBindingFactoryName("IProfilCommun")]
	public sealed class ProfilCommunBindingObject : ProfilBindingObject
	{
		/// <summary>
		/// Public parameterless constructor, used by NewConcreteProfilBindingObject,
		/// NewBindingObject and SelectSingleton before the business object is attached.
		/// </summary>
		public ProfilCommunBindingObject() {}

		#region shortcut
		//------------------------------------------------------------------------------
		public IProfilCommun ProfilCommunInstance
		{
			// Null when unbound or when the bound object is not an IProfilCommun.
			get { return Transactable as IProfilCommun; }
		} 
		#endregion

		//------------------------------------------------------------------------------
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Ignores the keys completely and returns the single ProfilCommun held by the plan de
			// paie manager, whatever the keys say.
			return PaieMainManager.PlanPaieManager.ProfilCommun;
		}
		
		//------------------------------------------------------------------------------
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Uses the same InstanceId comparison as the base.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == InstanceId;
		}
		
		//------------------------------------------------------------------------------
		public override UbiTransactable CreateObject()
		{
			// Delegates creation to CreateProfilCommun on the plan de paie manager.
			return PaieMainManager.PlanPaieManager.CreateProfilCommun();
		}
	}

	//------------------------------------------------------------------------------
	public class ProfilCommunBindingManager : ProfilBindingManager
	{
		public static string KeyIdProfilCommun = "IdProfilCommun";

		#region DataObject Methods
		//------------------------------------------------------------------------------
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public ProfilCommunBindingObject SelectSingleton()
		{
			// Returns null when no profil commun exists. Otherwise it wraps the profil directly,
			// skipping the type dispatch of the base manager.
			IProfilCommun profCommun = PaieMainManager.PlanPaieManager.ProfilCommun;
			if (profCommun == null)
				return null;

			ProfilCommunBindingObject result = new ProfilCommunBindingObject();
			result.SetBusinessObject(profCommun);

			return result;
		}
		#endregion
		//------------------------------------------------------------------------------
		public ProfilCommunBindingManager()
		{}


		//------------------------------------------------------------------------------
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Always builds a ProfilCommunBindingObject without checking the transactable's type;
			// a non-common object is then simply seen through as unbound by ProfilCommunInstance.
			UbiDataBindingObject item = new ProfilCommunBindingObject();
			item.SetBusinessObject(transactable);
			return item;
		}
		
		//------------------------------------------------------------------------------
		public override System.Type DataBindingObjectType
		{
			get { return typeof(ProfilCommunBindingObject); }
		}

		//------------------------------------------------------------------------------
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Like the binding object, it ignores the keys and returns the singleton.
			return PaieMainManager.PlanPaieManager.ProfilCommun;
		}

		#region DataObject Methods
		//------------------------------------------------------------------------------
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<ProfilCommunBindingObject> SelectObjects()
		{
			// The base here is ProfilBindingManager.SelectObjects, already typed as
			// ProfilBindingObject. Each item is downcast again, so any item that is not a profil
			// commun throws InvalidCastException.
			return base.SelectObjects().ConvertAll(delegate(ProfilBindingObject item) { return (ProfilCommunBindingObject)item; });
		}

		//------------------------------------------------------------------------------
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public ProfilCommunBindingObject Select(IDictionary keys)
		{
			// Same cast rule as the base Select, narrowed to the common subclass.
			return (ProfilCommunBindingObject)base.Select(keys);
		} 
		#endregion
	}
	#endregion
	#region Profil modèle
	// ******************************************************************************
	// PROFIL MODELE
	// ******************************************************************************
	//------------------------------------------------------------------------------
	[System.Serializable]
	[UbiDataBindingManagerType(typeof(ProfilModeleBindingManager))]
	[UbiDataBindingFactoryName("IProfilModele")]
	public sealed class ProfilModeleBindingObject : ProfilBindingObject
	{
		/// <summary>
		/// Profil modèle binding object: it adds Code, the assignment condition, the profils using
		/// the modèle and the sub-profile links where the modèle is the child.
		/// </summary>
		public ProfilModeleBindingObject() {}

        public override bool IsEditCommandValid
        {
            get
            {
                // Unconditionally true, so edit commands are allowed for every modèle whatever its
                // state.
                return true;
            }
        }

		#region Shortcut
		//------------------------------------------------------------------------------
		public IProfilModele ProfilModeleInstance
		{
			// Null when unbound or when the bound object is not an IProfilModele; the members
			// below depend on it instead of ProfilInstance.
			get { return Transactable as IProfilModele; }
		} 
		#endregion
		
		#region Utilisation du profil
		#region TypeUtilisation
		//------------------------------------------------------------------------------
        public string ConditionAffectation
		{
            // Same "" fallback when unbound. The setter requires a bound modèle.
            get { return ProfilModeleInstance?.ConditionAffectation ?? ""; }
            set { ProfilModeleInstance.ConditionAffectation = value; }
		} 
        #region Code
        //------------------------------------------------------------------------------
        public string Code
        {
            // Reads the modèle's Code property, whereas the inherited CodeProfil reads GetCode()
            // and returns null when unbound.
            get { return ProfilModeleInstance?.Code ?? ""; }
            set { ProfilModeleInstance.Code = value; }
        }

        #endregion
		#region Profils
		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<ProfilBindingObject> Profils 
		{
			get
			{
				UbiDataBindingLinkProperty<ProfilBindingObject> result = new UbiDataBindingLinkProperty<ProfilBindingObject>();
				// Items in this list can be any profil subclass. Each one goes through
				// NewConcreteBindingObject, so the wrapper matches its runtime class, and is then
				// bound; an unknown class throws UbiException.
				UbiList<IProfil> coll = ProfilModeleInstance != null ? ProfilModeleInstance.Profils : null;
				if (coll != null)
				{
					foreach(IProfil item in coll)
					{
						ProfilBindingObject bo = ProfilBindingObject.NewConcreteBindingObject(item);
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		}
		#endregion
		#endregion 
		#endregion

		#region Utilisation dans d'autres profils modèles
		#region Sous profils
		//------------------------------------------------------------------------------
		public AssociationProfilSousProfilBindingObject NewAssociationsSousProfilProfil()
		{
			// Creates an association where this modèle is the sub-profile. Setting IdSousProfil,
			// not IdProfil, puts this object on the child side, the reverse of
			// NewAssociationsProfilSousProfil.
			AssociationProfilSousProfilBindingObject itemBO = new AssociationProfilSousProfilBindingObject();
			itemBO.SetBusinessObject(itemBO.CreateObject());
			itemBO.IdSousProfil = this.InstanceId;
			return itemBO;
		}

		//------------------------------------------------------------------------------
		public UbiDataBindingLinkProperty<AssociationProfilSousProfilBindingObject> AssociationsSousProfilProfil
		{
			get
			{
				// The child-side factory is passed, so rows added through this list get
				// IdSousProfil set to this modèle.
				UbiDataBindingLinkProperty<AssociationProfilSousProfilBindingObject> result = new UbiDataBindingLinkProperty<AssociationProfilSousProfilBindingObject>(NewAssociationsSousProfilProfil);
				// Reads AssociationsSousProfilProfil, the rows in which this modèle is used inside
				// other profils.
				UbiList<IAssociationProfilSousProfil> coll = ProfilModeleInstance != null ? ProfilModeleInstance.AssociationsSousProfilProfil : null;
				if (coll != null)
				{
					foreach(IAssociationProfilSousProfil item in coll)
					{
						AssociationProfilSousProfilBindingObject bo = new AssociationProfilSousProfilBindingObject();
						bo.SetBusinessObject(item);
						result.Add(bo);
					}
				}
				return result;
			}
		} 
		#endregion
		#endregion

		//------------------------------------------------------------------------------
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same key rule as the base, but it looks up only modèles through GetProfilModeleByPK.
			if (!keys.Contains("InstanceId"))
				return null;

			System.Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.PlanPaieManager.GetProfilModeleByPK(id);
		}
		
		//------------------------------------------------------------------------------
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Same InstanceId comparison as the base class.
			return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == InstanceId;
		}
		
		//------------------------------------------------------------------------------
		public override UbiTransactable CreateObject()
		{
			// New modèles come from CreateProfilModele on the plan de paie manager; the factory
			// methods above call this through CreateObject.
			return PaieMainManager.PlanPaieManager.CreateProfilModele();
		}
	}
	
	//------------------------------------------------------------------------------
	public class ProfilModeleBindingManager : ProfilBindingManager
	{
		public static string KeyIdProfilModele = "IdProfil";

		//------------------------------------------------------------------------------
		public ProfilModeleBindingManager()
		{}


		//------------------------------------------------------------------------------
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Always builds a ProfilModeleBindingObject, without the type dispatch of the base
			// manager.
			UbiDataBindingObject item = new ProfilModeleBindingObject();
			item.SetBusinessObject(transactable);
			return item;
		}
		
		//------------------------------------------------------------------------------
		public override System.Type DataBindingObjectType
		{
			// Narrows the bound type, so consumers of this manager see the modèle members.
			get { return typeof(ProfilModeleBindingObject); }
		}
		
		//------------------------------------------------------------------------------
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same key rule and modèle lookup as ProfilModeleBindingObject.SelectObject.
			if (!keys.Contains("InstanceId"))
				return null;

			System.Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.PlanPaieManager.GetProfilModeleByPK(id);
		}
		#region DataObject Methods
		//------------------------------------------------------------------------------
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<ProfilModeleBindingObject> SelectObjects()
		{
			// Downcasts the base list; any item that is not a modèle throws InvalidCastException.
			return base.SelectObjects().ConvertAll(delegate(ProfilBindingObject item) { return (ProfilModeleBindingObject)item; });
		}

		//------------------------------------------------------------------------------
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public ProfilModeleBindingObject Select(IDictionary keys)
		{
			// Throws when the base returns another subclass; a null result is returned as null.
			return (ProfilModeleBindingObject)base.Select(keys);
		} 
		#endregion
	}
	#endregion
}
