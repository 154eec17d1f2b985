/*
 * Contribution line of a non-salaried specific base, read from S89.G00.94 and added to the
 * CotisationsINS list of the base found under the S89.G00.92 ancestor. That base must exist, since
 * registration has no null check.
 */
using System;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	[Serializable]
	public class FDSNCotisationINS : FDSNAncetre
	{
		public FDSNBaseSpecifiqueINS BaseSpecifiqueINS
		{
			get;
			private set;
		}

		public FDSNCotisationINS(DSNBase dsn, RubriqueGroupe groupe): base (dsn, groupe)
		{
			BaseSpecifiqueINS = dsn.GetBaseSpecifiqueInsByGroupe(groupe.FindAncetre("S89.G00.92"));
			BaseSpecifiqueINS.AddCotisationINS(this);
		}

		public string CodeCotisation
		{
			get
			{
				return GetValeur("S89.G00.94.001");
			}
		}

		public string MontantCotisation
		{
			get
			{
				return GetValeur("S89.G00.94.002");
			}
		}

		public override string Label
		{
			get
			{
				return CodeCotisation + " - " + MontantCotisation;
			}
		}
	}
}
