using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
    /// <summary>
    /// Contient la valeur d'une rubrique de la DADS-U
    /// Rubrique portant les informations d'un contrat (intitulé dans la DADS : DO-individu-contrat)
    /// </summary>
    [Serializable]
    public class RubriqueDonneeSalarieContratOrganismePeriode : RubriqueDonneePaie
    {
        /// <summary>
        /// Holds the payroll data name mapped to this field's number; it stays null when the number
        /// has no entry in the mapping, and GetFromPaie then falls back to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;

        /// <summary>
        /// Nom associé à la donnée Référence Contrat
        /// </summary>
        public const string Champ_ReferenceContrat = "SalarieContratOrganismePeriode_ReferenceContrat";

        /// <summary>
        /// Nom associé à la donnée Code Option
        /// </summary>
        public const string Champ_CodeOption = "SalarieContratOrganismePeriode_CodeOption";

        /// <summary>
        /// Nom associé à la donnée Code Population
        /// </summary>
        public const string Champ_CodePopulation = "SalarieContratOrganismePeriode_CodePopulation";

        /// <summary>
        /// Nom associé à la donnée Nombre ayants droit
        /// </summary>
        public const string Champ_NombreAyantsDroit = "SalarieContratOrganismePeriode_NombreAyantsDroit";

        /// <summary>
        /// Nom associé à la donnée Nombre enfants ayants droit
        /// </summary>
        public const string Champ_NombreEnfantsAyantsDroit = "SalarieContratOrganismePeriode_NombreEnfantsAyantsDroit";

        /// <summary>
        /// Nom associé à la donnée Nombre adultes ayants droit
        /// </summary>
        public const string Champ_NombreAdultesAyantsDroit = "SalarieContratOrganismePeriode_NombreAdultesAyantsDroit";

        /// <summary>
        /// Nom associé à la donnée Nombre autres ayants droit
        /// </summary>
        public const string Champ_NombreAutresAyantsDroit = "SalarieContratOrganismePeriode_NombreAutresAyantsDroit";

        /// <summary>
        /// Nom associé à la donnée Code organisme
        /// </summary>
        public const string Champ_CodeOrganisme = "SalarieContratOrganismePeriode_CodeOrganisme";

        /// <summary>
        /// Nom associé à la donnée Code délégataire de gestion
        /// </summary>
        public const string Champ_CodeDelegataireGestion = "SalarieContratOrganismePeriode_CodeDelegataireGestion";

        /// <summary>
        /// Constructeur d'une rubrique simple
        /// </summary>
        /// <param name="parent">Rubrique parente probablement de type Donnees</param>
        /// <param name="rubriqueCahierTechnique">Rubrique du cache technique contenant les intervalles de validité</param>
        /// <param name="rubriqueCached">Rubrique cahier technique</param>
        public RubriqueDonneeSalarieContratOrganismePeriode(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
            : base(parent, rubriqueCahierTechnique, rubriqueCached)
        {
            // Recherche du nom de la donnée de paie associée à la rubrique
            ((this.Dadsu as DADSUPaie).CorrespondancesSalarieContratOrganismePeriodeDADSUPaie).TryGetValue(this.Numero, out this._nomDonneePaie);
        }

        /// <summary>
        /// Retourne la référence du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>La référence du contrat du salarié</returns>
        private string GetReferenceContrat(IPaieTransactable objetPaie)
        {
            // Every contract field goes through GetSalarieContratExterne first, so with no
            // external contract the field is returned as null.
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();

            if (contratExterne != null)
            {
                // The value is taken as of the end of the period (FinPeriode) against the current
                // post histories, so a contract changed during the year reports its state at that
                // end date.
                return (string)contratExterne.GetInfoContrat(CstContratExterneValeurs.ReferenceContrat, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true);
            }

            return null;
        }

        /// <summary>
        /// Retourne le code option du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le code option du contrat du salarié</returns>
        private string GetCodeOption(IPaieTransactable objetPaie)
        {
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();
            if (contratExterne != null)
            {
               return (string)contratExterne.GetInfoContrat(CstContratExterneValeurs.CodeOption, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true);
            }

            return null;
        }

        /// <summary>
        /// Retourne le code population du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le code population du salarié</returns>
        private string GetCodePopulation(IPaieTransactable objetPaie)
        {
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();
            if (contratExterne != null)
            {
               return (string)contratExterne.GetInfoContrat(CstContratExterneValeurs.CodePopulation, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true);
            }

            return null;
        }

        /// <summary>
        /// Retourne le nombre d'ayants droit du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le nombre d'ayants droit du contrat du salarié.</returns>
        private string GetNombreAyantsDroit(IPaieTransactable objetPaie)
        {
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();
            if (contratExterne != null)
            {
                // The "as int?" conversion turns a non-integer or missing value into null rather
                // than throwing, and NullableIntToString then formats that null.
                return this.NullableIntToString(contratExterne.GetInfoContrat(CstContratExterneValeurs.NbAyantsDroit, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true) as int?);
            }

            return null;
        }

        /// <summary>
        /// Retourne le nombre d'enfants d'ayants droit du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le nombre d'enfants ayants droit du contrat du salarié.</returns>
        private string GetNombreEnfantsAyantsDroit(IPaieTransactable objetPaie)
        {
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();
            if (contratExterne != null)
            {
               // Same conversion as the other counts: any non-integer value becomes null.
               return this.NullableIntToString(contratExterne.GetInfoContrat(CstContratExterneValeurs.NbEnfantsAyantsDroit, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true) as int?);
            }

            return null;
        }

        /// <summary>
        /// Retourne le nombre d'adultes d'ayants droit du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le nombre d'ayants droit du contrat du salarié.</returns>
        private string GetNombreAdultesAyantsDroit(IPaieTransactable objetPaie)
        {
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();
            if (contratExterne != null)
            {
               return this.NullableIntToString(contratExterne.GetInfoContrat(CstContratExterneValeurs.NbAdultesAyantsDroit, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true) as int?);
            }

            return null;
        }

        /// <summary>
        /// Retourne le nombre d'autres ayants droit du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le nombre d'autres ayants droit du contrat du salarié.</returns>
        private string GetNombreAutresAyantsDroit(IPaieTransactable objetPaie)
        {
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();
            if (contratExterne != null)
            {
               return this.NullableIntToString(contratExterne.GetInfoContrat(CstContratExterneValeurs.NbAutresAyantsDroit, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true) as int?);
            }

            return null;
        }

        /// <summary>
        /// Retourne le code de l'organisme du contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le code de l'organisme à ce jour</returns>
        private string GetCodeOrganisme(IPaieTransactable objetPaie)
        {
            // Unlike the other fields, the organisation code has a fallback: with no external
            // contract it is read from the employee's external fund.
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();
            if (contratExterne != null)
            {
               // This key comes from CstContratExterne, not CstContratExterneValeurs like the
               // contract values above.
               return (string)contratExterne.GetInfoContrat(CstContratExterne.CodeDestinataire, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true);
            }
            else
            {
               // The fund is only consulted when there is no contract; a contract whose code is
               // null does not fall through to the fund.
               ICaisseExterne caisse = this.DadsuPaie.GetSalarieCaisseExterne();

               if (caisse != null)
               {
                  return caisse.CodeDestinataire;
               }
            }

            return null;
        }

        /// <summary>
        /// Retourne le code délégataire de gestion associé au contrat
        /// </summary>
        /// <param name="objetPaie">Objet de paie ignoré</param>
        /// <returns>Le code délégataire de gestion à ce jour</returns>
        private string GetCodeDelegataireGestion(IPaieTransactable objetPaie)
        {
            // Same contract-then-fund order as GetCodeOrganisme; keep the two methods aligned.
            IContratExterne contratExterne = this.DadsuPaie.GetSalarieContratExterne();
            if (contratExterne != null)
            {
               return (string)contratExterne.GetInfoContrat(CstContratExterne.CodeDelegataireGestion, this.FinPeriode, this.DadsuPaie.HistoriquesSalariePosteEnCours, true);
            }
            else
            {
               // The fund is only reached when there is no contract at all, never when the
               // contract's value is null.
               ICaisseExterne caisse = this.DadsuPaie.GetSalarieCaisseExterne();

               if (caisse != null)
               {
                  return caisse.CodeDelegataireGestion;
               }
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
            // Set before any return so the out parameter is always assigned; the mapped fields
            // below never mark their value as final.
            valeurFinale = false;
            if (this._nomDonneePaie == null)
            {
                // A field number with no mapping is handled by the base class, which may set
                // valeurFinale itself.
                return base.GetFromPaie(objetPaie, out valeurFinale);
            }

            if (this._nomDonneePaie == Champ_ReferenceContrat)
            {
                return this.GetReferenceContrat(objetPaie);
            }

            if (this._nomDonneePaie == Champ_CodeOption)
            {
                return this.GetCodeOption(objetPaie);
            }

            if (this._nomDonneePaie == Champ_CodePopulation)
            {
                return this.GetCodePopulation(objetPaie);
            }

            if (this._nomDonneePaie == Champ_NombreAyantsDroit)
            {
                return this.GetNombreAyantsDroit(objetPaie);
            }

            if (this._nomDonneePaie == Champ_NombreEnfantsAyantsDroit)
            {
                return this.GetNombreEnfantsAyantsDroit(objetPaie);
            }

            if (this._nomDonneePaie == Champ_NombreAdultesAyantsDroit)
            {
                return this.GetNombreAdultesAyantsDroit(objetPaie);
            }

            if (this._nomDonneePaie == Champ_NombreAutresAyantsDroit)
            {
                return this.GetNombreAutresAyantsDroit(objetPaie);
            }

            if (this._nomDonneePaie == Champ_CodeOrganisme)
            {
                return this.GetCodeOrganisme(objetPaie);
            }

            if (this._nomDonneePaie == Champ_CodeDelegataireGestion)
            {
                return this.GetCodeDelegataireGestion(objetPaie);
            }

            // A mapped name that matches none of the constants gives null.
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
            // These fields are read-only: writing back to payroll is always refused.
            return false;
        }
    }
}
