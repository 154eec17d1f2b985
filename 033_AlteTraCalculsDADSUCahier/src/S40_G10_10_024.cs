/*
 * Checks the statutory-position field against the activity period it belongs to. The constructor
 * registers three consistency checks. Each one takes a non-empty value outside its own list of
 * accepted codes, finds the period through rubrique.Dadsu.FindSalariePeriodeActivite, and fails
 * when that period's legal status, civil-servant test or pension-scheme test rules the value out.
 * Empty values, and values whose period cannot be found, pass all three checks. Any change of
 * value is handed to the S40.G01.00 ancestor group. The field is required only for periods whose
 * population code is "40".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;


namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// c14n Position statutaire (S40.G01.00/024)
	/// </summary>
	[Serializable]
	public class S40_G10_10_024 : SxxDonnee
	{
		#region Constructeur

		/// <summary>
		/// Adds the three checks with indices 1, 2 and 3, each a CCH check of severity 1.
		/// </summary>
		public S40_G10_10_024(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
            this.Controles.Add(new CCH11(this));
			this.Controles.Add(new CCH12(this));
			this.Controles.Add(new CCH13(this));
		}

		#endregion

		#region Autres méthodes protégées

		/// <summary>
		/// Hands the field itself to its S40.G01.00 ancestor through MemoriseValeur; the old and
		/// new strings are not used by this method. When the field has no such ancestor, nothing is
		/// recorded.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupeS40G01 = rubrique.FindAncetre("S40.G01.00");
			if (groupeS40G01 != null)
			{
				groupeS40G01.MemoriseValeur(rubrique);
			}
		}

		#endregion

		#region Méthodes surchargées

		/// <summary>
		/// Required only when an activity period is found and its CodePopulation is exactly "40";
		/// with no period, or with any other code, the field is optional. The message, filtered
		/// list, action and split flag are not read here.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			var fSalariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
			return (fSalariePeriodeActivite != null && fSalariePeriodeActivite.CodePopulation == "40");
		}

		#endregion

	    #region Controles

        /// <summary>
        /// Fails a value outside 101–108, 111 and 112 when the period's legal status is none of
        /// 401, 403, 404, 405 and the period counts as a civil servant; 109 and 110 are not in this
        /// check's accepted list.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            /// <summary>
            /// Example: value "109", status "999" and EstFonctionnaire true give an error. The same
            /// value with status "401" passes, and value "101" passes without any period lookup.
            /// </summary>
            protected override bool Validation(string valeur, ref  RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur) == false)
                {
                    // Si la position n'est pas mise à jour, cela veut dire que c'est encore un fonctionnaire
                    if ((valeur != "101") &&
                        (valeur != "102") &&
                        (valeur != "103") &&
                        (valeur != "104") &&
                        (valeur != "105") &&
                        (valeur != "106") &&
                        (valeur != "107") &&
                        (valeur != "108") &&
                        (valeur != "111") &&
                        (valeur != "112"))
                    {
                        FSalariePeriodeActivite fSalariePeriode = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        // With no activity period found, the value passes.
                        if (fSalariePeriode != null)
                        {
                            string codeStatutJuridique = fSalariePeriode.StatutJuridique;
                            // Because && evaluates left to right, EstFonctionnaire is called only
                            // once the status is known to be outside the four codes.
                            if ((codeStatutJuridique != "401") &&
                                (codeStatutJuridique != "403") &&
                                (codeStatutJuridique != "404") &&
                                (codeStatutJuridique != "405") &&
                                (fSalariePeriode.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
                            {
                                // new date du 01/01/10 ont plusieurs cas possibles et en fonction du mois de DG retourner 
                                // soit la position statutaire est de 101 à 112
                                // soit il n'y a pas de rubrique S40.G01.00.024 (il n'y avait pas d'obligation avant
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Counterpart of CCH11 for the legal statuses 401, 403, 404 and 405: a period with one of
        /// these statuses that counts as a civil servant must carry a code from a shorter list, and
        /// that list depends on the declaration version.
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 2; }
            }

            /*
            Les valeurs 107 et 108 de la rubrique S40.G10.10.024 "Position statutaire" a été remplacé
            par les valeurs 111 et 112 lors du passage de la norme DADS-U de la v2 vers la v3 pour la
            rubrique S81.G01.02.007 - également appelée "Code de la position statutaire".
            Depuis la nomre DADS-U V3, il est donc impossible d'indiquer les valeurs 107 ou 108 avec
            la rubrique S81.G01.02.007 pour indiquer que l'agent est en temps partiel pour raison
            thérapeutique ou pour un motif associatif; mais via la rubrique S89.G01.01.003 "Type d'exercice"
             */
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {


                // From V3_0 on, 106 is accepted; below it, 106 fails too. In both branches 103,
                // 107, 108, 111 and 112 fail. Example: value "106", status "403", civil servant:
                // passes at V3_0 and gives an error below it.
                if (rubrique.Dadsu.Version >= DADSUVersion.V3_0)
                {
                    if (string.IsNullOrEmpty(valeur) == false)
                    {
                        // Si la position n'est pas mise à jour, cela veut dire que c'est encore un fonctionnaire
                        if ((valeur != "101") &&
                            (valeur != "102") &&
                            (valeur != "104") &&
                            (valeur != "105") &&
                            (valeur != "106") &&
                            (valeur != "109") &&
                            (valeur != "110"))
                        {
                            FSalariePeriodeActivite fSalariePeriode = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                            if (fSalariePeriode != null)
                            {
                                string codeStatutJuridique = fSalariePeriode.StatutJuridique;
                                // Only these four statuses are tested here; a period with any
                                // other status lets the value pass this check.
                                if ((codeStatutJuridique == "401") ||
                                    (codeStatutJuridique == "403") ||
                                    (codeStatutJuridique == "404") ||
                                    (codeStatutJuridique == "405"))
                                {
                                    // The civil-servant test runs last, after both the value and
                                    // the status have matched.
                                    if (fSalariePeriode.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                else // DADSV2
                {
                    // Same steps as the V3 branch, with 106 removed from the accepted list.
                    if (string.IsNullOrEmpty(valeur) == false)
                    {
                        // Si la position n'est pas mise à jour, cela veut dire que c'est encore un fonctionnaire
                        if ((valeur != "101") &&
                            (valeur != "102") &&
                            (valeur != "104") &&
                            (valeur != "105") &&
                            (valeur != "109") &&
                            (valeur != "110"))
                        {
                            FSalariePeriodeActivite fSalariePeriode = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                            if (fSalariePeriode != null)
                            {
                                string codeStatutJuridique = fSalariePeriode.StatutJuridique;
                                if ((codeStatutJuridique == "401") ||
                                    (codeStatutJuridique == "403") ||
                                    (codeStatutJuridique == "404") ||
                                    (codeStatutJuridique == "405"))
                                {
                                    if (fSalariePeriode.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }


        /// <summary>
        /// Fails a value outside 101, 102 and 104–108 whenever the period is found and EstCNRACL is
        /// true, whatever the legal status or declaration version. 103 and 109–112 are not accepted
        /// here.
        /// </summary>
        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 3; }
            }

            /// <summary>
            /// Example: value "111" with EstCNRACL true gives an error here, although CCH11 accepts
            /// 111; value "107" passes this check.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur) == false)
                {
                    // Si la position n'est pas mise à jour, cela veut dire que c'est encore un fonctionnaire
                    if ((valeur != "101") &&
                        (valeur != "102") &&
                        (valeur != "104") &&
                        (valeur != "105") &&
                        (valeur != "106") &&
                        (valeur != "107") &&
                        (valeur != "108"))
                    {
                        FSalariePeriodeActivite fSalariePeriode = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        // The null test comes first, so EstCNRACL is never called on a missing
                        // period, and a missing period lets the value pass.
                        if ((fSalariePeriode != null) && (fSalariePeriode.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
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
    }
}
