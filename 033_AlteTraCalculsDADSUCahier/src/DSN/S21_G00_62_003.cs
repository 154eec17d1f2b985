using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Classe S21_G00_62_003
    /// </summary>
    [Serializable()]
    public class S21_G00_62_003 : SxxDonnee //CCH
    {
        //Liste des codes motif pour lesquels la rubrique est obligatoire
        private static readonly List<string> _listCodeMotif = new List<string>()
        {
            "011","012","014","015","020","025","034","036",
            "058","059","082","083","087","088","089","095","096","097"
        };

        /// <summary>
        /// Constructeur de la classe S21_G00_62_003
        /// </summary>
        /// <param name="parent">Le groupe associé à la rubrique DSN de type XML</param>
        /// <param name="element">Le noeud XML de type S21_G00_62_003</param>
        public S21_G00_62_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Retourne si une rubrique est obligatoire ou non 
        /// </summary>
        /// <param name="rubrique">Rubrique qui déclenche l'appel</param>
        /// <param name="message">TDS DUE</param>
        /// <param name="rubriquesFiltrees">Rubriques déja filtrées</param>
        /// <param name="action">Type de l'action (réint, eclat)</param>
        /// <param name="pourEclatement">Utilisé pour un éclatement</param>
        /// <returns>True si la Rubrique est oblgatoire</returns>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            // When the reason code is empty or missing, Contains returns false, so the item is not
            // mandatory.
            string valeurMotifRecommencer = rubrique.FindValeurDonneeSoeur_AsString(
                "S21.G00.62.002", message, rubriquesFiltrees, action);

            //Si la valeur du code motif est dans la liste, on retourne true, sinon false
            return _listCodeMotif.Contains(valeurMotifRecommencer);
        }

        /// <summary>
        /// Type de code d'erreur genere lorsque la rubrique obligatoire n'est pas remplie
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire { get { return "CCH-12"; } }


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
            /// Vérifie que la date renseignée
            /// est comprise dans la plage de dates du contrat en cours. Elle doit être supérieure ou égale
            /// à la date de début du contrat (S21.G00.40.001) et inférieure ou égale à la date de fin renseignée pour le contrat (S21.G00.62.001).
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
                if (!string.IsNullOrEmpty(valeur))
                {
                    // When there is no S21.G00.40 ancestor, the range check is skipped and the
                    // value passes.
                    RubriqueGroupe ancetreGroupe = rubrique.FindAncetre("S21.G00.40");
                    if (ancetreGroupe != null)
                    {
                        List<RubriqueBase> rubriquesfiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                        string dateDebutContrat = ancetreGroupe.FindValeurDonneeDescendant_AsString(
                            "S21.G00.40.001", message, rubriquesfiltrees, action);

                        string datefincontrat = rubrique.FindValeurDonneeSoeur_AsString(
                            "S21.G00.62.001", message, rubriquesfiltrees, action);

                        // The start and end bounds are passed even when empty; how an empty bound
                        // is treated is decided by DateX_CompriseEntre_DatesYZ.
                        if (!DADSUDateHelper.DateX_CompriseEntre_DatesYZ(valeur, dateDebutContrat, datefincontrat))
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
