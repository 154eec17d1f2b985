using System;
using System.Collections;
using System.Xml.Serialization;

namespace CalneLia.MireVan.Services.Models.Extraction
{
	/// <summary>
	/// Informations sur l'exercice (Log FEC compta, eFiche open, AGS)
	/// </summary>
	public class AccountingPeriod
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public AccountingPeriod()
		{
			// MinValue and MaxValue mark dates that have not been set. AccountingPeriods.Add
			// treats a MinValue end date as "no period added yet".
			this.StartDate = DateTime.MinValue;
			this.EndDate = DateTime.MaxValue;
			this.Currency = "EUR";
			this.Closed = false;
			// The child collections keep a back-reference to this period, which AccountingEntry
			// uses to resolve its account and ledger codes.
			this.Accountings = new Accountings(this);
			this.AccountingLedgers = new AccountingLedgers(this);
			this.AccountingEntries = new AccountingEntries(this);
			this.IsLoaded = false;
		}

		/// <summary>
		/// Indique s'il y a eu une tentative de lecture des écritures de l'exercice
		/// </summary>
		public bool IsLoaded { get; set; }

		/// <summary>
		/// Obtient ou définit la date de début de l'exercice
		/// </summary>
		public DateTime StartDate { get; set; }

		/// <summary>
		/// Obtient ou définit la date de fin de l'exercice
		/// </summary>
		public DateTime EndDate { get; set; }

		/// <summary>
		/// Obtient ou définit le code de la devise de l'exerice (ISO 4217)
		/// </summary>
		public string Currency { get; set; }

		/// <summary>
		/// Obtient ou définit l'état de l'exercice, s'il est déjà clôturé (true) ou pas (false).
		/// </summary>
		public bool Closed { get; private set; }

		///<summary>
		/// Obtient la liste des comptes
		/// </summary>
		public Accountings Accountings { get; private set; }

		///<summary>
		/// Obtient la liste des journaux
		///</summary>
		public AccountingLedgers AccountingLedgers { get; private set; }

		///<summary>
		/// Obtient la liste des écritures
		///</summary>
		public AccountingEntries AccountingEntries { get; private set; }
		

		///<summary>
		/// Affiche la chaîne de caractères correspondant à l'objet
		///</summary>
		public override string ToString()
		{
			return
			string.Format("{0} - {1}", this.StartDate.ToShortDateString(), this.EndDate.ToShortDateString());
		}

