/*
 * Exposes derived values of an accounting entry. The piece number is −1 when there is no piece.
 * The general account code is the attachment account when one is set, and its own code otherwise.
 * The auxiliary account code is null when no auxiliary account id is set. Association lookups by
 * cumulative or rubrique id are delegated to the entry.
 */
using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{
    public sealed class EcritureHelperObject: PaieHelperObject
    {
        public EcritureHelperObject(IEcriture ecriture)
            : base(ecriture) { }

        public long NumeroPiece
        {
            get
            {
                if (Ecriture.IdPiece == Guid.Empty)
                    return -1;
                return Ecriture.Piece.Numero;
            }
        }

        public string CodeCompteGeneral
        {
            get
            {
                if (Ecriture.IdCompteGeneral == null || Ecriture.CompteGeneral == null)
                    return null;
                return ((IEcriture)Transactable).CompteGeneral.CompteRattachement == null ? ((IEcriture)Transactable).CompteGeneral.Code : ((IEcriture)Transactable).CompteGeneral.CompteRattachement;
            }
        }

        public string CodeCompteAuxiliaire
        {
            get
            {
                if (Ecriture.IdCompteAuxiliaire == null)
                    return null;
                return Ecriture.CompteAuxiliaire.Code;
            }
        }

        public IAssociationEcritureCumul GetAssociationEcritureCumulByCumul(Guid idCumul)
        {
            return Ecriture.GetFromAssociationsEcritureCumul(idCumul);
        }

        public IAssociationEcritureRub GetAssociationEcritureRubByRubrique(Guid idRubrique)
        {
            return Ecriture.GetFromAssociationsEcritureRub(idRubrique);
        }

        /// <summary>
        /// Called after the general account id is set, it copies that account's direction onto the
        /// entry. Sens is left unchanged when the account cannot be resolved.
        /// </summary>
        public void OnAfterSetIdCompteGeneral()
        {
            if (Ecriture.CompteGeneral != null)
                Ecriture.Sens = Ecriture.CompteGeneral.Sens;
        }

        #region Proprietes

        public IEcriture Ecriture => (IEcriture)Transactable;

        #endregion
    }
}
