using System;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique DADSU liée à une donnée de la paie.
    /// </summary>
    internal interface ISxxDonneePaie
    {
        /// <summary>
        /// Type de la valeur dans la paie.
        /// </summary>
        Type TypeValeurPaie { get; }

        /// <summary>
        /// Charge la valeur depuis la paie.
        /// </summary>
        /// <param name="rubrique">Rubrique donnée paie.</param>
        object LoadObjectFromPaie(RubriqueDonneePaie rubrique);

        /// <summary>
        /// Enregistre la valeur dans la paie.
        /// </summary>
        /// <param name="rubrique">Rubrique donnée paie.</param>
        /// <param name="value">Valeur.</param>
        bool SaveObjectToPaie(RubriqueDonneePaie rubrique, object value);
    }
}
