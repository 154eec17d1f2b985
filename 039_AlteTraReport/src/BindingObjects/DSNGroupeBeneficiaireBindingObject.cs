using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Classe de binding du DSNGroupeBeneficiaire.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(DSNGroupeBeneficiaireBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeBeneficiaire")]
    public sealed class DSNGroupeBeneficiaireBindingObject : DSNGroupeAncetreBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public DSNGroupeBeneficiaireBindingObject()
            : base()
        { }

        /// <summary>
        /// Instance de DSNGroupeBeneficiaire
        /// </summary>
        public IDSNGroupeBeneficiaire DSNGroupeBeneficiaireInstance
        {
            // Null when no business object is set. Getters fall back to Guid.Empty or null, but
            // setters throw.
            get { return this.Transactable as IDSNGroupeBeneficiaire; }
        }

        /// <summary>
        /// Id de la DSN parente
        /// </summary>
        public Guid IdDSN
        {
            get
            {
                return this.DSNGroupeBeneficiaireInstance != null ? this.DSNGroupeBeneficiaireInstance.IdDSN : Guid.Empty;
            }
            set { this.DSNGroupeBeneficiaireInstance.IdDSN = value; }
        }

        /// <summary>
        /// Id du bénéficiaire DADSU
        /// </summary>
        public Guid IdBeneficiaireDADSU
        {
            get
            {
                return this.DSNGroupeBeneficiaireInstance != null ? this.DSNGroupeBeneficiaireInstance.IdBeneficiaireDADSU : Guid.Empty;
            }
            set { this.DSNGroupeBeneficiaireInstance.IdBeneficiaireDADSU = value; }
        }

        /// <summary>
        /// Millesime de la DSN
        /// </summary>
        public int? Millesime
        {
            get
            {
                // Null both when the instance is missing and when the year is unset.
                int? Value = this.DSNGroupeBeneficiaireInstance != null ? this.DSNGroupeBeneficiaireInstance.Millesime : null;
                return Value;
            }
            set { this.DSNGroupeBeneficiaireInstance.Millesime = value; }
        }

        /// <summary>
        /// Crée un nouveau honoraire de DSN et un lie au declaration beneficiaire en cours de création 
        /// </summary>
        public DSNSelectionHonoraireBindingObject NewDSNSelectionHonoraires()
        {
            // Order matters: the business object is created first so that the parent id set next
            // writes through to it.
            DSNSelectionHonoraireBindingObject DSNHonoraireobj = new DSNSelectionHonoraireBindingObject();
            DSNHonoraireobj.SetBusinessObject(DSNHonoraireobj.CreateObject());
            // Ties the new fee row to this group through InstanceId, including when this group
            // itself is not yet saved.
            DSNHonoraireobj.IdDSNGroupeBeneficiaire = this.InstanceId;
            return DSNHonoraireobj;
        }

        /// <summary>
        /// Honoraire de DSN
        /// </summary>
        public UbiDataBindingLinkProperty<DSNSelectionHonoraireBindingObject> DSNSelectionHonoraires
        {
            get
            {
                // The factory lets a bound grid add fee rows already linked to this group. The
                // list is rebuilt on every read.
                UbiDataBindingLinkProperty<DSNSelectionHonoraireBindingObject> DSNHonoraires = new UbiDataBindingLinkProperty<DSNSelectionHonoraireBindingObject>(new UbiDataBindingLinkProperty<DSNSelectionHonoraireBindingObject>.NewDataBindingObject(this.NewDSNSelectionHonoraires));
                UbiList<IDSNSelectionHonoraire> list = this.DSNGroupeBeneficiaireInstance != null ? this.DSNGroupeBeneficiaireInstance.DSNSelectionHonoraires : null;
                if (list != null)
                {
                    foreach (IDSNSelectionHonoraire item in list)
                    {
                        DSNSelectionHonoraireBindingObject bindingObject = new DSNSelectionHonoraireBindingObject();
                        bindingObject.SetBusinessObject(item);
                        DSNHonoraires.Add(bindingObject);
                    }
                }
                return DSNHonoraires;
            }
        }

        /// <summary>
        /// Ancêtre
        /// </summary>
        public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSNAncetre
        {
            get
            {
                UbiDataBindingLinkProperty<DSNAncetreBindingObject> links = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
                IDSNAncetre link = this.DSNGroupeBeneficiaireInstance != null ? this.DSNGroupeBeneficiaireInstance.DSNAncetre : null;
                if (link != null)
                {
                    // NewConcreteBindingObject picks the binding subtype that matches the concrete
                    // ancestor. The business object is then set again on that result.
                    DSNAncetreBindingObject bindingObject = DSNAncetreBindingObject.NewConcreteBindingObject(link);
                    bindingObject.SetBusinessObject(link);
                    links.Add(bindingObject);
                }
                return links;
            }
        }

        /// <summary>
        /// Méthode de recherche d'un objet du métier à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire de clefs.</param>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Missing "InstanceId" gives null. A non-Guid value throws on the cast.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            Guid guid = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeBeneficiaireByPK(guid);
        }

        /// <summary>
        /// Méthode de vérification de la concordance entre un dictionnaire de valeurs et les valeurs de l'objet métier sous-jacent.
        /// </summary>
        /// <param name="values">Dictionnaire de valeurs.</param>
        /// <returns>True si les valeurs du dictionnaire sont identiques à celles de l'objet métier sous-jacent, false sinon.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The cast is reached only when the key is present. Lookup and match use InstanceId
            // alone.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Méthode de création d'un objet du métier.
        /// </summary>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeBeneficiaire();
        }
    }

    /// <summary>
    /// Classe "manager" de binding DSNGroupeBeneficiaire.
    /// </summary>
    public class DSNGroupeBeneficiaireBindingManager : DSNGroupeAncetreBindingManager
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DSNGroupeBeneficiaireBindingManager()
            : base()
        { }

        /// <summary>
        /// Méthode de création d'un objet binding.
        /// </summary>
        /// <param name="transactable">Objet métier cible</param>
        /// <returns>Objet binding correspondant à l'objet métier.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dataBindingObject = new DSNGroupeBeneficiaireBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Méthode donnant le type du binding associé à ce "manager".
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(DSNGroupeBeneficiaireBindingObject); }
        }

        /// <summary>
        /// Méthode de recherche d'un objet du métier à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire des clefs.</param>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // On teste la présence de la clef "InstanceId"
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid guid = (Guid)keys["InstanceId"];

            // Recherche de l'objet par le manager métier
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeBeneficiaireByPK(guid);
        }

        /// <summary>
        /// Méthode de sélection de l'ensemble des bindings.
        /// </summary>
        /// <returns>Liste des bindings.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSNGroupeBeneficiaireBindingObject> SelectObjects()
        {
            // Direct cast of each item. An item of another binding type throws.
            return base.SelectObjects().ConvertAll(item => (DSNGroupeBeneficiaireBindingObject)item);
        }

        /// <summary>
        /// Méthode de sélection du binding à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire des clefs.</param>
        /// <returns>Instance du binding.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSNGroupeBeneficiaireBindingObject Select(IDictionary keys)
        {
            return (DSNGroupeBeneficiaireBindingObject)base.Select(keys);
        }
    }
}
