using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Classe de binding du complément OETH.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(ComplementOETHBindingManager))]
    [UbiDataBindingFactoryName("IComplementOETH")]
    public sealed class ComplementOETHBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ComplementOETHBindingObject()
        {

        }
        /// <summary>
        /// Instance du ComplementOETH
        /// </summary>
        public IComplementOETH ComplementOETHInstance
        {
            // Null when no business object is set. Getters fall back to defaults, but setters
            // throw.
            get { return this.Transactable as IComplementOETH; }
        }



        /// <summary>
        /// Code de l'accord
        /// </summary>
        public string CodeAccord
        {
            get
            {
                return this.ComplementOETHInstance?.CodeAccord ?? "";
            }
            set { this.ComplementOETHInstance.CodeAccord = value; }
        }
        /// <summary>
        /// Type de l'accord
        /// </summary>
        public string TypeAccord
        {
            get
            {
                return this.ComplementOETHInstance?.TypeAccord ?? "";
            }
            set { this.ComplementOETHInstance.TypeAccord = value; }
        }
        /// <summary>
        /// Nombre BOETH devant être inscrits au compte de l’établissement ou son évolution
        /// </summary>
        public Decimal? NombreBOETH
        {
            get
            {
                // Null both when the instance is missing and when the value is unset, so callers
                // cannot tell the two apart.
                decimal? Value = this.ComplementOETHInstance != null ? ComplementOETHInstance.NombreBOETH : null;
                return Value;
            }
            set { this.ComplementOETHInstance.NombreBOETH = value; }
        }
        /// <summary>
        /// Dernière année pour laquelle la déclaration s'applique, pour les accords de branche
        /// </summary>
        public long? AnneeRattachement
        {
            get
            {
                long? Value = this.ComplementOETHInstance != null ? ComplementOETHInstance.AnneeRattachement : null;
                return Value;
            }
            set { this.ComplementOETHInstance.AnneeRattachement = value; }
        }

        /// <summary>
        /// Id de l'etablissement
        /// </summary>
        public Guid IdEtablissement
        {
            get
            {
                // Guid.Empty when there is no instance. It can differ from Etablissement when only
                // the id has been changed and the link has not been reloaded.
                return this.ComplementOETHInstance != null ? this.ComplementOETHInstance.IdEtablissement : Guid.Empty;
            }
            set { this.ComplementOETHInstance.IdEtablissement = value; }
        }

        /// <summary>
        /// Crée un nouveau Etablissement 
        /// </summary>
        private EtablissementBindingObject NewEtablissement()
        {
            EtablissementBindingObject etablissement = new EtablissementBindingObject();
            etablissement.SetBusinessObject(etablissement.CreateObject());
            return etablissement;
        }

        /// <summary>
        /// Etablissement 
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
        {
            get
            {
                // Holds zero or one establishment. The factory creates a new, unlinked
                // Etablissement and does not set IdEtablissement here.
                UbiDataBindingLinkProperty<EtablissementBindingObject> etablissements = new UbiDataBindingLinkProperty<EtablissementBindingObject>(new UbiDataBindingLinkProperty<EtablissementBindingObject>.NewDataBindingObject(this.NewEtablissement));
                IEtablissement etablissement = this.ComplementOETHInstance != null ? this.ComplementOETHInstance.Etablissement : null;
                if (etablissement != null)
                {
                    EtablissementBindingObject bindingObject = new EtablissementBindingObject();
                    bindingObject.SetBusinessObject(etablissement);
                    etablissements.Add(bindingObject);
                }
                return etablissements;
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

            return PaieMainManager.DeclarationDSNManager.GetComplementOETHByPK(guid);
        }

        /// <summary>
        /// Méthode de vérification de la concordance entre un dictionnaire de valeurs et les valeurs de l'objet métier sous-jacent.
        /// </summary>
        /// <param name="values">Dictionnaire de valeurs.</param>
        /// <returns>True si les valeurs du dictionnaire sont identiques à celles de l'objet métier sous-jacent, false sinon.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The cast is reached only when the key is present, so a missing key returns false
            // instead of throwing.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Méthode de création d'un objet du métier.
        /// </summary>
        /// <returns>Instance de l'objet métier.</returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateComplementOETH();
        }
    }

    /// <summary>
    /// Classe "manager" de binding ComplementOETH.
    /// </summary>
    public class ComplementOETHBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ComplementOETHBindingManager()
        { }

        /// <summary>
        /// Méthode de création d'un objet binding.
        /// </summary>
        /// <param name="transactable">Objet métier cible</param>
        /// <returns>Objet binding correspondant à l'objet métier.</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dataBindingObject = new ComplementOETHBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Méthode donnant le type du binding associé à ce "manager".
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(ComplementOETHBindingObject); }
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
            return PaieMainManager.DeclarationDSNManager.GetComplementOETHByPK(guid);
        }

        /// <summary>
        /// Méthode de sélection de l'ensemble des bindings.
        /// </summary>
        /// <returns>Liste des bindings.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<ComplementOETHBindingObject> SelectObjects()
        {
            // Direct cast of each item. An item of another binding type throws.
            return base.SelectObjects().ConvertAll(item => (ComplementOETHBindingObject)item);
        }

        /// <summary>
        /// Méthode de sélection du binding à partir d'un dictionnaire de clefs.
        /// </summary>
        /// <param name="keys">Dictionnaire des clefs.</param>
        /// <returns>Instance du binding.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ComplementOETHBindingObject Select(IDictionary keys)
        {
            return (ComplementOETHBindingObject)base.Select(keys);
        }

    }
}
