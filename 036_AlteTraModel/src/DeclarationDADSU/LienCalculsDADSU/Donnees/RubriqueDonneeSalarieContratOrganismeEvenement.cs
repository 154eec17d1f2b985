using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    /// <summary>
    /// Contient la valeur d'une rubrique de la DADS-U
    /// Rubrique portant les informations d'un événement sur le contrat (intitulé dans la DADS : DO-individu-contrat-evenement)
    /// ATTENTION le suivi des variables définies dans cet objet doit être reporté dans l'objet DADSUMemoireArchivageHelper qui sourcois les infos pour le controleur 
    /// Si cette rubrique deviens obsolète il faut le refléter dans DADSUMemoireArchivageHelper et simplifier le code métier.
    /// </summary>
    [Serializable]
    public class RubriqueDonneeSalarieContratOrganismeEvenement : RubriqueDonneePaie
    {
        /// <summary>
        /// Null when the field number is not in the event mapping; GetFromPaie then defers to the
        /// base class.
        /// </summary>
        private readonly string _nomDonneePaie;

        /// <summary>
        /// Nom associé à la donnée Code (code de l'événement)
        /// </summary>
        public const string Champ_Code = "SalarieContratOrganismeEvenement_Code";

        /// <summary>
        /// Nom associé à la donnée Date (de l'événement)
        /// </summary>
        public const string Champ_Date = "SalarieContratOrganismeEvenement_Date";

        /// <summary>
        /// Constructeur d'une rubrique simple
        /// </summary>
        /// <param name="parent">Rubrique parente probablement de type Donnees</param>
        /// <param name="rubriqueCahierTechnique">Rubrique du cache technique contenant les intervalles de validité</param>
        /// <param name="rubriqueCached">Rubrique cahier technique</param>
        public RubriqueDonneeSalarieContratOrganismeEvenement(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
            : base(parent, rubriqueCahierTechnique, rubriqueCached)
        {
            // Recherche du nom de la donnée de paie associée à la rubrique
            ((this.Dadsu as DADSUPaie).CorrespondancesSalarieContratOrganismeEvenementDADSUPaie).TryGetValue(this.Numero, out this._nomDonneePaie);
        }

        /// <summary>
        /// Retourne le code de l'événement du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le code de l'événement</returns>
        private string GetCode(IPaieTransactable objetPaie)
        {
            // Both event fields read the same current event; with no event, each returns null.
            var contratExterneEvenement = this.DadsuPaie.GetSalarieContratExterneEvenement();
            if (contratExterneEvenement != null)
            {
                return contratExterneEvenement.Code;
            }

            return null;
        }

        /// <summary>
        /// Retourne la date de l'événement
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>La date de l'événement</returns>
        private string GetDate(IPaieTransactable objetPaie)
        {
            var contratExterneEvenement = this.DadsuPaie.GetSalarieContratExterneEvenement();
            if (contratExterneEvenement != null)
            {
                // The event date is formatted with the shared date helper, so it uses the same
                // text format as the other dates in the declaration.
                return DADSUPaieDateHelper.UbiDateToString(contratExterneEvenement.Date);
            }

            return null;
        }

        /// <summary>
        /// Lecture de la donnée dans la paye en restant au plus près de l'énumération du cahier des charges
        /// </summary>
        /// <param name="objetPaie">Objet de paie qui détient la valeur <see cref="IPaieTransactable"/></param>
        /// <param name="valeurFinale">Détermine si cette valeur doit être conservée comme résultat final du type de la rubrique</param>
        /// <returns>
        /// Valeur retournée sous forme de chaine de caractères
        /// null lorsque le nom de la valeur ne correspond à rien
        /// </returns>
        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
        {
            // Assigned before the checks so the out parameter is set on every path.
            valeurFinale = false;
            if (this._nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }

            if (this._nomDonneePaie == Champ_Code)
            {
                return this.GetCode(objetPaie);
            }

            if (this._nomDonneePaie == Champ_Date)
            {
                return this.GetDate(objetPaie);
            }

            // A mapped name other than Code or Date gives null.
            return null;
        }

        /// <summary>
        /// Valorise la donnée de paie ave la valeur reçue en argument
        /// </summary>
        /// <param name="objetPaie">le <see cref="IPaieTransactable"/> sur lequel setter les valeurs</param>
        /// <param name="value">Valeur à setter</param>
        /// <returns>Booléen indiquant le succés du set</returns>
        protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
        {
            // Event data is never written back to payroll.
            return false;
        }
    }
}
