/*
 * Reads an other-suspension record from S21.G00.65 rubriques and attaches it to the contract of
 * its S21.G00.40 ancestor during construction. LibelleMotif is not a numbered rubrique: it is read
 * through GetValeur under the key held by the public LibelleMotifName constant.
 */
using System;

using AlteTra.CalculsDADSU.Cahier;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	[Serializable]
	public class FDSNAutreSuspension : FDSNAncetre
	{
		public const string LibelleMotifName="FDSNAutreSuspension.LibelleMotif";

		public FDSNContrat Contrat
		{
			get; 
			private set;
		}

		public FDSNAutreSuspension(DSNBase dsn, RubriqueGroupe groupe): base(dsn, groupe)
		{
			Contrat = dsn.GetContratOfGroupe(groupe.FindAncetre("S21.G00.40"));
			// Registration runs with no null check, so construction requires the ancestor to
			// resolve to a contract.
			Contrat.AddAutreSuspension(this);
		}

		public string MotifSuspension
		{
			get
			{
				return GetValeur("S21.G00.65.001");
			}
		}

		public string LibelleMotif
		{
			get
			{
				return GetValeur(LibelleMotifName);
			}
		}

		public string DateDebutSuspension
		{
			get
			{
				return GetValeur("S21.G00.65.002");
			}
		}

		public string DateFinSuspension
		{
			get
			{
				return GetValeur("S21.G00.65.003");
			}
		}

		public override string Label
		{
			get 
			{ 
				return "Autre suspension "+LibelleMotif;
			}
		}
	}
}
