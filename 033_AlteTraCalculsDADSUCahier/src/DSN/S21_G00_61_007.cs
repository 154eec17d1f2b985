 using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Classe S21_G00_61_007
    /// </summary>
    [Serializable()]
    public class S21_G00_61_007 : SxxDonnee
    {
        /// <summary>
        /// Constructeur de la classe S21_G00_61_007
        /// </summary>
        /// <param name="parent">Le groupe associé à la rubrique DSN de type XML</param>
        /// <param name="element">Le noeud XML de type S21_G00_61_007</param>
        public S21_G00_61_007(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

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
            /// Vérifie que la date de fin prévisionnelle du maintien de couverture complémentaire santé est postérieure ou égale à la date de début renseignée dans S21.G00.61.006.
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
                // An empty value passes; the coverage end date is only checked against a start
                // date when both are declared.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // The start date is the sibling S21.G00.61.006 in the same group, not the
                    // contract start date.
                    string dateDebut = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.61.006", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (!string.IsNullOrEmpty(dateDebut))
                    {
                        //Condition erreur
                        if (DADSUDateHelper.CompareStringDateTime(valeur,dateDebut) < 0)
                        {
                            // The error fires only when the end date is strictly earlier than the
                            // start, so a one-day coverage with equal dates passes.
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                // A missing start date also leads here, so the control never fails for lack of a
                // date to compare with.
                return true;
            }
        }
    }
}
