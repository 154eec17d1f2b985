using AlteTra.CalculsDADSU.Fiches;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Builds the rows of one amount-check report from rubrics and from employee or beneficiary
    /// source records.
    /// </summary>
    public interface ICtrlMtDadsuListHelper
    {
        /// <summary>
        /// Titre du controle
        /// </summary>
        string Titre { get; set; }

        /// <summary>
        /// Lignes de montants du controle
        /// </summary>
        List<ICtrlMtDadsuLigne> ListeLigneMontantsControle { get; }

        /// <summary>
        /// Ajoute une rubrique de la DADS-U définie par son numéro
        /// </summary>
        /// <param name="numeroRubrique"></param>
        void AddRubrique( string numeroRubrique );

        /// <summary>
        /// Ajoute des salariés d'après une rubrique de paie, à condition que
        /// le salarié soit toujours dans la DADS-U, et défini par des contraintes.
        /// </summary>
        /// <param name="ancetres"></param>
        void AddAncetresAndFilter( List<FSalarie> ancetres );

        /// <summary>
        /// Ajoute des beneficiaires d'après une rubrique de paie, à condition que
        /// le salarié soit toujours dans la DADS-U, et défini par des contraintes.
        /// </summary>
        /// <param name="ancetres"></param>
        void AddAncetresAndFilter( List<FBeneficiaireHonoraires> ancetres );

        /// <summary>
        /// retour le type du fiche source
        /// </summary>
        int SourceAncetreType { get; }

        /// <summary>
        /// Indique si c'est vide, c'est à dire si la liste des salariés/établissements
        /// est vide.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Indique si le montants est vide de la liste
        /// </summary>
        bool IsListEmptyFromAmounts { get; }

        /// <summary>
        /// Gets the établissements.
        /// </summary>
        /// <value>The établissements.</value>
        List<FEtablissement> Etablissements { get; }
    }
}
