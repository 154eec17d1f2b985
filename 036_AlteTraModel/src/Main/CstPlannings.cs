using System;
using AlteTra.Model.Plannings;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstPlannings"/>.
	/// </summary>
	public class CstPlannings : CstClasse
	{
		/// <summary>
		/// Le paquet qui regroupe tous les modèles du paquetage contenant l'entité.
		/// </summary>
		protected static PlanningsManagerModel PaquetModel
		{
			// Read again on every access and not cached, so it follows whatever PaieModel.Instance
			// holds at that moment.
			get
			{
				// Any exception while reaching the model becomes a null package, and no exception
				// reaches the caller.
				try
				{
					return PaieModel.Instance.PlanningsModel;
				}
				catch
				{
					// A null here makes every derived property name in the planning classes null
					// too.
					return null;
				}
			}
		}
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstEvenement"/>.
	/// </summary>
	public sealed class CstEvenement : CstPlannings
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static EvenementModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.EvenementModel; } }

		/// <summary>
		/// Propriété DateFin.
		/// </summary>
		internal static string DateFin { get { return _entiteModel == null ? null : _entiteModel.DateFinProperty.Name; } }

		/// <summary>
		/// Propriété DateValidite.
		/// </summary>
		internal static string DateValidite { get { return _entiteModel == null ? null : _entiteModel.DateValiditeProperty.Name; } }

		/// <summary>
		/// Propriété IdNatureEvenement.
		/// </summary>
		internal static string IdNatureEvenement { get { return _entiteModel == null ? null : _entiteModel.IdNatureEvenementProperty.Name; } }


		/// <summary>
		/// Renvoie un script pour vérifier que l'événement est compris dans la période [<paramref name="dateDebut"/>, <paramref name="dateFin"/>] sur la date de fin.
		/// </summary>
		/// <param name="idNatureEvenement">Nature de l'événement.</param>
		/// <param name="dateDebut">Date de début de période.</param>
		/// <param name="dateFin">Date de fin de période.</param>
		/// <returns>Le script.</returns>
		public static string ScriptDansPeriodeDateFin(Guid idNatureEvenement, UbiDate dateDebut, UbiDate dateFin)
		{
			// The nature must match and the end date must fall in the period. Both conditions are
			// joined with Et, so each must hold.
			return ScriptEgalGuid(IdNatureEvenement, idNatureEvenement) + Et + ScriptBetweenDates(DateFin, dateDebut, dateFin);
		}

		/// <summary>
		/// Renvoie un script pour vérifier que l'événement est compris dans la période [<paramref name="dateDebut"/>, <paramref name="dateFin"/>] sur la date de validité.
		/// </summary>
		/// <param name="idNatureEvenement">Nature de l'événement.</param>
		/// <param name="dateDebut">Date de début de période.</param>
		/// <param name="dateFin">Date de fin de période.</param>
		/// <returns>Le script.</returns>
		public static string ScriptDansPeriodeDateValidite(Guid idNatureEvenement, UbiDate dateDebut, UbiDate dateFin)
		{
			// This is the same test as the one above, except it checks the validity date instead
			// of the end date.
			return ScriptEgalGuid(IdNatureEvenement, idNatureEvenement) + Et + ScriptBetweenDates(DateValidite, dateDebut, dateFin);
		}

		/// <summary>
		/// Renvoie un script pour vérifier que l'événement est compris dans la période [<paramref name="dateDebut"/>, <paramref name="dateFin"/>] sur la date de validité sans se préoccuper de la nature de l'événement.
		/// </summary>
		/// <param name="dateDebut">Date de début de période.</param>
		/// <param name="dateFin">Date de fin de période.</param>
		/// <returns>Le script.</returns>
		public static string ScriptToutesNaturesDansPeriodeDateValidite(UbiDate dateDebut, UbiDate dateFin)
		{
			// There is no nature condition, so events of every nature whose validity date falls in
			// the period match.
			return ScriptBetweenDates(DateValidite, dateDebut, dateFin);
		}
	}
}
