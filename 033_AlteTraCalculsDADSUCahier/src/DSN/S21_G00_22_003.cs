/*
 * Holds the start-of-period date of an S21.G00.22 slip group and records every change on the
 * nearest S21.G00.22 ancestor. CCH11 requires this value and the sibling S21.G00.22.004 to share
 * month and year when the establishment's pay period S20.G00.05.005 falls in February through
 * November. Otherwise, or when either date is missing, the check passes.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Date de début de périodicité
	/// </summary>
    /// <remarks>Rubrique saisie, Section indétectable, Codification 603, Type ANS : 10</remarks>
    [Serializable()]
	public class S21_G00_22_003 : SxxDonnee
	{
		public S21_G00_22_003(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        /// <summary>
        /// On mémorise la modification dans RubriqueGroupe pour ne pas avoir à effectuer de recherche récursive dans les enfants
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // No DSN-version condition applies here, unlike the S21.G00.15 rubrics.
            RubriqueGroupe groupeAdhesion = rubrique.FindAncetre("S21.G00.22");
            if (groupeAdhesion != null)
                groupeAdhesion.MemoriseValeur(rubrique);
        }

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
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
                get { return 1; }
            }

            /// <summary>
            /// valeur is this rubric's S21.G00.22.003 date and is held in dateFinPeriodicite. The
            /// sibling S21.G00.22.004 is held in dateDebPeriodicie.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                RubriqueGroupe groupeEtablissement = rubrique.FindAncetre("S20.G00.05");
            
                if (groupeEtablissement != null)
                {
                    var rubriquesfiltrees = SxxBase.InitRubriquesFiltrees(rubrique);

                    DateTime? datePeriodePaie = groupeEtablissement.FindValeurDonneeDescendant_AsDateTime("S20.G00.05.005", message, rubriquesfiltrees, action);

                    // Si le mois en cours est Février,Mars,avril..., a Octobre,Novembre
                    if (datePeriodePaie.HasValue && (datePeriodePaie.Value.Month > 1 && datePeriodePaie.Value.Month < 12))
                    {
                        DateTime? dateFinPeriodicite = DADSUDateHelper.StringToNullableDateTime(valeur);
                        DateTime? dateDebPeriodicie = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.22.004", message, rubriquesfiltrees, action);

                        // If either date is missing or cannot be parsed, the check passes.
                        if (dateFinPeriodicite.HasValue && dateDebPeriodicie.HasValue)
                        {
                            // Example: the pay period is in month 7, this date is in month 7 and
                            // the sibling is in month 8. The months differ, so an error is built
                            // and false is returned.
                            if (dateDebPeriodicie.Value.Month != dateFinPeriodicite.Value.Month || dateDebPeriodicie.Value.Year != dateFinPeriodicite.Value.Year)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                // Also reached when there is no establishment ancestor or the pay period is
                // outside February through November.
                return true;
            }
        }
	}
}
