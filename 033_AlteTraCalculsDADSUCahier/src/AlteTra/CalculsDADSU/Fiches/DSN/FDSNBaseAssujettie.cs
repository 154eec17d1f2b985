/*
 * Holds a subject base read from S21.G00.78 rubriques, attached to the payment of its S21.G00.50
 * ancestor. It also collects the component fiches built beneath it. Components register through
 * AddComposantBaseAssujettie from their own constructors, so the list fills only as those fiches
 * are created.
 */
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using System;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	[Serializable]
	public class FDSNBaseAssujettie : FDSNAncetre
	{
        public FDSNPaie Paiement
		{
			get;
			private set;
		}

		/// <summary>
		/// This public mutable field keeps components in registration order, with no duplicate
		/// check.
		/// </summary>
		public List<FDSNComposantBaseAssujettie> ComposantsBaseAssujettie = new List<FDSNComposantBaseAssujettie>();

		public FDSNBaseAssujettie(Main.DSN.DSNBase dsn, Donnees.RubriqueGroupe groupe) : base(dsn, groupe)
		{
			// When no payment is found, the base still exists but Paiement stays null and no
			// payment lists it.
			Paiement = dsn.FindPaie(groupe.FindAncetre("S21.G00.50"));
            if (Paiement != null)
            {
                Paiement.AddBaseAssujettie(this);
            }
		}

		internal void AddComposantBaseAssujettie(FDSNComposantBaseAssujettie composantBaseAssujettie)
		{
			ComposantsBaseAssujettie.Add(composantBaseAssujettie);
		}

		public string Montant
		{
			get
			{
				return GetValeur("S21.G00.78.004");
			}
		}

		public string DateDebutRattachement
		{
			get
			{
				return GetValeur("S21.G00.78.002");
			}
		}

		public string DateFinRattachement
		{
			get
			{
				return GetValeur("S21.G00.78.003");
			}
		}

		public string NumeroContrat
		{
			get
			{
				return GetValeur("S21.G00.78.006");
			}
		}

		public string Code
		{
			get
			{
				return GetValeur("S21.G00.78.001");
			}
		}

		public override string Label
		{
			get
			{
				return "Base assujettie";
			}
		}
	}
}
