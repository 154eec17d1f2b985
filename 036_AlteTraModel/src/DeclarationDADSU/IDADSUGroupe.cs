using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// Interface de la classe métier DADSUGroupe.
    /// </summary>
    public interface IDADSUGroupe : IPaieTransactable
    {
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Numéro.
        /// </summary>
        string Numero { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Clé.
        /// </summary>
        string Cle { get; set; }
        /// <summary>
        /// Propriété récupérée du moteur de persistance.
        /// Id de la DADSU.
        /// </summary>
        Guid IdDADSU { get; set; }
        // Hidden properties
        /// <summary>
        /// Liste DADSURubrique.
        /// </summary>
        [Browsable(false)]
        UbiList<IDADSURubrique> DADSURubriques { get; }
        /// <summary>
        /// Méthode permettant de récupérer un DADSURubrique en fonction de critères.
        /// </summary>
        /// <param name="idGroupe"></param>
        /// <param name="idDADSU"></param>
        /// <returns>DADSURubrique</returns>
        IDADSURubrique GetFromDADSURubriques(Guid idGroupe, Guid idDADSU);
        /// <summary>
        /// Méthode permettant de supprimer toutes les DADSURubrique.
        /// </summary>
        void DeleteAllDADSURubriques();
        // Hidden properties
        /// <summary>
        /// Associé à la DADSU.
        /// </summary>
        [Browsable(false)]
        IDADSU DADSU { get; set; }
    }
}
