using System;
using AlteTra.CalculsDADSU.Main;
using Sage.Common.Tools.Configuration;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Versions de l'application : celle de la dll AlteTra.Model (version DS), celle du modèle de
	/// données et celle des conditions d'utilisation.
	/// </summary>
	public static class PaieVersion
	{
		public static Version GetVersionDllAlteTraModel()
		{
			return typeof(PaieVersion).Assembly.GetName().Version;
		}

		public static string CurrentVersionDS
		{
			get { return GetVersionDllAlteTraModel().ToString(); }
		}

		public static string CurrentVersionDSPourAffichage
		{
			get { return GetVersionDllAlteTraModel().ToString(3); }
		}

		public static string CurrentVersionDSCourteAsString
		{
			get { return GetVersionDllAlteTraModel().ToString(2); }
		}

		public static string CurrentVersionCourteAsString
		{
			get { return CurrentVersionDSCourteAsString; }
		}

		/// <summary>
		/// Version du méta-modèle de la base dossier.
		/// </summary>
		public static int CurrentVelnefenVersion
		{
			get { return PaieModel.Instance.VelnefenMetaModelVersion; }
		}

		/// <summary>
		/// Version des conditions d'utilisation à faire accepter ; vide : aucune.
		/// </summary>
		public static string CguVersion
		{
			get { return SctConfiguration.GetStringValue("Paie.CguVersion", null); }
		}

		/// <summary>
		/// Fixe l'année DADS-U traitée par le serveur.
		/// </summary>
		public static void SetPaieSettings(int anneeDADSU)
		{
			DADSUVersion.AnneeDADSU = anneeDADSU;
		}
	}
}
