using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;


namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Data item S21.G00.40.010. It is conditionally mandatory by contract nature or title, and it
	/// is checked against the contract start and end dates.
	/// </summary>
	[System.Serializable]
	public class S21_G00_40_010 : SxxDonnee
	{
        /// <summary>
        /// Static and shared by all instances: these lists must not be modified at run time.
        /// </summary>
        private static readonly List<String> CCH12_phase1 = new List<String>(new String[] {"02", "04", "05", "28", "29", "30", "66", "88", "89"});
        private static readonly List<String> CCH12_phase2 = new List<String>(new String[] {"02", "04", "29", "70", "89"});
        private static readonly List<String> CCH13_phase1 = new List<String>(new String[] {"21", "26", "40", "41", "61"});

        #region Constructeurs
        public S21_G00_40_010(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH13(this));
		}
		#endregion

		#region OnValeurChanged

		/// <summary>
		/// Records the new value on the enclosing S21.G00.40 group, if there is one.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueGroupe = rubrique.FindAncetre("S21.G00.40");
            {
                if (rubriqueGroupe != null)
                    rubriqueGroupe.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region EstObligatoireConditionnel

        /// <summary>
        /// L'obligation de cette donnée dépend de la version de la DSN et du cahier des charges en cours d'utilisation.
        /// Pour la phase 1 et le cahier des charges Complete:
        ///     -la rubrique est obligatoire pour certaines natures de contrat (CCH-12)
        ///     -la rubrique est obligatoire pour certains intitulés de contrat (CCH-13)
        /// Pour la phase 2:
        ///     -la rubrique est obligatoire pour certaines natures de contrat quelque soit le cahier des charges
        /// </summary>
        /// <param name="rubrique">instance contenant la rubrique</param>
        /// <param name="message">Cahier des charges en cours d'utilisation</param>
        /// <param name="rubriquesFiltrees">Liste des rubriques filtrées</param>
        /// <param name="action">action en cours de lecture et/ou ecriture</param>
        /// <returns>True si la rubrique est obligatoire</returns>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, Boolean pourEclatement)
        {
            // With no contract found the item is never mandatory.
            FDSNContrat fDSNContrat = rubrique.Dsn.FindContrat(rubrique);
            if (fDSNContrat != null)
            {
                if (rubrique.Dsn.VersionDSN == 0) // phase 1
                {
                    if (message == MessageDADSU_Cahier.Complete)
                    {
                        // Nature is tested before title, so a contract matching both reports
                        // CCH-12.
                        if (CCH12_phase1.Contains(fDSNContrat.Nature))
                        {
                            _codeErreurObligatoire = "CCH-12";
                            return true;
                        }
                        // Phase 1 only: the title list has no phase 2 counterpart.
                        if (CCH13_phase1.Contains(fDSNContrat.Intitule))
                        {
                            _codeErreurObligatoire = "CCH-13";
                            return true;
                        }
                    }
                }
                else // phase 2
                {
                    if (CCH12_phase2.Contains(fDSNContrat.Nature))
                    {
                        _codeErreurObligatoire = "CCH-12";
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Set as a side effect of EstObligatoireConditionnel and read by
        /// NumeroControlePourErreur_RubriqueObligatoire. It keeps its last value between calls and
        /// starts as "CCH-12".
        /// </summary>
        private string _codeErreurObligatoire = "CCH-12";

        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return _codeErreurObligatoire; }
        }

        #region Controle CCH-11
        /// <summary>
        /// La date ne doit pas être antérieure à la date de début du contrat (S21.G00.40.001).
        /// </summary>
        [System.Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {
                // An empty value is not compared with the start date.
                if (!String.IsNullOrEmpty(valeur))
				{
					// A positive result means the start date (S21.G00.40.001) is later than the
					// value. Example: start 10/03 with value 01/03 fails, and the same day passes.
					Int32 cp = DADSUDateHelper.CompareStringDateTime(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.001", message, InitRubriquesFiltrees(rubrique), action), valeur);

                    if (cp > 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #region Controle CCH-13
        /// <summary>
        /// Si la date de fin du contrat est antérieure au mois déclaré, la date doit être égale à la date de fin du contrat
        /// </summary>
        [System.Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                Action action,
                Boolean pourEclatement)
            {

                // Runs only for non-zero versions, the Complete message and a non-empty value.
                if (!String.IsNullOrEmpty(valeur)
                    && rubrique.Dsn.VersionDSN != 0
                    && message == MessageDADSU_Cahier.Complete)
                {

                    FDSNContrat fDSNContrat = rubrique.Dsn.FindContrat(rubrique);
                    // With no contract, no end block or an empty end date, the check passes.
                    if (fDSNContrat != null
                        && fDSNContrat.FinContrat != null
                        && !String.IsNullOrEmpty(fDSNContrat.FinContrat.DateFinContrat))
                    {
                        FDSNDeclaration fDSNDeclaration = rubrique.Dsn.FindDeclaration(rubrique);
                        // With no declaration found, the check passes.
                        if (fDSNDeclaration != null)
                        {
                            Int32 cp = DADSUDateHelper.CompareStringDateTime(fDSNDeclaration.MoisDeclare, fDSNContrat.FinContrat.DateFinContrat);
                            // Only when the declared month is later than the end date must the
                            // value equal the end date exactly. Any earlier or later date fails.
                            if (cp > 0)
                            {
                                if (DADSUDateHelper.CompareStringDateTime(valeur, fDSNContrat.FinContrat.DateFinContrat) != 0)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
