/*
 * Copies accounting écritures from a source dossier into the destination, as one TransfertObjet<T>
 * subclass nested in TransfertDonnees. Each écriture is identified by its Numero, which serves as
 * both its secondary key and its label. Copie carries the descriptive fields and the raw account
 * and pièce ids, while ConvertFK presents those two ids as the CompteGeneral Code and the Piece
 * number. On a duplicate, the destination écriture's Numero is negated so that the incoming one
 * can take its number. The class declares Insert as its transfer action.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static partial class TransfertDonnees
    {

        // Transfert d'écriture
        private class TransfertEcriture : TransfertObjet<IEcriture>
        {
            protected override PaieTransactableModel Model
            {
                get
                {
                    return PaieModel.Instance.ComptabiliteModel.EcritureModel;
                }
            }

            protected override string LibelleClasse
            {
                get
                {
                    return "Ecriture";
                }
            }

            /// <summary>
            /// The label is the number as text, for example Numero 15 gives "15".
            /// </summary>
            protected override string LibelleObjet(IEcriture objet)
            {
                return objet.Numero.ToString();
            }

            /// <summary>
            /// Copies every descriptive field, including IdCompteGeneral and IdPiece as raw ids.
            /// Numero is not copied here; CopieSK sets it.
            /// </summary>
            protected override void Copie(IEcriture source, IEcriture destination)
            {
                destination.DetailSalarie = source.DetailSalarie;
                destination.IdCompteGeneral = source.IdCompteGeneral;
                destination.IdPiece = source.IdPiece;
                destination.Libelle = source.Libelle;
                destination.Reference = source.Reference;
                destination.Sens = source.Sens;
            }

            /// <summary>
            /// For IdCompteGeneral it returns the account Code, and for IdPiece the pièce Numero as
            /// text. Any other property uses the base conversion.
            /// </summary>
            protected override string ConvertFK(IEcriture source, string propertyName)
            {
                if (PaieModel.Instance.ComptabiliteModel.EcritureModel.IdCompteGeneralProperty.Name == propertyName)
                {
                    return source.CompteGeneral.Code;
                }
                if (PaieModel.Instance.ComptabiliteModel.EcritureModel.IdPieceProperty.Name == propertyName)
                {
                    return source.Piece.Numero.ToString();
                }
                return base.ConvertFK(source, propertyName);
            }

            protected override void CopieSK(IEcriture source, IEcriture destination)
            {
                destination.Numero = source.Numero;
            }

            protected override IEcriture RechercheById(IEcriture source)
            {
                return DestinationMainManager.ComptabiliteManager.GetEcritureByPK(source.InstanceId);
            }

            /// <summary>
            /// The lookup is by number alone, so Numero must be unique among the destination's
            /// écritures for this to identify a single one.
            /// </summary>
            protected override IEcriture RechercheBySK(IEcriture source)
            {
                return DestinationMainManager.ComptabiliteManager.GetEcritureBySK(source.Numero);
            }

            /// <summary>
            /// Frees the number for the incoming écriture by negating the existing one. Numero 42
            /// becomes -42, so GetEcritureBySK(42) no longer finds the renamed duplicate.
            /// </summary>
            protected override void RenameSK(IEcriture doublon, bool sage)
            {
                doublon.Numero = -doublon.Numero;
            }

            protected override IEcriture Cree(IEcriture source)
            {
                IEcriture ecriture = New(source);
                return ecriture;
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

            /// <summary>
            /// Returns the manager's écriture collection as is, without copying it into a new list.
            /// </summary>
            protected override IEnumerable<IEcriture> GetListeObjets(IPaieMainManager mainManager)
            {
                return mainManager.ComptabiliteManager.GetAllEcritures();
            }

        }



    }
}
