using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	/// <summary>
	/// Effectifs d'un bordereau par établissement : les salariés des lignes de cotisation de
	/// l'établissement, présents sur la période ou présents sur toute la période. Ils sont comptés
	/// une fois, à la construction, sur la période du bordereau (mois ou trimestre).
	/// </summary>
	internal sealed class EffectifsDeclaration
	{
		private readonly Dictionary<Guid, int> _effectifsSurPeriode = new Dictionary<Guid, int>();
		private readonly Dictionary<Guid, int> _effectifsSurTouteLaPeriode = new Dictionary<Guid, int>();

		public EffectifsDeclaration(DUCSHelper.DeclarationCotisationsDUCS cotisationsDUCS, bool trimestrielle, IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
		{
			foreach (var etablissement in cotisationsDUCS.ListeEtablissement)
			{
				// An employee on several contribution lines of the establishment counts once.
				HashSet<Guid> idsSalaries = new HashSet<Guid>();
				foreach (DUCSHelper.LigneCotisationDUCS ligne in cotisationsDUCS.GetListeCotisationsEtablissement(etablissement.InstanceId))
				{
					if (ligne.ListSalarie != null)
						foreach (Guid idSalarie in ligne.ListSalarie.Keys)
							idsSalaries.Add(idSalarie);
				}

				int surTouteLaPeriode = 0;
				foreach (Guid idSalarie in idsSalaries)
				{
					ISalariePoste salariePoste = mainManager.SalariesManager.GetSalarieByPK(idSalarie)?.SalariePoste;
					// Present over the whole period: hired by its first day and not gone before its last.
					if (salariePoste != null && salariePoste.DateEntree != null && salariePoste.DateEntree <= dateDebut
						&& (salariePoste.DateSortie == null || salariePoste.DateSortie >= dateFin))
						surTouteLaPeriode++;
				}
				_effectifsSurPeriode[etablissement.InstanceId] = idsSalaries.Count;
				_effectifsSurTouteLaPeriode[etablissement.InstanceId] = surTouteLaPeriode;
			}
		}

		public int EffectifSurPeriode(Guid idEtablissement)
		{
			return _effectifsSurPeriode.TryGetValue(idEtablissement, out int effectif) ? effectif : 0;
		}

		public int EffectifSurTouteLaPeriode(Guid idEtablissement)
		{
			return _effectifsSurTouteLaPeriode.TryGetValue(idEtablissement, out int effectif) ? effectif : 0;
		}
	}
}
