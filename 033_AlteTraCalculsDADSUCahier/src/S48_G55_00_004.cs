using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.004
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.004
    /// </summary>
    [Serializable]
    public class S48_G55_00_004 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Controls are registered in the order CCH11, CCH13; their Indice values are 1 and 3.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH13(this));
        }

        #endregion

        #region Contrôles

        #region Version V01X01
        /// <summary>
        /// S48.G55.00.004
        /// Doit être inférieure ou égale à S48.G55.00.002.002 Date fin droit à indemnisation
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 1;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // A null parsed value skips the comparison and the control returns true.
                var thisDebIndemnisationAssedic = DADSUDateHelper.StringToNullableDateTime(valeur);

                if (thisDebIndemnisationAssedic != null)
                {
                    // D.Pos 11
                    var dFinDroit = rubrique.FindValeurDonneeSoeur_AsDateTime(
                        "S48.G55.00.002.002", message, InitRubriquesFiltrees(rubrique), action);

                    if (dFinDroit != null && thisDebIndemnisationAssedic > dFinDroit)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }
        #endregion

        #region Version V01X07 (d.pos.6.3)
        /// <summary>
        /// S48.G55.00.004
        /// Doit être inférieure ou égale à la plus petite valeur de S48.G55.05.002.001 des occurrences de S48.G55.05
        /// </summary>
        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 3;

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                var thisDebIndemnisationAssedic = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (thisDebIndemnisationAssedic != null)
                {
                    // D.Pos 11
                    DateTime? dFinDroitMin = null;
                    // Collects every S48.G55.05 occurrence under the parent group, not only direct
                    // siblings of this item.
                    var groupesAsse = rubrique.Parent.FindGroupesDescendants("S48.G55.05", message, InitRubriquesFiltrees(rubrique), action);
                    foreach (RubriqueGroupe groupesDescendant in groupesAsse)
                    {
                        DateTime? dFinDroit = groupesDescendant.FindValeurDonneeDescendant_AsDateTime("S48.G55.05.002.001", message, InitRubriquesFiltrees(rubrique), action);

                        // Running minimum over the occurrences that have a date. For example, ends
                        // on day 20 and day 5 give day 5, and a value on day 12 then fails.
                        if (dFinDroit != null && (dFinDroitMin == null || dFinDroitMin > dFinDroit.Value))
                        {
                            dFinDroitMin = dFinDroit.Value;
                        }
                    }

                    // With no dated occurrence the minimum stays null, so the value passes.
                    if (dFinDroitMin != null && thisDebIndemnisationAssedic > dFinDroitMin)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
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
            // A missing employee leaves motifRuptureAED null, so no code matches and the item is
            // not mandatory.
            var salarie = rubrique.Dadsu.FindSalarie(rubrique);
            string motifRuptureAED = salarie?.AEDMotifRuptureContratTravail;

            // V01X08 and later are tested first, so their list wins before the year-based tests
            // below are reached.
            if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X08)
            {
                return motifRuptureAED == "11" || motifRuptureAED == "12" || motifRuptureAED == "14"
                    || motifRuptureAED == "15" || motifRuptureAED == "20" || motifRuptureAED == "25"
                    || motifRuptureAED == "26" || motifRuptureAED == "38" || motifRuptureAED == "86"
                    || motifRuptureAED == "87" || motifRuptureAED == "88" || motifRuptureAED == "89"
                    || motifRuptureAED == "91" || motifRuptureAED == "92" || motifRuptureAED == "93"
                    || motifRuptureAED == "98" || motifRuptureAED == "99" || motifRuptureAED == "100"
                    || motifRuptureAED == "104" || motifRuptureAED == "108";

            }

            // For cahier years up to 2006 only three codes make the item mandatory.
            if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2006)
            {
                return motifRuptureAED == "11" || motifRuptureAED == "12" || motifRuptureAED == "14";
            }
            
            // The remaining versions use this eight-code list, which keeps the three codes above
            // and adds 26, 99, 100, 103 and 104.
            return motifRuptureAED == "11" || motifRuptureAED == "12" || motifRuptureAED == "14"
                || motifRuptureAED == "26" || motifRuptureAED == "99" || motifRuptureAED == "100"
                || motifRuptureAED == "103" || motifRuptureAED == "104";
        }
        #endregion
    }
    #endregion
}
