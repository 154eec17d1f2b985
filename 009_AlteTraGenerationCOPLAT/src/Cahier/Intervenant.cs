using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Interface du non des 8 propriétés de l'enregistrement 1 intervenant décrit le contrat COPLAT.
    /// </summary>
    public interface IIntervenant1
    {
        /// <summary>
        /// Propriétè qui porte le 'Qualifiant de l\'intervenant' pour un enregistrement Intervenant 1 du contrat COPLAT.
        /// </summary>
        string QualifiantIntervenant { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Identification de l\'intervenant' pour un enregistrement Intervenant 1 du contrat COPLAT.
        /// </summary>
        string IdentificationIntervenant { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Nom de l\'intervenant 1' pour un enregistrement Intervenant 1 du contrat COPLAT.
        /// </summary>
        string Nom1 { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Nom de l\'intervenant 2' pour un enregistrement Intervenant 1 du contrat COPLAT.
        /// </summary>
        string Nom2 { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Adresse de l\'intervenant 1' pour un enregistrement Intervenant 1 du contrat COPLAT.
        /// </summary>
        string Adresse1 { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Adresse de l\'intervenant 2' pour un enregistrement Intervenant 1 du contrat COPLAT.
        /// </summary>
        string Adresse2 { get; set; }

        /// <summary>
        /// Propriétè qui porte la 'Localité de l\'intervenant' pour un enregistrement Intervenant 1 du contrat COPLAT.
        /// </summary>
        string Localite { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Code Postal de l\'intervenant' pour un enregistrement Intervenant 1 du contrat COPLAT.
        /// </summary>
        string CodePostal { get; set; }

    }//interface


    /// <summary>
    /// Interface du non des 7 propriétés de l'enregistrement 2 intervenant décrit le contrat COPLAT.
    /// </summary>
    public interface IIntervenant2
    {
        /// <summary>
        /// Propriétè qui porte le 'Service Collaborateur de l\'intervenant' pour un enregistrement Intervenant 2 du contrat COPLAT.
        /// </summary>
        string ServiceCollaborateur { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Numéro de téléphone de l\'intervenant' pour un enregistrement Intervenant 2 du contrat COPLAT.
        /// </summary>
        string NumeroTelephone { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Numéro de fax de l\'intervenant' pour un enregistrement Intervenant 2 du contrat COPLAT.
        /// </summary>
        string NumeroFax { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Numéro de la première référence de l'intervenant' pour un enregistrement Intervenant 2 du contrat COPLAT.
        /// </summary>
        string NumeroReference1 { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Numéro de la deuxième référence de l'intervenant' pour un enregistrement Intervenant 2 du contrat COPLAT.
        /// </summary>
        string NumeroReference2 { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Numéro de la troisième référence de l'intervenant' pour un enregistrement Intervenant 2 du contrat COPLAT.
        /// </summary>
        string NumeroReference3 { get; set; }

        /// <summary>
        /// Propriétè qui porte le 'Numéro de la quatrième référence de l'intervenant' pour un enregistrement Intervenant 2 du contrat COPLAT.
        /// </summary>
        string NumeroReference4 { get; set; }

        string Remplissage1 { get; set; }

    }//interface

    /// <summary>
    /// Interface du non de la propriété de l'enregistrement 3 intervenant décrit le contrat COPLAT.
    /// </summary>
    public interface IIntervenant3
    {
        /// <summary>
        /// Propriétè qui porte le 'Adresse mèl de l\'intervenant' pour un enregistrement Intervenant 3 du contrat COPLAT.
        /// </summary>
        string AdresseMelIntervenant { get; set; }

    }//interface
}
