/*
 * Holds the start-of-due date of an S21.G00.20 payment group and records every change on the
 * nearest S21.G00.20 ancestor. Its one check, CCH11, requires this date and the sibling end date
 * S21.G00.20.007 to fall in the same month and year. The check applies only when the
 * establishment's pay period S20.G00.05.005 falls in February through November.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Date de début d'exigibilité du versement
	/// </summary>
    /// <remarks>Rubrique saisie, Section indétectable, Codification 405, Type ANS : 10</remarks>
    [Serializable()]
	public class S21_G00_20_006 : SxxDonnee
	{
		public S21_G00_20_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

        /// <summary>
        /// On mémorise la modification dans RubriqueGroupe pour ne pas avoir à effectuer de recherche récursive dans les enfants
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Unlike the S21.G00.15 rubrics, recording here has no version condition and triggers
            // no table refresh.
            RubriqueGroupe groupeAdhesion = rubrique.FindAncetre("S21.G00.20");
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
            /// Passes without checking when there is no S20.G00.05 ancestor, when the pay period is
            /// missing or unparsed, or when the pay period is in January or December.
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
                        // Both dates must convert. If either one is missing or unreadable, the
                        // check passes.
                        DateTime? dateEchance = DADSUDateHelper.StringToNullableDateTime(valeur);
                        DateTime? dateExigibilite = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.20.007", message, rubriquesfiltrees, action);

                        if (dateEchance.HasValue && dateExigibilite.HasValue)
                        {
                            // Example: the pay period is in month 4, this date is in month 4 and
                            // the end date is in month 5 of the same year. The months differ, so
                            // the rubric is flagged. The same month in different years also fails.
                            if (dateExigibilite.Value.Month != dateEchance.Value.Month || dateExigibilite.Value.Year != dateEchance.Value.Year)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
        }
	}
}
