/*
 * Carries accounting entries from a source payroll base to a destination base by filling in the
 * entry-specific hooks of the generic TransfertObjet pipeline. The entry number is the secondary
 * key used to find a matching entry in the destination. Foreign keys to the general account and
 * the piece are shown as readable codes. Entries are only inserted, and a clash on the number is
 * handled by renaming the existing entry rather than deleting it.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertEcriture : TransfertObjet<IEcriture>
    {
        #region Constructeur
        internal TransfertEcriture(TransfertContext transfertContext) : base(transfertContext)
        {
        }
        #endregion

        #region Overrides of TransfertObjet<IEcriture>
        protected override PaieTransactableModel Model => PaieModel.Instance.ComptabiliteModel.EcritureModel;

        protected override string LibelleClasse => "Ecriture";

        /// <summary>
        /// Insert only, with no Update flag, unlike the profile-element transfers that combine
        /// Insert | Update.
        /// </summary>
        protected override TypeActionTransfert ActionTransfert => TypeActionTransfert.Insert;

        protected override TypeActionDoublon ActionDoublon => TypeActionDoublon.Rename;

        protected override string LibelleObjet(IEcriture objet)
        {
            return objet.Numero.ToString();
        }

        /// <summary>
        /// Copies every descriptive field but Numero, which CopieSK writes separately because it is
        /// the key.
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
        /// Turns a foreign-key id into the value a reader recognises: the general account's Code or
        /// the piece's number. Any other property goes to the base conversion.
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
            return Context.TargetMainManager.ComptabiliteManager.GetEcritureByPK(source.InstanceId);
        }

        protected override IEcriture RechercheBySK(IEcriture source)
        {
            return Context.TargetMainManager.ComptabiliteManager.GetEcritureBySK(source.Numero);
        }

        /// <summary>
        /// Flips the sign of the clashing entry's number, e.g. 42 becomes -42, so it no longer
        /// equals the incoming Numero. The sage flag is not used here.
        /// </summary>
        protected override void RenameSK(IEcriture doublon, bool sage)
        {
            doublon.Numero = -doublon.Numero;
        }

        /// <summary>
        /// The cast requires the source to be a PaieObject, so any other IEcriture implementation
        /// throws InvalidCastException.
        /// </summary>
        protected override IEcriture Cree(IEcriture source)
        {
            var ecriture = New((PaieObject)source);
            return ecriture;
        }

        protected override IEnumerable<IEcriture> GetListeObjets(IPaieMainManager mainManager)
        {
            return mainManager.ComptabiliteManager.GetAllEcritures();
        }
        #endregion
    }
}
