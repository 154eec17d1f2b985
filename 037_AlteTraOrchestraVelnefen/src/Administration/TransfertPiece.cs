/*
 * Tells the transfer base how to label and copy IPiece objects. The class label is "Piece" and an
 * object's label is its Numero as text. Copie carries the journal and schema ids along with
 * Libelle and Reference.
 */
using AlteTra.Velnefen.Comptabilite;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
  internal static partial class TransfertDonnees
  {
    private partial class TransfertPiece : TransfertObjet<IPiece>
    {
      #region Méthodes heritées
      protected override PaieTransactableModel Model
      {
        get { return PaieModel.Instance.ComptabiliteModel.PieceModel; }
      }

      protected override string LibelleClasse
      {
        get { return "Piece"; }
      }

      protected override string LibelleObjet(IPiece objet)
      {
        return objet.Numero.ToString();
      }

      protected override void Copie(IPiece source, IPiece destination)
      {
        // The ids are copied unchanged, not looked up by Code in the destination.
        destination.IdJournal = source.IdJournal;
        destination.IdSchema = source.IdSchema;
        destination.Libelle = source.Libelle;
        destination.Reference = source.Reference;
      }
      #endregion
    }
  }
}
