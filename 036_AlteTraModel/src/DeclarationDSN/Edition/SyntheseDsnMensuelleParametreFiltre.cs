/*
 * Carries the filter of a monthly DSN summary: the period, one establishment code or a list of
 * them, the DSN ids, and flags that choose the employee, work-stoppage, end-of-contract, other and
 * payment sections plus heading numbers.
 */
using AlteTra.Model.Main; using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSN.Edition
{
	public class SyntheseDsnMensuelleParametreFiltre
	{
		public DateTime DateDebut { get; set; }

		public DateTime DateFin { get; set; }

		public string CodeEtablissement { get; set; }

		public bool Salaries { get; set; }

		public bool ArretDeTravail { get; set; }

		public bool FinDeContrat { get; set; }

		public bool Autres { get; set; }

		public bool VersementsDeCotisations { get; set; }

		public bool ImprimerNumRubrique { get; set; }

		public List<string> ListeCodeEtablissements { get; set; }

        public List<Guid> ListeDsn { get; set; }
    }
}
