using System;
using System.Collections.Generic;
using System.Text;
using AlteTra.Outils;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Holds one employee's yearly withholding statement. The constructor records the first month,
    /// and each later call to UpdateDetailsMontantsPAS adds a month and widens the covered period.
    /// </summary>
    class SalarieEtatAnnuelPAS
    {
        /// <summary>
        /// Liste des montants PAS calculés à date de DSN
        /// </summary>
        public List<MontantsPAS> DetailsMontantsPAS { get; set; }

        /// <summary>
        /// Code de l'établissement
        /// </summary>
        public string CodeEtablissement { get; }

        /// <summary>
        /// Code du salarie
        /// </summary>
        public string CodeSalarie { get; }

        /// <summary>
        /// Adresse de la société
        /// </summary>
        public string AdresseSociete { get; }

        /// <summary>
        /// Adresse du salarié
        /// </summary>
        public string AdresseSalarie { get; set; }

        /// <summary>
        /// Corps de la lettre
        /// </summary>
        public string CorpsLettre { get; set; }

        /// <summary>
        /// Date de début de période du salarié
        /// </summary>
        public string DebutPeriode { get; set; }

        /// <summary>
        /// Date de fin de période du salarié
        /// </summary>
        public string FinPeriode { get; set; }

        /// <summary>
        /// Civilité du salarié
        /// </summary>
        public string Civilite { get; }

        /// <summary>
        /// Cumul des montants RNF
        /// </summary>
        public decimal MontantCumulRNF { get; set; }

        /// <summary>
        /// Cumul des prélèvements à la source
        /// </summary>
        public decimal MontantCumulePrelevement { get; set; }

        /// <summary>
        /// Cumul des montants de régularisation RNF
        /// </summary>
        public decimal MontantCumuleRegularisationRNF { get; set; }

        /// <summary>
        /// Cumul des montants d'heures supplémentaires exonérés de cotisation
        /// </summary>
        public decimal MontantCumuleHeuresSuppExo { get; set; }

        /// <summary>
        /// Montant des heures supplémentaries exonérées de cotisation
        /// </summary>
        public decimal MontantHeuresSuppExo { get; set; }

        /// <summary>
        /// Montant net du cumul des heures supplémentaires exonérées
        /// </summary>
        public decimal CumulMontantHeuresSuppExo { get; set; }

        /// <summary>
        /// Montant de la Prime pour Pouvoir d'achat
        /// </summary>
        public decimal MontantPPV { get; set; }

        /// <summary>
        /// Montant des primes 904
        /// </summary>
        public decimal CumulPrimes904 { get; set; }

        /// <summary>
        /// Montant des primes 905
        /// </summary>
        public decimal CumulPrimes905 { get; set; }

        /// <summary>
        /// Montant des primes des codes 904 et 905
        /// </summary>
        public decimal CumulPrimes { get; set; }

        /// <summary>
        /// Date du premier contrat du salarie
        /// </summary>
        private UbiDate _datePremierContrat { get; set; }

        public UbiDate DatePremierContrat
        {
            get { return _datePremierContrat; }
        }

        /// <summary>
        /// Date du dernier contrat du salarié
        /// </summary>
        private UbiDate _dateDernierContrat { get; set; }

        public UbiDate DateDernierContrat
        {
            get { return _dateDernierContrat; }
        }

        /// <summary>
        /// Spécifie si l'état annuel doit se baser sur le décalage de paie 12/11 ou sur 12/12
        /// </summary>
        private bool _decalagePaie { get; set; }

        /// <summary>
        /// Spécifie si le contrat du salarié est à décalage de paie initial
        /// </summary>
        private bool _decalagePaieInitial { get; set; }

        public bool DecalagePaieInitial
        {
            get { return _decalagePaieInitial; }
        }

        /// <summary>
        /// Année Etat Annuel
        /// </summary>
        private int _anneeEtat { get; set; }

        /// <summary>
        /// Prend en paramètre le montant brut des heures supplémentaires exonérées
        /// Calcule le montant net pour ce montant des heures supplémentaires
        /// Le retourne
        /// </summary>
        public static decimal GetMontantNet(decimal montantHSBrut)
        {
            // The gross amount is converted to net by a fixed factor, computed in double and
            // rounded to 2 decimals; for example 100.00 gives 93.319, which rounds to 93.32.
            double montantHSNet = Convert.ToDouble(montantHSBrut) * 0.93319;
            return PaieOutils.ArrondiDecimales(Convert.ToDecimal(montantHSNet), 2);
        }

        /// <summary>
        /// Met à jour la liste des montants PAS du salarié
        /// </summary>
        /// <param name="dateDSN">Date DSN des montants calculés</param>
        /// <param name="montantRNF">Montant RNF du mois</param> 
        /// <param name="montantPAS">Montant PAS du mois</param>
        /// <param name="montantMensuelRegularisationRNF">Montant de régularisation RNF du mois</param>
        /// <param name="montantHeuresExo">Montant brut des heures supplémentaires exonérées</param>
        public void UpdateDetailsMontantsPAS(UbiDate dateDSN, decimal montantRNF, decimal montantPAS, decimal montantMensuelRegularisationRNF, decimal montantHeuresExo, decimal montantHeuresExoNet, UbiDate datePremierContrat, UbiDate dateDernierContrat, bool decalagePaie, decimal cumulPrimes, decimal cumulPrimes904, decimal cumulPrimes905)
        {
            // The flag from the latest call wins and is reused as the period end mode.
            _decalagePaie = decalagePaie;

            // The list is created on first use, so the first call from the constructor always
            // starts it.
            if (DetailsMontantsPAS == null)
            {
                DetailsMontantsPAS = new List<MontantsPAS>();
            }

            // Only the gross overtime is converted to net; the amount that is already net is added
            // unchanged.
            DetailsMontantsPAS.Add(new MontantsPAS(dateDSN, montantRNF, montantPAS, montantMensuelRegularisationRNF, GetMontantNet(montantHeuresExo) + montantHeuresExoNet, cumulPrimes, cumulPrimes904, cumulPrimes905));

            // If the last contract ended before the DSN month, the end is moved to the last day of
            // that month so the declared month stays inside the period. For example, an end of
            // 15/03 with a DSN of 01/05 becomes 31/05.
            UbiDate tmp = dateDernierContrat;
            if (tmp != null && tmp < dateDSN.BegOfMonth)
            {
                tmp = dateDSN.EndOfMonth;
            }

            // This passes the stored year and initial-offset flag, not the parameters, so those
            // fields must already be set.
            SetDebutFinPeriodeSalarie(_decalagePaie, _decalagePaieInitial, _anneeEtat, datePremierContrat, tmp);
        }

        /// <summary>
        /// Met à jour les informations du salarié
        /// </summary>
        public void UpdateInformationsSalarie(string nom, string prenom, string villeLe, string civilite, string numeroVoie, string complement, string bureauDistributeur, string codePostal, string ville)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(Report.ReportHelpers.DeclarationDADSU.CourrierNetImposable.FormatteAdresse(civilite + " " + nom + " " + prenom, complement, numeroVoie, bureauDistributeur, codePostal, ville));
            // AppendLine adds its own line break after the two in the string, giving blank lines
            // between the address and the date.
            sb.AppendLine("\r\n\r\n");
            // The letter is dated with the current local date at build time, not a date from the
            // statement year. The day and month are padded, so it reads as dd/MM/yyyy.
            sb.AppendLine(string.Format("{0} Le {1}/{2}/{3}", villeLe, DateTime.Now.Day.ToString().PadLeft(2, '0'), DateTime.Now.Month.ToString().PadLeft(2, '0'), DateTime.Now.Year));

            AdresseSalarie = sb.ToString();
        }

        /// <summary>
        /// Calcule la date de début et de fin d'un salarie en prenant en compte les cas suivants:
        /// - la période de l'état commence au 01/12 de l'année n-1 si le contrat est à décalage de paie initial, sinon au 01/01 de l'année n
        /// - la période de l'état se termine au 30/11 de l'année n si le décalage de paie est activé, sinon au 31/12 de l'année n
        /// - la date de premier contrat est remplacée par la date de début de contrat si celle-ci est antérieure
        /// - la date de dernier contrat est remplacée par la date de fin de contrat si celle-ci est postérieure,
        ///   ou par la fin de période de l'état si le contrat n'a pas de date de fin et débute après le dernier contrat connu
        /// - les dates obtenues sont bornées à la période de l'état
        /// </summary>
        /// <param name="avecDecalage">Spécifie si l'on tient compte du mode de décalage</param>
        /// <param name="decalagePaieInitial">Spécifie si le contrat du salarié est à décalage de paie initial</param>
        /// <param name="dateDebutContrat">Date de début du contrat trouvé pour ce salarié</param>
        /// <param name="dateFinContrat">Date de fin du contrat trouvé pour ce salarié</param>
        public void SetDebutFinPeriodeSalarie(bool avecDecalage, bool decalagePaieInitial, int _anneeEtat, UbiDate dateDebutContrat, UbiDate dateFinContrat)
        {
            UbiDate dateDebutPeriode = null;
            UbiDate dateFinPeriode = null;

            if (decalagePaieInitial)
            {
                // An initial payroll offset makes the period start in December of the previous
                // year.
                dateDebutPeriode = new UbiDate(_anneeEtat - 1, 12, 1);
            }
            else
            {
                dateDebutPeriode = new UbiDate(_anneeEtat, 1, 1);
            }

            if (avecDecalage)
            {
                // With the offset, December pay belongs to the next year, so the period stops at
                // 30/11.
                dateFinPeriode = new UbiDate(_anneeEtat, 11, 30);
            }
            else
            {
                dateFinPeriode = new UbiDate(_anneeEtat, 12, 31);
            }

            // This is evaluated before _dateDernierContrat is widened below, so it compares the
            // new start with the previous last contract.
            bool plusieursContrats = dateDebutContrat != null && _dateDernierContrat != null && dateDebutContrat > _dateDernierContrat;

            if (dateDebutContrat != null && dateDebutContrat < _datePremierContrat)
            {
                _datePremierContrat = dateDebutContrat;
            }

            // The known range only ever widens: an earlier start or a later end replaces the
            // stored date, and nothing narrows it.
            if (dateFinContrat != null && dateFinContrat > _dateDernierContrat)
            {
                _dateDernierContrat = dateFinContrat;
            }
            else if (dateFinContrat == null && plusieursContrats)
            {
                // A later contract with no end date extends the salaried period to the end of the
                // statement period.
                _dateDernierContrat = dateFinPeriode;
            }

            UbiDate tmpDebutPeriodeSalarie = _datePremierContrat;
            UbiDate tmpFinPeriodeSalarie = _dateDernierContrat;

            // A missing date falls back to the statement bounds, and dates outside them are
            // clamped. With both offsets for 2022, the bounds are 01/12/2021 to 30/11/2022.
            if (tmpDebutPeriodeSalarie == null || tmpDebutPeriodeSalarie < dateDebutPeriode)
            {
                tmpDebutPeriodeSalarie = dateDebutPeriode;
            }

            if (tmpFinPeriodeSalarie == null || tmpFinPeriodeSalarie > dateFinPeriode)
            {
                tmpFinPeriodeSalarie = dateFinPeriode;
            }

            // Day and month are zero-padded so the dates read as dd/MM/yyyy.
            DebutPeriode = string.Format("{0}/{1}/{2}", tmpDebutPeriodeSalarie.Day.ToString().PadLeft(2, '0'), tmpDebutPeriodeSalarie.Month.ToString().PadLeft(2, '0'), tmpDebutPeriodeSalarie.Year);
            FinPeriode = string.Format("{0}/{1}/{2}", tmpFinPeriodeSalarie.Day.ToString().PadLeft(2, '0'), tmpFinPeriodeSalarie.Month.ToString().PadLeft(2, '0'), tmpFinPeriodeSalarie.Year);
        }


        /// <summary>
        /// Construit et initialise l'objet Etat Annuel PAS du salarié
        /// </summary>
        /// <param name="paramSalarie">Objet contenant les informations du salarié</param>
        public SalarieEtatAnnuelPAS(ParametreSalarieEtatAnnuelPAS paramSalarie)
        {
            AdresseSociete = paramSalarie.AdresseSociete;
            CodeSalarie = paramSalarie.Code;
            CodeEtablissement = paramSalarie.CodeEtablissement;

            UpdateInformationsSalarie(paramSalarie.Nom, paramSalarie.Prenom,  paramSalarie.VilleLe, paramSalarie.Civilite, paramSalarie.NumeroVoie , paramSalarie.Complement, paramSalarie.BureauDistributeur, paramSalarie.CodePostal, paramSalarie.Ville);

            _decalagePaie = paramSalarie.DecalagePaie;
            _decalagePaieInitial = paramSalarie.DecalagePaieInitial;
            _anneeEtat = paramSalarie.AnneeEtat;
            _datePremierContrat = paramSalarie.DatePremierContrat;
            _dateDernierContrat = paramSalarie.DateDernierContrat;
            Civilite = paramSalarie.Civilite;
            MontantCumulRNF = paramSalarie.MontantRNF;
            MontantCumulePrelevement = paramSalarie.MontantPrelevement;
            MontantCumuleRegularisationRNF = paramSalarie.MontantMensuelRegularisationRNF;
            
            MontantHeuresSuppExo = GetMontantNet(paramSalarie.MontantHeuresSuppExo) + paramSalarie.MontantHeuresSuppExoNet;
            // The running total starts equal to the first month's net overtime.
            MontantCumuleHeuresSuppExo = MontantHeuresSuppExo;
            
            // Unlike the monthly amount, this cumulative value is built from the gross figure
            // alone, with no net part added.
            CumulMontantHeuresSuppExo = GetMontantNet(paramSalarie.CumulMontantHeuresSuppExo);
            MontantPPV = paramSalarie.MontantPPV;
            CumulPrimes = paramSalarie.CumulPrimes;
            CumulPrimes904 = paramSalarie.CumulPrimes904;
            CumulPrimes905 = paramSalarie.CumulPrimes905;
            // This must stay after the field assignments above, because the period calculation
            // reads _anneeEtat, _decalagePaieInitial and the contract dates set there.
            UpdateDetailsMontantsPAS(paramSalarie.DateDSN, paramSalarie.MontantRNF, paramSalarie.MontantPrelevement, paramSalarie.MontantMensuelRegularisationRNF, paramSalarie.MontantHeuresSuppExo, paramSalarie.MontantHeuresSuppExoNet, paramSalarie.DatePremierContrat, paramSalarie.DateDernierContrat, paramSalarie.DecalagePaie, paramSalarie.CumulPrimes, paramSalarie.CumulPrimes904, paramSalarie.CumulPrimes905);
        }
    }
}
