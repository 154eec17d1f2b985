using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Classe des Constantes de l'entit√© SalariePosteParametresHistorique.
	/// </summary>
	public sealed class CstSalariePosteParametresHistorique : CstSalaries
	{
		#region Propri√©t√©s Statiques

		/// <summary>
		/// Retourne l'objet <see cref="SalariePosteParametresHistoriqueModel"/> ou null.
		/// </summary>
		internal static SalariePosteParametresHistoriqueModel EntiteModel => PaquetModel?.SalariePosteParametresHistoriqueModel;

		/// <summary>
		/// Retourne le nom de l'Instance dans la base.
		/// </summary>
		public static string InstanceName => EntiteModel?.Name;

		/// <summary>
		/// Retourne le nom de la propri√©t√© IdObjetPaie.
		/// </summary>
		public static string IdObjetPaie => EntiteModel?.IdObjetPaieProperty.Name;

		/// <summary>
		/// Retourne le nom de la propri√©t√© DateFinValidite.
		/// </summary>
		public static string DateFinValidite => EntiteModel?.DateFinValiditeProperty.Name;
		
		/// <summary>
		/// Retourne le nom de la propri√©t√© NomPropriete.
		/// </summary>
		public static string NomPropriete => EntiteModel?.NomProprieteProperty.Name;
		#endregion // Propri√©t√©s Statiques

		#region M√©thodes Statiques

		/// <summary>
		/// Retourne le script √©quivalent √† 'NomPropriete="pNomPropriete"'.
		/// </summary>
		public static string ScriptEgalNomPropriete(string nomPropriete)
		{
			// Builds a filter that matches only on the stored field name. If the model is not
			// loaded, NomPropriete is null and that null is passed to ScriptEgalString as the
			// column name.
			return ScriptEgalString(NomPropriete, nomPropriete);
		}

		/// <summary>
		/// Retourne le script entre la période passée en paramètre.
		/// </summary>
		public static string ScriptEgalNomProprieteDansPeriode(string nomPropriete, UbiDate periodeDebut, UbiDate periodeFin)
		{
			// Joins the field-name match to the validity-end range with Et, so a record must meet
			// both conditions. Only DateFinValidite is tested against the period, so the start of
			// validity plays no part in the match.
			return ScriptConcatene(ScriptEgalNomPropriete(nomPropriete), Et, ScriptBetweenDates(DateFinValidite, periodeDebut, periodeFin));
		}
		#endregion // Méthodes Statiques
	}
}
