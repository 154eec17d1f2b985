using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    /// <summary>
    /// Contient la valeur d'une rubrique de la DADS-U
    /// Rubrique portant les informations des organismes collecteurs au titre de la période (intitulé dans la DADS : DO-individu-contrat-cotisation)
    /// ATTENTION le suivi des variables définies dans cet objet doit être reporté dans l'objet DADSUMemoireArchivageHelper qui sourcois les infos pour le controleur 
    /// Si cette rubrique deviens obsolète il faut le refléter dans DADSUMemoireArchivageHelper et simplifier le code métier.
    /// </summary>
    [Serializable]
    public class RubriqueDonneeSalarieContratOrganismePeriodeCotisation : RubriqueDonneePaie
    {
        /// <summary>
        /// Null when the field number is not in the contribution mapping; GetFromPaie then uses the
        /// base class.
        /// </summary>
        private readonly string _nomDonneePaie;

        /// <summary>
        /// Nom associé à la donnée Date début rattachement
        /// </summary>
        public const string Champ_DateDebut = "SalarieContratOrganismePeriodeCotisation_DateDebut";

        /// <summary>
        /// Nom associé à la donnée Date fin rattachement
        /// </summary>
        public const string Champ_DateFin = "SalarieContratOrganismePeriodeCotisation_DateFin";

        /// <summary>
        /// Constructeur d'une rubrique simple
        /// </summary>
        /// <param name="parent">Rubrique parente probablement de type Donnees</param>
        /// <param name="rubriqueCahierTechnique">Rubrique du cache technique contenant les intervalles de validité</param>
        /// <param name="rubriqueCached">Rubrique cahier technique</param>
        public RubriqueDonneeSalarieContratOrganismePeriodeCotisation(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
            : base(parent, rubriqueCahierTechnique, rubriqueCached)
        {
            // Recherche du nom de la donnée de paie associée à la rubrique
            ((this.Dadsu as DADSUPaie).CorrespondancesSalarieContratOrganismePeriodeCotisationDADSUPaie).TryGetValue(this.Numero, out this._nomDonneePaie);
        }

        /// <summary>
        /// Retourne la date de début de la période de paie au format "jjmmaaaa"
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>La date de début de la période de paie, au format "jjmmaaaa"</returns>
        private string GetDateDebut(IPaieTransactable objetPaie)
        {
            // The start date comes from the parent group's period, not from this field; with no
            // start date the value is null.
            if (this.Parent.DebutPeriode != null)
            {
                UbiDate dateDebut = new UbiDate(this.Parent.DebutPeriode.Value);
                return DADSUPaieDateHelper.UbiDateToString(dateDebut);
            }

            return null;
        }

        /// <summary>
        /// Retourne la date de fin de la période de paie au format "jjmmaaaa"
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>La date de fin de la période de paie, au format "jjmmaaaa"</returns>
        private string GetDateFin(IPaieTransactable objetPaie)
        {
            // The end date is the parent period's end, cut short at the end of the activity period
            // when that comes first.
            if (this.Parent.FinPeriode != null)
            {
                UbiDate dateFin = new UbiDate(this.Parent.FinPeriode.Value);
                var periodeActivite = this.DadsuPaie.GetPeriodeActivite();
                // Example: the parent period ends on 31/12 and the activity ends on 15/09, so
                // 15/09 is reported; if the activity ends later, the period end is kept.
                if (periodeActivite != null && periodeActivite.DateFin < dateFin)
                {
                    dateFin = periodeActivite.DateFin;
                }

                return DADSUPaieDateHelper.UbiDateToString(dateFin);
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
            // Assigned first so the out parameter is always set.
            valeurFinale = false;
            if (this._nomDonneePaie == null)
            {
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }

            if (this._nomDonneePaie == Champ_DateDebut)
            {
                return this.GetDateDebut(objetPaie);
            }

            if (this._nomDonneePaie == Champ_DateFin)
            {
                return this.GetDateFin(objetPaie);
            }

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
            // Contribution periods are never written back to payroll.
            return false;
        }
    }
}
