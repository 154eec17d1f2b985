/*
 * Exposes a Piece business object with the codes of its journal and schema, and copies another
 * piece and its écritures into it. Each code is null when the matching Guid id is empty; otherwise
 * it is read through the navigation property.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;

namespace AlteTra.Model.Comptabilite
{
	public sealed class PieceHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Constructeur de l'instance.
		/// </summary>
		public PieceHelperObject(IPiece piece) : base(piece) 
		{
		}	


		/// <summary>
		/// Informations complémentaires sur le journal comptable.
		/// </summary>
		public string CodeJournal
		{
			get
			{
				return Piece.IdJournal == Guid.Empty ? null : Piece.Journal.Code;	
			}
		}

		/// <summary>
		/// Informations complémentaires sur le schéma comptable utilisé.
		/// </summary>
		public string CodeSchema
		{
			get
			{
				return Piece.IdSchema == Guid.Empty ? null : Piece.Schema.Code;	
			}
		}

		/// <summary>
		/// Does nothing when idPiece matches no piece. It opens no transaction, so the caller's
		/// transaction scope covers the created écritures.
		/// </summary>
		public void Recopie(Guid idPiece)
		{
			IPiece piece = MainManager.ComptabiliteManager.GetPieceByPK(idPiece);
			if (piece != null)
			{
				List<string> proprieteROP = new List<string>();
				proprieteROP.Add("Numero");
                PaieHelperObject.Duplique(piece, this.Piece, proprieteROP, true);
				// Écritures are copied in Numero order. Each number carries the piece number times
				// 1000 as a prefix: source piece 12 with écriture 12003 gives suffix 3, and under
				// target piece 45 the copy gets 45003.
				foreach (IEcriture ecr in piece.Ecritures.SortedBy("Numero"))
				{
					long numSansPreficx = ecr.Numero - (piece.Numero * 1000);
					IEcriture nouveau = MainManager.ComptabiliteManager.CreateEcriture();
					List<string> proprietes = new List<string>();
					proprietes.Add("IdPiece");
					proprietes.Add("Numero");
                    PaieHelperObject.Duplique(ecr, nouveau, proprietes, true);
					nouveau.IdPiece = this.Piece.InstanceId;
					nouveau.Numero = (this.Piece.Numero * 1000) + numSansPreficx;
				}
			}
		}

		/// <summary>
		/// Gives access to the business object;
		/// </summary>
		public IPiece Piece
		{
			get
			{
				return (IPiece) Transactable;
			}
		}
	}
}
