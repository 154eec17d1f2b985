using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSIJ;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// DataBinding Object du DSIJJustificatifDroits
    /// </summary>
    [UbiDataBindingManagerType(typeof(DSIJJustificatifDroitsBindingManager))]
    [UbiDataBindingFactoryName("IDSIJJustificatifDroits")]
    public sealed class DSIJJustificatifDroitsBindingObject : PaieDataBindingObject
    {

        /// <summary>
        /// constructeur par défaut.
        /// </summary>
        public DSIJJustificatifDroitsBindingObject()
        {
        }

        /// <summary>
        /// Null when no entity is attached or it is not an IDSIJJustificatifDroits; getters test
        /// this before reading.
        /// </summary>
        private IDSIJJustificatifDroits _dSIJJustificatifDroits
        {
            get
            {
                return (Transactable as IDSIJJustificatifDroits);
            }
        }

        /// <summary>
        /// Instance typée du justificatif de droits DSIJ
        /// </summary>
        public IDSIJJustificatifDroits DSIJJustificatifDroitsInstance
        {
            get
            {
                return (Transactable as IDSIJJustificatifDroits);
            }
        }

        /// <summary>
        /// Référence de l'entité DSIJ.
        /// </summary>
        public Guid IdDSIJ
        {
            get
            {
                if (_dSIJJustificatifDroits == null)
                    return Guid.Empty;

                return _dSIJJustificatifDroits.IdDSIJ;
            }
            set
            {
                _dSIJJustificatifDroits.IdDSIJ = value;
            }
        }

        /// <summary>
        /// Valeur correspondant à la troisième forme de l'exception.
        /// </summary>
        public int? Periode
        {
            get
            {
                // Nullable properties return null without an entity, so the report shows a blank
                // rather than zero.
                if (_dSIJJustificatifDroits == null)
                    return null;

                return _dSIJJustificatifDroits.Periode;
            }
            set
            {
                _dSIJJustificatifDroits.Periode = value;
            }
        }

        /// <summary>
        /// Date de début de la période d'exception
        /// </summary>
        public DateTime? Debut
        {
            get
            {
                if (_dSIJJustificatifDroits == null)
                    return null;

                // Entity dates are UbiDate values converted to DateTime? for the report; the
                // setter converts back the other way.
                return UbiDate.ToNullableDateTime(_dSIJJustificatifDroits.Debut);
            }
            set
            {
                // No null guard in setters: writing with no entity attached throws
                // NullReferenceException.
                _dSIJJustificatifDroits.Debut = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Date de fin de la période d'exception
        /// </summary>
        public DateTime? Fin
        {
            get
            {
                if (_dSIJJustificatifDroits == null)
                    return null;

                return UbiDate.ToNullableDateTime(_dSIJJustificatifDroits.Fin);
            }
            set
            {
                _dSIJJustificatifDroits.Fin = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Nombre d'heures travaillées durant la période d'exception
        /// </summary>
        public decimal? HeuresTravaillees
        {
            get
            {
                if (_dSIJJustificatifDroits == null)
                    return null;

                return _dSIJJustificatifDroits.HeuresTravaillees;
            }
            set
            {
                _dSIJJustificatifDroits.HeuresTravaillees = value;
            }
        }

        /// <summary>
        /// Montant des cotisations de retraite
        /// </summary>
        public decimal? Cotisations
        {
            get
            {
                if (_dSIJJustificatifDroits == null)
                    return null;

                return _dSIJJustificatifDroits.Cotisations;
            }
            set
            {
                _dSIJJustificatifDroits.Cotisations = value;
            }
        }

        /// <summary>
        /// Champ technique permettant de classer les exceptions en cochant les cases de l'exception
        /// </summary>
        public int Indice
        {
            get
            {
                // Indice is a non-nullable int, so a missing entity reads as 0, the same value an
                // entity could hold.
                if (_dSIJJustificatifDroits == null)
                    return 0;

                return _dSIJJustificatifDroits.Indice;
            }
            set
            {
                _dSIJJustificatifDroits.Indice = value;
            }
        }

        #region Liens

        /// <summary>
        /// Link factory: builds a DSIJ binding object around a newly created DSIJ entity.
        /// </summary>
        private DSIJBindingObject _newDSIJ()
        {
            DSIJBindingObject DSIJBindingObject = new DSIJBindingObject();
            DSIJBindingObject.SetBusinessObject(DSIJBindingObject.CreateObject());

            return DSIJBindingObject;
        }

        /// <summary>
        /// Déclaration Unique des Indemnités Journalières du justificatif de droits
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
            get
            {
                // Rebuilt on each read; holds the single linked DSIJ or nothing.
                UbiDataBindingLinkProperty<DSIJBindingObject> _dSIJLink =
                    new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);

                if (_dSIJJustificatifDroits != null && _dSIJJustificatifDroits.DSIJ != null)
                {
                    DSIJBindingObject _dSIJLinkItem = new DSIJBindingObject();
                    _dSIJLinkItem.SetBusinessObject(_dSIJJustificatifDroits.DSIJ);

                    _dSIJLink.Add(_dSIJLinkItem);
                }

                return _dSIJLink;
            }
        }
        #endregion

        #region UbiDataBindingObject Membres

        /// <summary>
        /// Sélection d'un objet DSIJJustificatifDroitsBindingObject à partir d'un IDictionary contenant en clé la clé primaire de l'objet.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Null when the key is missing; the value must be a boxed Guid.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid _id = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetDSIJJustificatifDroitsByPK(_id);
        }

        /// <summary>
        /// Renvoi vrai si dans l'ensemble des clés de l'indictionnaire il existe une clé correspondant à la clé primaire de l'objet.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The cast only runs once the key is known to exist, but a non-Guid value still
            // throws.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]).Equals(InstanceId);
        }

        /// <summary>
        /// Renvoi une instance de DSIJJustificatifDroits.
        /// </summary>
        /// <returns></returns>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJJustificatifDroits();
        }

        #endregion
    }
}
