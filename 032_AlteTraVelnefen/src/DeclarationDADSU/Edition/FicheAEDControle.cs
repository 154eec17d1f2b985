/*
 * Builds the fields of an employee's end-of-contract control sheet from a stored DADS-U
 * declaration. Each text property looks up a rubrique by its number in a flat list fetched once
 * from the parent DADSUPaieManager, and returns its value, its value with label, or "-" when it is
 * missing. Some lookups are limited to the rubrique under the salarié's last activity period,
 * found by matching a payroll group's start date. The list properties build a new
 * FicheAEDListHelper on every read, register rubrique numbers, and turn each returned row into a
 * child item. Values that hold dates go through FormatDate before display.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;


namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
	[Serializable]
	public class FicheAEDControle : PaieSerializableObject, IFicheAEDControle
	{
		/// <summary>
		/// Shared model instance; the private constructor passes it to the base class, so every
		/// instance built through the public constructors uses this one factory.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();
		/// <summary>
		/// Ties the interface name "IFicheAEDControle" to this concrete type, and creates instances
		/// with or without a main manager.
		/// </summary>
		public sealed class Factory : FicheAEDControleModel
		{
			private Factory(bool generatedConstructor) : base("IFicheAEDControle", typeof(FicheAEDControle)) { }
			public override UbiSerializableObject CreateObject(object parent)
				=> new FicheAEDControle(parent);
			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
				=> new FicheAEDControle(parent, mainManager);
			public Factory() : this(true) { }
		}

		/// <summary>
		/// Set only through the public constructors, by casting the parent. Every property reads
		/// through it, so the parent must be a DADSUPaieManager.
		/// </summary>
		private readonly DADSUPaieManager _dadsuPaieManager;
		/// <summary>
		/// Flat rubrique list, built on the first lookup and then reused for the life of this
		/// instance, so later changes are not picked up.
		/// </summary>
		private ListeRubriquesBases _listeRubriquesAPlat;

		private FicheAEDControle(object parent, UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager)
		{
		}
		protected FicheAEDControle(FicheAEDControleModel factory, object parent, UbiMainManager mainManager) : base(factory, parent, mainManager)
		{
		}
		public FicheAEDControle(object parent, UbiMainManager mainManager) : this(parent, mainManager, true)
		{
			// The `as` cast gives null for any other parent type. The one-argument constructor
			// chains here too, so it behaves the same way.
			_dadsuPaieManager = parent as DADSUPaieManager;

		}
		public FicheAEDControle(object parent) : this(parent, null)
		{
		}

		/// <summary>
		/// Holds the first salarié of the stored declaration, loaded on first access and kept
		/// afterwards.
		/// </summary>
		private IDADSUSalarie _dadsuSalarie;
		internal IDADSUSalarie DADSUSalarie
		{
			get { return _dadsuSalarie ?? (_dadsuSalarie = _dadsuPaieManager.Dadsu.DADSUStockee.DADSUSalaries.FirstElement); }
		}

		/// <summary>
		/// Finds every rubrique whose number matches exactly. When last-period search is requested
		/// and that period exists, it returns the first match whose ancestor group starts on the
		/// period's start date, or null if none does. Otherwise it returns the first match. For
		/// example, if "S40.G10.00.010" appears under three groups, only the one under the last
		/// period's group is returned. A match that is not a RubriqueDonnee also gives null.
		/// </summary>
		private RubriqueDonnee GetRubriqueDonnee(string numeroRubrique, bool rechercheDsDernierePeriodeActivite)
		{
			if (_listeRubriquesAPlat == null)
				_listeRubriquesAPlat = _dadsuPaieManager.GetListeRubriques_PourAffichage_APlat(null, false);

			IDADSUSalariePeriodeActivite dernierePeriodeActivite = null;
			if (rechercheDsDernierePeriodeActivite)
				dernierePeriodeActivite = DADSUSalarie.DADSUSalariePeriodesActivite.LastElement;

			RubriqueDonnee donnee = null;
			var listeRubriquesIdentifiees = _listeRubriquesAPlat.FindAll(rubrique => rubrique.Numero == numeroRubrique);
			if (listeRubriquesIdentifiees.Count > 0)
			{
				// When the flag is set but there is no last period, control goes to the else
				// branch and the first match is used, as in a plain search.
				if (rechercheDsDernierePeriodeActivite && dernierePeriodeActivite != null)
				{
					foreach (var rubrique in listeRubriquesIdentifiees)
					{
						if (IsLinkedToThisPeriode(rubrique, dernierePeriodeActivite))
						{
							donnee = rubrique as RubriqueDonnee;
							break;
						}
					}
				}
				else
				{
					donnee = listeRubriquesIdentifiees[0] as RubriqueDonnee;
				}
			}
			return donnee;
		}

		/// <summary>
		/// Walks up the parent chain recursively. At each RubriqueGroupePaie that has a start date,
		/// it compares that date with the period's start. A group with no start date or a different
		/// one does not stop the climb. The walk returns false once a node has no parent.
		/// </summary>
		private bool IsLinkedToThisPeriode(RubriqueBase item, IDADSUSalariePeriodeActivite periodeActivite)
		{
			if (item == null || item.Parent == null)
				return false;

			if (item.Parent is RubriqueGroupePaie parent)
			{
				if (parent.DebutPeriode.HasValue)
				{
					// The period start is converted to DateTime so it can be compared with the
					// nullable group start. The dates must be equal, not just overlap.
					if (parent.DebutPeriode.Equals(periodeActivite.DateDebut.ToDateTime()))
						return true;
				}
			}

			return IsLinkedToThisPeriode(item.Parent, periodeActivite);
		}

		private RubriqueDonnee GetRubriqueDonnee(string numeroRubrique)
		{
			return GetRubriqueDonnee(numeroRubrique, false);
		}

		private string GetRubriqueValeur(string numeroRubrique)
		{
			return GetRubriqueValeur(numeroRubrique, false);
		}

		private string GetRubriqueValeur(string numeroRubrique, bool rechercheDsDernierePeriodeActivite)
		{
			RubriqueDonnee rubriqueDonne = GetRubriqueDonnee(numeroRubrique, rechercheDsDernierePeriodeActivite);
			// A missing rubrique yields "-", never null or empty, so properties with a fallback
			// read GetRubriqueDonnee instead.
			return rubriqueDonne != null ? rubriqueDonne.Valeur : "-";
		}

		private string GetRubriqueValeurEtLibelle(string numeroRubrique)
		{
			return GetRubriqueValeurEtLibelle(numeroRubrique, false);
		}

		/// <summary>
		/// Same lookup as GetRubriqueValeur, but returns the combined value and label used for
		/// coded rubriques, with "-" when missing.
		/// </summary>
		private string GetRubriqueValeurEtLibelle(string numeroRubrique, bool rechercheDsDernierePeriodeActivite)
		{
			RubriqueDonnee rubriqueDonne = GetRubriqueDonnee(numeroRubrique, rechercheDsDernierePeriodeActivite);
			return rubriqueDonne != null ? rubriqueDonne.ValeurEtLibelle : "-";
		}

		/// <summary>
		/// Null or empty input is returned as is. Any other string, including the "-" placeholder,
		/// is passed to the date helper.
		/// </summary>
		private string FormatDate(string dateNotFormated)
		{
			return string.IsNullOrEmpty(dateNotFormated) ? dateNotFormated : DADSUDateHelper.AfficheDate(dateNotFormated);
		}


		public string EmployeurRaisonSociale
		{
			get { return GetRubriqueValeur("S80.G01.00.002"); }
		}

		public string SalarieNomNaissance
		{
			get { return GetRubriqueValeur("S30.G01.00.002"); }
		}

		public string SalariePrenom
		{
			// Reads the first given name through GetRubriqueDonnee, so a missing rubrique gives
			// null and triggers the fallback. The fallback goes through GetRubriqueValeur and
			// yields "-" when absent. Only an empty or null value there becomes "".
			get
			{
				var prenom = GetRubriqueDonnee("S30.G01.00.003")?.Valeur;
				if (!string.IsNullOrEmpty(prenom))
					return prenom;
				prenom = GetRubriqueValeur("S30.G01.00.005");
				return !string.IsNullOrEmpty(prenom) ? prenom : "";
			}
		}
		public string SalarieAdresse
		{
			get { return GetRubriqueValeur("S30.G01.00.008.006"); }
		}
		public string SalarieAdresseComplement
		{
			// Joins two lookups with a space. If both are missing the result is "- -", and if one
			// is missing a "-" still shows.
			get { return GetRubriqueValeur("S30.G01.00.008.001") + " " + GetRubriqueValeur("S30.G01.00.008.009"); }
		}
		public string SalarieAdresseCodePostal
		{
			get { return GetRubriqueValeur("S30.G01.00.008.010"); }
		}
		public string SalarieDateNaissance
		{
			// Taken from the stored salarié record rather than from a rubrique, so it has no "-"
			// placeholder.
			get { return _dadsuPaieManager.Dadsu.DADSUStockee.Salarie.DateNaissance.ToString(); }
		}
		public string SalarieNomUsage
		{
			// Joins two rubriques with a space. Each missing part shows as "-".
			get { return GetRubriqueValeur("S30.G01.00.004") + " " + GetRubriqueValeur("S30.G01.00.006"); }
		}
		public string SalarieCivilite
		{
			// Turns the civilité enum into its localized label instead of reading a rubrique.
			get { return UbiCSharpEnum.GetLocalizedLabel(_dadsuPaieManager.Dadsu.DADSUStockee.Salarie.Civilite); }
		}
		public string EmployeurAdresse
		{
			get { return GetRubriqueValeur("S80.G01.00.003.006"); }
		}
		public string EmployeurAdresseComplement
		{
			get { return GetRubriqueValeur("S80.G01.00.003.001"); }
		}
		public string EmployeurCodePostal
		{
			get { return GetRubriqueValeur("S80.G01.00.003.010"); }
		}
		public string EmployeurSiret
		{
			// Built from one S20 rubrique and one S80 rubrique joined by a space.
			get { return GetRubriqueValeur("S20.G01.00.001") + " " + GetRubriqueValeur("S80.G01.00.001.002"); }
		}
		public string EmploiDernierEmploi
		{
			get { return GetRubriqueValeur("S40.G10.00.010", true); }
		}
		public string EmploiDernierLieu
		{
			get
			{
				// Takes the workplace from the last period. If it is absent or empty, it falls
				// back to the same rubrique number that EmployeurCodePostal reads.
				var dernierLieuDeTravail = GetRubriqueDonnee("S40.G05.00.060.010", true)?.Valeur;
				if (string.IsNullOrEmpty(dernierLieuDeTravail))
					dernierLieuDeTravail = GetRubriqueValeur("S80.G01.00.003.010");
				return dernierLieuDeTravail;
			}
		}

		public string EmploiDateNotificationRuptureContrat
		{
			get
			{
				// Tries three rubriques in order and formats the first non-empty one. The last
				// candidate goes through GetRubriqueValeur, so when it is absent "-" is non-empty
				// and is passed to FormatDate. "" is returned only for an empty value.
				var dateNotification = GetRubriqueDonnee("S48.G55.00.003")?.Valeur;
				if (!string.IsNullOrEmpty(dateNotification))
					return FormatDate(dateNotification);
				dateNotification = GetRubriqueDonnee("S48.G55.00.004")?.Valeur;
				if (!string.IsNullOrEmpty(dateNotification))
					return FormatDate(dateNotification);
				dateNotification = GetRubriqueDonnee("S48.G55.00.015")?.Valeur;
				if (!string.IsNullOrEmpty(dateNotification))
					return FormatDate(dateNotification);
				dateNotification = GetRubriqueValeur("S48.G55.00.002.002");
				return !string.IsNullOrEmpty(dateNotification) ? FormatDate(dateNotification) : "";
			}
		}

		public string EmployeurVille
		{
			get { return GetRubriqueValeur("S80.G01.00.003.012"); }
		}

		public string EmploiRegimeSpecialSecu
		{
			// This and the next coded employment fields use only the rubrique attached to the last
			// activity period.
			get { return GetRubriqueValeurEtLibelle("S40.G20.00.018.002", true); }
		}

		public string EmploiRegimeAlsace
		{
			get { return GetRubriqueValeurEtLibelle("S40.G20.00.018.011", true); }
		}

		public string EmploiUniteTempsTravail
		{
			get { return GetRubriqueValeurEtLibelle("S40.G15.05.025.001", true); }
		}

		public string EmploiDureeTravailEtablissement
		{
			get { return GetRubriqueValeur("S40.G15.05.025.002", true); }
		}

		public string EmploiDureeTravailSalarie
		{
			get { return GetRubriqueValeur("S40.G15.05.025.003", true); }
		}

		public string EmploiNatureContratTravail
		{
			get { return GetRubriqueValeurEtLibelle("S40.G10.05.012.001", true); }
		}

		public string EmploiNatureSpecifiqueContratTravail
		{
			get { return GetRubriqueValeurEtLibelle("S40.G10.05.012.003", true); }
		}

		public string EmploiStatutParticulierSalarie
		{
			get { return GetRubriqueValeurEtLibelle("S48.G55.00.016", true); }
		}

		public string MotifRuptureContrat
		{
			get { return GetRubriqueValeurEtLibelle("S48.G55.00.001", true); }
		}

		public string SalarieStatutCadreOuAssimile
		{
			get { return GetRubriqueValeurEtLibelle("S40.G10.05.015.002", true); }
		}

		public string SalarieNiveauQualification
		{
			get { return GetRubriqueValeurEtLibelle("S40.G10.05.015.001", true); }
		}

		public string SalairesPrecedentsDernierJourTravaille
		{
			// When the rubrique is missing, GetRubriqueValeur returns "-" and it goes to the date
			// helper. The same holds for EmploiDureeDebut and EmploiDureeFin.
			get { return FormatDate(GetRubriqueValeur("S48.G55.00.005")); }
		}

		public string SommesVerseesJoursCongesRestants
		{
			get
			{
				// For declarations older than V01X09 this reads the rubrique. From V01X09 onward
				// it always returns the literal "???".
				return _dadsuPaieManager.Dadsu.Version < VersionDADSU_Cahier.V01X09
					? GetRubriqueValeur("S48.G55.00.007")
					: "???";
			}
		}

		public string EmployeurAPENAF
		{
			get { return GetRubriqueValeur("S80.G01.00.006"); }
		}

		public string EmploiDureeDebut
		{
			get { return FormatDate(GetRubriqueValeur("S48.G55.00.002.001")); }
		}

		public string SalarieNIR
		{
			get { return GetRubriqueValeur("S30.G01.00.001"); }
		}

		public string EmploiDureeFin
		{
			get { return FormatDate(GetRubriqueValeur("S48.G55.00.002.002")); }
		}

		public string SalarieAdresseVille
		{
			get { return GetRubriqueValeur("S30.G01.00.008.012"); }
		}

		public string SalarieLienParente
		{
			get { return GetRubriqueValeurEtLibelle("S40.G10.00.037", true); }
		}

		public string SommesVerseesIndemniteTransac
		{
			// Searched without the last-period restriction, so the first matching rubrique
			// anywhere in the declaration is used.
			get { return GetRubriqueValeurEtLibelle("S48.G55.00.010"); }
		}

		public string SommesVerseesNumeroCaisse
		{
			get { return GetRubriqueValeurEtLibelle("S40.G10.06.001.002", true); }
		}

		public string SommesVerseesNature
		{
			get { return GetRubriqueValeurEtLibelle("S40.G10.06.001.001", true); }
		}

		/// <summary>
		/// Builds a fresh list and helper on every read; nothing is cached. Each row gives one item
		/// from the value and the label of the single number registered.
		/// </summary>
		public UbiList<IFicheAEDControleCaisseRetraiteCompl> ListeCaisseRetraiteCompl
		{
			get
			{
				var liste = new UbiList<IFicheAEDControleCaisseRetraiteCompl>();
				var logique = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
				logique.PrendreDernierePeriodeUniquement = true;
				logique.AddNumero("S48.G55.15.001", true);
				var donnees = logique.GetDonneeLignes();

				foreach (var donneLigne in donnees)
					liste.Add(new FicheAEDControleCaisseRetraiteCompl(this, logique.GetTabDonneeValeur(logique.Numeros[0], donneLigne), logique.GetTabDonneeLibelle(logique.Numeros[0], donneLigne)));

				return liste;
			}
		}

		/// <summary>
		/// Limited to the last period. Incomplete rows are removed, and each row pairs a coded
		/// value with label with a plain value.
		/// </summary>
		public UbiList<IFicheAEDControleIndemnitesVersees> ListeIndemnitesVersees
		{
			get
			{
				var liste = new UbiList<IFicheAEDControleIndemnitesVersees>();
				var logique = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
				logique.PrendreDernierePeriodeUniquement = true;
				logique.RetireLignesIncompletes = true;
				logique.AddNumero("S40.G28.15.001", true);
				logique.AddNumero("S40.G28.15.002");
				var donnees = logique.GetDonneeLignes();

				foreach (var donneLigne in donnees)
					liste.Add(new FicheAEDControleIndemnitesVersees(this, logique.GetTabDonneeValeurEtLibelle(logique.Numeros[0], donneLigne), logique.GetTabDonneeValeur(logique.Numeros[1], donneLigne)));

				return liste;
			}
		}

		/// <summary>
		/// Not limited to the last period, so rows from every period are returned. The fifth number
		/// is registered with different flags from the others.
		/// </summary>
		public UbiList<IFicheAEDControlePrimeVersee> ListePrimesVersees
		{
			get
			{
				var liste = new UbiList<IFicheAEDControlePrimeVersee>();
				var logique = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
				logique.PrendreDernierePeriodeUniquement = false;
				logique.AddNumero("S40.G28.10.001", true);
				logique.AddNumero("S40.G28.10.002");
				logique.AddNumero("S40.G28.10.003.001");
				logique.AddNumero("S40.G28.10.003.002");
				logique.AddNumero("S40.G10.00.035", false, true);

				var donnees = logique.GetDonneeLignes();

				foreach (var donneLigne in donnees)
					liste.Add(
						new FicheAEDControlePrimeVersee(this,
							logique.GetTabDonneeValeurEtLibelle(logique.Numeros[0], donneLigne),
							logique.GetTabDonneeValeur(logique.Numeros[1], donneLigne),
							FormatDate(logique.GetTabDonneeValeur(logique.Numeros[2], donneLigne)),
							FormatDate(logique.GetTabDonneeValeur(logique.Numeros[3], donneLigne)),
							FormatDate(logique.GetTabDonneeValeur(logique.Numeros[4], donneLigne)))
						);

				return liste;
			}
		}

		/// <summary>
		/// Limited to the last period, with incomplete rows explicitly kept. The two S48.G55.05.002
		/// parts are formatted as dates.
		/// </summary>
		public UbiList<IFicheAEDControlePreavis> ListePreavis
		{
			get
			{
				var liste = new UbiList<IFicheAEDControlePreavis>();
				var logique = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
				logique.PrendreDernierePeriodeUniquement = true;
				logique.RetireLignesIncompletes = false;
				logique.AddNumero("S48.G55.05.001", true);
				logique.AddNumero("S48.G55.05.002.001");
				logique.AddNumero("S48.G55.05.002.002");
				var donnees = logique.GetDonneeLignes();

				foreach (var donneLigne in donnees)
					liste.Add(new FicheAEDControlePreavis(this, logique.GetTabDonneeValeurEtLibelle(logique.Numeros[0], donneLigne), FormatDate(logique.GetTabDonneeValeur(logique.Numeros[1], donneLigne)),
						FormatDate(logique.GetTabDonneeValeur(logique.Numeros[2], donneLigne))));

				return liste;
			}
		}

		/// <summary>
		/// Reads the same six numbers as ListeSommesVerseesRupture, but leaves out the last period,
		/// giving earlier salaries only.
		/// </summary>
		public UbiList<IFicheAEDControleSalairesPrecedents> ListeSalairesPrecedents
		{
			get
			{
				var liste = new UbiList<IFicheAEDControleSalairesPrecedents>();
				var logique = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
				logique.ExclureDernierePeriode = true;
				logique.AddNumero("S40.G01.00.001", true);
				logique.AddNumero("S40.G01.00.003");
				logique.AddNumero("S40.G10.00.035");
				logique.AddNumero("S40.G15.00.003");
				logique.AddNumero("S48.G16.05.002");
				logique.AddNumero("S48.G10.00.019");
				var donnees = logique.GetDonneeLignes();

				foreach (var donneLigne in donnees)
					liste.Add(new FicheAEDControleSalairesPrecedents(this,
						FormatDate(logique.GetTabDonneeValeur(logique.Numeros[0], donneLigne)),
						FormatDate(logique.GetTabDonneeValeur(logique.Numeros[1], donneLigne)),
						FormatDate(logique.GetTabDonneeValeur(logique.Numeros[2], donneLigne)),
						logique.GetTabDonneeValeur(logique.Numeros[3], donneLigne),
						logique.GetTabDonneeValeur(logique.Numeros[4], donneLigne),
						logique.GetTabDonneeValeur(logique.Numeros[5], donneLigne)));

				return liste;
			}
		}

		/// <summary>
		/// Same columns and item type as ListeSalairesPrecedents, but taken only from the last
		/// period.
		/// </summary>
		public UbiList<IFicheAEDControleSalairesPrecedents> ListeSommesVerseesRupture
		{
			get
			{
				var liste = new UbiList<IFicheAEDControleSalairesPrecedents>();
				var logique = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
				logique.PrendreDernierePeriodeUniquement = true;
				logique.AddNumero("S40.G01.00.001", true);
				logique.AddNumero("S40.G01.00.003");
				logique.AddNumero("S40.G10.00.035");
				logique.AddNumero("S40.G15.00.003");
				logique.AddNumero("S48.G16.05.002");
				logique.AddNumero("S48.G10.00.019");
				var donnees = logique.GetDonneeLignes();

				foreach (var donneLigne in donnees)
					liste.Add(
						new FicheAEDControleSalairesPrecedents(this,
							FormatDate(logique.GetTabDonneeValeur(logique.Numeros[0], donneLigne)),
							FormatDate(logique.GetTabDonneeValeur(logique.Numeros[1], donneLigne)),
							FormatDate(logique.GetTabDonneeValeur(logique.Numeros[2], donneLigne)),
							logique.GetTabDonneeValeur(logique.Numeros[3], donneLigne),
							logique.GetTabDonneeValeur(logique.Numeros[4], donneLigne),
							logique.GetTabDonneeValeur(logique.Numeros[5], donneLigne)));

				return liste;
			}
		}

		/// <summary>
		/// The order number and all signatory fields are always null here.
		/// </summary>
		public string NumeroOrdre => null;
		public string SignataireNom => null;
		public string SignatairePrenom => null;
		public string SignataireContact => null;
		public string SignataireQualite => null;
		public string SignataireTelephone => null;
	}
}
