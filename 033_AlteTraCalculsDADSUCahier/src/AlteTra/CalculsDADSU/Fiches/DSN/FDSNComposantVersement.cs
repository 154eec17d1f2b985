/*
 * Payment component read from S21.G00.55 rubriques and added to the components of its S21.G00.20
 * payment when constructed.
 */
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using System;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	[Serializable]
	public class FDSNComposantVersement : FDSNAncetre
	{
		public FDSNVersementOPS VersementOps
		{
			get;
			private set;
		}
		public FDSNComposantVersement(Main.DSN.DSNBase dsn, Donnees.RubriqueGroupe groupe) : base(dsn, groupe)
		{
			// The cast requires the payment found for this ancestor to be an FDSNVersementOPS; any
			// other type throws InvalidCastException, and a null result throws
			// NullReferenceException on the next line.
			VersementOps = (FDSNVersementOPS)dsn.GetVersementOfGroupe(groupe.FindAncetre("S21.G00.20"));
			VersementOps.AddComposantVersement(this);
		}

		public virtual string TypePopulation
		{
			get
			{
				return GetValeur("S21.G00.55.002");
			}
		}

		public virtual string CodeAffectation
		{
			get
			{
				return GetValeur("S21.G00.55.003");
			}
		}

		public virtual string PeriodeAffectation
		{
			get
			{
				return GetValeur("S21.G00.55.004");
			}
		}

		public virtual string Montant
		{
			get
			{
				return GetValeur("S21.G00.55.001");
			}
		}

		public override string Label
		{
			get
			{
				return "Composant de versement";
			}
		}
	}
}
