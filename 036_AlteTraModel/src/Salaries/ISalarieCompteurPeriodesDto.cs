using System;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.Salaries
{
    /// <summary>
    /// Totaux suivi de compteurs dans les périodes
    /// </summary>
    public interface ISalarieCompteurPeriodesDto
    {
        /// <summary>
        /// Liste des périodes du compteur totalisé
        /// </summary>
        UbiList<ISalarieCompteurPeriodeDto> Periodes { get; }
        /// <summary>
        /// Reste à prendre réel
        /// </summary>
        decimal ResteAPrendreReel { get; set; }
        /// <summary>
        /// le compteur
        /// </summary>
        ICompteur Compteur { get; set; }
        /// <summary>
        /// Le salarié
        /// </summary>
        ISalarie Salarie { get; set; }
        /// <summary>
        /// Identifiant du compteur
        /// </summary>
        Guid IdCompteur { get; set; }
        /// <summary>
        /// Code du compteur 
        /// </summary>
        string CodeCompteur { get; set; }
        /// <summary>
        /// Compteur principal
        /// </summary>
        bool EstCompteurPrincipal { get; }
    }
}
