/*
 * Represents an employee. Identity fields come from the group or from the local store, and
 * activity and inactivity periods are attached afterwards through AddPeriodeActivite and
 * AddPeriodeInactivite. Queries over the activity periods find the earliest and latest ones, those
 * overlapping a date range, those whose establishment NIC falls in a range, and the last one the
 * motif filter keeps. The earliest and latest periods are cached and recomputed lazily, and
 * AddPeriodeActivite clears that cache.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public class FSalarie : FAncetre
	{
		public const string ListePeriodesActivite_Name = "PeriodesActivite";
		public List<FSalariePeriodeActivite> PeriodesActivite { get; private set; }
		public const string ListePeriodesInactivite_Name = "PeriodesInactivite";
		public List<FSalariePeriodeInactivite> PeriodesInactivite { get; private set; }
		/// <summary>
		/// Built without a group, so values live in the base dictionary until SetGroupe is called.
		/// </summary>
		public FSalarie(Main.DADSUBase dadsu)
			: base(dadsu)
		{
			PeriodesActivite = new List<FSalariePeriodeActivite>();
			PeriodesInactivite = new List<FSalariePeriodeInactivite>();
		}
		public FSalarie(Main.DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
			PeriodesActivite = new List<FSalariePeriodeActivite>();
			PeriodesInactivite = new List<FSalariePeriodeInactivite>();
		}
		#region Ensemble des propriétés de la fiche

		/// <summary>
		/// The only property with a setter. It writes through SetValeur, to the group when one is
		/// attached or to the local dictionary otherwise.
		/// </summary>
		public string Code
		{
			get
			{
				return GetValeur("S30.G01.00.019");
			}
			set
			{
				SetValeur("S30.G01.00.019", value);
			}
		}

		public string Civilite
		{
			get
			{
				return GetValeur("S30.G01.00.007");
			}
		}

		public string Nom
		{
			get
			{
				string nom = GetValeur("S30.G01.00.004");
				// The usage name (the same key as NomUsage) takes precedence; key S30.G01.00.002
				// is read only when that value is null or empty.
				if (string.IsNullOrEmpty(nom))
				{
					return GetValeur("S30.G01.00.002");
				}
				else
				{
					return nom;
				}
			}
		}

		public string Prenom
		{
			get
			{
				return GetValeur("S30.G01.00.003");
			}
		}

		public string NomUsage
		{
			get
			{
				return GetValeur("S30.G01.00.004");
			}
		}

		public string PrenomUsage
		{
			get
			{
				return GetValeur("S30.G01.00.005");
			}
		}

		public string Surnom
		{
			get
			{
				return GetValeur("S30.G01.00.006");
			}
		}

		public string NoSS
		{
			get
			{
				return GetValeur("S30.G01.00.001");
			}
		}

		public string DateNaissance
		{
			get
			{
				return GetValeur("S30.G01.00.009");
			}
		}

		public string CommuneNaissance
		{
			get
			{
				return GetValeur("S30.G01.00.010");
			}
		}

		public string DepartementNaissance
		{
			get
			{
				return GetValeur("S30.G01.00.011");
			}
		}

		public string PaysNaissance
		{
			get
			{
				return GetValeur("S30.G01.00.012");
			}
		}

		public string PaysNationalite
		{
			get
			{
				return GetValeur("S30.G01.00.013");
			}
		}

		public string AEDMotifRuptureContratTravail
		{
			get
			{
				return GetValeur("S48.G55.00.001");
			}
		}

		#endregion Ensemble des propriétés de la fiche

		public override string Label
		{
			get
			{
				return Code + " - " + Nom + " " + Prenom;
			}
		}

		public string NomPrenom
		{
			get
			{
				return Nom + " " + Prenom;
			}
		}

		/// <summary>
		/// Renvoie vrai si l'intervalle passé en paramètre contient le NIC de l'établissement d'au moins une période d'activité du salarié.
		/// </summary>
		/// <param name="nicInf">Borne inférieure de l'intervalle</param>
		/// <param name="nicSup">Borne supérieure de l'intervalle</param>
		/// <returns>Un booléen à vrai si la valeur est dans l'intervalle du salarié</returns>
		public bool ExistNicEtablissementBetweenCode(string nicInf, string nicSup)
		{
			// An empty bound means no limit, and with both bounds empty the result is true even
			// when there are no periods. Bounds are compared with string CompareTo, so
			// equal-length digit strings order numerically: "00015" lies between "00010" and
			// "00020", bounds included.
			if (string.IsNullOrEmpty(nicInf) && string.IsNullOrEmpty(nicSup))
			{
				return true;
			}
			else
			{
				if (string.IsNullOrEmpty(nicInf))
				{
					return PeriodesActivite.FindAll(item => nicSup.CompareTo(item.NicEtablissement) >= 0).Count > 0;
				}
				if (string.IsNullOrEmpty(nicSup))
				{
					return PeriodesActivite.FindAll(item => nicInf.CompareTo(item.NicEtablissement) <= 0).Count > 0;
				}
				return PeriodesActivite.FindAll(item => nicInf.CompareTo(item.NicEtablissement) <= 0 && nicSup.CompareTo(item.NicEtablissement) >= 0).Count > 0;
			}
		}

		/// <summary>
		/// Cache of the extreme periods, where null means not yet computed. With no periods it
		/// stays null, so each access rescans the list.
		/// </summary>
		private FSalariePeriodeActivite _dernierePeriodeActivite;
		private FSalariePeriodeActivite _premierePeriodeActivite;
		private void _calculePeriodes()
		{
			_dernierePeriodeActivite = null;
			_premierePeriodeActivite = null;
			foreach (FSalariePeriodeActivite periode in PeriodesActivite)
			{
				// The latest period is chosen by end date and the earliest by start date,
				// independently. Strict comparisons keep the first period met when dates tie.
				if (_dernierePeriodeActivite == null || DADSUDateHelper.CompareStringDateTime(_dernierePeriodeActivite.DateFin, periode.DateFin) < 0)
				{
					_dernierePeriodeActivite = periode;
				}
				if (_premierePeriodeActivite == null || DADSUDateHelper.CompareStringDateTime(_premierePeriodeActivite.DateDebut, periode.DateDebut) > 0)
				{
					_premierePeriodeActivite = periode;
				}
			}
		}

		/// <summary>
		/// retourne la plus recente des periodes d'activité
		/// </summary>
		public FSalariePeriodeActivite DernierePeriodeActivite
		{
			get
			{
				if (_dernierePeriodeActivite == null)
				{
					_calculePeriodes();
				}
				return _dernierePeriodeActivite;
			}
		}

		/// <summary>
		/// retourne la plus ancienne des periodes d'activité
		/// </summary>
		public FSalariePeriodeActivite PremierePeriodeActivite
		{
			get
			{
				if (_premierePeriodeActivite == null)
				{
					_calculePeriodes();
				}
				return _premierePeriodeActivite;
			}
		}

		public FSalariePeriodeActivite GetPremierePeriodeActivite(Predicate<FSalariePeriodeActivite> estPeriodeActiviteAutorisee)
		{
			// A null predicate reuses the cached earliest period. Otherwise the list is scanned
			// afresh, and null is returned if no period passes.
			if (estPeriodeActiviteAutorisee == null)
			{
				return PremierePeriodeActivite;
			}
			FSalariePeriodeActivite premierePeriodeActivite = null;
			foreach (FSalariePeriodeActivite periode in PeriodesActivite)
			{
				if (estPeriodeActiviteAutorisee == null || estPeriodeActiviteAutorisee(periode))
				{
					if (premierePeriodeActivite == null || DADSUDateHelper.CompareStringDateTime(premierePeriodeActivite.DateDebut, periode.DateDebut) > 0)
					{
						premierePeriodeActivite = periode;
					}
				}
			}
			return premierePeriodeActivite;
		}

		internal void AddPeriodeActivite(FSalariePeriodeActivite periode)
		{
			// Periods must be added through this method: adding straight to the public list would
			// leave the cached extremes stale.
			PeriodesActivite.Add(periode);
			// invalide les periodes extremes
			_dernierePeriodeActivite = null;
			_premierePeriodeActivite = null;
		}

		internal List<FSalariePeriodeActivite> FindActivitesPourPeriode(DateTime? dateDebut, DateTime? dateFin)
		{
			List<FSalariePeriodeActivite> periodes = new List<FSalariePeriodeActivite>();
			// If either bound is missing the result is empty, and periods whose dates do not parse
			// are skipped.
			if (dateDebut != null && dateFin != null)
			{
				foreach (FSalariePeriodeActivite periode in PeriodesActivite)
				{
					DateTime? dateDebutPassee = DADSUDateHelper.StringToNullableDateTime(periode.DateDebut);
					DateTime? dateFinPassee = DADSUDateHelper.StringToNullableDateTime(periode.DateFin);
					if (dateDebutPassee != null && dateFinPassee != null)
					{
						// This is an inclusive overlap test. A query from day 1 to day 31 keeps a
						// period starting on day 31, since 31 >= 31 and day 1 is not after the
						// period's end.
						if (dateDebut <= dateFinPassee && dateFin >= dateDebutPassee)
						{
							periodes.Add(periode);
						}
					}
				}
			}

			return periodes;
		}

		//methode qui detecte que les motifs sont ceux des periodes activite insere par le controle AEDactivite si ne pas tenir PeriodeIsolee
		// CTRL CP_P11D0_AEDActivite_InsertionPeriodeActivite                        
		public static bool FiltreMotifs_PeriodeActivitePourFillonCICE(Main.DADSUBase dadsu, string motifDebut, string motifFin)
		{
			// True means the period is filtered out: start motif "143", end motif "144", or either
			// motif found with PeriodeIsolee set. A motif lookup that returns null does not
			// filter.
			if ((motifDebut == "143") || (motifFin == "144"))
			{
				return true;
			}
			else
			{
				SxxMotif mdebut = dadsu.FindMotifByCode(motifDebut);
				if (mdebut != null && mdebut.PeriodeIsolee == true)
				{
					return true;
				}
				SxxMotif mfin = dadsu.FindMotifByCode(motifFin);
				if (mfin != null && mfin.PeriodeIsolee == true)
				{
					return true;
				}
			}
			return false;
		}

		public FSalariePeriodeActivite DernierePeriodeActivitePourFillonCICE
		{
			get
			{
				// Walks the list from its end, so "last" means last added, not latest by date as
				// in DernierePeriodeActivite. Returns null when every period is filtered out.
				for (int i = PeriodesActivite.Count - 1; i >= 0; i--)
				{
					if (!FiltreMotifs_PeriodeActivitePourFillonCICE(Dadsu, PeriodesActivite[i].MotifDebut, PeriodesActivite[i].MotifFin))
					{
						return PeriodesActivite[i];
					}
				}
				return null;
			}
		}

		internal void AddPeriodeInactivite(FSalariePeriodeInactivite periode)
		{
			// Unlike activity periods, no cache depends on this list.
			PeriodesInactivite.Add(periode);
		}
	}
}
