/*
 * Normalises S48.G55.00.007 with one control and two rules for presence and obligation. The
 * control rejects an empty or zero amount when the enclosing S40.G01.00 group holds an S40.G28.15
 * occurrence whose S40.G28.15.001 is "215". Both helpers start from the S40.G01.00 ancestor and
 * return false when there is none. For version V01X06 the "215" test alone governs both presence
 * and obligation. For other versions the item is mandatory only when an S40.G10.06 group exists,
 * but it may also appear when the "215" test holds.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.007
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.007
    /// </summary>
    [Serializable]
    public class S48_G55_00_007 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_007(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // CCH13 is the only control registered; its Indice is 3.
            Controles.Add(new CCH13(this));
        }

        #endregion

        #region Contrôles

        #region Version V01X01
        /// <summary>
        /// S48.G55.00.007
        /// Doit être différente de zéro si S40.G28.15.001 = 215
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
                // D.Pos 11
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) <= 2006)
                    return true;

                // A null result and 0 are both treated as no amount; any non-zero amount passes
                // immediately.
                decimal? montantNet = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                if (montantNet == null || montantNet == 0)
                {
                    // Without an S40.G01.00 ancestor no "215" occurrence can be found, and the
                    // value passes.
                    var mutualisee = rubrique.FindAncetre("S40.G01.00");
                    if (mutualisee != null && mutualisee.ExistsGroupeDescendantContenantValeur(
                            "S40.G28.15", "S40.G28.15.001", "215", message,
                            InitRubriquesFiltrees(rubrique), action))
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

        #region EstDansMessageConditionnel

        /// <summary>
        /// True only when the S40.G01.00 ancestor has an S40.G28.15 descendant whose S40.G28.15.001
        /// equals "215". It uses the caller's rubriquesFiltrees, whereas CCH13 builds its own list
        /// through InitRubriquesFiltrees.
        /// </summary>
        private bool _estDansMessageEtObligatoire_V01X06(RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            RubriqueGroupe mutualisee = rubrique.FindAncetre("S40.G01.00");
            return (mutualisee != null &&
                    mutualisee.ExistsGroupeDescendantContenantValeur(
                        "S40.G28.15", "S40.G28.15.001", "215", message,
                        rubriquesFiltrees, action));
        }

        /// <summary>
        /// True only when the S40.G01.00 ancestor contains an S40.G10.06 group; the "215" condition
        /// plays no part here.
        /// </summary>
        private bool _estObligatoire(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            RubriqueGroupe mutualisee = rubrique.FindAncetre("S40.G01.00");
            return (mutualisee != null && mutualisee.ExistsGroupeDescendant(
                "S40.G10.06", message, rubriquesFiltrees, action));
        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            // For V01X06, presence and obligation are the same test.
            if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X06)
            {
                return _estDansMessageEtObligatoire_V01X06(rubrique, message, rubriquesFiltrees, action, pourEclatement);
            }
            else
            {
                // For other versions either condition lets the item appear. For example, a "215"
                // occurrence without S40.G10.06 allows the item here, while
                // EstObligatoireConditionnel still returns false.
                return _estObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement)
                    || _estDansMessageEtObligatoire_V01X06(rubrique, message, rubriquesFiltrees, action, pourEclatement);
            }
        }

        #endregion

        #region EstObligatoireConditionnel
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            if (rubrique.Dadsu.Version == VersionDADSU_Cahier.V01X06)
            {
                return _estDansMessageEtObligatoire_V01X06(rubrique, message, rubriquesFiltrees, action, pourEclatement);
            }
            else
            {
                // Outside V01X06 only the S40.G10.06 test makes the item mandatory.
                return _estObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
            }
        }
        #endregion
    }
    #endregion
}
