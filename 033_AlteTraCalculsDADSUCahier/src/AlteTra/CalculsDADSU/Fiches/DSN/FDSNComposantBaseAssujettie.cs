/*
 * Component of a subject base, read from S21.G00.79 and attached to the base that
 * FindBaseAssujettie returns for the S21.G00.78 ancestor. When no base is returned, the component
 * stays unattached.
 */
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using System;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	[Serializable]
	public class FDSNComposantBaseAssujettie : FDSNAncetre
	{
		public string CodeBaseAssujettie
		{
			get
			{
				return GetValeur("S21.G00.79.001");
			}
		}
		public FDSNBaseAssujettie BaseAssujettie
		{
			get;
			private set;
		}
		public FDSNComposantBaseAssujettie(Main.DSN.DSNBase dsn, Donnees.RubriqueGroupe groupe) : base(dsn, groupe)
		{
			BaseAssujettie = dsn.FindBaseAssujettie(groupe.FindAncetre("S21.G00.78"));

			if (BaseAssujettie != null)
			{
				BaseAssujettie.AddComposantBaseAssujettie(this);
			}
		}

		public override string Label
		{
			get
			{
				return "Composant base Assujettie";
			}
		}
	}
}
