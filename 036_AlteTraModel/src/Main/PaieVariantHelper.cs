using System;
using System.Globalization;
using Valdera.Kernel.Core;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Lecture des valeurs variantes (variables de paie) comme nombres.
    /// </summary>
    public static class PaieVariantHelper
    {
        /// <summary>
        /// Valeur numérique d'un variant : zéro sans valeur ou pour un texte qui n'est pas un
        /// nombre, 1 ou 0 pour un booléen.
        /// </summary>
        public static decimal ValeurNumerique(this UbiVariant variant)
        {
            object valeur = variant?.Value;
            if (valeur == null)
                return decimal.Zero;
            if (valeur is bool booleen)
                return booleen ? decimal.One : decimal.Zero;
            if (valeur is string texte)
                return decimal.TryParse(texte, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal nombre) ? nombre : decimal.Zero;
            if (valeur is IConvertible)
                return Convert.ToDecimal(valeur, CultureInfo.InvariantCulture);
            return decimal.Zero;
        }

        /// <summary>
        /// Vrai si <paramref name="valeur"/> se compare à <paramref name="reference"/> selon
        /// l'opérateur (valeur inférieure, égale... à la référence).
        /// </summary>
        public static bool CompareVariants(UbiVariant valeur, TypeOperateurEnum operateur, UbiVariant reference)
        {
            int comparaison = UbiVariant.Compare(valeur, reference);
            switch (operateur)
            {
                case TypeOperateurEnum.Inferieur: return comparaison < 0;
                case TypeOperateurEnum.InferieurEgal: return comparaison <= 0;
                case TypeOperateurEnum.Superieur: return comparaison > 0;
                case TypeOperateurEnum.SuperieurEgal: return comparaison >= 0;
                default: return comparaison == 0;
            }
        }
    }
}
