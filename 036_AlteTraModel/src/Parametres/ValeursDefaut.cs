/*
 * Holds one process-wide set of default values, read from ValeursDefaut.xml on first use of the
 * class. The private constructor passes its six section objects to
 * LectureParametresHelper.LoadResources. That method matches each child element of the XML root to
 * a section by class name, and each grandchild element to a property by name, converting the text
 * to bool, int, decimal, enum or string. Elements with empty text leave the property at its type
 * default.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Paiements;
using AlteTra.Model.PlanPaie;
using System;

namespace AlteTra.Model.Parametres
{
	public class ValeursDefaut
	{
		private ValeursDefaut()
		{
			// Field initializers have already run, so all six sections exist here; the array order
			// does not matter, because a section is picked by its type name, such as
			// SocieteDefaut.
			LectureParametresHelper.LoadResources(
				new object[] { Orchestra, Societe, Adresse, Banque, Categorie, Salarie }, "ValeursDefaut.xml");
		}

		/// <summary>
		/// Created during type initialization, so a missing file or a value that cannot be
		/// converted surfaces as a TypeInitializationException on first access.
		/// </summary>
		public static readonly ValeursDefaut Instance = new ValeursDefaut();

		public OrchestraDefaut Orchestra = new OrchestraDefaut();
		public SocieteDefaut Societe = new SocieteDefaut();
		public AdresseDefaut Adresse = new AdresseDefaut();
		public BanqueDefaut Banque = new BanqueDefaut();
		public CategorieDefaut Categorie = new CategorieDefaut();
		public SalarieDefaut Salarie = new SalarieDefaut();

		// Orchestra
		public class OrchestraDefaut
		{
			/// <summary>
			/// Int values go through Convert.ToInt32, so text that is not numeric throws while
			/// loading.
			/// </summary>
			public int NbBulletinsBoite { get; internal set; }
			public int NbBulletinsBoiteEpuisee { get; internal set; }
			public int NbJoursAvantEcheanceAnnuelle { get; internal set; }
			public int DelaiBlocageEcheanceMensuel { get; internal set; }
			public int DelaiBlocageEcheanceAnnuel { get; internal set; }
			public int DelaiBlocageEcheanceEssai { get; internal set; }
			public int JourFacturationEbat { get; internal set; }
		}

		// Societe
		public class SocieteDefaut
		{
			public bool CalculDecalageDesactive { get; internal set; }
			public ModePaiementEnum ModePaiement { get; internal set; }
			public PeriodiciteMensuelleEnum PaiementPeriodicite { get; internal set; }
			public int PaiementJours { get; internal set; }
			public MoisEnum MoisConges { get; internal set; }
			public MoisEnum MoisCongesBTP { get; internal set; }
			public CalculCongesPayesEnum CalculCongesPayes { get; internal set; }
			public JourOuvertEnum TravailLundi { get; internal set; }
			public JourOuvertEnum TravailMardi { get; internal set; }
			public JourOuvertEnum TravailMercredi { get; internal set; }
			public JourOuvertEnum TravailJeudi { get; internal set; }
			public JourOuvertEnum TravailVendredi { get; internal set; }
			public JourOuvertEnum TravailSamedi { get; internal set; }
			public JourOuvertEnum TravailDimanche { get; internal set; }
			/// <summary>
			/// Read with Convert.ToDecimal, which follows the current culture's decimal separator.
			/// </summary>
			public decimal NbHeuresTravailleesJour { get; internal set; }
			public int ValeurForfaitAnnuelPourJours { get; internal set; }
			public int ValeurForfaitAnnuelPourHeures { get; internal set; }
			public int DecimalesBase { get; internal set; }
			public int DecimalesMontant { get; internal set; }
			public int DecimalesTaux { get; internal set; }
			public int DecimalesVariable { get; internal set; }

			public bool PaiementDernierBulletin { get; internal set; }
		}

		// Adresse
		public class AdresseDefaut
		{
			public string CodePays { get; internal set; }

			/// <summary>
			/// Resolves CodePays through the country lookup; it returns null when the code is empty
			/// or no country matches, and otherwise returns that country's InstanceId.
			/// </summary>
			public Guid? GetIdPays(IPaieMainManager mainManager)
			{
				if (!string.IsNullOrEmpty(CodePays))
				{
					var pays = mainManager.InfosGlobalesManager.GetPaysBySK(CodePays);
					if (pays != null)
					{
						return pays.InstanceId;
					}
				}

				return null;
			}
		}

		// Banque
		public class BanqueDefaut
		{
			public string CodePays { get; internal set; }

			public Guid? GetIdPays(IPaieMainManager mainManager)
			{
				if (!string.IsNullOrEmpty(CodePays))
				{
					var pays = mainManager.InfosGlobalesManager.GetPaysBySK(CodePays);
					if (pays != null)
					{
						return pays.InstanceId;
					}
				}

				return null;
			}
		}

		// Categorie
		public class CategorieDefaut
		{
			/// <summary>
			/// Enum values are parsed through the enum domain's ParseValue, not Enum.Parse.
			/// </summary>
			public TypeStatutConventionnelEnum Type { get; internal set; }
		}

		// Salarié
		public class SalarieDefaut
		{
			public string CodePays { get; internal set; }

			public Guid? GetIdPays(IPaieMainManager mainManager)
			{
				if (!string.IsNullOrEmpty(CodePays))
				{
					var pays = mainManager.InfosGlobalesManager.GetPaysBySK(CodePays);
					if (pays != null)
					{
						return pays.InstanceId;
					}
				}

				return null;
			}
		}
	}
}
