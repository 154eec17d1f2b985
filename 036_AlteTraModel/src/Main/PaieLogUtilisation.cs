using System;
using System.Diagnostics;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Journal d'utilisation d'une fonction : une ligne à son début et une ligne, avec la durée, à sa fin.
	/// </summary>
	public class PaieLogUtilisation : PaieLog, IDisposable
	{
		internal const string Tabulation = "\t";

		private readonly string _fonction;
		private readonly string _origine;
		private readonly Stopwatch _duree = Stopwatch.StartNew();

		public PaieLogUtilisation(string fonction, string origine)
		{
			_fonction = fonction;
			_origine = origine;
			UbiLog.DataLog(nameof(PaieLogUtilisation), fonction + Tabulation + origine);
		}

		/// <summary>
		/// Same journal for a function run on a company file, with its detail (for example the
		/// export format) after the function name.
		/// </summary>
		public PaieLogUtilisation(UbiMainManager mainManager, object objet, string utilisateur, string fonction, string detail, string origine = null)
			: this(string.IsNullOrEmpty(detail) ? fonction : fonction + Tabulation + detail, origine)
		{
		}

		private string _donneesAction;

		/// <summary>
		/// Données complémentaires de l'action (par exemple le nombre de bulletins), écrites avec la ligne de fin.
		/// </summary>
		public void SetAdditionnalDataAction(string donnees)
		{
			_donneesAction = donnees;
		}

		public void Dispose()
		{
			UbiLog.DataLog(nameof(PaieLogUtilisation), _fonction + Tabulation + _origine + Tabulation + _duree.ElapsedMilliseconds + " ms" + (_donneesAction == null ? "" : Tabulation + _donneesAction));
		}
	}
}
