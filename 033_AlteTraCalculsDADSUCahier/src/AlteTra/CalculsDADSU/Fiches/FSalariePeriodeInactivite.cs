/*
 * Models an employee's absence period read from S60.G05.00 rubriques and registered with the
 * employee found from the S30.G01.00 ancestor. Dates are kept as strings and converted through
 * DADSUDateHelper on every call, with no caching. The comparison methods work on nullable DateTime
 * values and treat a date that converts to null as no match rather than an error.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Fiches
{
	#region Fiches S60 (Périodes d'absences rémunérées)
	[Serializable]
	public class FSalariePeriodeInactivite : FAncetre
	{
		public FSalarie Salarie
		{
			get;
			private set;
		}

		public FSalariePeriodeInactivite(DADSUBase dadsu, RubriqueGroupe groupe): base(dadsu, groupe)
		{
			// Caractérisation
			Salarie = dadsu.GetSalarieOfGroupe(groupe.FindAncetre("S30.G01.00"));

			// Registration has no null check, so the S30.G01.00 ancestor must resolve to an
			// employee.
			Salarie.AddPeriodeInactivite(this);
		}

		public string DateDebutAffichee
		{
			get
			{
				return DADSUDateHelper.AfficheDate(DateDebut);
			}
		}

		public string DateDebut
		{
			get
			{
				return GetValeur("S60.G05.00.002");
			}
		}

		public string DateFinAffichee
		{
			get
			{
				return DADSUDateHelper.AfficheDate(DateFin);
			}
		}

		public string DateFin
		{
			get
			{
				return GetValeur("S60.G05.00.003");
			}
		}

		public string Motif
		{
			get
			{
				return GetValeur("S60.G05.00.001");
			}
		}

		public override string Label
		{
			get
			{
				return "Du " + DateDebutAffichee + " au " + DateFinAffichee;
			}
		}
		
		/// <summary>
		/// Returns true only when the absence starts strictly before the first activity the
		/// employee accepts under the predicate. An absence starting on day 2 against an activity
		/// starting on day 3 gives true; the same day gives false. If the activity's start converts
		/// to null, the lifted comparison yields false.
		/// </summary>
		public bool EstAnterieurPremiereActivite(Predicate<FSalariePeriodeActivite> estPeriodeActiviteAutorisee)
		{
			bool result = false;
			
			DateTime? debutAbsence = DADSUDateHelper.StringToNullableDateTime(DateDebut);
			if(debutAbsence != null)
			{
				FSalariePeriodeActivite premiereActivite = Salarie.GetPremierePeriodeActivite(estPeriodeActiviteAutorisee);
				if(premiereActivite != null)
				{
					DateTime? activiteDateDebut = DADSUDateHelper.StringToNullableDateTime(premiereActivite.DateDebut);
					result = (debutAbsence < activiteDateDebut);
				}
			}
			return result;
		}

		internal List<FSalariePeriodeActivite> FindActivitesCouvrant()
		{
			return Salarie.FindActivitesPourPeriode(DADSUDateHelper.StringToNullableDateTime(DateDebut),
				DADSUDateHelper.StringToNullableDateTime(DateFin)); 
		}

		internal bool EstChevauchee(FSalariePeriodeInactivite autreInactivite)
		{
			DateTime? debut1 = DADSUDateHelper.StringToNullableDateTime(DateDebut);
			DateTime? fin1 = DADSUDateHelper.StringToNullableDateTime(DateFin);
			DateTime? debut2 = DADSUDateHelper.StringToNullableDateTime(autreInactivite.DateDebut);
			DateTime? fin2 = DADSUDateHelper.StringToNullableDateTime(autreInactivite.DateFin);

			// Any date that converts to null means no overlap. Otherwise this closed-interval test
			// counts a shared end day: days 1–5 and 5–9 overlap, while days 1–4 and 5–9 do not.
			if(debut1 != null && fin1 != null && debut2 != null && fin2 != null)
			{
				if(debut1 <= fin2 && fin1 >= debut2)
					return true;
			}
			return false;
		}
	}
	#endregion
}
