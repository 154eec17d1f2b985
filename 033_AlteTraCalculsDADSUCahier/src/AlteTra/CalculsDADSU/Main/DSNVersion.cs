using System;

namespace AlteTra.CalculsDADSU.Main
{
	namespace DSN
	{
		public static class DSNVersion
		{
			public const string CurrentVersionAsString = "1.01.0000";
			public static readonly Version CurrentVersion = new Version(CurrentVersionAsString);
			public const string CurrentCommentaire = "Dll d'éclatement DSN PHASE1V1.";
			public const string CurrentVersionForAssemblyInfo = "1.01.0000.*";
			/// <summary>Sixième norme DSN (la première, Norme01, est PHASE1V1).</summary>
			public const VersionDSN_Cahier Norme06 = VersionDSN_Cahier.P20V01;

			/// <summary>
			/// These dates are public static fields, not constants, so SetDateFinCT changes the
			/// result of NormeDSNDefaut for every caller in the process.
			/// </summary>
			public static DateTime DateDebutPAS = new DateTime(2019, 1, 1);
			public static DateTime DateFinCTEnCoursDefaut = new DateTime(2026, 1, 31);
			public static DateTime DateFinCTEnCours = DateFinCTEnCoursDefaut;
			public static void SetDateFinCT(DateTime dateFinCT)
			{
				DateFinCTEnCours = dateFinCT;
			}

			/// <summary>
			/// Version du cahier à utiliser si pas de version dans PCS_CONFIG et pas de version souhaitée
			/// </summary>
			public static VersionDSN_Cahier NormePASRAUDefaut
			{
				get
				{
					return VersionDSN_Cahier.P21V01;
				}
			}

			/// <summary>
			/// The switch happens the day after DateFinCTEnCours: on that date itself P25V01 is
			/// still returned, and from the next day P26V01.
			/// </summary>
			public static VersionDSN_Cahier NormeDSNDefaut
			{
				get
				{
					// Compares against the local machine date with the time stripped, so the
					// edition chosen depends on the clock of the computer running it.
					if (DateTime.Now.Date > DateFinCTEnCours)
					{
						return VersionDSN_Cahier.P26V01;
					}
					return VersionDSN_Cahier.P25V01;
				}
			}

			/// <summary>
			/// Détermine la version à utiliser en fonction :
			/// - de la version lue dans le fichier
			/// - de la version souhaitée par l'utilisateur via la ribbonbar
			/// - de la version par défaut à utiliser
			/// </summary>
			/// <param name="versionParametree">Version lue dans le fichier</param>
			/// <param name="versionSouhaitee">Version souhaitée par l'utilisateur via la ribbonbar</param>
			/// <param name="versionDefaut">Version par défaut à utiliser</param>
			/// <returns>La version de cahier utilisable, jamais null</returns>
			public static VersionDSN_Cahier GetVersionCahier(VersionDSN_Cahier? versionParametree,
				VersionDSN_Cahier? versionSouhaitee,
				VersionDSN_Cahier versionDefaut)
			{
				// Pas de surcharge de la version du fichier car les normes sont fichées au contrat
				if (versionParametree != null) return (VersionDSN_Cahier)versionParametree;

				// The version read from the file always wins, then the user's choice, then the
				// default.
				if (versionSouhaitee != null)
				{
					return (VersionDSN_Cahier)versionSouhaitee;
				}
				return versionDefaut;
			}
		}
	}
}
