/*
 * Wraps one IDSIJEtablissementAttache business object for data binding. Each persistent property
 * reads from and writes to the object held in Transactable. While nothing is attached, the getters
 * return an empty string or Guid.Empty. The DSIJ property exposes the related declaration as a
 * link collection holding at most one item. The overrides look records up by InstanceId, test key
 * matches and create new records through PaieMainManager.DeclarationDSIJManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;

using AlteTra.Model.Import;
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Desktop
{
    [UbiDataBindingManagerType(typeof(DSIJEtablissementAttacheBindingManager))]
    [UbiDataBindingFactoryName("IDSIJEtablissementAttache")]

    public sealed class DSIJEtablissementAttacheBindingObject : PaieDataBindingObject
    {
        #region Constructeur
        public DSIJEtablissementAttacheBindingObject()
            : base()
        {
        }
        #endregion

        #region Bridge
        #region Accesseurs statiques
        /// <summary>
        /// Recomputed on every access by casting Transactable, so it is null when no business
        /// object is set or when the object is not an IDSIJEtablissementAttache.
        /// </summary>
        private IDSIJEtablissementAttache _dSIJEtablissementAttache
        {
            get
            {
                return Transactable as IDSIJEtablissementAttache;
            }
        }
        #endregion
        #endregion

        #region Propriétés persistantes
        /// <summary>
        /// Ce membre permet de récupérer l'instance de la couche métier
        /// </summary>
        public IDSIJEtablissementAttache DSIJEtablissementAttacheInstance
        {
            get { return Transactable as IDSIJEtablissementAttache; }
        }

        /// <summary>
        /// The getter guards against a missing business object so a bound control can read an empty
        /// wrapper. Setting requires an attached object, since the setter dereferences it directly;
        /// the same pattern holds for every property below.
        /// </summary>
        public string CodeRisque
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return "";
                return _dSIJEtablissementAttache.CodeRisque;
            }
            set { _dSIJEtablissementAttache.CodeRisque = value; }
        }

        /// <summary>
        /// With no business object attached this reads Guid.Empty, not a stored identifier.
        /// </summary>
        public Guid IdDSIJ
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return Guid.Empty;
                return _dSIJEtablissementAttache.IdDSIJ;
            }
            set { _dSIJEtablissementAttache.IdDSIJ = value; }
        }

        public string Siret
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return "";
                return _dSIJEtablissementAttache.Siret;
            }
            set { _dSIJEtablissementAttache.Siret = value; }
        }

        public string NomVoie
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return "";
                return _dSIJEtablissementAttache.NomVoie;
            }
            set { _dSIJEtablissementAttache.NomVoie = value; }
        }

        public string MentionDistribution
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return "";
                return _dSIJEtablissementAttache.MentionDistribution;
            }
            set { _dSIJEtablissementAttache.MentionDistribution = value; }
        }

        public string NomPays
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return "";
                return _dSIJEtablissementAttache.NomPays;
            }
            set { _dSIJEtablissementAttache.NomPays = value; }
        }

        public string Email
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return "";
                return _dSIJEtablissementAttache.Email;
            }
            set { _dSIJEtablissementAttache.Email = value; }
        }

        public string CodePostal
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return "";
                return _dSIJEtablissementAttache.CodePostal;
            }
            set { _dSIJEtablissementAttache.CodePostal = value; }
        }

        public string Ville
        {
            get
            {
                if (_dSIJEtablissementAttache == null)
                    return "";
                return _dSIJEtablissementAttache.Ville;
            }
            set { _dSIJEtablissementAttache.Ville = value; }
        }

        #endregion
        #region Incrustations statiques

        #endregion
        #region Incrustations dynamiques

        #region DSIJ

        /// <summary>
        /// Factory handed to the link property for creating a new linked item. It builds a
        /// DSIJBindingObject and attaches the fresh business object that this same wrapper's
        /// CreateObject returns.
        /// </summary>
        private DSIJBindingObject _newDSIJ()
        {
        DSIJBindingObject b = new DSIJBindingObject();
        b.SetBusinessObject(b.CreateObject());
        return b;
        }

        public UbiDataBindingLinkProperty<DSIJBindingObject> DSIJ
        {
            get
            {
                // A new link collection is built on every read, so each caller receives its own
                // instance.
                UbiDataBindingLinkProperty<DSIJBindingObject> map = new UbiDataBindingLinkProperty<DSIJBindingObject>(new UbiDataBindingLinkProperty<DSIJBindingObject>.NewDataBindingObject(this._newDSIJ));
                // Adds the linked DSIJ, freshly wrapped, only when both this record and its DSIJ
                // exist. Otherwise the collection is returned empty.
                if (this._dSIJEtablissementAttache != null && this._dSIJEtablissementAttache.DSIJ != null)
                {
                    DSIJBindingObject b = new DSIJBindingObject();
                    b.SetBusinessObject(this._dSIJEtablissementAttache.DSIJ);
                    map.Add(b);
                }
                return map;
            }
        }

        #endregion

        #endregion
        #region Implémentations abstraites
        /// <summary>
        /// Cette implémentation permet de récupérer l'objet associé à ce BO, en utilisant
        /// la clé primaire associée, ici l'InstanceId
        /// </summary>
        /// <param name="keys">keys doit contenir l'InstanceId</param>
        /// <returns>Un IDSIJEtablissementAttache associé</returns>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing key yields null. The value must be a boxed Guid or the unboxing throws.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetDSIJEtablissementAttache(id);
        }

        /// <summary>
        /// Cette implémentation permet de vérifier que la collection passée en paramètres
        /// contient une clé primaire correspondate à ce BO. Ce membre est utile
        /// dans le cas d'une déserialisation d'un fichier XML contenant des BOs.
        /// </summary>
        /// <param name="values">values doit contenir l'InstanceId</param>
        /// <returns>true si values contient un clé primaire correspondant</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && stops before the cast when the key is absent, so such a dictionary simply
            // gives false.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Cette implémentation permet la création d'un établissement attaché DSIJ associé
        /// à ce BO.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // The new record is returned unwrapped; _newDSIJ shows the same pattern, attaching
            // such a result with SetBusinessObject.
            return PaieMainManager.DeclarationDSIJManager.CreateDSIJEtablissementAttache();
        }

        #endregion
    }
}
