/*
 * Exposes a payroll calculation business object to report data binding: an abstract wrapper reads
 * and writes through the ICalculDonnee held in Transactable, and a manager builds the right
 * concrete wrapper for each calculation. Scalar getters fall back to empty strings or default
 * values when no business object is attached, while setters write straight to it. Every collection
 * getter builds a fresh list of wrappers on each read. The association lists carry a factory that
 * creates a new link already stamped with this calculation's InstanceId. Because the base is
 * abstract, calculation wrappers are chosen by NewConcreteCalculDonneeBindingObject from the
 * business object's class, and both SelectObject paths load by InstanceId through the declarations
 * manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlteTra.Model;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Base for the declaration-specific calculation wrappers; the attributes tie it to
	/// CalculDonneeBindingManager and to the ICalculDonnee factory name.
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(CalculDonneeBindingManager))]
	[UbiDataBindingFactoryName("ICalculDonnee")]
	public abstract class CalculDonneeBindingObject : PaieDataBindingObject
	{
		protected CalculDonneeBindingObject() {}

		public List<ElementCalculDonnee> Elements
		{
			get
			{
				// A new list is built on each read, so adding or removing items in the result
				// leaves the calculation's own element list untouched; with no business object the
				// result is empty.
				var elt = new List<ElementCalculDonnee>();
				if (CalculDonneeInstance != null)
				{
					elt.AddRange(CalculDonneeInstance.GetListeElements());
				}
				return elt;
			}
		}
		public List<ElementCalculDonnee> ElementsRubriques
		{
			get
			{
				// Same copy-on-read rule as Elements, limited to what GetListeElementsRubriques
				// returns.
				var elt = new List<ElementCalculDonnee>();
				if (CalculDonneeInstance != null)
				{
					elt.AddRange(CalculDonneeInstance.GetListeElementsRubriques());
				}
				return elt;
			}
		}
		public List<ElementCalculDonnee> ElementsVariables
		{
			get
			{
				var elt = new List<ElementCalculDonnee>();
				if (CalculDonneeInstance != null)
				{
					elt.AddRange(CalculDonneeInstance.GetListeElementsVariables());
				}
				return elt;
			}
		}

		/// <summary>
		/// Joins code and label for display, e.g. Code "A1" and Libelle "Net" give "A1 - Net"; with
		/// no business object both parts are empty and the result is " - ".
		/// </summary>
		public string Label {
			get
        	{
        		return Code + " - " + Libelle;
        	}
		}

		/// <summary>
		/// Null when nothing is attached or the attached object is not an ICalculDonnee; the
		/// getters below check for that, but every setter dereferences it and so needs an attached
		/// calculation.
		/// </summary>
		public ICalculDonnee CalculDonneeInstance
		{get {return Transactable as ICalculDonnee;}}
		public string Code
		{
			get {return CalculDonneeInstance?.Code ?? "";}
			set {CalculDonneeInstance.Code = value;}
		}
		public string Libelle
		{
			get {return CalculDonneeInstance?.Libelle ?? "";}
			set {CalculDonneeInstance.Libelle = value;}
		}
		public string Formule
		{
			get {return CalculDonneeInstance?.Formule ?? "";}
			set {CalculDonneeInstance.Formule = value;}
        }
		public TypeCalculDonnee TypeCalcul
		{
            get {
                // Without a business object this yields the enum's zero value, which
                // TypeCalculLocalizedLabel then turns into a label.
                return CalculDonneeInstance != null ? CalculDonneeInstance.TypeCalcul : default(TypeCalculDonnee);
            }
			set {CalculDonneeInstance.TypeCalcul = value;}
		}
		public string TypeCalculLocalizedLabel
		{
			get {return UbiCSharpEnum.Domain.GetEnumLabel(TypeCalcul);}
        }
		public string ZoneCalculee
		{
			get {return CalculDonneeInstance?.ZoneCalculee ?? "";}
			set {CalculDonneeInstance.ZoneCalculee = value;}
		}
		public string DonneeExterne
		{
			get {return CalculDonneeInstance?.DonneeExterne ?? "";}
			set {CalculDonneeInstance.DonneeExterne = value;}
        }
		/// <summary>
		/// No factory delegate is passed here, unlike the Associations lists; each read wraps the
		/// current rubriques in new RubriqueBindingObject instances.
		/// </summary>
		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubriques
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<RubriqueBindingObject>();
				IList<IRubrique> associations = CalculDonneeInstance != null ? CalculDonneeInstance.Rubriques : null;
				if (associations != null)
				{
					foreach (IRubrique transObj in associations)
					{
						var biObj = new RubriqueBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		/// <summary>
		/// Factory handed to the AssociationsCalculDonneeRubrique list: creates a new association
		/// business object through the wrapper's own CreateObject and links it to this calculation
		/// by setting IdCalculDonnee before returning it.
		/// </summary>
		public AssociationCalculDonneeRubriqueBindingObject NewAssociationsCalculDonneeRubrique()
		{
			var biObj = new AssociationCalculDonneeRubriqueBindingObject();
			biObj.SetBusinessObject(biObj.CreateObject());
			biObj.IdCalculDonnee = InstanceId;
			return biObj;
		}

		public UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject> AssociationsCalculDonneeRubrique
		{
			get
			{
				// The list gets NewAssociationsCalculDonneeRubrique as its NewDataBindingObject
				// delegate, so any new item created through it is already linked to this
				// calculation; existing associations are wrapped one by one below.
				var biObjs = new UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject>(new UbiDataBindingLinkProperty<AssociationCalculDonneeRubriqueBindingObject>.NewDataBindingObject(NewAssociationsCalculDonneeRubrique));
                IList<IAssociationCalculDonneeRubrique> associations = CalculDonneeInstance != null ? CalculDonneeInstance.AssociationsCalculDonneeRubrique : null;
				if (associations != null)
				{
					foreach (IAssociationCalculDonneeRubrique transObj in associations)
					{
						var biObj = new AssociationCalculDonneeRubriqueBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		public UbiDataBindingLinkProperty<CumulBindingObject> CumulsAdditionnes
		{
			get
			{
				// Wraps CumulsAdditionnes in new CumulBindingObject instances on each read; empty
				// when there is no business object or the list is null.
				var biObjs = new UbiDataBindingLinkProperty<CumulBindingObject>();
				IList<ICumul> associations = CalculDonneeInstance != null ? CalculDonneeInstance.CumulsAdditionnes : null;
				if (associations != null)
				{
					foreach (ICumul transObj in associations)
					{
						var biObj = new CumulBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		/// <summary>
		/// Same pattern as NewAssociationsCalculDonneeRubrique, for cumul links.
		/// </summary>
		public AssociationCalculDonneeCumulBindingObject NewAssociationsCalculDonneeCumul()
		{
			var biObj = new AssociationCalculDonneeCumulBindingObject();
			biObj.SetBusinessObject(biObj.CreateObject());
			biObj.IdCalculDonnee = InstanceId;
			return biObj;
		}

		public UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject> AssociationsCalculDonneeCumul
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject>(new UbiDataBindingLinkProperty<AssociationCalculDonneeCumulBindingObject>.NewDataBindingObject(NewAssociationsCalculDonneeCumul));
                IList<IAssociationCalculDonneeCumul> associations = CalculDonneeInstance != null ? CalculDonneeInstance.AssociationsCalculDonneeCumul : null;
				if (associations != null)
				{
					foreach (IAssociationCalculDonneeCumul transObj in associations)
					{
						var biObj = new AssociationCalculDonneeCumulBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		public UbiDataBindingLinkProperty<VariableBindingObject> Variables
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<VariableBindingObject>();
				IList<IVariable> associations = CalculDonneeInstance != null ? CalculDonneeInstance.Variables : null;
				if (associations != null)
				{
					foreach (IVariable transObj in associations)
					{
						var biObj = new VariableBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		/// <summary>
		/// Same pattern for variable links: new association from CreateObject, IdCalculDonnee set
		/// to this calculation.
		/// </summary>
		public AssociationCalculDonneeVariableBindingObject NewAssociationsCalculDonneeVariable()
		{
			var biObj = new AssociationCalculDonneeVariableBindingObject();
			biObj.SetBusinessObject(biObj.CreateObject());
			biObj.IdCalculDonnee = InstanceId;
			return biObj;
		}

		public UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject> AssociationsCalculDonneeVariable
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject>(new UbiDataBindingLinkProperty<AssociationCalculDonneeVariableBindingObject>.NewDataBindingObject(NewAssociationsCalculDonneeVariable));
                IList<IAssociationCalculDonneeVariable> associations = CalculDonneeInstance != null ? CalculDonneeInstance.AssociationsCalculDonneeVariable : null;
				if (associations != null)
				{
					foreach (IAssociationCalculDonneeVariable transObj in associations)
					{
						var biObj = new AssociationCalculDonneeVariableBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		public UbiDataBindingLinkProperty<CumulVariableBindingObject> CumulsVariables
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<CumulVariableBindingObject>();
				IList<ICumulVariable> associations = CalculDonneeInstance != null ? CalculDonneeInstance.CumulsVariables : null;
				if (associations != null)
				{
					foreach (ICumulVariable transObj in associations)
					{
						var biObj = new CumulVariableBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		/// <summary>
		/// Factory for AssociationsCalculDonneeCumulVariable; like the other association factories
		/// it sets IdCalculDonnee, putting this calculation on the owning side of the new link.
		/// </summary>
		public AssociationCalculDonneeCumulVariableBindingObject NewAssociationsCalculDonneeCumulVariable()
		{
			var biObj = new AssociationCalculDonneeCumulVariableBindingObject();
			biObj.SetBusinessObject(biObj.CreateObject());
			biObj.IdCalculDonnee = InstanceId;
			return biObj;
		}

		public UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject> AssociationsCalculDonneeCumulVariable
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject>(new UbiDataBindingLinkProperty<AssociationCalculDonneeCumulVariableBindingObject>.NewDataBindingObject(NewAssociationsCalculDonneeCumulVariable));
                IList<IAssociationCalculDonneeCumulVariable> associations = CalculDonneeInstance != null ? CalculDonneeInstance.AssociationsCalculDonneeCumulVariable : null;
				if (associations != null)
				{
					foreach (IAssociationCalculDonneeCumulVariable transObj in associations)
					{
						var biObj = new AssociationCalculDonneeCumulVariableBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		/// <summary>
		/// Child calculations may be of any declaration kind, so each item goes through
		/// NewConcreteBindingObject instead of a fixed constructor; an item whose class matches
		/// none of the known kinds makes the whole getter throw UbiException.
		/// </summary>
		public UbiDataBindingLinkProperty<CalculDonneeBindingObject> SousCalculsDonnees
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
				IList<ICalculDonnee> associations = CalculDonneeInstance != null ? CalculDonneeInstance.SousCalculsDonnees : null;
				if (associations != null)
				{
					foreach (ICalculDonnee transObj in associations)
					{
						// NewConcreteBindingObject only picks the type; the business object still
						// has to be attached here.
						var biObj = NewConcreteBindingObject(transObj);
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}

		/// <summary>
		/// Links a new sub-calculation association from the parent side by setting IdCalculDonnee;
		/// NewAssociationsSousCalculDonneeCalculDonnee fills the other end of the same association
		/// type.
		/// </summary>
		public AssociationCalculDonneeSousCalculDonneeBindingObject NewAssociationsCalculDonneeSousCalculDonnee()
		{
			var biObj = new AssociationCalculDonneeSousCalculDonneeBindingObject();
			biObj.SetBusinessObject(biObj.CreateObject());
			biObj.IdCalculDonnee = InstanceId;
			return biObj;
		}

		public UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject> AssociationsCalculDonneeSousCalculDonnee
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject>(new UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject>.NewDataBindingObject(NewAssociationsCalculDonneeSousCalculDonnee));
                IList<IAssociationCalculDonneeSousCalculDonnee> associations = CalculDonneeInstance != null ? CalculDonneeInstance.AssociationsCalculDonneeSousCalculDonnee : null;
				if (associations != null)
				{
					foreach (IAssociationCalculDonneeSousCalculDonnee transObj in associations)
					{
						var biObj = new AssociationCalculDonneeSousCalculDonneeBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
        /// <summary>
        /// Regularisation records are created like the association rows: a new business object from
        /// CreateObject, tagged with this calculation's InstanceId.
        /// </summary>
        public CalculDonneeRegularisationBindingObject NewCalculsDonneesRegularisation()
        {
            var biObj = new CalculDonneeRegularisationBindingObject();
            biObj.SetBusinessObject(biObj.CreateObject());
            biObj.IdCalculDonnee = InstanceId;
            return biObj;
        }

        public UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject> CalculsDonneesRegularisation
        {
            get
            {
                var biObjs = new UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject>(new UbiDataBindingLinkProperty<CalculDonneeRegularisationBindingObject>.NewDataBindingObject(NewCalculsDonneesRegularisation));
                IList<ICalculDonneeRegularisation> associations = CalculDonneeInstance != null ? CalculDonneeInstance.CalculsDonneesRegularisation : null;
                if (associations != null)
                {
                    foreach (ICalculDonneeRegularisation transObj in associations)
                    {
                        var biObj = new CalculDonneeRegularisationBindingObject();
                        biObj.SetBusinessObject(transObj);
                        biObjs.Add(biObj);
                    }
                }
                return biObjs;
            }
        }
		/// <summary>
		/// Wraps CalculsDonnees with the same concrete-type selection as SousCalculsDonnees, so an
		/// unknown kind throws here as well.
		/// </summary>
		public UbiDataBindingLinkProperty<CalculDonneeBindingObject> CalculsDonnees
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<CalculDonneeBindingObject>();
				IList<ICalculDonnee> associations = CalculDonneeInstance != null ? CalculDonneeInstance.CalculsDonnees : null;
				if (associations != null)
				{
					foreach (ICalculDonnee transObj in associations)
					{
						var biObj = NewConcreteBindingObject(transObj);
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}

		/// <summary>
		/// Sets IdSousCalculDonnee, not IdCalculDonnee: a link created from this list places this
		/// calculation on the sub-calculation side of the association used by
		/// AssociationsCalculDonneeSousCalculDonnee.
		/// </summary>
		public AssociationCalculDonneeSousCalculDonneeBindingObject NewAssociationsSousCalculDonneeCalculDonnee()
		{
			var biObj = new AssociationCalculDonneeSousCalculDonneeBindingObject();
			biObj.SetBusinessObject(biObj.CreateObject());
			biObj.IdSousCalculDonnee = InstanceId;
			return biObj;
		}

		public UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject> AssociationsSousCalculDonneeCalculDonnee
		{
			get
			{
				var biObjs = new UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject>(new UbiDataBindingLinkProperty<AssociationCalculDonneeSousCalculDonneeBindingObject>.NewDataBindingObject(NewAssociationsSousCalculDonneeCalculDonnee));
                IList<IAssociationCalculDonneeSousCalculDonnee> associations = CalculDonneeInstance != null ? CalculDonneeInstance.AssociationsSousCalculDonneeCalculDonnee : null;
				if (associations != null)
				{
					foreach (IAssociationCalculDonneeSousCalculDonnee transObj in associations)
					{
						var biObj = new AssociationCalculDonneeSousCalculDonneeBindingObject();
						biObj.SetBusinessObject(transObj);
						biObjs.Add(biObj);
					}
				}
				return biObjs;
			}
		}
		/// <summary>
		/// Loads the calculation by primary key; returns null when the dictionary has no InstanceId
		/// entry, and the unboxing cast throws if the entry is not a Guid.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
                return null;
			}
			Guid key = (Guid)keys["InstanceId"];

			return  PaieMainManager.DeclarationsManager.GetCalculDonneeByPK(key);
		}
		/// <summary>
		/// True only when InstanceId is present and equals this wrapper's own id; a missing key
		/// short-circuits before the cast.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}
		/// <summary>
		/// Maps a model class to its wrapper by testing interfaces in a fixed order: DADSU, DSN,
		/// CICE, MSA, then DSIJ. The first match wins, so a class implementing several of them gets
		/// the earliest; a class implementing none, such as a plain ICalculDonnee implementation,
		/// throws UbiException naming the class.
		/// </summary>
		public static CalculDonneeBindingObject NewConcreteCalculDonneeBindingObject(UbiClass cls)
		{
			if (typeof(ICalculDADSU).IsAssignableFrom(cls.Type))
			{
				return new CalculDADSUBindingObject();
			}

			if (typeof(ICalculDSN).IsAssignableFrom(cls.Type))
			{
				return new CalculDSNBindingObject();
			}
		  
			if (typeof(ICalculCICE).IsAssignableFrom(cls.Type))
			{
				return new CalculCICEBindingObject();
			}

			if (typeof(ICalculMSA).IsAssignableFrom(cls.Type))
			{
				return new CalculMSABindingObject();
			}
			if (typeof(AlteTra.Model.DeclarationDSIJ.ICalculDSIJ).IsAssignableFrom(cls.Type))
			{
				return new CalculDSIJBindingObject();
			}
			throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
		}
		/// <summary>
		/// Chooses the wrapper from the class reported by GetFactory, not from the argument's
		/// static type; the returned object has no business object attached yet.
		/// </summary>
		public static CalculDonneeBindingObject NewConcreteBindingObject(ICalculDonnee calculDonnee)
		{
			return NewConcreteCalculDonneeBindingObject(calculDonnee.GetFactory());
		}
	}

	/// <summary>
	/// Manager registered on CalculDonneeBindingObject; because that type is abstract, the objects
	/// it builds come from the concrete-type selection.
	/// </summary>
	public class CalculDonneeBindingManager : PaieDataBindingManager
	{
		public CalculDonneeBindingManager()
		{
		}
		/// <summary>
		/// When a class is given, the wrapper comes from NewConcreteCalculDonneeBindingObject and
		/// has no business object attached.
		/// </summary>
		public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
		{
			// A kind's own manager asked for a new record with no class gives its kind's.
			return cls == null ? NewBindingObject(null) : CalculDonneeBindingObject.NewConcreteCalculDonneeBindingObject(cls);
		}
		/// <summary>
		/// Picks the wrapper from the transactable's factory class, then attaches the transactable;
		/// it must be an ICalculDonnee or the cast throws.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject biObject = CalculDonneeBindingObject.NewConcreteBindingObject((ICalculDonnee)transactable);
			biObject.SetBusinessObject(transactable);
			return biObject;
		}

		/// <summary>
		/// Reports the abstract base, so callers see one binding type for every declaration kind.
		/// </summary>
		public override Type DataBindingObjectType
		{
			get { return typeof(CalculDonneeBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
                return null;
			}
			Guid key = (Guid)keys["InstanceId"];

			return  PaieMainManager.DeclarationsManager.GetCalculDonneeByPK(key);
		}
        /// <summary>
        /// Hides the base method with new to return a typed list to data-source tooling; each item
        /// is cast, so anything from the base call that is not a CalculDonneeBindingObject would
        /// throw.
        /// </summary>
        [DataObjectMethodAttribute(DataObjectMethodType.Select)]
        public new List<CalculDonneeBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll(item => (CalculDonneeBindingObject)item);
        }
        /// <summary>
        /// Typed counterpart of the base Select, with the same cast rule.
        /// </summary>
        [DataObjectMethodAttribute(DataObjectMethodType.Select)]
        public new CalculDonneeBindingObject Select(IDictionary keys)
        {
            return (CalculDonneeBindingObject)base.Select(keys);
        }
	}
}