		/// <summary>
		/// Affiche la chaîne de caractères correspondant à l'objet
		/// </summary>
		public string ToString(string Format)
		{
			// Formats are month followed by year. For example, a period from 01/2023 to 12/2023
			// gives "D" = "012023", "P" = "012023122023" and "DS" = "0123"; any other format falls
			// back to ToString().
			switch (Format)
			{
				case "D":
					return string.Format("{0}{1}", this.StartDate.Month.ToString("00"), this.StartDate.Year.ToString("0000"));
				case "F": // Fin
					return string.Format("{0}{1}", this.EndDate.Month.ToString("00"), this.EndDate.Year.ToString("0000"));
				case "P": // Période
					return string.Format("{0}{1}{2}{3}", this.StartDate.Month.ToString("00"), this.StartDate.Year.ToString("0000"), this.EndDate.Month.ToString("00"), this.EndDate.Year.ToString("0000"));
				case "DS":
					// The "00" custom format does not truncate a year; 2023 would still print as
					// "2023", so the short forms keep only the last two digits of the year.
					return string.Format("{0}{1}", this.StartDate.Month.ToString("00"), (this.StartDate.Year % 100).ToString("00"));
				case "FS":
					return string.Format("{0}{1}", this.EndDate.Month.ToString("00"), (this.EndDate.Year % 100).ToString("00"));
				case "PS":
					return string.Format("{0}{1}{2}{3}", this.StartDate.Month.ToString("00"), (this.StartDate.Year % 100).ToString("00"), this.EndDate.Month.ToString("00"), (this.EndDate.Year % 100).ToString("00"));
				default:
					return this.ToString();
			}
		}

	}

	/// <summary>
	/// Objectif
	/// Maintenir la liste des exercices (initiale + O.D.).
	/// Liste triée par ordre chronologique (date début).
	/// La table des matières peut être obtenue pour toutes les clés.
	/// Une date de début d'exercice ne peut être insérée que si elle ne chevauche pas une date de fin existante. 
	///</summary>
	[XmlRoot("LIST_EXERCICE", Namespace = "", IsNullable = false)]
	[XmlInclude(typeof(AccountingPeriod))]
	public class AccountingPeriods : CollectionBase
	{
		/// <summary>
		/// _StartDate and _EndDate are both MinValue only while nothing has been added. Add uses
		/// this pair to recognise the first period.
		/// </summary>
		private DateTime _StartDate;
		private DateTime _EndDate;
		private ArrayList _StartDates;
		private ArrayList _EndDates;

		/// <summary>
		/// Constructeur
		/// </summary>
		public AccountingPeriods()
		{
			// _EndDate always tracks the end of the last period in the list, so the next period
			// must start on the following day.
			this._StartDate = DateTime.MinValue;
			this._EndDate = DateTime.MinValue;
			this._StartDates = new ArrayList();
			this._EndDates = new ArrayList();
		}

		/// <summary>
		/// Indexe l'objet de l'index position donné
		/// </summary>
		public virtual AccountingPeriod this[int Index]
		{
			get
			{
				return (AccountingPeriod)this.List[Index];
			}
			set
			{
				this.List[Index] = value;
			}
		}
		/// <summary>
		/// Indexe l'objet de l'index position donné
		/// </summary>
		public virtual AccountingPeriod this[DateTime DateDebut]
		{
			get
			{
				// A linear search on an exact DateTime match, including the time part; it returns
				// null when no period starts on that date.
				foreach (AccountingPeriod Exercice in this.List)
				{
					if (Exercice.StartDate == DateDebut)
						return Exercice;
				}
				return null;
			}
		}
		/// <summary>
		/// Renvoie la date de début dans la collection
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				// MinValue stands for an empty collection; the list is ordered, so index 0 holds
				// the earliest period.
				if (this.Count <= 0)
					return DateTime.MinValue;
				return this[0].StartDate;
			}
		}
		/// <summary>
		/// Renvoie la date de fin dans la collection
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				if (this.Count <= 0)
					return DateTime.MinValue;
				return this[this.Count - 1].EndDate;
			}
		}

		/// <summary>
		/// Renvoie la liste des dates de début dans la collection
		/// </summary>
		public ArrayList StartDates
		{
			get
			{
				// Built afresh from the list on each call, so changing the returned ArrayList does
				// not change the collection.
				ArrayList Dates = new ArrayList();
				foreach (AccountingPeriod Exercice in this)
				{
					Dates.Add(Exercice.StartDate);
				}
				return Dates;
			}
		}
		/// <summary>
		/// Renvoie la liste des dates de fin dans la collection
		/// </summary>
		public ArrayList EndDates
		{
			get
			{
				ArrayList Dates = new ArrayList();
				foreach (AccountingPeriod Exercice in this)
				{
					Dates.Add(Exercice.EndDate);
				}
				return Dates;
			}
		}
		/// <summary>
		/// Ajoute un exercice au tableau des exercices s'il commence le lendemain de la fin du dernier exercice
		/// </summary>
		public virtual void Add(AccountingPeriod Exercice)
		{
			// vérification de la possibilité d'ajouter l'Exercice fourni
			if (this.Contains(Exercice))
				return;
			//vérification que la date de début soit supérieure à la date de fin de l'exercice précédent
			if (this._StartDate == DateTime.MinValue && this._EndDate == DateTime.MinValue)
			{
				// The first period is accepted whatever its dates are. Every later one must start
				// exactly one day after _EndDate, or it is silently ignored.
				this._StartDate = Exercice.StartDate;
				this._EndDate = Exercice.EndDate;
			}
			else if (Exercice.StartDate != this._EndDate.AddDays(1))
				return;
			//ajout de la date
			this.List.Add(Exercice);
			//Maintenance des tableaux rapide
			this._StartDates.Add(Exercice.StartDate);
			// A duplicate instance is already rejected by Contains, so each add appends exactly
			// one entry to the mirror lists.
			this._EndDates.Add(Exercice.EndDate);
			//maintenance des dates
			this._EndDate = Exercice.EndDate;
		}

		/// <summary>
		/// Supprime un exercice
		/// </summary>
		public virtual void Remove(AccountingPeriod Exercice)
		{
			// Only the last period can be removed, which keeps the chain of consecutive dates
			// unbroken; any other request is silently ignored.
			if (this.Count <= 0)
				return;
			//Vérification que l'élément donnée en paramètre soit le dernier de la liste
			int Position = this.IndexOf(Exercice);
			if (Position == -1)
				return;
			if (Position != this.Count - 1)
				return;
			//suppression de l'élément
			this.List.Remove(Exercice);
			//Maintenance des tableaux rapide
			this._StartDates.Remove(Exercice.StartDate);
			this._EndDates.Remove(Exercice.EndDate);
			//maintenance des dates
			if (this.Count <= 0)
			{
				// Resetting both dates to MinValue lets the next Add accept any period as the
				// first one again.
				this._StartDate = DateTime.MinValue;
				this._EndDate = DateTime.MinValue;
				return;
			}
			this._EndDate = this[this.Count - 1].EndDate;
		}

		/// <summary>
		/// Renvoie la position de l'élément dans la collection
		/// </summary>
		public virtual int IndexOf(AccountingPeriod Exercice)
		{
			return List.IndexOf(Exercice);
		}

		/// <summary>
		/// Détermine si la collection contient l'élément spécifié.
		/// </summary>
		public virtual bool Contains(AccountingPeriod Exercice)
		{
			return List.Contains(Exercice);
		}
	}
}
