/*
 * Transfers accounting entry schemes (ISchemaEcritures) through the TransfertObjet hooks, using
 * ComptabiliteManager. The source list comes from the manager that is passed in, while both
 * lookups use the target manager. Code is the key, and Libelle is the only copied field. Only
 * Insert is declared, and duplicates are renamed through AddPrefixeDoublon.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;


namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertSchemaEcritures : TransfertObjet<ISchemaEcritures>
	{
		#region constructeurs
		internal TransfertSchemaEcritures(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}
		#endregion

		#region proprietes

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.ComptabiliteModel.SchemaEcrituresModel;
			}
		}
		protected override string LibelleClasse
		{
			get { return "SchemaEcritures"; }
		}

		protected override TypeActionTransfert ActionTransfert
		{
			// Only the Insert flag is set, unlike the Insert | Update used by the other types in
			// these files.
			get { return TypeActionTransfert.Insert; }
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get { return TypeActionDoublon.Rename; }
		}

		#endregion
		#region methodes

		protected override string LibelleObjet(ISchemaEcritures objet)
		{
			return objet.Code;
		}
		protected override void Copie(ISchemaEcritures source, ISchemaEcritures destination)
		{
			destination.Libelle = source.Libelle;
		}
		protected override void CopieSK(ISchemaEcritures source, ISchemaEcritures destination)
		{
			destination.Code = source.Code;
		}
		protected override ISchemaEcritures RechercheById(ISchemaEcritures source)
		{
			return (Context.TargetMainManager.ComptabiliteManager.GetSchemaEcrituresByPK(source.InstanceId));
		}

		protected override ISchemaEcritures RechercheBySK(ISchemaEcritures source)
		{
			return (Context.TargetMainManager.ComptabiliteManager.GetSchemaEcrituresBySK(source.Code));
		}

		protected override void RenameSK(ISchemaEcritures doublon, bool sage)
		{
			// The sage flag goes straight to AddPrefixeDoublon, and only Code changes on the
			// duplicate.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}
		protected override ISchemaEcritures Cree(ISchemaEcritures source)
		{
			ISchemaEcritures nouveau = this.New(source);
			return (nouveau);
		}
		protected override IEnumerable<ISchemaEcritures> GetListeObjets(IPaieMainManager mainManager)
		{
			// The list is read from the manager passed in, not from Context, unlike RechercheById
			// and RechercheBySK, which use the target manager.
			return (mainManager.ComptabiliteManager.GetAllSchemaEcrituress());
		}
		#endregion
	}
}
