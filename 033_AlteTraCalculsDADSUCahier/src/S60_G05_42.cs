using System.Collections.Generic;
using System.Xml;
using System;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	#region S60.G05.42

	[Serializable]
  public class S60_G05_42 : SxxGroupe
  {
		public S60_G05_42(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }

		/// <summary>
		/// Condition de départ
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
      // Only evaluated for control and sending. Every other action treats the block as not
      // required.
      if (action != Action.Controle && action != Action.Envoi)
        return false;

			// Fonctionnement de ce bloc :
			// - Si le montant S60.G05.42.002.001 est absent, on ignore le bloc
			// - S'il est non nul, on ajoute le bloc
			// - S'il est nul, rechercher la période d'inactivité concernée,
			//   puis les périodes d'activité couvrant cette période d'inactivité
			// - Pour chaque période d'activité, rechercher s'il existe une affiliation à l'Ircantec
			//		- si oui, on ajoute le bloc
			//		- si non, on ignore le bloc
			string rubriqueS6005 = rubrique.FindValeurDonneeDescendant_AsString("S60.G05.42.002.001", message, rubriquesFiltrees, action);

      decimal? montant = DADSUDecimalHelper.StringToNullableDecimal(rubriqueS6005);
      // An absent or non-numeric amount means the block is ignored.
      if (!montant.HasValue)
      {
        return false;
      }

			if ((montant != 0))
				return true;

			// With a zero amount, the block is kept only if an activity period covering the
			// inactivity period is affiliated with Ircantec. The first affiliated period found is
			// enough, and with no inactivity period the block is dropped.
			bool bPresenceIrlande = false;
			FSalariePeriodeInactivite entPeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
			if (entPeriodeInactivite != null)
			{
				// On cherche les periodes d'activites couvrant la période d'inactivité
				List<FSalariePeriodeActivite> lsPeriodeActivites = entPeriodeInactivite.FindActivitesCouvrant();
				foreach (FSalariePeriodeActivite salPeriodeActivite in lsPeriodeActivites)
				{
					// On vérifie si il y a une affiliation à l'Ircantec pour la période d'activité
					if (salPeriodeActivite.EstIrcantec(message, rubriquesFiltrees, action))
					{
						bPresenceIrlande = true;
						break;
					}

				} // Fin activites

			} // Fin inactivité

			return bPresenceIrlande;
    }
	}

	#endregion
}
