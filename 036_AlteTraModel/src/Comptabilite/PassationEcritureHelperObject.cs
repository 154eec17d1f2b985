using System;
using AlteTra.Model.Comptabilite.Editions;
using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{
    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class PassationEcritureHelperObject : PaieHelperObject
    {
        #region Constructeurs

        public PassationEcritureHelperObject(IPassationEcriture passationEcriture)
            : base(passationEcriture)
        {
        }

        #endregion

        #region Propriétés

        public Int64 NumeroPiece
        {
            get
            {
                // An empty piece id means no piece is attached, and -1 stands for "no number";
                // PassationPiece is only read when the id is set.
                if (PassationEcriture.IdPassationPiece != Guid.Empty)
                {
                    return PassationEcriture.PassationPiece.Numero;
                }
                else
                {
                    return -1;
                }
            }
        }
        #endregion

        #region Méthodes
        // NOTE : applique les infos du passation ecriture sur un edition journal de controle - ecritures
        public void InitialiseEdition(IListeJournalControle_Ecritures EditionLigneJournal)
        {
            // All three lookups go by surrogate key; any of them may return null, and each one is
            // checked before use below.
            ICompteGeneral compteGeneral = PassationEcriture.MainManager.ComptabiliteManager.GetCompteGeneralBySK(PassationEcriture.CompteGeneral);
            ICompteAuxiliaire compteAuxiliaire = PassationEcriture.MainManager.ComptabiliteManager.GetCompteAuxiliaireBySK(PassationEcriture.CompteAuxiliaire);
            // Unlike NumeroPiece, this method reads PassationPiece with no guard, so an entry must
            // already belong to a piece.
            IJournal journal = PassationEcriture.MainManager.ComptabiliteManager.GetJournalBySK(PassationEcriture.PassationPiece.Journal);

            if (compteGeneral != null)
            {
                // Il y a eu un changement nécessaire ici (2.8 MR 8 et 2.9 step 1) sur la rupture de chainage UbiListDependanceEvent
                // on ne peut plus effectuer directement Libelle mais il faut passer désormais par le LibelleFinal
                EditionLigneJournal.LibelleCompteGeneral = compteGeneral.LibelleFinal;
            }
            // When an auxiliary account exists, its label overwrites the general account label in
            // the same field.
            if (compteAuxiliaire != null)
            {
                EditionLigneJournal.LibelleCompteGeneral = compteAuxiliaire.Libelle;
            }
            EditionLigneJournal.CompteAuxiliaire = PassationEcriture.CompteAuxiliaire;
            EditionLigneJournal.CompteGeneral = PassationEcriture.CompteGeneral;
            EditionLigneJournal.CompteAnalytique = PassationEcriture.CompteAnalytique;
            // Only one side is filled: Credit for credit entries, Debit for anything else.
            if (PassationEcriture.Sens == SensComptableEnum.Credit)
            {
                EditionLigneJournal.Credit = PassationEcriture.Montant;
            }
            else
            {
                EditionLigneJournal.Debit = PassationEcriture.Montant;
            }
            EditionLigneJournal.NumeroPiece = PassationEcriture.PassationPiece.Numero;
            EditionLigneJournal.LibellePiece = PassationEcriture.PassationPiece.Libelle;
            if (journal != null)
            {
                // The journal column reads as "<journal code>-<journal label>" and stays unset
                // when the journal is not found.
                EditionLigneJournal.Journal = PassationEcriture.PassationPiece.Journal + "-" + journal.Libelle;
            }

        }

        #endregion

        public IPassationEcriture PassationEcriture
        {
            get
            {
                return (IPassationEcriture)Transactable;
            }
        }
    }
}
