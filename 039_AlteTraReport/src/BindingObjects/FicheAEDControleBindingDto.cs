using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe FicheAEDControleBindingDto.
	/// </summary>
	[UbiDataBindingFactoryName("IFicheAEDControle")]
	public class FicheAEDControleBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="iFicheAEDControle">iFicheAEDControle</param>
		public FicheAEDControleBindingDto(IFicheAEDControle iFicheAEDControle)
			: base((PaieSerializableObject)iFicheAEDControle)
		{
		}

		/// <summary>
		/// A direct cast, unlike the "as" casts in the binding objects. A ModelDto of another type
		/// throws InvalidCastException, while a null ModelDto gives null and the getters fall back
		/// to their defaults.
		/// </summary>
		private IFicheAEDControle _ficheAEDControle
		{
			get { return (IFicheAEDControle)ModelDto; }
		}

		/// <summary>
		/// Raison sociale employeur
		/// </summary>
		public string EmployeurRaisonSociale
		{
			// Every string getter in this class returns string.Empty when no attestation is
			// attached. All fields, dates and amounts included, are exposed as preformatted
			// strings, so the report prints them without formatting of its own.
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmployeurRaisonSociale; }
		}

		/// <summary>
		/// Nom de naissance du salarié
		/// </summary>
		public string SalarieNomNaissance
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieNomNaissance; }
		}

		/// <summary>
		/// Prénom du salarié
		/// </summary>
		public string SalariePrenom
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalariePrenom; }
		}

		/// <summary>
		/// Adresse du salarié
		/// </summary>
		public string SalarieAdresse
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieAdresse; }
		}

		/// <summary>
		/// Adresse complement du salarié
		/// </summary>
		public string SalarieAdresseComplement
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieAdresseComplement; }
		}

		/// <summary>
		/// Code postal adresse du salarié
		/// </summary>
		public string SalarieAdresseCodePostal
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieAdresseCodePostal; }
		}

		/// <summary>
		/// Date de naissance du salarié
		/// </summary>
		public string SalarieDateNaissance
		{
			// A string, not a date: the value is shown as the attestation formatted it.
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieDateNaissance; }
		}

		/// <summary>
		/// Nom usage du salarié
		/// </summary>
		public string SalarieNomUsage
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieNomUsage; }
		}

		/// <summary>
		/// Civilité du salarié
		/// </summary>
		public string SalarieCivilite
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieCivilite; }
		}

		/// <summary>
		/// Adresse de l'employeur
		/// </summary>
		public string EmployeurAdresse
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmployeurAdresse; }
		}

		/// <summary>
		/// Complément adresse de l'employeur
		/// </summary>
		public string EmployeurAdresseComplement
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmployeurAdresseComplement; }
		}

		/// <summary>
		/// Statut cadre salarié.
		/// </summary>
		public string SalarieStatutCadreOuAssimile
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieStatutCadreOuAssimile; }
		}

		/// <summary>
		/// CodePostal de l'employeur
		/// </summary>
		public string EmployeurCodePostal
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmployeurCodePostal; }
		}

		/// <summary>
		/// Siret de l'établissement employeur
		/// </summary>
		public string EmployeurSiret
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmployeurSiret; }
		}

		/// <summary>
		/// Date de début de la période d'emploi.
		/// </summary>
		public string EmploiDureeDebut
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiDureeDebut; }
		}

		/// <summary>
		/// Dernier emploi tenu.
		/// </summary>
		public string EmploiDernierEmploi
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiDernierEmploi; }
		}

		/// <summary>
		/// Dernier lieu de travail connu
		/// </summary>
		public string EmploiDernierLieu
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiDernierLieu; }
		}

		/// <summary>
		/// Date de la notification de rupture du contrat
		/// </summary>
		public string EmploiDateNotificationRuptureContrat
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiDateNotificationRuptureContrat; }
		}

		/// <summary>
		/// Ville de l'employeur
		/// </summary>
		public string EmployeurVille
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmployeurVille; }
		}

		/// <summary>
		/// Régime spécial secu de l'employeur.
		/// </summary>
		public string EmploiRegimeSpecialSecu
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiRegimeSpecialSecu; }
		}

		/// <summary>
		/// Régime alsace de l'employeur.
		/// </summary>
		public string EmploiRegimeAlsace
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiRegimeAlsace; }
		}

		/// <summary>
		/// Unité de temps de travail.
		/// </summary>
		public string EmploiUniteTempsTravail
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiUniteTempsTravail; }
		}

		/// <summary>
		/// Durée de travail dans l'établissement
		/// </summary>
		public string EmploiDureeTravailEtablissement
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiDureeTravailEtablissement; }
		}

		/// <summary>
		/// Durée du travail du salarié
		/// </summary>
		public string EmploiDureeTravailSalarie
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiDureeTravailSalarie; }
		}

		/// <summary>
		/// Nature du contrat de travail.
		/// </summary>
		public string EmploiNatureContratTravail
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiNatureContratTravail; }
		}

		/// <summary>
		/// Nature spécifique du contrat de travail.
		/// </summary>
		public string EmploiNatureSpecifiqueContratTravail
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiNatureSpecifiqueContratTravail; }
		}

		/// <summary>
		/// Statut particulier du salarié.
		/// </summary>
		public string EmploiStatutParticulierSalarie
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiStatutParticulierSalarie; }
		}

		/// <summary>
		/// Motif de la rupture du contrat.
		/// </summary>
		public string MotifRuptureContrat
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.MotifRuptureContrat; }
		}

		/// <summary>
		/// Niveau de qualification du salarié.
		/// </summary>
		public string SalarieNiveauQualification
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieNiveauQualification; }
		}

		/// <summary>
		/// Salaires précédant le dernier jour travaillé
		/// </summary>
		public string SalairesPrecedentsDernierJourTravaille
		{
			// Already a display string. The detailed amounts are in ListeSalairesPrecedents below.
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalairesPrecedentsDernierJourTravaille; }
		}

		/// <summary>
		/// Sommes versées au titre des jours de congés restants
		/// </summary>
		public string SommesVerseesJoursCongesRestants
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SommesVerseesJoursCongesRestants; }
		}

		/// <summary>
		/// Code APE de l'entreprise (Code Naf)
		/// </summary>
		public string EmployeurAPENAF
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmployeurAPENAF; }
		}

		/// <summary>
		/// Numéro d'Inscription au Répertoire de l'intéressé
		/// </summary>
		public string SalarieNIR
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieNIR; }
		}

		/// <summary>
		/// Date de fin de la période d'emploi.
		/// </summary>
		public string EmploiDureeFin
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.EmploiDureeFin; }
		}

		/// <summary>
		/// Ville de l'adresse du salarié
		/// </summary>
		public string SalarieAdresseVille
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieAdresseVille; }
		}

		/// <summary>
		/// Lien parenté du salarié vis à vis de l'employeur.
		/// </summary>
		public string SalarieLienParente
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SalarieLienParente; }
		}

		/// <summary>
		/// Montant de l'indemnité transactionnelle éventuelle versée à l'intéressé
		/// </summary>
		public string SommesVerseesIndemniteTransac
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SommesVerseesIndemniteTransac; }
		}

		/// <summary>
		/// Numéro de caisse
		/// </summary>
		public string SommesVerseesNumeroCaisse
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SommesVerseesNumeroCaisse; }
		}

		/// <summary>
		/// Nature des sommes versées.
		/// </summary>
		public string SommesVerseesNature
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SommesVerseesNature; }
		}
	
		/// <summary>
		/// Numéro d'ordre
		/// </summary>
		public string NumeroOrdre
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.NumeroOrdre; }
		}

		/// <summary>
		/// Nom du signataire 
		/// </summary>
		public string SignataireNom
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SignataireNom; }
		}

		/// <summary>
		/// Prénom du signataire
		/// </summary>
		public string SignatairePrenom
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SignatairePrenom; }
		}

		/// <summary>
		/// Personne à contacter
		/// </summary>
		public string SignataireContact
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SignataireContact; }
		}

		/// <summary>
		/// Qualité du signataire
		/// </summary>
		public string SignataireQualite
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SignataireQualite; }
		}

		/// <summary>
		/// Téléphone du signataire
		/// </summary>
		public string SignataireTelephone
		{
			get { return _ficheAEDControle == null ? string.Empty : _ficheAEDControle.SignataireTelephone; }
		}

		/// <summary>
		/// Liste des caisses retraites complémentaires
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IFicheAEDControleCaisseRetraiteCompl> ListeCaisseRetraiteCompl
		{
			// Unlike the string getters, the list getters return null, not an empty list, when no
			// attestation is attached. Report code iterating them must handle null.
			get { return _ficheAEDControle == null ? null : _ficheAEDControle.ListeCaisseRetraiteCompl; }
		}

		/// <summary>
		/// Liste des indemnités versées
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IFicheAEDControleIndemnitesVersees> ListeIndemnitesVersees
		{
			get { return _ficheAEDControle == null ? null : _ficheAEDControle.ListeIndemnitesVersees; }
		}

		/// <summary>
		/// Liste des primes versées
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IFicheAEDControlePrimeVersee> ListePrimesVersees
		{
			get { return _ficheAEDControle == null ? null : _ficheAEDControle.ListePrimesVersees; }
		}

		/// <summary>
		/// Liste des préavis
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IFicheAEDControlePreavis> ListePreavis
		{
			get { return _ficheAEDControle == null ? null : _ficheAEDControle.ListePreavis; }
		}

		/// <summary>
		/// Liste des salaires précédents
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IFicheAEDControleSalairesPrecedents> ListeSalairesPrecedents
		{
			get { return _ficheAEDControle == null ? null : _ficheAEDControle.ListeSalairesPrecedents; }
		}

		/// <summary>
		/// Liste des sommes versées à la rupture
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IFicheAEDControleSalairesPrecedents> ListeSommesVerseesRupture
		{
			// Typed with the same item interface as ListeSalairesPrecedents, so one sub-report
			// layout can render both lists.
			get { return _ficheAEDControle == null ? null : _ficheAEDControle.ListeSommesVerseesRupture; }
		}
	}
}
