/*
 * Plain data holders feed the MSA quarterly wage-declaration report editions: one for comparing
 * amounts and one for the global month-by-month edition, each with its own line type. Both
 * declaration classes read the period and the LUCEA flag from their Msa property, so Msa must be
 * assigned before the month titles or LibelleDeclaration are read, or they throw a null reference.
 * The line lists are created by the constructors, so callers fill them instead of assigning them.
 */
using AlteTra.Model.DeclarationMSA;
using System;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationMSA
{
    /// <summary>
    /// Declaration for the amount-control edition, which sets payroll values against declared
    /// values across the quarter's three months.
    /// </summary>
    public class DTSMSAEditionControleMontant_Declaration
    {
        public IMSA Msa { get; set; }
        public List<DTSMSAEdition_LigneEditionControleMontant> LignesDetailsEtablissements { get; set; }
        public List<DTSMSAEdition_LigneEditionControleMontant> LignesDetails { get; set; }
        public string RaisonSocialeEntreprise { get; set; }
        /// <summary>
        /// Both detail lists start empty, so a report bound to a declaration with no lines gets
        /// empty collections rather than null.
        /// </summary>
        public DTSMSAEditionControleMontant_Declaration()
        {
            LignesDetails = new List<DTSMSAEdition_LigneEditionControleMontant>();
            LignesDetailsEtablissements = new List<DTSMSAEdition_LigneEditionControleMontant>();
        }

        /// <summary>
        /// The three titles come from the start month plus 0, 1 and 2; for a start date in April,
        /// month numbers 4, 5 and 6 are passed to GetMoisEnLettre.
        /// </summary>
        public string TitreMois1 { get { return MSAPaieHelper.GetMoisEnLettre(Msa.DateDebut.Month); } }
        public string TitreMois2 { get { return MSAPaieHelper.GetMoisEnLettre(Msa.DateDebut.Month + 1); } }
        public string TitreMois3 { get { return MSAPaieHelper.GetMoisEnLettre(Msa.DateDebut.Month + 2); } }

        public string LibelleDeclaration
        {
            get
            {
                // The "(LUCEA)" marker appears only when Msa.LUCEA is true, and the year always
                // comes from the start date, not from DateFin.
                return string.Format("Déclaration trimestrielle des salaires {0} de {1} à {2} {3} \n Entreprise : {4}",
                Msa.LUCEA ?  "(LUCEA)" : string.Empty,
                MSAPaieHelper.GetMoisEnLettre(Msa.DateDebut.Month),
                MSAPaieHelper.GetMoisEnLettre(Msa.DateFin.Month),
                Msa.DateDebut.Year,
                RaisonSocialeEntreprise
                );
            }
        }
    }

    /// <summary>
    /// Declaration for the global edition; unlike the control edition, its month titles are set by
    /// the caller instead of being derived from Msa.
    /// </summary>
    public class DTSMSAEdition_Declaration
    {
        public IMSA Msa { get; set; }
        public string IdMSAEntreprise { get; set; }
        public string RaisonSocialeEntreprise { get; set; }
        public string CodeDevise { get; set; }
        public string Typefichier { get; set; }
        public string NombreEnregistrements { get; set; }
        /// <summary>
        /// Visibility flags let the report hide the section for a month or for the base
        /// calculation; the constructor sets them all to false, so callers must switch on each
        /// section they fill.
        /// </summary>
        public bool Mois1Visible { get; set; }
        public bool Mois2Visible { get; set; }
        public bool Mois3Visible { get; set; }
        public bool AssiettesVisible { get; set; }
        public string TitreMois1 { get; set; }
        public string TitreMois2 { get; set; }
        public string TitreMois3 { get; set; }

        public string LibelleDeclaration
        {
            get
            {
                // Same text as the control edition, except the company name appears without the
                // "Entreprise :" prefix.
                return string.Format("Déclaration trimestrielle des salaires {0} de {1} à {2} {3} \n {4}",
                Msa.LUCEA ? "(LUCEA)" : string.Empty,
                MSAPaieHelper.GetMoisEnLettre(Msa.DateDebut.Month),
                MSAPaieHelper.GetMoisEnLettre(Msa.DateFin.Month),
                Msa.DateDebut.Year,
                RaisonSocialeEntreprise
                );
            }
        }

        public List<DTSMSAEdition_LigneEditionGlobale> LignesMois1 { get; set; }
        public List<DTSMSAEdition_LigneEditionGlobale> LignesMois2 { get; set; }
        public List<DTSMSAEdition_LigneEditionGlobale> LignesMois3 { get; set; }
        public List<DTSMSAEdition_LigneEditionGlobale> LignesCalculAssiette { get; set; }

        public DTSMSAEdition_Declaration()
        {
            LignesMois1 = new List<DTSMSAEdition_LigneEditionGlobale>();
            LignesMois2 = new List<DTSMSAEdition_LigneEditionGlobale>();
            LignesMois3 = new List<DTSMSAEdition_LigneEditionGlobale>();
            LignesCalculAssiette = new List<DTSMSAEdition_LigneEditionGlobale>();
            Mois1Visible = false;
            Mois2Visible = false;
            Mois3Visible = false;
            AssiettesVisible = false;
        }
    }

    /// <summary>
    /// One control line per value code, carrying a payroll figure and a declared figure for each
    /// month of the quarter.
    /// </summary>
    public class DTSMSAEdition_LigneEditionControleMontant
    {
        public string CodeEtablissement { get; set; }
        public string IdEtablissement { get; set; }
        public string RaisonSocialeEtablissement { get; set; }
        public string CodeSalarie { get; set; }
        public string TitreSalarie { get; set; }
        public string LibelleValeur { get; set; }
        public string CodeValeur { get; set; }
        public int Indice { get; set; }

        /// <summary>
        /// Each month N pairs ValeurPaieN with ValeurDTSN; both are nullable so that a value
        /// missing on one side stays distinct from zero.
        /// </summary>
        public decimal? ValeurPaie1 { get; set; }
        public decimal? ValeurDTS1 { get; set; }
        public decimal? ValeurPaie2 { get; set; }
        public decimal? ValeurDTS2 { get; set; }
        public decimal? ValeurPaie3 { get; set; }
        public decimal? ValeurDTS3 { get; set; }
    }
    /// <summary>
    /// One line of the global edition, a single value for an employee within a block identified by
    /// IndiceBloc.
    /// </summary>
    public class DTSMSAEdition_LigneEditionGlobale
    {
        public string CodeEtablissement { get; set; }
        public string RaisonSocialeEtablissement { get; set; }
        public string IdMSAEtablissement { get; set; }
        public string CodeActiviteProfessionnelle { get; set; }
        public string TitreMois { get; set; }
        public string CodeSalarie { get; set; }
        public string TitreSalarie { get; set; }
        public DateTime DateNaissance { get; set; }
        public string NomSalarie { get; set; }
        public string PrenomSalarie { get; set; }
        public string IdentifiantSalarie { get; set; }
        public string TitreValeurs { get; set; }
        public int IndiceBloc { get; set; }
        /// <summary>
        /// Valeur is kept as a string, so any number formatting is done before the line is filled,
        /// not by the report.
        /// </summary>
        public string Valeur { get; set; }
        public string LibelleValeur { get; set; }
    }
}
