/*
 * Transfer rules for regions, matched by id or by Code, inserted and updated, with clashing
 * targets renamed. An update copies only Libelle. Creating a region also swaps the profile object
 * the new region comes with for one created from the source's profile.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	sealed class TransfertRegion : TransfertObjet<IRegion>
	{
		internal TransfertRegion (TransfertContext transfertContext) : base(transfertContext)
		{
		}

        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.InfosGlobalesModel.RegionModel;
            }
        }

        protected override string LibelleClasse
        {
            get
            {
                return "Région";
            }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get
            {
                // Without Delete, regions missing from the source stay in the target.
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

        protected override string LibelleObjet (IRegion objet)
		{
			return objet.Code;
		}

		protected override void Copie (IRegion source, IRegion destination)
		{
			// Code is left alone; only CopieSK sets it, at creation.
			destination.Libelle = source.Libelle;
		}

		protected override void CopieSK (IRegion source, IRegion destination)
		{
			destination.Code = source.Code;
		}

		protected override IRegion RechercheById (IRegion source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetRegionByPK(source.InstanceId);
		}

		protected override IRegion RechercheBySK (IRegion source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetRegionBySK(source.Code);
		}

		protected override void RenameSK (IRegion doublon, bool sage)
		{
			// The renamed code comes from TransfertDonnees.AddPrefixeDoublon, which receives the
			// target's IsFlagSage value.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}

		protected override IRegion Cree (IRegion source)
		{
			IRegion region = New((PaieObject)source);
			// The profile attached to the new region is deleted and replaced by one created from
			// the source's RegionProfil. Both the new region's profile and the source's profile
			// must be non-null here.
			region.RegionProfil.Delete();
			region.RegionProfil = (IRegionProfil) NewPaieObject((PaieObject)source.RegionProfil);
			return region;
		}

		protected override IEnumerable<IRegion> GetListeObjets (IPaieMainManager mainManager)
		{
			return mainManager.InfosGlobalesManager.GetAllRegions();
		}
	}

}
