/*
 * Transfer rules for accounting pieces, matched by id or by Numero. Only Insert is allowed, so
 * pieces already in the target keep their values and none are deleted. A clashing target is
 * renamed by negating its number. The extraction writes journal and schema codes in place of their
 * ids.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Classe de transfert des pièces
	/// </summary>
	sealed class TransfertPiece : TransfertObjet<IPiece>
	{
		internal TransfertPiece (TransfertContext transfertContext) : base(transfertContext)
		{
		}

        protected override PaieTransactableModel Model
        {
            get
            {
                return PaieModel.Instance.ComptabiliteModel.PieceModel;
            }
        }

        protected override string LibelleClasse
        {
            get
            {
                return "Piece";
            }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get
            {
                // With no Update bit, Copie only ever runs right after Cree, on a new piece.
                return TypeActionTransfert.Insert;
            }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get
            {
                return TypeActionDoublon.Rename;
            }
        }

        protected override string LibelleObjet(IPiece objet)
        {
            // The label is the piece number as text, used in the clash messages.
            return objet.Numero.ToString();
        }

        protected override void Copie (IPiece source, IPiece destination)
		{
			destination.IdJournal = source.IdJournal;
			destination.IdSchema = source.IdSchema;
			destination.Libelle = source.Libelle;
			destination.Reference = source.Reference;
		}

		/// <summary>
		/// Maps the two foreign keys to their related objects' codes for the extraction. The base
		/// only calls this for a non-null Guid, and any other property falls back to the base text.
		/// </summary>
		protected override string ConvertFK(IPiece source, string propertyName)
		{
			if (AlteTra.Model.Main.PaieModel.Instance.ComptabiliteModel.PieceModel.IdJournalProperty.Name == propertyName)
			{
				return source.Journal.Code;
			}
			else if (AlteTra.Model.Main.PaieModel.Instance.ComptabiliteModel.PieceModel.IdSchemaProperty.Name == propertyName)
			{
				return source.Schema.Code;
			}
			return base.ConvertFK(source, propertyName);
		}

		protected override void CopieSK (IPiece source, IPiece destination)
		{
			// The piece number is the key that RechercheBySK searches on.
			destination.Numero = source.Numero;
		}

		protected override IPiece RechercheById (IPiece source)
		{
			return Context.TargetMainManager.ComptabiliteManager.GetPieceByPK(source.InstanceId);
		}

		protected override IPiece RechercheBySK (IPiece source)
		{
			return Context.TargetMainManager.ComptabiliteManager.GetPieceBySK(source.Numero);
		}

		protected override void RenameSK (IPiece doublon, bool sage)
		{
			// Example: a clashing piece numbered 12 becomes -12, which frees 12 for the source
			// piece.
			doublon.Numero = -doublon.Numero;
		}

		protected override IPiece Cree (IPiece source)
		{
			IPiece piece = New((PaieObject)source);
			// Utilisee is set only at creation, since Copie does not carry it.
			piece.Utilisee = source.Utilisee;
			return piece;
		}

		protected override IEnumerable<IPiece> GetListeObjets (IPaieMainManager mainManager)
		{
			return mainManager.ComptabiliteManager.GetAllPieces();
		}

	}
}
