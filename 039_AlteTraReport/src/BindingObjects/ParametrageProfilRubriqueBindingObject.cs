/*
 * Wraps an IParametrageProfilRubrique business object so binding controls can use it; the object
 * links a profile and a rubric and carries two nullable flags and a profile type. Getters read the
 * base Transactable through an as-cast and fall back to a default when it is not such an object,
 * while setters write straight through. The Profil and Rubrique link properties rebuild lists of
 * at most one element on each read. Loading by key, key matching and creation go through
 * PaieMainManager.PlanPaieManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// classe générée  -  ne pas effectuer de modifications
    /// répondant au type IParametrageProfilRubrique
    /// </summary>
    [UbiDataBindingFactoryNameAttribute("IParametrageProfilRubrique")]
    [UbiDataBindingManagerType(typeof(ParametrageProfilRubriqueBindingManager))]
    public sealed class ParametrageProfilRubriqueBindingObject : PaieDataBindingObject
    {
        #region constructeurs publics
        /// <summary>
        /// Until the base Transactable is an IParametrageProfilRubrique, every getter below returns
        /// its fallback value.
        /// </summary>
        public ParametrageProfilRubriqueBindingObject() : base()
        {
        }
        #endregion
        #region propriétés privées

        /// <summary>
        /// The as-cast gives null both when nothing is held and when the held object is of another
        /// type, and every getter checks for that null.
        /// </summary>
        private IParametrageProfilRubrique _parametrageProfilRubrique
        {
            get { return this.Transactable as IParametrageProfilRubrique; }
        }

        #endregion
        #region propriétés publiques


        public IParametrageProfilRubrique ParametrageProfilRubriqueInstance
        {
            get { return this.Transactable as IParametrageProfilRubrique; }
        }

        public System.Guid IdProfil
        {
            get
            {
                // With nothing held this returns Guid.Empty, which looks the same as a stored
                // IdProfil of Guid.Empty.
                if (_parametrageProfilRubrique == null)
                    return System.Guid.Empty;
                return _parametrageProfilRubrique.IdProfil;
            }
            set
            {
                // No null check: this setter and every setter below require a bound business
                // object.
                _parametrageProfilRubrique.IdProfil = value;
            }
        }


        public System.Guid IdRubrique
        {
            get
            {
                if (_parametrageProfilRubrique == null)
                    return System.Guid.Empty;
                return _parametrageProfilRubrique.IdRubrique;
            }
            set
            {
                _parametrageProfilRubrique.IdRubrique = value;
            }
        }


        public bool? FrontActivee
        {
            get
            {
                // Three states reach the control: true, false, or null, and null covers both a
                // missing object and an unset flag.
                if (_parametrageProfilRubrique == null)
                    return null;
                return _parametrageProfilRubrique.FrontActivee;
            }
            set
            {
                _parametrageProfilRubrique.FrontActivee = value;
            }
        }


        public bool? FrontFavori
        {
            get
            {
                if (_parametrageProfilRubrique == null)
                    return null;
                return _parametrageProfilRubrique.FrontFavori;
            }
            set
            {
                _parametrageProfilRubrique.FrontFavori = value;
            }
        }


        public TypeProfilEnum TypeProfil
        {
            get
            {
                // Falls back to default(TypeProfilEnum), the enum's zero value.
                if (_parametrageProfilRubrique == null)
                    return default(TypeProfilEnum);
                return _parametrageProfilRubrique.TypeProfil;
            }
            set
            {
                _parametrageProfilRubrique.TypeProfil = value;
            }
        }

        public string TypeProfilLocalizedLabel
        {
            // Goes through TypeProfil, so an empty wrapper yields the label of the enum's default
            // value.
            get {return UbiCSharpEnum.Domain.GetEnumLabel(TypeProfil); }    
        }

        /// <summary>
        ///  Obtention des données liées au travers de la propriété (classe intermédiaire) Profil
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> Profil
        {
            get
            {
                // Unlike Rubrique, this link property gets no factory, so it offers no way to
                // create a new profile.
                UbiDataBindingLinkProperty<ProfilBindingObject> myProfil = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                if ( _parametrageProfilRubrique != null && _parametrageProfilRubrique.Profil != null)
                {
                    // The wrapper comes from ProfilBindingObject.NewConcreteBindingObject given
                    // the profile, and is then bound to that same profile with SetBusinessObject.
                    ProfilBindingObject myProfilBindingObject = ProfilBindingObject.NewConcreteBindingObject (_parametrageProfilRubrique.Profil);
                    myProfilBindingObject.SetBusinessObject(_parametrageProfilRubrique.Profil);
                    myProfil.Add(myProfilBindingObject);
                }
                return myProfil;
            }
        }
        /// <summary>
        ///  Obtention des données liées au travers de la propriété  Rubrique
        /// </summary>
        public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubrique
        {
            get
            {
                // Holds the linked rubric when there is one, otherwise nothing, and _newRubrique
                // is its factory.
                UbiDataBindingLinkProperty<RubriqueBindingObject> myRubrique = new UbiDataBindingLinkProperty<RubriqueBindingObject>(_newRubrique);
                if ( _parametrageProfilRubrique != null && _parametrageProfilRubrique.Rubrique != null)
                {
                    RubriqueBindingObject myRubriqueBindingObject = new RubriqueBindingObject();
                    myRubriqueBindingObject.SetBusinessObject(_parametrageProfilRubrique.Rubrique);
                    myRubrique.Add(myRubriqueBindingObject);                    
                }
                return myRubrique;
            }
        }

        #endregion
        #region méthodes privées
        RubriqueBindingObject _newRubrique()
        {
	        // Creates and binds a new rubric business object; it does not set IdRubrique on this
	        // record.
	        RubriqueBindingObject _Rubrique = new RubriqueBindingObject();
	        _Rubrique.SetBusinessObject( _Rubrique.CreateObject());
	        return _Rubrique;
        }
        #endregion
        #region méthodes publiques
        /// <summary>
        /// Chargement d'un ParametrageProfilRubriqueBindingObject
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId key returns null without loading anything.
            if (! keys.Contains("InstanceId")) return null;
            // Unboxing throws if the value is null or not a Guid.
            System.Guid myGuid = ((System.Guid)keys["InstanceId"]);
            return PaieMainManager.PlanPaieManager.GetParametrageProfilRubriqueByPK(myGuid);
        }
        /// <summary>
        /// Value doit obligatoirement contenir une PK permettant de charger ce type d'objet
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // For example, {InstanceId = g} matches only when this wrapper's InstanceId equals g,
            // and a missing key returns false before any cast runs.
            return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Crée un nouvel objet métier
        /// </summary>
        public override UbiTransactable CreateObject() 
        {
            // The created object is returned unbound; a caller binds it with SetBusinessObject, as
            // _newRubrique does for its own type.
            return PaieMainManager.PlanPaieManager.CreateParametrageProfilRubrique();
        }
        #endregion
  
    }
}
