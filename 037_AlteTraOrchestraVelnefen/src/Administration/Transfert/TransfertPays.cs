/*
 * Transfer rules for countries: matched by instance id or by Code, created and updated but not
 * deleted, with a clashing target renamed. Copie carries CodeISO2, Libelle and Nationalite, and
 * Code is set only when a country is created.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	sealed class TransfertPays : TransfertObjet<IPays>
	{

		internal TransfertPays (TransfertContext transfertContext) : base(transfertContext)
		{
		}

        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.InfosGlobalesModel.PaysModel;
            }
        }

        protected override string LibelleClasse
        {
            get
            {
                return "Pays";
            }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get
            {
                // Without Delete, target countries missing from the source are kept.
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

        protected override string LibelleObjet (IPays objet)
		{
			return objet.Code;
		}

		protected override void Copie (IPays source, IPays destination)
		{
			// Code is not copied here; on an update it stays as found, and on creation CopieSK has
			// already set it.
			destination.CodeISO2 = source.CodeISO2;
			destination.Libelle = source.Libelle;
			destination.Nationalite = source.Nationalite;
		}

		protected override void CopieSK (IPays source, IPays destination)
		{
			destination.Code = source.Code;
		}

		protected override IPays RechercheById (IPays source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetPaysByPK(source.InstanceId);
		}

		protected override IPays RechercheBySK (IPays source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetPaysBySK(source.Code);
		}

		protected override void RenameSK (IPays doublon, bool sage)
		{
			// The new code comes from TransfertDonnees.AddPrefixeDoublon, which receives the
			// target's IsFlagSage value.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}

		protected override IPays Cree (IPays source)
		{
			// The object is created through the base New, and the base then sets its key and
			// fields.
			IPays pays = New((PaieObject)source);
			return pays;
		}

		protected override IEnumerable<IPays> GetListeObjets (IPaieMainManager mainManager)
		{
			return mainManager.InfosGlobalesManager.GetAllPays();
		}

	}

}
