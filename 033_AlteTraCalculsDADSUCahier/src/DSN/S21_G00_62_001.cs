using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Classe S21_G00_62_001
    /// </summary>
    [Serializable()]
    public class S21_G00_62_001 : SxxDonnee //SIM
    {
        /// <summary>
        /// Constructeur de la classe S21_G00_62_001
        /// </summary>
        /// <param name="parent">Le groupe associé à la rubrique DSN de type XML</param>
        /// <param name="element">Le noeud XML de type S21_G00_62_001</param>
        public S21_G00_62_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Lors du changement de valeur de la rubrique Date de la fin de contrat (S21.G00.62.001), on memorise cette valeur dans le
        /// groupe parent
        /// </summary>
        /// <param name="rubrique">Rubrique en cours de modif de valeur a l'origine du claclul de sa valeur</param>
        /// <param name="oldValeur">Ancienne valeur de la rubrique </param>
        /// <param name="newValeur">Nouvelle valeur de la rubrique </param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // The value is stored on the enclosing S21.G00.62 group; with no such ancestor, the
            // change is not stored anywhere.
            RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.62");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }


        #region Classes de gestion des controles

        /// <summary>
        /// Classe CCH11 de gestion des controles 
        /// </summary>
        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            /// <summary>
            /// Controle CCH-11 
            /// </summary>
            /// <param name="rubrique">Rubrique qui declenche le controle</param>
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Retourne le type de controle (CCH)
            /// <returns>Type controle</returns>
            /// </summary>
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            /// <summary>
            /// Retourne la gravite du controle
            /// <returns>Gravite controle</returns>
            /// </summary>
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Retourne l'ordre du controle en cas de plusieurs controles sur la meme rubrique
            /// <returns>Ordre du controle</returns>
            /// </summary>
            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Vérifie que la date de fin du contrat est postérieure à la date de fin de la période de paie déclarée (S21.G00.62.004)
            /// </summary>
            /// <param name="valeur">Valeur a controler</param>
            /// <param name="rubriqueErreur">Rubrique en erreur</param>
            /// <param name="rubrique">Rubrique de de la DSN pour laquelle on effectue le controle</param>
            /// <param name="message">Type de la declaration</param>
            /// <param name="action">Type de l'action concernee par le controle</param>
            /// <param name="pourEclatement">Controle utilisé pour un eclatement</param>
            /// <returns>Boolean indiquant si le controle s'est effectue avec succes</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // CCH11 and CCH12 are not added to Controles in this constructor, so whether they
                // run depends on registration elsewhere.
                if (!string.IsNullOrEmpty(valeur))
                {
                    string datePeriode = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.62.004", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (!string.IsNullOrEmpty(datePeriode))
                    {
                        // Here equality fails: the end date must be strictly after S21.G00.62.004.
                        // For example, 31/03 against 31/03 is an error, while 01/04 passes.
                        if (DADSUDateHelper.CompareStringDateTime(valeur, datePeriode) <= 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                // An empty value or an empty S21.G00.62.004 date both pass without comparison.
                return true;
            }
        }

        /// <summary>
        /// Classe CCH12 de gestion des controles 
        /// </summary>
        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            /// <summary>
            /// Controle CCH-12 
            /// </summary>
            /// <param name="rubrique">Rubrique qui declenche le controle</param>
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Retourne le type de controle (CCH)
            /// <returns>Type controle</returns>
            /// </summary>
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            /// <summary>
            /// Retourne la gravite du controle
            /// <returns>Gravite controle</returns>
            /// </summary>
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Retourne l'ordre du controle en cas de plusieurs controles sur la meme rubrique
            /// <returns>Ordre du controle</returns>
            /// </summary>
            protected override int Indice { get { return 2; } }

            /// <summary>
            /// Le cas échéant, la date de fin du contrat doit être inférieure ou égale au dernier jour du mois de la période de paie de la déclaration (S20.G00.05.005). Ce contrôle n'est pas effectué avant la Phase 3.
            /// </summary>
            /// <param name="valeur">Valeur a controler</param>
            /// <param name="rubriqueErreur">Rubrique en erreur</param>
            /// <param name="rubrique">Rubrique de de la DSN pour laquelle on effectue le controle</param>
            /// <param name="message">Type de la declaration</param>
            /// <param name="action">Type de l'action concernee par le controle</param>
            /// <param name="pourEclatement">Controle utilisé pour un eclatement</param>
            /// <returns>Boolean indiquant si le controle s'est effectue avec succes</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Avant la Phase 3, on n'effectue pas ce contrôle
                if ((short)rubrique.Dsn.VersionDSN < (short)VersionDSN_Cahier.P03V01) return true;

                // Unlike the other checks, this one has no guard on an empty value, so an empty
                // valeur still reaches the comparison when the period date is present.
                RubriqueGroupe ancetreGroupe = rubrique.FindAncetre("S20.G00.05");
                if (ancetreGroupe != null)
                {
                    List<RubriqueBase> rubriqueFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                    string dateFinPeriodePaie = ancetreGroupe.FindValeurDonneeDescendant_AsString("S20.G00.05.005", message, rubriqueFiltrees, action);
                    if (!string.IsNullOrEmpty(dateFinPeriodePaie))
                    {
                        // The comparison is against the last day of the month of the period end,
                        // not the period end itself. For example, a period ending 15/02 allows
                        // contract ends up to 28/02 or 29/02.
                        if (DADSUDateHelper.CompareStringDateTime(valeur, DADSUDateHelper.DernierJourMois(dateFinPeriodePaie)) > 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                // No S20.G00.05 ancestor, or an empty period end, means the control passes.
                return true;
            }
        }
        #endregion
    }
}
