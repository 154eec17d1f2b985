/*
 * Holds the printable data of one pay slip. It covers employer and employee identity, period and
 * payment dates, monthly and annual totals, leave balances, header texts, comment lines, a logo
 * and a list of body lines. Unlike the PaieObject classes, its values sit in plain auto-properties
 * and one list, with no model descriptors behind them. The only shown way to create it is the
 * static FACTORY. CreateObject builds an empty instance and passes it to
 * bulletin.InitialiseEdition before returning it, so callers receive an edition that has already
 * gone through that call.
 */
using System;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Paiements;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
	/// <summary>
	/// Données imprimées d'un bulletin (en-tête, cumuls, congés et lignes du corps), remplies par le bulletin.
	/// </summary>
	[Serializable]
	public class EditionBulletin : AlteTra.Model.Main.PaieSerializableObject, IEditionBulletin
	{
		/// <summary>
		/// the factory instance of EditionBulletin
		/// </summary>
		public static readonly Factory FACTORY = new Factory();

		/// <summary>
		/// the factory of EditionBulletin
		/// </summary>
		public sealed class Factory : AlteTra.Model.Bulletins.EditionBulletinModel
		{
			/// <summary>
			/// Gives the base model the interface name and the concrete type. The parameterless
			/// constructor is what lets the static FACTORY field build the shared instance.
			/// </summary>
			public Factory() : base("IEditionBulletin", typeof(EditionBulletin)) { }

			/// <summary>
			/// L'édition est créée vide puis remplie par le bulletin.
			/// </summary>
			public override IEditionBulletin CreateObject(object parent, UbiMainManager mainManager, IBulletin bulletin, object dummy)
			{
				// The parent and main manager go to the base constructor. No value is written yet,
				// so every string is null and every number zero until InitialiseEdition runs.
				EditionBulletin edition = new EditionBulletin(parent, mainManager);
				// Must run before the return, so the caller only sees the object after the
				// bulletin has written into it. A null bulletin throws here after the edition has
				// been built, and the caller receives nothing.
				bulletin.InitialiseEdition(edition);
				return edition;
			}
		}

		/// <summary>
		/// Private, so FACTORY.CreateObject is the only shown way to get an instance. The shared
		/// FACTORY is passed as the model.
		/// </summary>
		private EditionBulletin(object parent, UbiMainManager mainManager) : base(FACTORY, parent, mainManager)
		{
		}

		/// <summary>
		/// Created with the object and readonly, so Corps never returns null and the list cannot be
		/// swapped for another. Lines are added to this list rather than replacing it.
		/// </summary>
		private readonly UbiList<IEditionBulletinLigne> _corps = new UbiList<IEditionBulletinLigne>();
		public UbiList<IEditionBulletinLigne> Corps
		{
			get { return _corps; }
		}

		/// <summary>
		/// Plain auto-properties with no validation or change tracking, so whatever the bulletin
		/// writes is kept as written. A value that is never set keeps its type default: null, zero,
		/// or the enum's zero value.
		/// </summary>
		public string SalarieCode { get; set; }
		public string SalarieNom { get; set; }
		public string SalariePrenom { get; set; }
		public decimal NetAPayer { get; set; }
		public string SalarieNoSS { get; set; }
		public string EtablissementAdresse { get; set; }
		public string EtablissementComplement { get; set; }
		public string EtablissementCodePostal { get; set; }
		public string EtablissementBureauDistributeur { get; set; }
		public string EtablissementVille { get; set; }
		public string EtablissementSIRET { get; set; }
		public string EtablissementCodeAPE { get; set; }
		public string SalarieConventionCollective { get; set; }
		public string SalarieEmploi { get; set; }
		public string SalarieNiveau { get; set; }
		public decimal SalarieHoraire { get; set; }
		public decimal Brut { get; set; }
		public decimal Cotisal { get; set; }
		public decimal Cotipat { get; set; }
		public decimal Avantur { get; set; }
		public decimal Netimpo { get; set; }
		public decimal Totalhtrav { get; set; }
		public decimal Totalhs { get; set; }
		public UbiDate PeriodeDebut { get; set; }
		public UbiDate PeriodeFin { get; set; }
		public UbiDate DatePaiement { get; set; }
		public string EtablissementRaisonSociale { get; set; }
		public CiviliteEnum SalarieCivilite { get; set; }
		public string SalarieAdresse { get; set; }
		public string SalarieComplement { get; set; }
		public string SalarieCodePostal { get; set; }
		public string SalarieBureauDistributeur { get; set; }
		public string SalarieVille { get; set; }
		/// <summary>
		/// Annual counterparts of Brut, Cotisal, Cotipat and the other totals above. They are
		/// stored separately, and nothing here derives one from the other.
		/// </summary>
		public decimal BrutAnnuel { get; set; }
		public decimal CotisalAnnuel { get; set; }
		public decimal CotipatAnnuel { get; set; }
		public decimal AvanturAnnuel { get; set; }
		public decimal NetimpoAnnuel { get; set; }
		public decimal TotalhtravAnnuel { get; set; }
		public decimal TotalhsAnnuel { get; set; }
		public System.Guid IdBulletin { get; set; }
		public string SalarieNumeroRue { get; set; }
		public string EtablissementNumeroRue { get; set; }
		public BisTerEnum SalarieBisTer { get; set; }
		public BisTerEnum EtablissementBisTer { get; set; }
		public ModePaiementEnum SalarieModePaiement { get; set; }
		public UbiDate SalarieDateAnciennete { get; set; }
		/// <summary>
		/// Each leave figure, for both the previous and the current year, is an independent value.
		/// The Reste values are not computed from Acquis and Pris in this class.
		/// </summary>
		public decimal CPAcquisAnneePrecedente { get; set; }
		public decimal CPPrisAnneePrecedente { get; set; }
		public decimal CPResteAnneePrecedente { get; set; }
		public decimal CPAcquisAnneeEnCours { get; set; }
		public decimal CPPrisAnneeEnCours { get; set; }
		public decimal CPResteAnneeEnCours { get; set; }
		public string CommentaireBulletin1 { get; set; }
		public string CommentaireBulletin2 { get; set; }
		public string CommentaireBulletin3 { get; set; }
		public string CommentaireBulletin4 { get; set; }
		public UbiDate SalarieDateSortie { get; set; }
		public decimal RTTAcquis { get; set; }
		public decimal RTTPris { get; set; }
		public decimal RTTReste { get; set; }
		public string SalarieCoefficient { get; set; }
		public string SalarieIndice { get; set; }
		public string EtablissementNoURSSAF { get; set; }
		public string SalarieNumeroVoie { get; set; }
		public string EtablissementNumeroVoie { get; set; }
		public FormatCongesBulletinEnum FormatEditionConges { get; set; }
		/// <summary>
		/// Eight header texts followed by eight header values, all stored independently. The class
		/// does not check that a value has a matching text.
		/// </summary>
		public string EnteteBulletin1 { get; set; }
		public string EnteteBulletin2 { get; set; }
		public string EnteteBulletin3 { get; set; }
		public string EnteteBulletin4 { get; set; }
		public string EnteteBulletin5 { get; set; }
		public string EnteteBulletin6 { get; set; }
		public string EnteteBulletin7 { get; set; }
		public string EnteteBulletin8 { get; set; }
		public string EnteteBulletinValeur1 { get; set; }
		public string EnteteBulletinValeur2 { get; set; }
		public string EnteteBulletinValeur3 { get; set; }
		public string EnteteBulletinValeur4 { get; set; }
		public string EnteteBulletinValeur5 { get; set; }
		public string EnteteBulletinValeur6 { get; set; }
		public string EnteteBulletinValeur7 { get; set; }
		public string EnteteBulletinValeur8 { get; set; }
		public decimal RCAcquis { get; set; }
		public decimal RCPris { get; set; }
		public decimal RCReste { get; set; }
		public decimal TotalAllegement { get; set; }
		public decimal TotalVersement { get; set; }
		public UbiDate RappelDebut { get; set; }
		public UbiDate RappelFin { get; set; }
		public decimal CumulPas { get; set; }
		public decimal CongesAnterieursAcquis { get; set; }
		public decimal CongesAnterieursPris { get; set; }
		public decimal CongesAnterieursReste { get; set; }
		public bool LigneCongesAnterieursVisible { get; set; }
		/// <summary>
		/// Raw image bytes, null when none was set. The two padding values that follow are kept as
		/// strings and not parsed here.
		/// </summary>
		public byte[] Logo { get; set; }
		public string PaddingLeftLogo { get; set; }
		public string PaddingTopLogo { get; set; }
	}
}
