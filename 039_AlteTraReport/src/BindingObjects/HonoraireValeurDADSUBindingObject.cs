#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

#endregion

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Objet de binding sur la classe IHonoraireValeurDADSU pour les IDE et l'ORM
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(HonoraireValeurDADSUBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IHonoraireValeurDADSU")]
    public abstract class HonoraireValeurDADSUBindingObject
        : PaieDataBindingObject
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        protected HonoraireValeurDADSUBindingObject() {}

        #endregion


        #region Business Properties

        /// <summary>
        /// Instance courante "fortement typée" du modèle de binding
        /// </summary>
        public IHonoraireValeurDADSU HonoraireValeurDADSUInstance
        {
            get
            {
                // The "as" cast yields null when no business object is set or it has another type,
                // which is why the getters below use "?." while the setters do not.
                return Transactable as IHonoraireValeurDADSU;
            }
        }

        /// <summary>
        /// Each amount property below follows the same rule: the getter is null when nothing is
        /// bound, and the setter needs a bound instance.
        /// </summary>
        public decimal? Commissions
        {
            get
            {
                // Returns null rather than zero when no instance is bound, so a report shows an
                // empty cell instead of a false amount.
                return HonoraireValeurDADSUInstance?.Commissions;
            }
            set
            {
                // The setter has no null guard: assigning before a business object is set throws a
                // NullReferenceException.
                HonoraireValeurDADSUInstance.Commissions = value;
            }
        }

        public decimal? Courtages
        {
            get
            {
                return HonoraireValeurDADSUInstance?.Courtages;
            }
            set
            {
                HonoraireValeurDADSUInstance.Courtages = value;
            }
        }

        public decimal? HonorairesVacations
        {
            get
            {
                return HonoraireValeurDADSUInstance?.HonorairesVacations;
            }
            set
            {
                HonoraireValeurDADSUInstance.HonorairesVacations = value;
            }
        }

        public decimal? Ristournes
        {
            get
            {
                return HonoraireValeurDADSUInstance?.Ristournes;
            }
            set
            {
                HonoraireValeurDADSUInstance.Ristournes = value;
            }
        }

        public decimal? JetonsPresence
        {
            get
            {
                return HonoraireValeurDADSUInstance?.JetonsPresence;
            }
            set
            {
                HonoraireValeurDADSUInstance.JetonsPresence = value;
            }
        }

        public decimal? DroitsAuteur
        {
            get
            {
                return HonoraireValeurDADSUInstance?.DroitsAuteur;
            }
            set
            {
                HonoraireValeurDADSUInstance.DroitsAuteur = value;
            }
        }

        public decimal? DroitsInventeur
        {
            get
            {
                return HonoraireValeurDADSUInstance?.DroitsInventeur;
            }
            set
            {
                HonoraireValeurDADSUInstance.DroitsInventeur = value;
            }
        }

        public decimal? AutresRemunerations
        {
            get
            {
                return HonoraireValeurDADSUInstance?.AutresRemunerations;
            }
            set
            {
                HonoraireValeurDADSUInstance.AutresRemunerations = value;
            }
        }

        public decimal? RetenueImpotsRevenu
        {
            get
            {
                return HonoraireValeurDADSUInstance?.RetenueImpotsRevenu;
            }
            set
            {
                HonoraireValeurDADSUInstance.RetenueImpotsRevenu = value;
            }
        }

        public decimal? Nourriture
        {
            get
            {
                return HonoraireValeurDADSUInstance?.Nourriture;
            }
            set
            {
                HonoraireValeurDADSUInstance.Nourriture = value;
            }
        }

        public decimal? Logement
        {
            get
            {
                return HonoraireValeurDADSUInstance?.Logement;
            }
            set
            {
                HonoraireValeurDADSUInstance.Logement = value;
            }
        }

        public decimal? Voiture
        {
            get
            {
                return HonoraireValeurDADSUInstance?.Voiture;
            }
            set
            {
                HonoraireValeurDADSUInstance.Voiture = value;
            }
        }

        public decimal? NouvellesTechnologies
        {
            get
            {
                return HonoraireValeurDADSUInstance?.NouvellesTechnologies;
            }
            set
            {
                HonoraireValeurDADSUInstance.NouvellesTechnologies = value;
            }
        }

        public decimal? AutreAvantage
        {
            get
            {
                return HonoraireValeurDADSUInstance?.AutreAvantage;
            }
            set
            {
                HonoraireValeurDADSUInstance.AutreAvantage = value;
            }
        }

        public decimal? AllocationsForfaitaires
        {
            get
            {
                return HonoraireValeurDADSUInstance?.AllocationsForfaitaires;
            }
            set
            {
                HonoraireValeurDADSUInstance.AllocationsForfaitaires = value;
            }
        }

        public decimal? Remboursement
        {
            get
            {
                return HonoraireValeurDADSUInstance?.Remboursement;
            }
            set
            {
                HonoraireValeurDADSUInstance.Remboursement = value;
            }
        }

        public decimal? PriseEnChargeEmployeur
        {
            get
            {
                return HonoraireValeurDADSUInstance?.PriseEnChargeEmployeur;
            }
            set
            {
                HonoraireValeurDADSUInstance.PriseEnChargeEmployeur = value;
            }
        }

        public decimal? TVADroitsAuteurs
        {
            get
            {
                return HonoraireValeurDADSUInstance?.TVADroitsAuteurs;
            }
            set
            {
                HonoraireValeurDADSUInstance.TVADroitsAuteurs = value;
            }
        }

        #endregion


        #region BindingObject methods

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Always throws, so key lookup is not available for this abstract type; callers must
            // go through a concrete subclass or the manager.
            throw new Valdera.Kernel.Core.UbiException("Invalid call to HonoraireValeurDADSUBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        /// <summary>
        /// Méthode permettant de savoir si la clé primaire de l'instance courante correspond aux valeurs passées en paramètre.
        /// </summary>
        /// <param name="values">valeurs qui composent la clé primaire de l'instance courante du modèle de binding</param>
        /// <returns>true si les valeurs correspondent à la clé primaire de l'instance courante du modèle de binding</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Throws InvalidCastException if the dictionary holds a non-Guid value under
            // "InstanceId"; a missing key simply gives false.
            return
                values.Contains("InstanceId") &&
                (Guid)values["InstanceId"] == InstanceId;
        }
        #endregion

        #region DataBindingObject factory

        /// <summary>
        /// Créer de façon statique un objet de binding en fonction de son type concret
        /// </summary>
        /// <param name="cls">classe concrète</param>
        /// <returns>Le nouvel objet de binding</returns>
        public static HonoraireValeurDADSUBindingObject NewConcreteHonoraireValeurDADSUBindingObject(UbiClass cls)
        {
            // The order of the checks matters only if a type implements more than one of these
            // interfaces; the first match wins.
            if (typeof(IHonoraireDADSU).IsAssignableFrom(cls.Type))
            {
                return new HonoraireDADSUBindingObject();
            }

            if (typeof(IDADSUHonoraire).IsAssignableFrom(cls.Type))
            {
                return new DADSUHonoraireBindingObject();
            }

            // A DSN type is also accepted here, so this binding serves both declaration formats.
            if (typeof(AlteTra.Model.DeclarationDSN.IDSNSelectionHonoraire).IsAssignableFrom(cls.Type))
            {
                return new AlteTra.Report.BindingObjects.DSNSelectionHonoraireBindingObject();
            }

            // Reached for any type outside the three handled above, so a new concrete type must be
            // added here before it can be bound.
            throw new Valdera.Kernel.Core.UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
        }

        /// <summary>
        /// Créer de façon statique un objet de binding en fonction de son instance concrète
        /// </summary>
        /// <param name="honoraireValeurDADSU">instance concrète</param>
        /// <returns>Le nouvel objet de binding</returns>
        public static HonoraireValeurDADSUBindingObject NewConcreteBindingObject(IHonoraireValeurDADSU honoraireValeurDADSU)
        {
            // The concrete binding class is chosen from the instance's factory class, not from its
            // runtime CLR type.
            return NewConcreteHonoraireValeurDADSUBindingObject(honoraireValeurDADSU.GetFactory());
        }
        #endregion
    }

    /// <summary>
    /// Classe manager générique des objets de binding sur la classe HonoraireValeurDADSU
    /// </summary>
    public class HonoraireValeurDADSUBindingManager
        : PaieDataBindingManager
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public HonoraireValeurDADSUBindingManager()
        {
        }

        #endregion

        #region DataBindingObject methods

        /// <summary>
        /// Créer un nouvel objet de binding à vide à partir de sa classe concrète
        /// </summary>
        /// <param name="cls">classe concrète du nouvel objet de binding</param>
        /// <returns>le nouvel objet de binding</returns>
        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            // Delegates to the static factory, which throws for an unknown class instead of
            // returning null.
            return HonoraireValeurDADSUBindingObject.NewConcreteHonoraireValeurDADSUBindingObject(cls);
        }

        /// <summary>
        /// Créer un nouvel objet de binding en fonction d'une instance de l'objet métier
        /// </summary>
        /// <param name="transactable">l'objet métier à partir duquel créer l'objet de binding</param>
        /// <returns>le nouvel objet de binding</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {

            // Direct cast: a transactable of another type throws InvalidCastException here before
            // any binding object exists.
            IHonoraireValeurDADSU honoraireValeurDADSU = ((IHonoraireValeurDADSU)transactable);
            UbiDataBindingObject bindingObject = HonoraireValeurDADSUBindingObject.NewConcreteBindingObject(honoraireValeurDADSU);
            // The business object is attached only after the concrete class has been chosen, since
            // that choice depends on the instance.
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Type des objets de binding gérés
        /// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(HonoraireValeurDADSUBindingObject);
            }
        }

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Always throws, like the binding object's own SelectObject, so this manager cannot
            // look up by key.
            throw new Valdera.Kernel.Core.UbiException("Invalid call to HonoraireValeurDADSUBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }

        #endregion


        #region Data source methods
        /// <summary>
        /// Sélectionne tous les objets
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<HonoraireValeurDADSUBindingObject> SelectObjects()
        {
            // Each item is cast, so base.SelectObjects must only yield this manager's binding
            // objects or the conversion throws.
            return base.SelectObjects().ConvertAll<HonoraireValeurDADSUBindingObject>(item => (HonoraireValeurDADSUBindingObject)item);
        }

        /// <summary>
        /// Sélectionne l'objet correspondant à la clé primaire
        /// </summary>
        /// <param name="keys">Les clés du composant primaire</param>
        /// <returns>l'objet sélectionné</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public HonoraireValeurDADSUBindingObject Select(IDictionary keys)
        {
            // Null from the base passes through; any other unexpected type throws on the cast.
            return (HonoraireValeurDADSUBindingObject)base.Select(keys);
        }

        #endregion
    }
}
