/*
 * Represents an other gross income element read from S21.G00.54 rubriques and tied to the payment
 * of its S21.G00.50 ancestor. The constructor passes that ancestor to FindPaie and registers with
 * the payment only when one is returned.
 */
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using System;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	public class FDSNAutreEltRevenuBrut : FDSNAncetre
	{
		public FDSNPaie Paiement
		{
			get;
			private set;
		}
		public FDSNAutreEltRevenuBrut(Main.DSN.DSNBase dsn, Donnees.RubriqueGroupe groupe) : base(dsn, groupe)
		{
			Paiement = dsn.FindPaie(groupe.FindAncetre("S21.G00.50"));
			if(Paiement != null)
				Paiement.AddAutreEltRevenuBrut(this);
		}

		public string Type
		{
			get
			{
				return GetValeur("S21.G00.54.001");
			}
		}

		public string Montant
		{
			get
			{
				return GetValeur("S21.G00.54.002");
			}
		}

		public string DateDebutDateRattachement
		{
			get
			{
				return GetValeur("S21.G00.54.003");
			}
		}

		public string DateFinDateRattachement
		{
			get
			{
				return GetValeur("S21.G00.54.004");
			}
		}

		public override string Label
		{
			get
			{
				// Null parts concatenate as empty text, so type A with start D and no end date
				// gives "A D ".
				return Type + " " + DateDebutDateRattachement + " " + DateFinDateRattachement;
			}
		}
	}
}
