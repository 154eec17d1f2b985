/*
 * Wraps an IDSIJRevenu business object so binding controls can read and edit it. Each scalar
 * getter reads the base Transactable through an as-cast and returns a default when no IDSIJRevenu
 * is held, and each setter writes straight to the model. Two link properties rebuild their lists
 * on every read: the revenue's activity interruptions and its parent DSIJ. Loading by key, key
 * matching and creation all go through PaieMainManager.DeclarationDSIJManager, the same calls
 * DSIJRevenuBindingManager makes, and the class attribute names that manager as its pair.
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
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// classe générée  -  ne pas effectuer de modifications
    /// répondant au type IDSIJRevenu
    /// </summary>
    [UbiDataBindingFactoryNameAttribute("IDSIJRevenu")]
    [UbiDataBindingManagerType(typeof(DSIJRevenuBindingManager))]
    public sealed class DSIJRevenuBindingObject : PaieDataBindingObject
    {
        #region constructeurs publics
        /// <summary>
        /// Holds no revenue of its own, so every getter below returns its fallback value until the
        /// base Transactable is an IDSIJRevenu.
        /// </summary>
        public DSIJRevenuBindingObject() : base()
        {
        }
        #endregion
        #region propriétés privées

        /// <summary>
        /// Typed view of the base Transactable that all the properties use; the as-cast yields null
        /// both when nothing is held and when the held object is not an IDSIJRevenu, and the null
        /// checks below test for that.
        /// </summary>
        private IDSIJRevenu _dSIJRevenu
        {
            get { return this.Transactable as IDSIJRevenu; }
        }

        #endregion
        #region propriétés publiques


        /// <summary>
        /// Gives callers the raw model object, or null under the same rule as the private accessor.
        /// </summary>
        public IDSIJRevenu DSIJRevenuInstance
        {
            get { return this.Transactable as IDSIJRevenu; }
        }

        public System.Guid IdDSIJ
        {
            get
            {
                // With no revenue held this returns Guid.Empty, which a caller cannot tell apart
                // from a revenue whose IdDSIJ is itself Guid.Empty.
                if (_dSIJRevenu == null)
                    return System.Guid.Empty;
                return _dSIJRevenu.IdDSIJ;
            }
            set
            {
                // Setters have no null check and write straight to the wrapped revenue, so a
                // business object must be bound before any setter in this class is used.
                _dSIJRevenu.IdDSIJ = value;
            }
        }


        public System.DateTime? Debut
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                // The model date goes through UbiDate.ToNullableDateTime here, and the setter
                // converts back with UbiDate.FromNullableDateTime, so the two directions stay
                // paired.
                return UbiDate.ToNullableDateTime (_dSIJRevenu.Debut);
            }
            set
            {
                _dSIJRevenu.Debut = UbiDate.FromNullableDateTime(value);
            }
        }


        public System.DateTime? Fin
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                // Uses the same UbiDate conversion pair as Debut.
                return UbiDate.ToNullableDateTime (_dSIJRevenu.Fin);
            }
            set
            {
                _dSIJRevenu.Fin = UbiDate.FromNullableDateTime(value);
            }
        }


        public decimal? Montant
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                // Null comes back both when no revenue is held and when the model amount is null,
                // so a bound control sees the two cases the same way.
                return _dSIJRevenu.Montant;
            }
            set
            {
                _dSIJRevenu.Montant = value;
            }
        }


        public TypeSalaireDSIJ TypeRevenu
        {
            get
            {
                // Falls back to default(TypeSalaireDSIJ), the enum's zero value, when no revenue
                // is held.
                if (_dSIJRevenu == null)
                    return default(TypeSalaireDSIJ);
                return _dSIJRevenu.TypeRevenu;
            }
            set
            {
                _dSIJRevenu.TypeRevenu = value;
            }
        }

        public string TypeRevenuLocalizedLabel
        {
            // Reads TypeRevenu, so with no revenue held it returns the label of
            // default(TypeSalaireDSIJ) rather than null; the property is read-only.
            get {return UbiCSharpEnum.Domain.GetEnumLabel(TypeRevenu); }    
        }
        public System.DateTime? Echeance
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                // Same UbiDate conversion pair as Debut and Fin.
                return UbiDate.ToNullableDateTime (_dSIJRevenu.Echeance);
            }
            set
            {
                _dSIJRevenu.Echeance = UbiDate.FromNullableDateTime(value);
            }
        }


        public decimal? Cotisations
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                return _dSIJRevenu.Cotisations;
            }
            set
            {
                _dSIJRevenu.Cotisations = value;
            }
        }


        public decimal? Avantages
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                return _dSIJRevenu.Avantages;
            }
            set
            {
                _dSIJRevenu.Avantages = value;
            }
        }


        public decimal? Gratifications
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                return _dSIJRevenu.Gratifications;
            }
            set
            {
                _dSIJRevenu.Gratifications = value;
            }
        }


        public decimal? FraisProfessionnels
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                return _dSIJRevenu.FraisProfessionnels;
            }
            set
            {
                _dSIJRevenu.FraisProfessionnels = value;
            }
        }


        public decimal? Deductions
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                return _dSIJRevenu.Deductions;
            }
            set
            {
                _dSIJRevenu.Deductions = value;
            }
        }


        public System.Guid? IdBulletin
        {
            get
            {
                if (_dSIJRevenu == null)
                    return null;
                return _dSIJRevenu.IdBulletin;
            }
            set
            {
                _dSIJRevenu.IdBulletin = value;
            }
        }


        public bool AIgnorer
        {
            get
            {
                // With no revenue held this reports false, so an empty wrapper reads as not to be
                // ignored.
                if (_dSIJRevenu == null)
                    return false;
                return _dSIJRevenu.AIgnorer;
            }
            set
            {
                _dSIJRevenu.AIgnorer = value;
            }
        }

        /// <summary>
        ///  Obtention des données liées au travers de la propriété Liste DSIJInterruptionsActivite
        ///  et création d'une nouvelle dSIJInterruptionActivite si nécessaire
        /// </summary>
        public DSIJInterruptionActiviteBindingObject NewDSIJInterruptionsActivite()
        {
            // Factory handed to the DSIJInterruptionsActivite link property: it creates a new
            // interruption through the child wrapper's own CreateObject and binds it to that
            // wrapper.
            DSIJInterruptionActiviteBindingObject dSIJInterruptionActivite = new DSIJInterruptionActiviteBindingObject();
            dSIJInterruptionActivite.SetBusinessObject(dSIJInterruptionActivite.CreateObject());
            // Copies this revenue's InstanceId into the child's IdDSIJRevenu so the new
            // interruption points back at this revenue. It is not added to the revenue's
            // DSIJInterruptionsActivite collection here.
            dSIJInterruptionActivite.IdDSIJRevenu = InstanceId;
            return dSIJInterruptionActivite;
        }

        public UbiDataBindingLinkProperty<DSIJInterruptionActiviteBindingObject> DSIJInterruptionsActivite
        {
            get
            {
                // Each read builds a new link property and new child wrappers, so the result holds
                // the interruptions present at the time of the read.
                UbiDataBindingLinkProperty<DSIJInterruptionActiviteBindingObject> myDSIJInterruptionsActivite = new UbiDataBindingLinkProperty<DSIJInterruptionActiviteBindingObject>(NewDSIJInterruptionsActivite);
                // When no revenue is held or the child collection is null, the result is an empty
                // link property that still carries the factory.
                if ( _dSIJRevenu != null && _dSIJRevenu.DSIJInterruptionsActivite != null)
                {
                    foreach (IDSIJInterruptionActivite myElement in _dSIJRevenu.DSIJInterruptionsActivite)
                    {
					    // Each model interruption gets its own fresh wrapper, added in the order
					    // the model collection enumerates.
					    DSIJInterruptionActiviteBindingObject myDSIJInterruptionActiviteBindingObject = new DSIJInterruptionActiviteBindingObject();
                        myDSIJInterruptionActiviteBindingObject.SetBusinessObject(myElement);
					    myDSIJInterruptionsActivite.Add(myDSIJInterruptionActiviteBindingObject);
                    }
                }
                return myDSIJInterruptionsActivite;
            }
        }
        /// <summary>
        ///  Obtention des données liées au travers de la propriété  DSIJ
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
            get
            {
                // Holds at most one element, the parent DSIJ when it is set, and _newDSIJ is its
                // factory.
                UbiDataBindingLinkProperty<DSIJBindingObject> myDSIJ = new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);
                if ( _dSIJRevenu != null && _dSIJRevenu.DSIJ != null)
                {
                    DSIJBindingObject myDSIJBindingObject = new DSIJBindingObject();
                    myDSIJBindingObject.SetBusinessObject(_dSIJRevenu.DSIJ);
                    myDSIJ.Add(myDSIJBindingObject);                    
                }
                return myDSIJ;
            }
        }

        #endregion
        #region méthodes privées
        DSIJBindingObject _newDSIJ()
        {
	        // Factory for the DSIJ link. It creates and binds a new DSIJ business object but,
	        // unlike NewDSIJInterruptionsActivite, does not tie it to this revenue.
	        DSIJBindingObject _DSIJ = new DSIJBindingObject();
	        _DSIJ.SetBusinessObject( _DSIJ.CreateObject());
	        return _DSIJ;
        }
        #endregion
        #region méthodes publiques
        /// <summary>
        /// Chargement d'un DSIJRevenuBindingObject
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Without an InstanceId key nothing is loaded and null is returned. Any other keys are
            // ignored.
            if (! keys.Contains("InstanceId")) return null;
            // The value is unboxed to Guid, so a null or non-Guid value under InstanceId throws
            // instead of returning null.
            System.Guid myGuid = ((System.Guid)keys["InstanceId"]);
            return PaieMainManager.DeclarationDSIJManager.GetDSIJRevenuByPK(myGuid);
        }
        /// <summary>
        /// Value doit obligatoirement contenir une PK permettant de charger ce type d'objet
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && keeps the unboxing from running when the key is missing. For example,
            // {InstanceId = g} gives true only if this wrapper's InstanceId is g, and an empty
            // dictionary gives false.
            return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Crée un nouvel objet métier
        /// </summary>
        public override UbiTransactable CreateObject() 
        {
            // Returns the new model object without binding it. The factories in this file follow
            // the same steps on other wrappers: CreateObject first, then SetBusinessObject.
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJRevenu();
        }
        #endregion
  
    }
}
