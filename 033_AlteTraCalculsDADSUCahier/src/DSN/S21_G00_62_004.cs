using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Classe S21_G00_62_004
    /// </summary>
    [Serializable()]
    public class S21_G00_62_004 : SxxDonnee //CCH
    {
        /// <summary>
        /// This is the only reason code that makes this item mandatory, and it is matched by an
        /// exact string comparison.
        /// </summary>
        private const string CODE_MOTIF_OBLIGATOIRE = "043"; //Circonstances excep,contrat de travail temporaire

        /// <summary>
        /// Constructeur de la classe S21_G00_62_004
        /// </summary>
        /// <param name="parent">Le groupe associé à la rubrique DSN de type XML</param>
        /// <param name="element">Le noeud XML de type S21_G00_62_004</param>
        public S21_G00_62_004(SxxGroupe parent, XmlElement element)
            : base(parent, element) { }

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

            // A null reason code does not equal "043", so the item stays optional.
            if (string.Compare(valeurMotifRecommencer, CODE_MOTIF_OBLIGATOIRE) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Type de code d'erreur genere lorsque la rubrique obligatoire n'est pas remplie
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire { get { return "CCH-11"; } }
    }
}
