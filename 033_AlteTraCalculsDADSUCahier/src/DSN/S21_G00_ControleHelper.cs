/*
 * Gathers date checks that apply only to negative amounts. Each method parses the amount as a
 * decimal and returns true at once when it is null or not negative. Otherwise it compares an
 * S21.G00.22 slip date with the S21.G00.50.001 date of each S21.G00.50 group under the S20.G00.05
 * establishment, returning false on the first offending group. The first method backs the CCH11
 * checks of S21.G00.22.005, S21.G00.23.004 and S21.G00.23.005.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    internal sealed class S21_G00_ControleHelper
    {
        /// <summary>
        /// Contrôle de la date de versement effectif du bordereaux et la date de fin de l'exigibilté
        /// </summary>
        internal static bool ControlePossibiliteMontantNegatifDateVersement(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
        {
            decimal? montant = DADSUDecimalHelper.StringToNullableDecimal(valeur);
            if (montant != null && montant < 0)
            {
                RubriqueGroupe groupeEtablissement = rubrique.FindAncetre("S20.G00.05");
                var rubriquesfiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                string dateFinExigibilite = string.Empty;

                // A rubric directly inside an S21.G00.22 group reads its sibling S21.G00.22.004.
                // Any other rubric finds the nearest S21.G00.22 ancestor and searches its
                // descendants, keeping the empty default when there is no such ancestor.
                if (rubrique.Parent.Numero == "S21.G00.22")
                {
                    dateFinExigibilite = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.22.004", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                }
                else
                {
                    RubriqueGroupe groupeVersementIndividuelSante = rubrique.FindAncetre("S21.G00.22");
                    if (groupeVersementIndividuelSante != null)
                        dateFinExigibilite = groupeVersementIndividuelSante.FindValeurDonneeDescendant_AsString("S21.G00.22.004", message, rubriquesfiltrees, action);
                }

                // With no end date, the loop is skipped and the method returns true.
                if (!string.IsNullOrEmpty(dateFinExigibilite))
                {
                    foreach (RubriqueGroupe groupeDeclarationIndividuelle in groupeEtablissement.FindGroupesDescendants("S21.G00.50", message, rubriquesfiltrees, action))
                    {
                        string dateVersEffect = groupeDeclarationIndividuelle.FindValeurDonneeDescendant_AsString("S21.G00.50.001", message, rubriquesfiltrees, action);

                        // Fails as soon as comparing the end date with a payment date gives zero
                        // or a positive result.
                        if (DADSUDateHelper.CompareStringDateTime(dateFinExigibilite, dateVersEffect) >= 0)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Variant without an error parameter. It reads S21.G00.22.003 from the S21.G00.22 ancestor
        /// and fails when a payment date compares above it. It needs both ancestors and returns
        /// true when either is missing.
        /// </summary>
        internal static bool ControleMontantDateVersement(string montant, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action)
        {
            decimal? montantDecimal = DADSUDecimalHelper.StringToNullableDecimal(montant);
            if (montantDecimal != null && montantDecimal < 0)
            {
                var rubriquesfiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                RubriqueGroupe groupeEtablissement = rubrique.FindAncetre("S20.G00.05");

                if (groupeEtablissement != null)
                {
                    RubriqueGroupe versementIndividuelSante = rubrique.FindAncetre("S21.G00.22");

                    if (versementIndividuelSante != null)
                    {
                        string dateFinExigibilite = versementIndividuelSante.FindValeurDonneeDescendant_AsString("S21.G00.22.003", message, rubriquesfiltrees, action);

                        foreach (RubriqueGroupe groupeDeclarationIndividuelle in groupeEtablissement.FindGroupesDescendants("S21.G00.50", message, rubriquesfiltrees, action))
                        {
                            string dateVersEffect = groupeDeclarationIndividuelle.FindValeurDonneeDescendant_AsString("S21.G00.50.001", message, rubriquesfiltrees, action);
                            // The argument order is the reverse of the first method's: the payment
                            // date comes first and only a strictly positive result fails.
                            if (DADSUDateHelper.CompareStringDateTime(dateVersEffect, dateFinExigibilite) > 0)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            
            return true;
        }

	}
}
