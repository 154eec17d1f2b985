/*
 * Builds row objects for a DADSU employee-selection page. Each SalarieDADSUDTO copies identity
 * fields from an ISalarieDADSU, then at construction asks the selection form whether the employee
 * is declared in the main DADSU and, only when that answer is undecided, in each other fraction,
 * to set the assigned fraction, status and exclusion reason. DadsuDTO wraps one IDADSU with a
 * fraction label.
 */
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	using AlteTra.Model.DeclarationDADSU;
	using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
	using Valdera.Kernel.Meta;

	using System;

	internal class SalarieDADSUDTO
	{
		/// <summary>
		/// These defaults remain when the main DADSU has no entry for this employee and no other
		/// fraction overrides them.
		/// </summary>
		public string StatutDadsu { get; set; } = "Inactif";
		public string MotifExclusionDsn { get; set; } = "Non lu";
		private readonly FicheDADSU_SelectionSalariesV2 _ficheDadsuSelectionSalarie;

		public SalarieDADSUDTO(FicheDADSU_SelectionSalariesV2 ficheDadsuSelectionSalarie, ISalarieDADSU salarieDADSU)
		{
			_ficheDadsuSelectionSalarie = ficheDadsuSelectionSalarie;
			SalarieDADSUInstance = salarieDADSU;
			IdSalarie = salarieDADSU.IdSalarie;
			InstanceId = salarieDADSU.InstanceId;
			CodeSalarie = salarieDADSU.CodeSalarie;
			Nom = salarieDADSU.Nom;
			Prenom = salarieDADSU.Prenom;

			_init();
		}

		public ISalarieDADSU SalarieDADSUInstance { get; }
		public Guid IdSalarie { get; }
		public string CodeSalarie { get; }
		public string Nom { get; }
		public string Prenom { get; }
		public Guid InstanceId { get; }

		public IDADSU AffectedDADSU { get; set; }

		public static bool EstDansDeclarationEnCours(DADSUPaie dadsu, string codeSalarie)
		{
			// A null declaration counts as containing every employee; otherwise the employee is
			// looked up by code.
			return dadsu == null || dadsu.GetSalarieByCode(codeSalarie) != null;
		}

        private void _init()
        {
            this.AffectedDADSU = null;

            IDADSU mainDADSU = _ficheDadsuSelectionSalarie.MainDADSU;
            // May be null; it is still passed to IsEmployeeDADSUDeclared below.
            IDADSUSalarie dadsuSalarie = mainDADSU.GetFromDADSUSalaries(this.SalarieDADSUInstance.InstanceId);
            if (dadsuSalarie != null)
            {
                this.StatutDadsu = dadsuSalarie.DeclarableDADSU ? "Actif" : "Inactif";
                this.MotifExclusionDsn = string.IsNullOrEmpty(dadsuSalarie.MotifExclusionDsn) ? "?" : dadsuSalarie.MotifExclusionDsn;
            }

            // True assigns the main DADSU, false leaves the employee excluded, and null moves the
            // search to the other fractions.
            bool? checkMain = _ficheDadsuSelectionSalarie.IsEmployeeDADSUDeclared(dadsuSalarie, mainDADSU);
            if (checkMain.HasValue)
            {
                if (checkMain.Value)
                {
                    this.AffectedDADSU = mainDADSU;

                    // The main assignment is dropped when the code is absent from the main payroll
                    // declaration.
                    if (!EstDansDeclarationEnCours(_ficheDadsuSelectionSalarie.MainDADSUPaie, this.CodeSalarie))
                    {
                        this.AffectedDADSU = null;
                    }
                }
            }
            else
            {
                foreach (IDADSU dadsuAutreFraction in mainDADSU.DADSUAutresFractions)
                {
                    IDADSUSalarie dadsuSalarieAutreFraction = dadsuAutreFraction.GetFromDADSUSalaries(this.SalarieDADSUInstance.InstanceId);
                    bool? checkAutreFraction = _ficheDadsuSelectionSalarie.IsEmployeeDADSUDeclared(dadsuSalarieAutreFraction, dadsuAutreFraction);
                    // The loop does not stop at a match, so if several fractions answer true, the
                    // last one sets the fraction and status.
                    if (checkAutreFraction == true)
                    {
                        if (dadsuSalarieAutreFraction != null)
                        {
                            this.StatutDadsu = dadsuSalarieAutreFraction.DeclarableDADSU ? "Actif" : "Inactif";
                            this.MotifExclusionDsn = string.IsNullOrEmpty(dadsuSalarieAutreFraction.MotifExclusionDsn) ? "?" : dadsuSalarieAutreFraction.MotifExclusionDsn;
                        }
                        this.AffectedDADSU = dadsuAutreFraction;
                    }
                }
            }
        }

        /// <summary>
        /// With NumeroFraction 2 this gives "Fraction 2", and it is empty for an excluded employee.
        /// </summary>
        public string Fraction => AffectedDADSU == null ? "" : $"Fraction {AffectedDADSU.NumeroFraction}";
        public bool Excluded => AffectedDADSU == null;
    }

	internal class DadsuDTO
	{
		public DadsuDTO(IDADSU dadsu)
		{
			DADSU = dadsu;
		}

		public IDADSU DADSU { get; }
		public string Description
		{
			get { return string.Format("Fraction {0}", DADSU.NumeroFraction); }
		}
	}
}
