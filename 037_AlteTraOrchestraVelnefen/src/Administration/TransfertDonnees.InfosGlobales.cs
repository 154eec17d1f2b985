/*
 * Transfers family situations (ISituationFamiliale) by filling in the TransfertObjet<T> hooks:
 * GetListeObjets reads every situation from the given manager's InfosGlobalesManager, Cree builds
 * each new object through New, both insert and update are allowed, and a duplicate is handled by
 * renaming it rather than deleting it.
 */
namespace AlteTra.Orchestra.Velnefen.Administration
{
	#region Using Directives

	using System.Collections.Generic;

	using AlteTra.Model.InfosGlobales;
	using AlteTra.Model.Main;
	using AlteTra.Model.PlanPaie;

	#endregion Using Directives

	internal static partial class TransfertDonnees
	{
		#region TransfertSituationFamiliale

		private partial class TransfertSituationFamiliale : TransfertObjet<ISituationFamiliale>
		{
			#region TransfertObjet<ISituationFamiliale> Membres

			/// <summary>
			/// Builds the destination object from the source through the shared New helper and
			/// returns it unchanged.
			/// </summary>
			protected override ISituationFamiliale Cree(ISituationFamiliale source)
			{
				ISituationFamiliale cree = this.New(source);
				return cree;
			}

			protected override TypeActionTransfert ActionTransfert
			{
				get { return TransfertDonnees.TypeActionTransfert.Insert | TypeActionTransfert.Update; }
			}

			protected override TypeActionDoublon ActionDoublon
			{
				get { return TransfertDonnees.TypeActionDoublon.Rename; }
			}

			#endregion TransfertObjet<ISituationFamiliale> Membres

			protected override IEnumerable<ISituationFamiliale> GetListeObjets(IPaieMainManager mainManager)
			{
				return mainManager.InfosGlobalesManager.GetAllSituationsFamiliales();
			}
		}

		#endregion TransfertSituationFamiliale
	}
}
