/*
 * Normalises the data item S48.G55.00.003 by registering two date checks and deciding when the
 * item is conditionally mandatory. The constructor adds CCH11 and CCH12 to the inherited Controles
 * list. Each control's Validation parses the raw value as a date and fetches related items through
 * the rubrique tree, using the filter list from InitRubriquesFiltrees. On failure it fills
 * rubriqueErreur through CreateRubriqueErreur and returns false; if the parsed value is null, the
 * check passes. EstObligatoireConditionnel reads the employee's AEDMotifRuptureContratTravail and
 * tests it against a code list chosen by the declaration's cahier version.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.003
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.003
    /// </summary>
    [Serializable]
    public class S48_G55_00_003 : SxxDonnee
    {
        #region Constructeur

        /// <summary>
        /// Registers CCH11 and then CCH12, each built around this item; no other control is
        /// attached to S48.G55.00.003.
        /// </summary>
        public S48_G55_00_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }

        #endregion

        #region Contrôles
        
        #region Version V01X07 (d.pos.6.3)
        /// <summary>
        /// S48.G55.00.003
        /// Doit être inférieure ou égale à la plus petite valeur de S48.G55.05.002.001 des occurrences de S48.G55.05
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Both controls of this item share type CCH and Gravite 1; Indice is 1 here and 2 in
            /// CCH12, matching the last digit of each class name.
            /// </summary>
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // When the helper returns null for the value, the whole check is skipped and the
                // method returns true.
                var thisDebIndemnisationAssedic = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (thisDebIndemnisationAssedic != null)
                {
                    // D.Pos 11
                    DateTime? dFinDroitMin = null;
                    // The search starts from the parent group and collects every S48.G55.05
                    // occurrence below it, so the bound covers all occurrences rather than one
                    // sibling.
                    var groupesAsse =
                        rubrique.Parent.FindGroupesDescendants("S48.G55.05", message, InitRubriquesFiltrees(rubrique),
                            action);
                    foreach (RubriqueGroupe groupesDescendant in groupesAsse)
                    {
                        DateTime? dFinDroit =
                            groupesDescendant.FindValeurDonneeDescendant_AsDateTime(
                                "S48.G55.05.002.001", message,
                                InitRubriquesFiltrees(rubrique), action);

                        // Keeps a running minimum of the end dates. For example, with occurrences
                        // ending on day 20 and day 5 of one month, dFinDroitMin ends on day 5.
                        if (dFinDroit != null && (dFinDroitMin == null || dFinDroitMin > dFinDroit.Value))
                        {
                            dFinDroitMin = dFinDroit.Value;
                        }
                    }

                    // Only a strictly later value fails: with a minimum of day 5, a value on day
                    // 12 fails and a value on day 5 passes. With no dated occurrence the minimum
                    // stays null and the value passes.
                    if (dFinDroitMin != null && thisDebIndemnisationAssedic > dFinDroitMin)
                    {
                        // The error is created for the rubrique under test, and returning false
                        // marks the value as invalid.
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// S48.G55.00.003
        /// Doit être comprise entre S48.G55.00.002.001 et S48.G55.00.002.002
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2007)
                {
                    // D.Pos 11
                    DateTime? thisDebIndemnisationAssedic = DADSUDateHelper.StringToNullableDateTime(valeur);
                    if (thisDebIndemnisationAssedic != null)
                    {
                        DateTime? dFinDroit1 = rubrique.FindValeurDonneeSoeur_AsDateTime(
                            "S48.G55.00.002.001", message, InitRubriquesFiltrees(rubrique), action);

                        DateTime? dFinDroit2 = rubrique.FindValeurDonneeSoeur_AsDateTime(
                            "S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action);

                        // Each bound is tested only when present, so a missing start or end leaves
                        // that side open. Both ends are inclusive: a value equal to either date
                        // passes.
                        if ((dFinDroit1 != null && thisDebIndemnisationAssedic < dFinDroit1)
                            || (dFinDroit2 != null && thisDebIndemnisationAssedic > dFinDroit2))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                else //Version.V01X01
                {
                    var thisDebIndemnisationAssedic = DADSUDateHelper.StringToNullableDateTime(valeur);
                    if (thisDebIndemnisationAssedic != null)
                    {
                        // D.Pos 11
                        var dFinDroit2 =
                            rubrique.FindValeurDonneeSoeur_AsDateTime("S48.G55.00.002.002", message,
                                InitRubriquesFiltrees(rubrique), action);
                        if (dFinDroit2 != null && thisDebIndemnisationAssedic > dFinDroit2)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        #endregion
        
        #endregion

        #region EstObligatoireConditionnel
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            // If no employee is found, motifRuptureAED is null, every comparison below is false,
            // and the item is not mandatory.
            var salarie = rubrique.Dadsu.FindSalarie(rubrique);
            string motifRuptureAED = salarie?.AEDMotifRuptureContratTravail;

            // The branches are tried in this order: V01X08 and later, then any version whose
            // cahier year is 2008 or more, then exactly V01X07, then the rest. The first branch
            // that applies decides the result, so this branch must stay ahead of the year test.
            if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X08)
            {
                return motifRuptureAED == "11" || motifRuptureAED == "12" || motifRuptureAED == "14"
                    || motifRuptureAED == "15" || motifRuptureAED == "20" || motifRuptureAED == "25"
                    || motifRuptureAED == "26" || motifRuptureAED == "34" || motifRuptureAED == "35"
                    || motifRuptureAED == "36" || motifRuptureAED == "37" || motifRuptureAED == "38"
                    || motifRuptureAED == "39" || motifRuptureAED == "57" || motifRuptureAED == "58"
                    || motifRuptureAED == "59" || motifRuptureAED == "81" || motifRuptureAED == "82"
                    || motifRuptureAED == "83" || motifRuptureAED == "87" || motifRuptureAED == "88"
                    || motifRuptureAED == "89" || motifRuptureAED == "91" || motifRuptureAED == "94"
                    || motifRuptureAED == "95" || motifRuptureAED == "96" || motifRuptureAED == "97"
                    || motifRuptureAED == "98" || motifRuptureAED == "99" || motifRuptureAED == "100"
                    || motifRuptureAED == "102" || motifRuptureAED == "103" || motifRuptureAED == "104"
                    || motifRuptureAED == "108";
            }
            
            // This list is the V01X07 list below with 91, 103 and 104 added.
            if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) >= 2008)
            {
                return motifRuptureAED == "11" || motifRuptureAED == "12" || motifRuptureAED == "14"
                    || motifRuptureAED == "15" || motifRuptureAED == "20" || motifRuptureAED == "25"
                    || motifRuptureAED == "34" || motifRuptureAED == "36" || motifRuptureAED == "58"
                    || motifRuptureAED == "59" || motifRuptureAED == "82" || motifRuptureAED == "83"
                    || motifRuptureAED == "87" || motifRuptureAED == "88" || motifRuptureAED == "89"
                    || motifRuptureAED == "91" || motifRuptureAED == "94" || motifRuptureAED == "95"
                    || motifRuptureAED == "96" || motifRuptureAED == "97" || motifRuptureAED == "103"
                    || motifRuptureAED == "104";
            }

            // Only V01X07 takes this list; the 2008-or-later versions were already handled above.
            if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X07)
            {
                return motifRuptureAED == "11" || motifRuptureAED == "12" || motifRuptureAED == "14"
                    || motifRuptureAED == "15" || motifRuptureAED == "20" || motifRuptureAED == "25"
                    || motifRuptureAED == "34" || motifRuptureAED == "36" || motifRuptureAED == "58"
                    || motifRuptureAED == "59" || motifRuptureAED == "82" || motifRuptureAED == "83"
                    || motifRuptureAED == "87" || motifRuptureAED == "88" || motifRuptureAED == "89"
                    || motifRuptureAED == "94" || motifRuptureAED == "95" || motifRuptureAED == "96"
                    || motifRuptureAED == "97";
            }
            
            // The fallback for every remaining version is the V01X07 list without 58.
            return motifRuptureAED == "11" || motifRuptureAED == "12" || motifRuptureAED == "14"
                || motifRuptureAED == "15" || motifRuptureAED == "20" || motifRuptureAED == "25"
                || motifRuptureAED == "34" || motifRuptureAED == "36" || motifRuptureAED == "59"
                || motifRuptureAED == "82" || motifRuptureAED == "83" || motifRuptureAED == "87"
                || motifRuptureAED == "88" || motifRuptureAED == "89" || motifRuptureAED == "94"
                || motifRuptureAED == "95" || motifRuptureAED == "96" || motifRuptureAED == "97";
        }
        #endregion
    }
    #endregion
}
