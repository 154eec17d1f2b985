using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G10.00.002 : NIR de l'ancien employeur.
    /// </summary>
    [Serializable]
    public class S45_G10_00_002 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// <br /><br />
        /// Controles :
        /// <br />1 - CCH 1.1
        /// <br />2 - CSL 1.1
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G10_00_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Controles :
            Controles.Add(new CCH11(this));
            Controles.Add(new CSL11(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G10_00_002"/> pour l'indice 1.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            #region Propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            #endregion

            #region Méthodes

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur) == false)
                {
                    DateTime? dadsuDateEntree = rubrique.FindValeurDonneeSoeur_AsDateTime("S45.G10.00.006", message,
                        SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (dadsuDateEntree.HasValue == true)
                    {
                        // Reads the two characters at positions 5 and 6 of the number; a
                        // non-empty value shorter than 7 characters is reported as an error.
                        if (valeur.Length < 7)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                        string commune = valeur.Substring(5, 2);

                        // Each code is rejected according to the year of the sister entry date:
                        // "2A" and "2B" before 1976, "20" from 1976, "96" from 1968.
                        // Example: "2B" with an entry year of 1976 passes.
                        if ((commune == "2A" && (dadsuDateEntree.Value.Year < 1976)) ||
                            (commune == "2B" && (dadsuDateEntree.Value.Year < 1976)) ||
                            (commune == "20" && (dadsuDateEntree.Value.Year >= 1976)) ||
                            (commune == "96" && (dadsuDateEntree.Value.Year >= 1968)))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                // Runs even when the first test passed; the same value is then read as a date and
                // compared with S45.G01.00.001.001.
                DateTime? dateEffet = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dateEffet.HasValue == true)
                {
                    DateTime? dateTransaction = rubrique.FindValeurDonneeSoeur_AsDateTime("S45.G01.00.001.001", message,
                        SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (dateTransaction.HasValue == true)
                    {
                        // A value earlier than the sister date fails; equal dates pass.
                        if (dateEffet < dateTransaction)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
            #endregion
        }

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G10_00_002"/> pour l'indice 1.
        /// </summary>
        [Serializable]
        private class CSL11 : SxxControleNir
        {
            /// <summary>
            /// All validation comes from SxxControleNir; this class only sets the type, severity
            /// and index.
            /// </summary>
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }

            #region Propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            #endregion
        }
        #endregion
    }
}
