/*
 * Tells whether a base group's coverage period, read from sibling items S21.G00.78.002 and
 * S21.G00.78.003, overlaps the declaration period taken from rubrique.Dsn.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	internal sealed class S21_G00_78_Helper
	{
		internal static bool EstDansPeriodeDeclaration(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
		{
            DateTime debutPeriode = rubrique.Dsn.DebutPeriode;
			DateTime finPeriode = rubrique.Dsn.FinPeriode;

			DateTime? dateDebBase = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.78.002", message, rubriquesFiltrees, action);
			DateTime? dateFinBase = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.78.003", message, rubriquesFiltrees, action);
			// If either sibling date is missing, the item is treated as inside the period.
			if (dateDebBase != null && dateFinBase != null)
			{
				DateTime dateDebDonnee = dateDebBase.Value;
				DateTime dateFinDonne = dateFinBase.Value;

				// Returns false only when the base starts after the period end or ends before the
				// period start. A base ending exactly on the period start still overlaps.
				if (dateDebDonnee.CompareTo(finPeriode) > 0 || dateFinDonne.CompareTo(debutPeriode) < 0) return false;
			}

			return true;
		}
	}
}
