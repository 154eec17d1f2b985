using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// DataBinding Object du Médecin Travail DSIJ
    /// </summary>
    [UbiDataBindingManagerType(typeof(DSIJMedecinTravailBindingManager))]
    [UbiDataBindingFactoryName("IDSIJMedecinTravail")]
    public sealed class DSIJMedecinTravailBindingObject : PaieDataBindingObject
    {

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public DSIJMedecinTravailBindingObject()
        {
        }

        /// <summary>
        /// Null when no entity is attached or the attached entity is not an IDSIJMedecinTravail;
        /// every getter below checks this first.
        /// </summary>
        private IDSIJMedecinTravail _dSIJMedecinTravail
        {
            get
            {
                return (Transactable as IDSIJMedecinTravail);
            }
        }

        /// <summary>
        /// Instance typée du médecin du travail DSIJ
        /// </summary>
        public IDSIJMedecinTravail DSIJMedecinTravailInstance
        {
            get
            {
                return (Transactable as IDSIJMedecinTravail);
            }
        }

        /// <summary>
        /// Propriété exposant IdDSIJ
        /// </summary>
        public Guid IdDSIJ
        {
            get
            {
                // With no entity, getters return neutral values (Guid.Empty, empty strings) so a
                // report row can still render.
                if (_dSIJMedecinTravail == null)
                    return Guid.Empty;

                return _dSIJMedecinTravail.IdDSIJ;
            }
            set
            {
                // Setters have no null guard: assigning before an entity is attached throws
                // NullReferenceException.
                _dSIJMedecinTravail.IdDSIJ = value;
            }
        }

        /// <summary>
        /// NomVoie
        /// </summary>
        public string NomVoie
        {
            get
            {
                // Empty string rather than null keeps report text fields blank when no entity is
                // attached.
                if (_dSIJMedecinTravail == null)
                    return "";

                return _dSIJMedecinTravail.NomVoie;
            }
            set
            {
                _dSIJMedecinTravail.NomVoie = value;
            }
        }

        /// <summary>
        /// Mention de distribution
        /// </summary>
        public string MentionDistribution
        {
            get
            {
                if (_dSIJMedecinTravail == null)
                    return "";

                return _dSIJMedecinTravail.MentionDistribution;
            }
            set
            {
                _dSIJMedecinTravail.MentionDistribution = value;
            }
        }

        /// <summary>
        /// Nom du pays
        /// </summary>
        public string NomPays
        {
            get
            {
                if (_dSIJMedecinTravail == null)
                    return "";

                return _dSIJMedecinTravail.NomPays;
            }
            set
            {
                _dSIJMedecinTravail.NomPays = value;
            }
        }

        /// <summary>
        /// Civilité du médecin du travail 
        /// </summary>
        public string Civilite
        {
            get
            {
                if (_dSIJMedecinTravail == null)
                    return "";

                return _dSIJMedecinTravail.Civilite;
            }
            set
            {
                _dSIJMedecinTravail.Civilite = value;
            }
        }

        /// <summary>
        /// Nom de famille du médecin du travail
        /// </summary>
        public string NomFamille
        {
            get
            {
                if (_dSIJMedecinTravail == null)
                    return "";

                return _dSIJMedecinTravail.NomFamille;
            }
            set
            {
                _dSIJMedecinTravail.NomFamille = value;
            }
        }

        /// <summary>
        /// Prenom du médecin du travail
        /// </summary>
        public string Prenom
        {
            get
            {
                if (_dSIJMedecinTravail == null)
                    return "";

                return _dSIJMedecinTravail.Prenom;
            }
            set
            {
                _dSIJMedecinTravail.Prenom = value;
            }
        }

        /// <summary>
        /// Code postal de l'adresse du médecin
        /// </summary>
        public string CodePostal
        {
            get
            {
                if (_dSIJMedecinTravail == null)
                    return "";

                return _dSIJMedecinTravail.CodePostal;
            }
            set
            {
                _dSIJMedecinTravail.CodePostal = value;
            }
        }

        /// <summary>
        /// Ville de l'adresse du médecin
        /// </summary>
        public string Ville
        {
            get
            {
                if (_dSIJMedecinTravail == null)
                    return "";

                return _dSIJMedecinTravail.Ville;
            }
            set
            {
                _dSIJMedecinTravail.Ville = value;
            }
        }

        #region Liens

        /// <summary>
        /// Factory handed to the link property; it builds a DSIJ binding object around a freshly
        /// created DSIJ entity.
        /// </summary>
        private DSIJBindingObject _newDSIJ()
        {
            DSIJBindingObject _DSIJBindingObject = new DSIJBindingObject();
            _DSIJBindingObject.SetBusinessObject(_DSIJBindingObject.CreateObject());

            return _DSIJBindingObject;
        }

        /// <summary>
        /// Liste des DSIJ associé à ce médecin du travail
        /// </summary>
        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
            get
            {
                // A new link collection is built on every read, so changes made to a returned
                // collection are not kept between reads.
                UbiDataBindingLinkProperty<DSIJBindingObject> _dsijLink =
                    new UbiDataBindingLinkProperty<DSIJBindingObject>(_newDSIJ);

                // The link holds at most one item, the single DSIJ of this doctor; it is empty
                // when there is no entity or no DSIJ.
                if (_dSIJMedecinTravail != null && _dSIJMedecinTravail.DSIJ != null)
                {
                    DSIJBindingObject _dsijLinkItem = new DSIJBindingObject();
                    _dsijLinkItem.SetBusinessObject(_dSIJMedecinTravail.DSIJ);

                    _dsijLink.Add(_dsijLinkItem);
                }

                return _dsijLink;
            }
        }
        #endregion

        #region UbiDataBindingObject Membres

        /// <summary>
        /// Sélection d'un objet DSIJMedecinTravailBindingObject à partir d'un IDictionary contenant en clé la clé primaire de l'objet.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Missing key gives null; the value must be a boxed Guid or the cast throws.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid _id = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetDSIJMedecinTravail(_id);
        }

        /// <summary>
        /// Renvoi vrai si dans l'ensemble des clés de l'indictionnaire il existe une clé correspondant à la clé primaire de l'objet.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits, so the cast only runs when the key exists; a non-Guid value
            // under the key still throws.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]).Equals(InstanceId);
        }

        /// <summary>
        /// Renvoi une instance de DSIJMedecinTravail.
        /// </summary>
        /// <returns></returns>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJMedecinTravail();
        }

        #endregion
    }


}
