using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Classe S21_G00_62_005
    /// </summary>
    [Serializable()]
    public class S21_G00_62_005 : SxxDonnee //CCH
    {
        /// <summary>
        /// Keys here have no underscore, unlike the tables in S21_G00_62_002. The lookup below
        /// indexes directly, so both the "p1" and "p2" keys must exist or it throws.
        /// </summary>
        private static readonly Dictionary<string, List<string>> _CodeMotifObligatoires = new Dictionary<string, List<string>>()
        {
            { "p1",new List<string>() {"011","012","014", "026"} },
            { "p2",new List<string>() {"011","012","014","015","020","026","086","087","088","089","091","092","093"} }
        };
        
        /// <summary>
        /// Constructeur de la classe S21_G00_62_005
        /// </summary>
        /// <param name="parent">Le groupe associé à la rubrique DSN de type XML</param>
        /// <param name="element">Le noeud XML de type S21_G00_62_005</param>
        public S21_G00_62_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            S21_G00_62_005.CCH11 cch11 = new CCH11(this);
            Controles.Add(cch11); //CCH-11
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
            string valeurMotifRecommencer = rubrique.FindValeurDonneeSoeur_AsString(
                "S21.G00.62.002", message, rubriquesFiltrees, action);

            //Si la valeur du code motif est dans la liste, on retourne true, sinon false
            string prefixeVersionDSN = ((short)rubrique.Dsn.VersionDSN == (short)VersionDSN_Cahier.P02V01) ? "p1" : "p2";
            // Phase 2 uses the "p1" list and every other version uses "p2". For example, reason
            // 086 makes the item mandatory outside Phase 2 only.
            if (_CodeMotifObligatoires[prefixeVersionDSN].Contains(valeurMotifRecommencer))
            {
                return true;
            }
            return false;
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
            /// est inférieure ou égale à la date de fin renseignée pour le contrat (S21.G00.62.001).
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
                    string datefincontrat = rubrique.FindValeurDonneeSoeur_AsString(
                        "S21.G00.62.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                    // An error is raised only when the contract end date is strictly earlier than
                    // the value, so equal dates pass. The result for an empty end date depends on
                    // CompareStringDateTime.
                    if (!string.IsNullOrEmpty(valeur) && DADSUDateHelper.CompareStringDateTime(datefincontrat,valeur) < 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
