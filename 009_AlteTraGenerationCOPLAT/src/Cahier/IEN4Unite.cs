using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Interface du non des 16 propriétés de l'enregistrement Unité EN4 décrit le contrat COPLAT.
    /// </summary>
    public interface IEN4Unite
    {
        /// <summary>
        /// Quantité n°1 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite1 { get; set; }
        /// <summary>
        /// Quantité n°2 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite2 { get; set; }
        /// <summary>
        /// Quantité n°3 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite3 { get; set; }
        /// <summary>
        /// Quantité n°4 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite4 { get; set; }
        /// <summary>
        /// Quantité n°5 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite5 { get; set; }
        /// <summary>
        /// Quantité n°6 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite6 { get; set; }
        /// <summary>
        /// Quantité n°7 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite7 { get; set; }
        /// <summary>
        /// Quantité n°8 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite8 { get; set; }
        /// <summary>
        /// Quantité n°9 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite9 { get; set; }
        /// <summary>
        /// Quantité n°10 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite10 { get; set; }
        /// <summary>
        /// Quantité n°11 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite11 { get; set; }
        /// <summary>
        /// Quantité n°12 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite12 { get; set; }
        /// <summary>
        /// Quantité n°13 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite13 { get; set; }
        /// <summary>
        /// Quantité n°14 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite14 { get; set; }
        /// <summary>
        /// Quantité n°15 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite15 { get; set; }
        /// <summary>
        /// Quantité n°16 de l'unité de l'enregistrement Unité EN4 décrit le contrat COPLAT.
        /// </summary>
        string Quantite16 { get; set; }
        /// <summary>
        /// Propriétè qui porte le qualifiant des effectifs 'DS' ou 'RG'
        /// </summary>
        string QualifiantEffectifs { get; }

    }//interface
}
