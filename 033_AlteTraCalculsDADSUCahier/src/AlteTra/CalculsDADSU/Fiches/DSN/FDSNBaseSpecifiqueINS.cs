/*
 * Models a specific base of a non-salaried individual, read from S89.G00.92 rubriques and linked
 * to the individual found from the S89.G00.91 ancestor. It owns two lists, regularisations and
 * contributions, that other fiches fill through the internal Add methods, as FDSNCotisationINS
 * does. The constructor creates both lists before registering, so they exist before anything can
 * be added.
 */
using System;
using System.Collections.Generic;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	[Serializable]
	public class FDSNBaseSpecifiqueINS : FDSNAncetre
	{
		public FDSNIndividuNonSalarie IndividuNonSalarie
		{
			get;
			private set;
		}

		public List<FDSNRegularisationPasINS> RegularisationsPasINS { get; private set; }

		public List<FDSNCotisationINS> CotisationsINS { get; private set; }
		public FDSNBaseSpecifiqueINS(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
		{
			RegularisationsPasINS = new List<FDSNRegularisationPasINS>();
			CotisationsINS = new List<FDSNCotisationINS>();
			// The individual must resolve, since AddBaseSpecifique is called on it with no null
			// check.
			IndividuNonSalarie = dsn.GetIndividuNonSalarieOfGroupe(groupe.FindAncetre("S89.G00.91"));
			IndividuNonSalarie.AddBaseSpecifique(this);	
		}

		public string Type
		{
			get
			{
				return GetValeur("S89.G00.92.001");
			}
		}

		public string CodeBaseSpecifique
		{
			get
			{
				return GetValeur("S89.G00.92.002");
			}
		}
		public string DateDebutRattachement
		{
			get
			{
				return GetValeur("S89.G00.92.004");
			}
		}
		public string DateFinRattachement
		{
			get
			{
				return GetValeur("S89.G00.92.005");
			}
		}
		public string DateVersement
		{
			get
			{
				return GetValeur("S89.G00.92.011");
			}
		}

		internal void AddRegularisationPasINS(FDSNRegularisationPasINS regularisation)
		{
			RegularisationsPasINS.Add(regularisation);
		}

		internal void AddCotisationINS(FDSNCotisationINS cotisation)
		{
			CotisationsINS.Add(cotisation);
		}

		public override string Label
		{
			get
			{
				// The label keeps a trailing space, so type A and code B give "A - B "; null parts
				// become empty text.
				return Type + " - " + CodeBaseSpecifique + " ";
			}
		}
	}
}
