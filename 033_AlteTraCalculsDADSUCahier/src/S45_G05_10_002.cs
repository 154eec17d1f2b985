/*
 * Declares the end-date data item of an activity sub-block and registers three checks on it, in
 * the order CCH 1.1, 1.2 and 1.3. The first compares this end date with the sister start date
 * S45.G05.10.001. The second bounds both that sister start date and this value by the start and
 * end dates of the employee activity period found for the item. The third requires that an end
 * date differing from the period's end match an S45.G05.05.002 value, either the same day or the
 * day before it, in the enclosing S45.G05.00 group.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G05.10.002 : Date de fin.
    /// </summary>
    [Serializable]
    public class S45_G05_10_002 : SxxDonnee
    {

        #region Construction

        /// <summary>
        /// Constructeur.
        /// <br /><br />
        /// Controles :
        /// <br />1 - CCH 1.1
        /// <br />2 - CCH 1.2
        /// <br />3 - CCH 1.3
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G05_10_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Contrôles :
            Controles.Add(new CCH11(this));
            // Range check against the activity period dates.
            Controles.Add(new CCH12(this));
            // Matching against end dates held in S45.G05.05 sub-blocks.
            Controles.Add(new CCH13(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G05_10_002"/> pour l'indice 1.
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
                DateTime? dateDebut;

                // Despite its name, dateDebut holds this item's own end value once parsed; an
                // unparsable value leaves it null and the check passes.
                dateDebut = DADSUDateHelper.StringToNullableDateTime(valeur);
                if (dateDebut.HasValue == true)
                {
                    // The sister start date is read from the same group as this item.
                    DateTime? dateDebutActivite = rubrique.FindValeurDonneeSoeur_AsDateTime("S45.G05.10.001", message,
                        SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (dateDebutActivite.HasValue == true)
                    {
                        // Equal dates pass, so an end on the same day as the start is accepted.
                        if (dateDebut < dateDebutActivite)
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
        /// Controle portant sur la rubrique <see cref="S45_G05_10_002"/> pour l'indice 2.
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            #region Propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            #endregion

            #region Méthodes

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                DateTime? valeurDateTime;

                // When no activity period is found, neither comparison runs and the check passes.
                FSalariePeriodeActivite tempon = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                if (tempon != null)
                {
                    // Both period bounds are parsed from strings and may be null if missing or
                    // unparsable.
                    DateTime? dateDebutContrat = DADSUDateHelper.StringToNullableDateTime(tempon.DateDebut);
                    DateTime? dateFinContrat = DADSUDateHelper.StringToNullableDateTime(tempon.DateFin);

                    DateTime? dadsuDateDebutActivite = rubrique.FindValeurDonneeSoeur_AsDateTime("S45.G05.10.001", message,
                        SxxBase.InitRubriquesFiltrees(rubrique), action);

                    // Lifted comparisons on nullable dates are false whenever either side is null,
                    // so a missing bound or missing sister start date never triggers an error
                    // here. The sister start date is tested first, and a failure is reported on
                    // this end-date item.
                    if (dadsuDateDebutActivite < dateDebutContrat || dadsuDateDebutActivite > dateFinContrat)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }

                    valeurDateTime = DADSUDateHelper.StringToNullableDateTime(valeur);
                    // The same inclusive range is applied to this value: with bounds of 1 January
                    // and 31 December, 31 December passes and 1 January of the following year
                    // fails.
                    if (valeurDateTime < dateDebutContrat || valeurDateTime > dateFinContrat)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
            #endregion
        }

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G05_10_002"/> pour l'indice 3.
        /// </summary>
        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }

            #region Propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 3; } }
            #endregion

            #region Méthodes

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty or null value skips the check and is accepted.
                if (string.IsNullOrEmpty(valeur) == false)
                {
                    FSalariePeriodeActivite tempon = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // A value equal to the period's end date needs no match, and with no period
                    // found the check passes.
                    if (tempon != null && tempon.DateFin != valeur)
                    {
                        RubriqueGroupe s45g05 = rubrique.FindAncetre("S45.G05.00");
                        if (s45g05 != null)
                        {
                            // The non-nullable parser is used on the non-empty value, and one day
                            // is added so that a matching block may end either on the same day or
                            // on the previous day.
                            DateTime? dateLendemainPeriode = DADSUDateHelper.StringToDateTime(valeur).AddDays(1);

                            // Example: a value of 30 June is accepted if some S45.G05.05.002 holds
                            // 30 June or 1 July; the next day goes back to text through
                            // NullableDateTimeToString before the search.
                            if (s45g05.ExistsGroupeDescendantContenantValeurs("S45.G05.05", "S45.G05.05.002",
                                new string[] { valeur, DADSUDateHelper.NullableDateTimeToString(dateLendemainPeriode) },
                                message, SxxBase.InitRubriquesFiltrees(rubrique), action) == false)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                // Any path other than a failed search ends in success.
                return true;
            }
            #endregion
        }
        #endregion
    }
}
