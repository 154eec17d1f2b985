namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.Main;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using System;
    using System.ComponentModel;

    #region IContratSocial

    /// <summary>
    /// The trailing note warns against copying the PDIEMPLOYEURDGUO data into PDIEMPLOYEURGU10O,
    /// since the two tables are interchangeable.
    /// </summary>
    [UbiClassInfo(false, true, SerializationTypeEnum.Inherit, NomLibelle = "TitreClasseIContratSocial", NomLibellePluriel = "TitreClasseIContratSociaux", NomTable = "PDIEMPLOYEURGU10O", ShortNom="DCOL11O")] //table de référence DIEMPLOYEURDGUO : interchangeable avec la table de substitution PDIEMPLOYEURGU10O reprendre la même donnée contenue dans dans PDIEMPLOYEURDGUO entraînera une erreur de compilation  
    [UbiClassMako("dossier.coldgui")]
    public interface IContratSocial : IPaieTransactable
    {
        /// <summary>
        /// Each field here has a Stocke twin that holds the stored value beside the current one.
        /// Add both members when adding a field, so current and stored values still pair up.
        /// </summary>
        string CodeOptionRetenue { get; set; }
        string CodeOptionRetenueStocke { get; set; }
        string CodePopulationRattachement { get; set; }
        string CodePopulationRattachementStocke { get; set; }
        UbiDate DateAffiliation { get; set; }
        UbiDate DateAffiliationStockee { get; set; }
        UbiDate DateResiliation { get; set; }
        UbiDate DateResiliationStockee { get; set; }

        /// <summary>
        /// Unique(false) lets several contracts point to the same body. A null value means no body
        /// is set.
        /// </summary>
        [Unique(false)]
        Guid? IdOrganisme { get; set; }
        string Intitule { get; set; }
        string IntituleStocke { get; set; }
        string Reference { get; set; }
        string ReferenceStockee { get; set; }

        /// <summary>
        /// Used for update
        /// </summary>
        Guid? IdOrganismeStocke { get; set; }

        string CodeDelegataireDeGestion { get; set; }
        string CodeDelegataireDeGestionStocke { get; set; }

        /// <summary>
        /// This flag is serialized, unlike NePasDeclarerDADSU, which is marked
        /// SerializableMember(false) and is lost on serialization.
        /// </summary>
        bool NePasDeclarer { get; set; }

        /// <summary>
        /// Reference du contrat social Net-Entreprise en chaîne de caractères
        /// </summary>
        string ReferenceDSNStockee { get; set; }

        /// <summary>
        /// Reference du contrat social Net-Entreprise en chaîne de caractères
        /// </summary>
        string ReferenceDSN { get; set; }

        /// <summary>
        /// Code population du rattachement Net-Entreprise en chaîne de caractères
        /// </summary>
        string CodePopulationRattachementDSN { get; set; }
        /// <summary>
        /// Code population du rattachement Net-Entreprise en chaîne de caractères
        /// </summary>
        string CodePopulationRattachementDSNStocke { get; set; }

        /// <summary>
        /// Code de l'option retenue Net-Entreprise
        /// </summary>
        string CodeOptionRetenueDSN { get; set; }
        /// <summary>
        /// Code de l'option retenue Net-Entreprise
        /// </summary>
        string CodeOptionRetenueDSNStocke { get; set; }

        /// <summary>
        ///  Code du délégataire de gestion DADSU-DSN en chaîne de caractères
        /// </summary>
        string CodeDelegataireDeGestionDSN { get; set; }

        /// <summary>
        ///  Code du délégataire de gestion DADSU-DSN en chaîne de caractères
        /// </summary>
        string CodeDelegataireDeGestionDSNStocke { get; set; }
        
        /// <summary>
        /// Permet de ne pas déclarer un contrat social (non sérialisé)
        /// </summary>
        [SerializableMember(false)]
        bool NePasDeclarerDADSU { get; set; }

        #region Liaison

        [Browsable(false)]
        IOrganisme Organisme { get; set; }

        /// <summary>
        /// These establishment contributions are composed into the contract, so they belong to it
        /// rather than being shared.
        /// </summary>
        [Browsable(false)]
        [Composition(typeof(ICotisationEtablissement), true)]
        UbiList<ICotisationEtablissement> CotisationsEtablissement { get; }

        /// <summary>
        /// The key is nullable, so callers can pass a contract id that may be absent.
        /// </summary>
        ICotisationEtablissement GetFromCotisationsEtablissement(Guid? idContratSocial);
        #endregion
    }
    #endregion
}
