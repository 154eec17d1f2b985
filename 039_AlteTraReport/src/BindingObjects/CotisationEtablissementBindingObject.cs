using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using System.Collections;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    /// <summary> 
    /// Class implémentant un Binding Object permettant d'accéder à des instances du type <see cref="AlteTra.Model.DeclarationDSN.CotisationEtablissement"/> 
    /// Objet générique : réutilisable multi-contextes
    /// </summary> 
    [Serializable]
    [UbiDataBindingManagerType(typeof(CotisationEtablissementBindingManager))]
    [UbiDataBindingFactoryName("ICotisationEtablissement")]
    public sealed class CotisationEtablissementBindingObject : PaieDataBindingObject
    {

        /// <summary>
        /// Parameterless constructor, used by the manager before it attaches a record.
        /// </summary>
        public CotisationEtablissementBindingObject()
            : base()
        { }



        /// <summary>
        /// Instance du transactable sur lequel on travaille
        /// </summary>
        public ICotisationEtablissement CotisationEtablissementInstance
        {
            // Null when nothing is attached; all getters then return defaults, while the setters
            // throw.
            get { return this.Transactable as ICotisationEtablissement; }
        }



        /// <summary>
        /// With no record attached, the default enum value is returned, which may not name a real
        /// month.
        /// </summary>
        public AlteTra.Model.PlanPaie.MoisEnum MoisDeclaration
        {
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.MoisDeclaration : default(AlteTra.Model.PlanPaie.MoisEnum); }
            set { CotisationEtablissementInstance.MoisDeclaration = value; }
        }

        /// <summary> Libellé localisé correspondant à l'élément de collection [\ref MoisDeclaration] </summary> 
        public string MoisDeclarationLocalizedLabel
        {
            // The label follows MoisDeclaration, so with no record it is the label of the default
            // value.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.MoisDeclaration); }
        }

        public short AnneeDeclaration
        {
            // With no record the year is 0, not a real year.
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.AnneeDeclaration : (short)0; }
            set { CotisationEtablissementInstance.AnneeDeclaration = value; }
        }

        /// <summary>
        /// Identifiant technique unique de l'établissement
        /// </summary>
        public Guid IdEtablissement
        {
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.IdEtablissement : Guid.Empty; }
            set { CotisationEtablissementInstance.IdEtablissement = value; }
        }

        /// <summary>
        /// Identifiant unique du Transactable porteur de caractéristiques organisme (pour les déclarations sociales)
        /// </summary>
        public Guid IdOrganisme
        {
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.IdOrganisme : Guid.Empty; }
            set { CotisationEtablissementInstance.IdOrganisme = value; }
        }

        /// <summary>
        /// Identifiant unique du contrat social associé
        /// </summary>
        public Guid? IdContratSocial
        {
            // Null here means either no record or no social contract; the two cases cannot be told
            // apart.
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.IdContratSocial : null; }
            set { CotisationEtablissementInstance.IdContratSocial = value; }
        }


        /// <summary>
        /// Date de début de rattachement
        /// </summary>
        public DateTime? DateDebutRattachement
        {
            // Dates are converted between UbiDate and DateTime?; no date gives null in both
            // directions.
            get { return (CotisationEtablissementInstance != null) ? UbiDate.ToNullableDateTime(CotisationEtablissementInstance.DateDebutRattachement) : null; }
            set { CotisationEtablissementInstance.DateDebutRattachement = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Date de fin de rattachement
        /// </summary>
        public DateTime? DateFinRattachement
        {
            // The end date can be null; nothing here checks that it comes after
            // DateDebutRattachement.
            get { return (CotisationEtablissementInstance != null) ? UbiDate.ToNullableDateTime(CotisationEtablissementInstance.DateFinRattachement) : null; }
            set { CotisationEtablissementInstance.DateFinRattachement = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Montant associé
        /// </summary>
        public decimal Montant
        {
            // With no record the amount is 0, the same as a real contribution of zero.
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.Montant : 0; }
            set { CotisationEtablissementInstance.Montant = value; }
        }

        /// <summary>
        /// Nature de périodicité sur laquelle se base le versement effectué
        /// </summary>
        public PeriodiciteEnum Periodicite
        {
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.Periodicite : default(PeriodiciteEnum); }
            set { CotisationEtablissementInstance.Periodicite = value; }
        }

        /// <summary> Libellé localisé correspondant à l'élément de collection [\ref Periodicite] </summary> 
        public string PeriodiciteLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.Periodicite); }
        }

        /// <summary>
        /// Code OCPS côte employeur.
        /// </summary>
        public string Code
        {
            // With no record the code is an empty string, never null.
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.Code : ""; }
            set { CotisationEtablissementInstance.Code = value; }
        }

        /// <summary>
        /// Régime caisse déclaré dans la DSN
        /// </summary>
        public RegimeDeclarationDSN? Regime
        {
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.Regime : null; }
            set { CotisationEtablissementInstance.Regime = value; }
        }

        /// <summary> Libellé localisé correspondant à l'élément de collection [\ref Regime] </summary> 
        public string RegimeLocalizedLabel
        {
            // Regime is nullable, so GetEnumLabel is called with null when no regime is set or no
            // record is attached.
            get { return UbiCSharpEnum.Domain.GetEnumLabel(this.Regime); }
        }

        /// <summary>
        /// Booléen indiquant si la cotisation a été déclarée dans une DSN envoyée
        /// </summary>
        public bool IsInDsnEnvoyee
        {
            // Read-only: the binding cannot set this flag, while IdDsnEnvoyee can be written
            // below.
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.IsInDsnEnvoyee : false; }
        }

        /// <summary>
        /// Identifiant technique permettant de savoir si la cotisation a été déclarée dans une DSN envoyée
        /// </summary>
        public Guid? IdDsnEnvoyee
        {
            get { return (CotisationEtablissementInstance != null) ? CotisationEtablissementInstance.IdDsnEnvoyee : null; }
            set { CotisationEtablissementInstance.IdDsnEnvoyee = value; }
        }

        ////<summary>
        ////Méthode permettant de factoriser la création d'un objet parent approprié
        ////</summary>
        private EtablissementBindingObject NewEtablissement()
        {
            // Factory the Etablissement link property uses to build a new site record.
            EtablissementBindingObject result = new EtablissementBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }


        /// <summary>
        /// Accès au parent de l'objet actuel (chargé)
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
        {
            get
            {
                // At most one element: the site of the contribution, if one is loaded.
                UbiDataBindingLinkProperty<EtablissementBindingObject> result = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);

                if (CotisationEtablissementInstance != null && CotisationEtablissementInstance.Etablissement != null)
                {
                    EtablissementBindingObject parent = new EtablissementBindingObject();
                    parent.SetBusinessObject(CotisationEtablissementInstance.Etablissement);
                    result.Add(parent);
                }

                return result;
            }
        }

        ////<summary>
        ////Méthode permettant de factoriser la création d'un objet parent approprié
        ////</summary>
        private OrganismeBindingObject NewOrganisme()
        {
            // Factory the Organisme link property uses to build a new body record.
            OrganismeBindingObject result = new OrganismeBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }


        /// <summary>
        /// Accès au parent de l'objet actuel (chargé)
        /// </summary>
        public UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
        {
            get
            {
                // At most one element: the body the contribution is declared to, if one is loaded.
                UbiDataBindingLinkProperty<OrganismeBindingObject> result = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewOrganisme);

                if (CotisationEtablissementInstance != null && CotisationEtablissementInstance.Organisme != null)
                {
                    OrganismeBindingObject parent = new OrganismeBindingObject();
                    parent.SetBusinessObject(CotisationEtablissementInstance.Organisme);
                    result.Add(parent);
                }

                return result;
            }
        }

        /// <summary>
        /// Accès au parent de l'objet actuel (chargé)
        /// </summary>
        public UbiDataBindingLinkProperty<ContratSocialBindingObject> ContratSocial
        {
            get
            {
                // No factory is given here, unlike the other links, so this link cannot create a
                // new social contract.
                UbiDataBindingLinkProperty<ContratSocialBindingObject> result = new UbiDataBindingLinkProperty<ContratSocialBindingObject>();

                if (CotisationEtablissementInstance != null && CotisationEtablissementInstance.ContratSocial != null)
                {
                    // NewConcreteBindingObject picks the wrapper subtype from the contract; the
                    // record is then attached separately on the next line.
                    ContratSocialBindingObject parent = ContratSocialBindingObject.NewConcreteBindingObject(CotisationEtablissementInstance.ContratSocial);
                    parent.SetBusinessObject(CotisationEtablissementInstance.ContratSocial);
                    result.Add(parent);
                }

                return result;
            }
        }


        #region Surcharges


        /// <summary>
        /// Accès en lecture au transactable correspondant
        /// </summary>
        /// <param name="keys">clés identifiant le transactable</param>
        /// <returns>instance dans le binding object du transactable correspondant</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an "InstanceId" key, null is returned instead of throwing.
            if (!keys.Contains("InstanceId")) { return null; }

            Guid instanceId = (Guid)keys["InstanceId"];

            // Contributions are looked up through the DSN declaration manager, not the dossier
            // manager.
            return PaieMainManager.DeclarationDSNManager.GetCotisationEtablissement(instanceId);
        }

        /// <summary>
        /// Méthode permettant d'indiquer si le transactable actuel est le même que celui identifié par l'ensemble de valeurs passé en argument
        /// (En pratique, il faut comparer la partie "CLef primaire" de l'objet passé en argument avec l'InstanceId)
        /// </summary>
        /// <param name="values">Collection de valeurs de propriétés à tester (généralement : les clefs primaires)</param>
        /// <returns>True si l'instance du transactable possède les mêmes valeurs pour les propriétés</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Only InstanceId is compared; a value that is not a Guid throws InvalidCastException.
            return ((values.Contains("InstanceId")) && (((Guid)(values["InstanceId"])) == this.InstanceId));
        }

        /// <summary> 
        /// Instanciation d'un objet métier 
        /// </summary> 
        /// <returns> L'objet métier instancié </returns> 
        public override UbiTransactable CreateObject()
        {
            // Creates the record through the same DSN manager used for lookups.
            return PaieMainManager.DeclarationDSNManager.CreateCotisationEtablissement();
        }

        #endregion

    }
}
