using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// TOT01_TOT017_R2.
    /// </summary>
    [Serializable]
    public class S65_G47_00_003_002 : SxxDonnee
    {
        /// <summary>
        /// Instanciation de S65_G47_00_003_002.
        /// </summary>
        /// <param name="parent">Le groupe parent dans l'arbre des rubriques.</param>
        /// <param name="element">L'élément dans le document xml construit à partir du fichier XML.</param>
        public S65_G47_00_003_002(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Obligatoire que si TOT01_TOT017_R1 présent.
        /// </summary>
        protected override bool EstObligatoireConditionnel(Donnees.RubriqueBase rubrique, Main.MessageDADSU_Cahier message, System.Collections.Generic.List<Donnees.RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return !string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S65.G47.00.003.001", message, rubriquesFiltrees, action));
        }
    }
}
