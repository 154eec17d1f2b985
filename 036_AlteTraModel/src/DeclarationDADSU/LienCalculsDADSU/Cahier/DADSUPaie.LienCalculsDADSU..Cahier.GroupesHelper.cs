/*
 * Gives payroll code a way to reach, from a payroll data item, the declaration it is stored in and
 * that declaration's main manager.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier
{
	internal static class GroupesHelper
	{
		internal static IDADSU GetDADSU(RubriqueDonneePaie rubrique)
		{
			return rubrique.DadsuStockee;
		}

		internal static IPaieMainManager GetMainManager(RubriqueDonneePaie rubrique)
		{
			return rubrique.DadsuStockee.MainManager;
		}
	}
}
