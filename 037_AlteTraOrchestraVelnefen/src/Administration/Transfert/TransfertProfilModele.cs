/*
 * Transfer rules for model profiles, matched by id or by Code. They are created and updated but
 * not deleted by this class. Copie carries ConditionAffectation and Libelle, and a clashing target
 * gets a new code from TransfertDonnees.ChangeValeurDoublon.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Classe de transfert des profils modèles
	/// </summary>
	sealed class TransfertProfilModele : TransfertObjet<IProfilModele>
	{
		internal TransfertProfilModele (TransfertContext transfertContext) : base(transfertContext)
		{
		}

        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.PlanPaieModel.ProfilModeleModel;
            }
        }

        protected override string LibelleClasse
        {
            get
            {
                return "Profil modèle";
            }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get
            {
                // Without Delete, profiles absent from the source stay in the target.
                return TypeActionTransfert.Insert | TypeActionTransfert.Update;
            }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get
            {
                return TypeActionDoublon.Rename;
            }
        }

        protected override string LibelleObjet (IProfilModele objet)
		{
			return objet.Code;
		}

		protected override void Copie (IProfilModele source, IProfilModele destination)
		{
			// Code is not copied; CopieSK sets it only when a profile is created.
			destination.ConditionAffectation = source.ConditionAffectation;
			destination.Libelle = source.Libelle;
		}

		protected override void CopieSK (IProfilModele source, IProfilModele destination)
		{
			destination.Code = source.Code;
		}

		protected override IProfilModele RechercheById (IProfilModele source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetProfilModeleByPK(source.InstanceId);
		}

		protected override IProfilModele RechercheBySK (IProfilModele source)
		{
			// Looks the profile up by its code; a hit with another id is treated as a clash by the
			// base class.
			return Context.TargetMainManager.PlanPaieManager.GetProfilModeleBySK(source.Code);
		}

		protected override void RenameSK (IProfilModele doublon, bool sage)
		{
			// ChangeValeurDoublon receives the object itself and its current code; the sage
			// argument is not used here.
			doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
		}

		protected override IProfilModele Cree (IProfilModele source)
		{
			// The object is created through the base New, so it is made against the target
			// manager's cache.
			IProfilModele profil = New((PaieObject)source);
			return profil;
		}

		protected override IEnumerable<IProfilModele> GetListeObjets (IPaieMainManager mainManager)
		{
			return mainManager.PlanPaieManager.GetAllProfilsModeles();
		}
	}
}
