/*
 * Transfers family-situation entries (ISituationFamiliale) through the TransfertObjet hooks,
 * reading them from InfosGlobalesManager. Code is the secondary key: CopieSK sets it,
 * RechercheBySK searches the target base with it, and RenameSK rewrites it on a duplicate. Apart
 * from the key, Libelle is the only field copied, and both Insert and Update are declared.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;


namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertSituationFamiliale : TransfertObjet<ISituationFamiliale>
	{
		#region constructeurs
		internal TransfertSituationFamiliale(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}
		#endregion

		#region proprietes
		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.InfosGlobalesModel.SituationFamilialeModel;
			}
		}
		protected override string LibelleClasse
		{
			get { return "Situation familiale"; }
		}

		protected override TypeActionTransfert ActionTransfert
		{
			// Both Insert and Update are set, unlike the insert-only accounting schemes.
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get { return TypeActionDoublon.Rename; }
		}

		#endregion
		#region methodes
		protected override string LibelleObjet(ISituationFamiliale objet)
		{
			return objet.Code;
		}
		protected override void Copie(ISituationFamiliale source, ISituationFamiliale destination)
		{
			destination.Libelle = source.Libelle;
		}
		protected override void CopieSK(ISituationFamiliale source, ISituationFamiliale destination)
		{
			destination.Code = source.Code;
		}
		protected override ISituationFamiliale RechercheById(ISituationFamiliale source)
		{
			return (Context.TargetMainManager.InfosGlobalesManager.GetSituationFamilialeByPK(source.InstanceId));
		}

		protected override ISituationFamiliale RechercheBySK(ISituationFamiliale source)
		{
			return (Context.TargetMainManager.InfosGlobalesManager.GetSituationFamilialeBySK(source.Code));
		}

		protected override void RenameSK(ISituationFamiliale doublon, bool sage)
		{
			// The sage flag goes straight to AddPrefixeDoublon, and Libelle is left as it was.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}
		protected override ISituationFamiliale Cree(ISituationFamiliale source)
		{
			// Nothing is set beyond what New does, unlike the pay-item transfer, which also copies
			// activation flags at creation.
			ISituationFamiliale nouveau = this.New(source);
			return (nouveau);
		}
		protected override IEnumerable<ISituationFamiliale> GetListeObjets(IPaieMainManager mainManager)
		{
			return (mainManager.InfosGlobalesManager.GetAllSituationsFamiliales());
		}
		#endregion
	}
}
