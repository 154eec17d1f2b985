/*
 * Wraps an IParametrageProfilVariable business object so binding controls can use it; the object
 * links a profile and a variable and carries two nullable flags and a profile type. Scalar getters
 * read the base Transactable through an as-cast and return a default when it is not such an
 * object, while setters assign directly. The Profil and Variable link properties rebuild lists of
 * at most one element on each read. Loading by key, key matching and creation all call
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
    /// répondant au type IParametrageProfilVariable
    /// </summary>
    [UbiDataBindingFactoryNameAttribute("IParametrageProfilVariable")]
    [UbiDataBindingManagerType(typeof(ParametrageProfilVariableBindingManager))]
    public sealed class ParametrageProfilVariableBindingObject : PaieDataBindingObject
    {
        #region constructeurs publics
        /// <summary>
        /// The wrapper starts empty, and all getters return their fallbacks until an
        /// IParametrageProfilVariable is held as the base Transactable.
        /// </summary>
        public ParametrageProfilVariableBindingObject() : base()
        {
        }
        #endregion
        #region propriétés privées

        /// <summary>
        /// The accessor is null when nothing is held or when the held object is not an
        /// IParametrageProfilVariable.
        /// </summary>
        private IParametrageProfilVariable _parametrageProfilVariable
        {
            get { return this.Transactable as IParametrageProfilVariable; }
        }

        #endregion
        #region propriétés publiques


        public IParametrageProfilVariable ParametrageProfilVariableInstance
        {
            get { return this.Transactable as IParametrageProfilVariable; }
        }

        public System.Guid IdProfil
        {
            get
            {
                // Guid.Empty is returned with nothing held, the same value a stored empty IdProfil
                // would give.
                if (_parametrageProfilVariable == null)
                    return System.Guid.Empty;
                return _parametrageProfilVariable.IdProfil;
            }
            set
            {
                // Setters here and below dereference the wrapped object directly, so one must be
                // bound first.
                _parametrageProfilVariable.IdProfil = value;
            }
        }


        public System.Guid IdVariable
        {
            get
            {
                if (_parametrageProfilVariable == null)
                    return System.Guid.Empty;
                return _parametrageProfilVariable.IdVariable;
            }
            set
            {
                _parametrageProfilVariable.IdVariable = value;
            }
        }


        public bool? FrontActivee
        {
            get
            {
                // The result is null for a missing object as well as for a flag that is not set.
                if (_parametrageProfilVariable == null)
                    return null;
                return _parametrageProfilVariable.FrontActivee;
            }
            set
            {
                _parametrageProfilVariable.FrontActivee = value;
            }
        }


        public bool? FrontFavori
        {
            get
            {
                if (_parametrageProfilVariable == null)
                    return null;
                return _parametrageProfilVariable.FrontFavori;
            }
            set
            {
                _parametrageProfilVariable.FrontFavori = value;
            }
        }


        public TypeProfilEnum TypeProfil
        {
            get
            {
                // With nothing held, the enum's zero value default(TypeProfilEnum) is returned.
                if (_parametrageProfilVariable == null)
                    return default(TypeProfilEnum);
                return _parametrageProfilVariable.TypeProfil;
            }
            set
            {
                _parametrageProfilVariable.TypeProfil = value;
            }
        }

        public string TypeProfilLocalizedLabel
        {
            // Built on TypeProfil, so an empty wrapper shows the label of the default enum value.
            get {return UbiCSharpEnum.Domain.GetEnumLabel(TypeProfil); }    
        }

        /// <summary>
        ///  Obtention des données liées au travers de la propriété (classe intermédiaire) Profil
        /// </summary>
        public UbiDataBindingLinkProperty<ProfilBindingObject> Profil
        {
            get
            {
                // This link property is created without a factory, unlike Variable, so a bound
                // control cannot create a profile through it.
                UbiDataBindingLinkProperty<ProfilBindingObject> myProfil = new UbiDataBindingLinkProperty<ProfilBindingObject>();
                if ( _parametrageProfilVariable != null && _parametrageProfilVariable.Profil != null)
                {
                    // NewConcreteBindingObject is given the profile to build the wrapper, which
                    // SetBusinessObject then binds to that same profile.
                    ProfilBindingObject myProfilBindingObject = ProfilBindingObject.NewConcreteBindingObject (_parametrageProfilVariable.Profil);
                    myProfilBindingObject.SetBusinessObject(_parametrageProfilVariable.Profil);
                    myProfil.Add(myProfilBindingObject);
                }
                return myProfil;
            }
        }
        /// <summary>
        ///  Obtention des données liées au travers de la propriété  Variable
        /// </summary>
        public UbiDataBindingLinkProperty<VariableBindingObject> Variable
        {
            get
            {
                // At most one element, the linked variable if set, with _newVariable as the
                // factory.
                UbiDataBindingLinkProperty<VariableBindingObject> myVariable = new UbiDataBindingLinkProperty<VariableBindingObject>(_newVariable);
                if ( _parametrageProfilVariable != null && _parametrageProfilVariable.Variable != null)
                {
                    VariableBindingObject myVariableBindingObject = new VariableBindingObject();
                    myVariableBindingObject.SetBusinessObject(_parametrageProfilVariable.Variable);
                    myVariable.Add(myVariableBindingObject);                    
                }
                return myVariable;
            }
        }

        #endregion
        #region méthodes privées
        VariableBindingObject _newVariable()
        {
	        // Makes and binds a new variable business object without writing IdVariable on this
	        // record.
	        VariableBindingObject _Variable = new VariableBindingObject();
	        _Variable.SetBusinessObject( _Variable.CreateObject());
	        return _Variable;
        }
        #endregion
        #region méthodes publiques
        /// <summary>
        /// Chargement d'un ParametrageProfilVariableBindingObject
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Null is returned without a lookup when the InstanceId key is absent.
            if (! keys.Contains("InstanceId")) return null;
            // A null or non-Guid value under InstanceId makes the unboxing throw.
            System.Guid myGuid = ((System.Guid)keys["InstanceId"]);
            return PaieMainManager.PlanPaieManager.GetParametrageProfilVariableByPK(myGuid);
        }
        /// <summary>
        /// Value doit obligatoirement contenir une PK permettant de charger ce type d'objet
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only for a present key whose Guid equals this InstanceId; for example,
            // {InstanceId = g} against InstanceId g gives true, and {} gives false without
            // reaching the cast.
            return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Crée un nouvel objet métier
        /// </summary>
        public override UbiTransactable CreateObject() 
        {
            // Returns the new model object unbound, so the caller must bind it with
            // SetBusinessObject, as _newVariable does for VariableBindingObject.
            return PaieMainManager.PlanPaieManager.CreateParametrageProfilVariable();
        }
        #endregion
  
    }
}
