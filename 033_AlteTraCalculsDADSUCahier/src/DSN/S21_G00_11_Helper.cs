/*
 * Holds the contract test shared by the mandatory rules of S21.G00.11.012 and S21.G00.11.017.
 */
using System;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    internal sealed class S21_G00_11_Helper
    {
        /// <summary>
        /// Stops at the first S21.G00.40 group whose S21.G00.40.029 equals "03" or "04". A null
        /// value compares non-zero and so never matches, and an empty group list gives false.
        /// </summary>
        internal static bool ContratAssusranceChomageExiste(RubriqueGroupe rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            foreach (RubriqueGroupe gpContrat in rubrique.FindGroupesDescendants("S21.G00.40", message, rubriquesFiltrees, action))
            {
                string typeContrat = gpContrat.FindValeurDonneeDescendant_AsString("S21.G00.40.029", message, rubriquesFiltrees, action);
                if (string.Compare(typeContrat, "03") == 0 || string.Compare(typeContrat, "04") == 0)
                    return true;
            }
            return false;
        }
    }
}
