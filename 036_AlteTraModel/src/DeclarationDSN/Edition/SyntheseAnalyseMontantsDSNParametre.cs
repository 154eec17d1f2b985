/*
 * Holds the switches of an amount analysis summary: which amount families to include; display
 * options such as heading numbers, employee detail and empty columns; the employee code range; and
 * one flag per organisation. Every member is a plain settable property with no logic, so booleans
 * start false and strings start null until the caller sets them.
 */
using AlteTra.Model.Main; using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSN.Edition
{
	public class SyntheseAnalyseMontantsDSNParametre
	{
		public bool BaseBrut { get; set; }

		public bool BaseFiscale { get; set; }

		public bool FillionCice { get; set; }

		public bool AgircArrco { get; set; }

		public bool Prevoyance { get; set; }

		public bool RemunerationHeures { get; set; }

		public bool Primes { get; set; }

		public bool DiversRevenuBrut { get; set; }

		public bool CotisationsIndividuelles { get; set; }

		public bool AutreBaseAssujettie { get; set; }

		public bool AutreComposantBaseAssujettie { get; set; }

		public bool ImprimeNumeroRubrique { get; set; }

		public bool AfficheDetailSalarie { get; set; }

        public bool AfficheColonnesVides { get; set; }

        public string CodeSalarieDe { get; set; }

		public string CodeSalarieA { get; set; }

		public bool MSA { get; set; }

		public bool IRCANTEC { get; set; }

		public bool CNIEG_CAMIEG { get; set; }

		public bool CRPCEN { get; set; }

		public bool CRPNPAC { get; set; }

		public bool DGFIP { get; set; }

		public bool AUDIENS { get; set; }

		public bool Urssaf { get; set; }

		public bool PoleEmploi { get; set; }

		public bool CNBF { get; set; }

		public bool RAFP { get; set; }

		public bool CNRACL { get; set; }

		public bool CIBTP { get; set; }

		public bool CAVEC { get; set; }
	}
}
