using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// One row of an amount-check report, with up to eleven amount columns. Columns 4 to 11 have no
    /// text form, unlike 1 to 3.
    /// </summary>
    public interface ICtrlMtDadsuLigne
    {
        /// <summary>
        /// Indique si l'on doit imprimer les colonnes dont la valeur est 0.
        /// </summary>
        bool ImprimerZeros { get; }

        /// <summary>
        /// Retourne le type de la fiche source
        /// </summary>
        int? TypeAncetre { get; }

        /// <summary>
        /// Libellé de la colonne 0
        /// </summary>
        string Colonne0Titre { get; }

        /// <summary>
        /// Libellé de la ligne
        /// </summary>
        string LigneLabel { get; }

        /// <summary>
        /// Obtenir le code du salarié ou de l'établissement
        /// </summary>
        string LigneCode { get; }

        /// <summary>
        /// Obtenir le nom du salarié 
        /// </summary>
        string LigneNom { get; }

        /// <summary>
        /// Obtenir le prénom du salarié 
        /// </summary>
        string LignePrenom { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant1Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant1 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant1Titre { get; }

        /// <summary>
        /// Montant a afficher (text)
        /// </summary>
        string Montant1Texte { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant1Total { get; }

        /// <summary>
        /// Indique si le Montant1 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant1Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant2Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant2 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant2Titre { get; }

        /// <summary>
        /// Montant a afficher (text)
        /// </summary>
        string Montant2Texte { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant2Total { get; }

        /// <summary>
        /// Indique si le Montant2 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant2Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant3Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant3 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant3Titre { get; }

        /// <summary>
        /// Montant a afficher (text)
        /// </summary>
        string Montant3Texte { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant3Total { get; }

        /// <summary>
        /// Indique si le Montant3 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant3Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant4Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant4 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant4Titre { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant4Total { get; }

        /// <summary>
        /// Indique si le Montant4 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant4Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant5Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant5 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant5Titre { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant5Total { get; }

        /// <summary>
        /// Indique si le Montant5 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant5Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant6Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant6 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant6Titre { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant6Total { get; }

        /// <summary>
        /// Indique si le Montant6 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant6Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant7Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant7 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant7Titre { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant7Total { get; }

        /// <summary>
        /// Indique si le Montant7 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant7Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant8Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant8 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant8Titre { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant8Total { get; }

        /// <summary>
        /// Indique si le Montant8 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant8Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant9Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant9 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant9Titre { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant9Total { get; }

        /// <summary>
        /// Indique si le Montant9 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant9Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant10Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant10 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant10Titre { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant10Total { get; }

        /// <summary>
        /// Indique si le Montant10 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant10Totalisable { get; }

        /// <summary>
        /// Indique si la colonne est visible ou pas
        /// </summary>
        bool Montant11Visible { get; }

        /// <summary>
        /// Montant a afficher (numerique)
        /// </summary>
        double? Montant11 { get; }

        /// <summary>
        /// Libellé de la colonne
        /// </summary>
        string Montant11Titre { get; }

        /// <summary>
        /// Montant a totaliser
        /// </summary>
        double? Montant11Total { get; }

        /// <summary>
        /// Indique si le Montant11 est totalisable (TRUE) ou si seulement le making est effectue
        /// </summary>
        bool? Montant11Totalisable { get; }

        /// <summary>
        /// Indique si tous les montants soient vide
        /// </summary>
        bool IsLigneMontantsVide { get; }
    }
}
