using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Classe S21_G00_61_006
    /// </summary>
    [Serializable()]
    public class S21_G00_61_006 : SxxDonnee //TSS
    {
        /// <summary>
        /// Constructeur de la classe S21_G00_61_006
        /// </summary>
        /// <param name="parent">Le groupe associé à la rubrique DSN de type XML</param>
        /// <param name="element">Le noeud XML de type S21_G00_61_006</param>
        public S21_G00_61_006(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // CCH-11 is the only control registered here, so the date check below runs for every
            // value of this item.
            S21_G00_61_006.CCH11 cch11 = new CCH11(this);
            Controles.Add(cch11); //SIM-11>CCH-11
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
                    // A severity of 1 is shared by every control in these files; only Indice tells
                    // them apart on the same item.
                    return 1;
                }
            }

            /// <summary>
            /// Retourne l'ordre du controle en cas de plusieurs controles sur la meme rubrique
            /// <returns>Ordre du controle</returns>
            /// </summary>
            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Vérifie que la date d'achèvement prévue du contrat est postérieure ou égale à la [S21.G00.40.001] Date de début du contrat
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
                // An empty value passes: this control only checks a date once one has been
                // declared.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // The contract start date is read from the enclosing S21.G00.40 group; when
                    // there is none, or its start date is empty, nothing is compared and the value
                    // passes.
                    RubriqueGroupe ancetreGroupe = rubrique.FindAncetre("S21.G00.40");
                    if (ancetreGroupe != null)
                    {
                        string dateDebutContat = ancetreGroupe.FindValeurDonneeDescendant_AsString("S21.G00.40.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        if (!string.IsNullOrEmpty(dateDebutContat))
                        {
                            // The error fires only when the contract start is strictly later, so a
                            // date equal to the start date passes. For example, a start of 01/03
                            // with a value of 01/03 gives 0 and is accepted.
                            if (DADSUDateHelper.CompareStringDateTime(dateDebutContat, valeur) > 0)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                // Reaching this point means either the date is consistent or a date needed for the
                // comparison was missing.
                return true;
            }
        }
    }
}
