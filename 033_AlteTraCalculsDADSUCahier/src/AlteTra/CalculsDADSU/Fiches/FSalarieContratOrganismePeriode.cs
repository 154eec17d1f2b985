/*
 * Reads one organism contract line of an activity period and links it to that period. The
 * constructor looks for an S40.G01.00 ancestor group and, failing that, an S41.G01.00 one, then
 * registers itself with the period found. If neither lookup resolves, Activite stays null and the
 * line is attached to nothing. Label is the organism code.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public class FSalarieContratOrganismePeriode : FAncetre
	{
		public FSalarieContratOrganismePeriode(Main.DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
			this.Activite = dadsu.GetSalariePeriodeActiviteOfGroupe(groupe.FindAncetre("S40.G01.00"));
			if (this.Activite == null)
			{
				this.Activite = dadsu.GetSalariePeriodeActiviteOfGroupe(groupe.FindAncetre("S41.G01.00"));
			}
			if (this.Activite != null)
			{
				this.Activite.AddContratOrganisme(this);
			}
		}

		#region Ensemble des propriétés de la fiche

		public FSalariePeriodeActivite Activite { get; private set; }

		public string ReferenceContrat
		{
			get
			{
				return GetValeur("S45.G05.00.001");
			}
		}
		public string CodeOptions
		{
			get
			{
				return GetValeur("S45.G05.00.002");
			}
		}
		public string CodePopulation
		{
			get
			{
				return GetValeur("S45.G05.00.003");
			}
		}
		public string CodeOrganisme
		{
			get
			{
				return GetValeur("S45.G05.00.005");
			}
		}
		public string DelegataireGestion
		{
			get
			{
				return GetValeur("S45.G05.00.006");
			}
		}

		#endregion Ensemble des propriétés de la fiche


		public override string Label
		{
			get
			{
				return CodeOrganisme;
			}
		}

	}
}
