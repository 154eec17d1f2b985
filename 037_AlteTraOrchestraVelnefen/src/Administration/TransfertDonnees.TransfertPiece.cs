/*
 * Supplies the pièce-specific hooks for transferring accounting pièces between dossiers through
 * TransfertObjet<T>. A pièce is keyed by its Numero, and its Journal and Schema foreign keys are
 * rendered as their Codes. Duplicates are renamed by negating the destination pièce's Numero. Cree
 * also carries over the Utilisee flag, and the source list is every pièce of the manager.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {

        // Transfert de pièce
        private partial class TransfertPiece : TransfertObjet<IPiece>
        {
            /// <summary>
            /// Maps IdJournal to the journal Code and IdSchema to the schema Code; any other
            /// property name goes to the base conversion.
            /// </summary>
            protected override string ConvertFK(IPiece source, string propertyName)
            {
                if (PaieModel.Instance.ComptabiliteModel.PieceModel.IdJournalProperty.Name == propertyName)
                {
                    return source.Journal.Code;
                }
                if (PaieModel.Instance.ComptabiliteModel.PieceModel.IdSchemaProperty.Name == propertyName)
                {
                    return source.Schema.Code;
                }
                return base.ConvertFK(source, propertyName);
            }

            protected override void CopieSK(IPiece source, IPiece destination)
            {
                destination.Numero = source.Numero;
            }

            protected override IPiece RechercheById(IPiece source)
            {
                return DestinationMainManager.ComptabiliteManager.GetPieceByPK(source.InstanceId);
            }

            /// <summary>
            /// The lookup is by number only, which matches CopieSK setting just Numero on the copy.
            /// </summary>
            protected override IPiece RechercheBySK(IPiece source)
            {
                return DestinationMainManager.ComptabiliteManager.GetPieceBySK(source.Numero);
            }

            /// <summary>
            /// Negating the number moves the existing pièce out of the way: Numero 8 becomes -8, so
            /// a lookup for 8 no longer returns it.
            /// </summary>
            protected override void RenameSK(IPiece doublon, bool sage)
            {
                doublon.Numero = -doublon.Numero;
            }

            /// <summary>
            /// Once New has built the object, Utilisee is explicitly set from the source on the new
            /// pièce.
            /// </summary>
            protected override IPiece Cree(IPiece source)
            {
                IPiece piece = New(source);
                piece.Utilisee = source.Utilisee;
                return piece;
            }

            protected override TypeActionTransfert ActionTransfert
            {
                get
                {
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

            protected override IEnumerable<IPiece> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.ComptabiliteManager.GetAllPieces();
            }

        }

    }
}
