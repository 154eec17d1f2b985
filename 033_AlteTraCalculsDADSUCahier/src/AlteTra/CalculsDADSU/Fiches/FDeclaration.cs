/*
 * Exposes the declaration header held in the attached group, reading its company identity, period
 * dates and filing reason by rubric key. Label is the company name.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public class FDeclaration : FAncetre
	{
		public FDeclaration(Main.DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
		}

		#region Ensemble des propriétés de la fiche


		public string Siren
		{
			get
			{
				return GetValeur("S20.G01.00.001");
			}
		}

		public string RaisonSociale
		{
			get
			{
				return GetValeur("S20.G01.00.002");
			}
		}

		public string NicEtablissementSiege
		{
			get
			{
				return GetValeur("S20.G01.00.008");
			}
		}

		/// <summary>
		/// Unlike its neighbours this key sits in the S20.G05 block, yet it is read through the
		/// same attached group.
		/// </summary>
		public string NicEtablissementDeposant
		{
			get
			{
				return GetValeur("S20.G05.00.010");
			}
		}
		/// <summary>
		/// Dates come back as the raw strings stored in the group, not as parsed values.
		/// </summary>
		public string DateDebut
		{
			get
			{
				return GetValeur("S20.G01.00.003.001");
			}
		}

		public string DateFin
		{
			get
			{
				return GetValeur("S20.G01.00.003.002");
			}
		}

		public string DateDebutRattachement
		{
			get
			{
				return GetValeur("S20.G01.00.006.001");
			}
		}

		public string DateFinRattachement
		{
			get
			{
				return GetValeur("S20.G01.00.006.002");
			}
		}

		public string MotifDepot
		{
			get
			{
				return GetValeur("S20.G01.00.019");
			}
		}

		#endregion Ensemble des propriétés de la fiche


		public override string Label
		{
			get
			{
				return RaisonSociale;
			}
		}
	}
}
