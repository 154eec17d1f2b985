using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSU Etablissement.
    /// </summary>
    public interface IDADSUEtablissement : IPaieTransactable
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id de la DADSU.
        /// </summary>
        Guid IdDADSU { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id établissement DADSU rattaché.
        /// </summary>
        Guid IdEtablissementDADSU { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Déclare ou non.
        /// </summary>
        DeclareEnum Declare { get; set; }
        /// <summary>
        /// Code établissement.
        /// </summary>
        string CodeEtablissement { get; }
        /// <summary>
        /// Raison sociale établissement.
        /// </summary>
        string RaisonSocialeEtablissement { get; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Indique si les NIR d'un établissement doivent être exclus de l'envoi EDI.
        /// </summary>
        bool NePasEnvoyer { get; set; }

        // Hidden properties
        /// <summary>
        /// Associé à la DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSU DADSU { get; }
        /// <summary>
        /// Associé à l'établissement DADSU rattaché.
        /// </summary>
        [Browsable(false)]
        IEtablissementDADSU EtablissementDADSU { get; }

        //  Honoraires.
        /// <summary>
        /// Ensemble des honoraires.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSUHonoraire> DADSUHonoraires { get; }
        /// <summary>
        /// Permet de retrouver un honoraire sur DADSU établissement.
        /// </summary>
        /// <param name="idBeneficiaireDADSU"></param>
        /// <returns>DADSUHonoraire</returns>
        IDADSUHonoraire GetFromDADSUHonoraires(Guid idBeneficiaireDADSU);
    }
}
