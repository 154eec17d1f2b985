/*
 * Imports one bank entry of an external contract, matched by its position rather than by a key.
 * The constructor receives the entry's index and the contract's current bank list.
 * TrouvePaieObject reuses the entry at that index when it exists; otherwise CreatePaieObject makes
 * a new one linked to the contract. RemplitPaieObject then writes the order, split and bank
 * identifiers, and Purge deletes the entries that no helper processed.
 */
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using System.Collections.Generic;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class ContratExterneBanqueImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Position of the imported entry in the contract's bank list, also written to Ordre.
        /// </summary>
        private int _indice;
        private UbiList<IContratExterneBanque> _banques;

        #region Constructeurs

        public ContratExterneBanqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique, int indice, UbiList<IContratExterneBanque> banques)
            : base(elementsParent, mainManager, dadsuCahierTechnique)
        {
            _indice = indice;
            _banques = banques;
        }

        #endregion
        #region Méthodes

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            if (parent is IContratExterne contrat)
            {
                IContratExterneBanque banque = MainManager.LienPaieExterneManager.CreateContratExterneBanque();
                banque.IdContratExterne = contrat.InstanceId;
                return banque;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Example: with two existing banks, index 1 returns banques[1]. Index 2 fails Count >
            // index and returns null instead.
            if (parent is IContratExterne contrat && _banques.Count > _indice)
            {
                return _banques[_indice];
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            IContratExterneBanque banque = (IContratExterneBanque)Transactable;
            // Ordre always takes the import position, so the stored order follows the order of the
            // file.
            banque.Ordre = _indice;
            banque.TypeRepartition = (Model.Outils.TypeRepartitionEnum)SetEnum("TypeRepartition", banque.TypeRepartition);
            banque.ValeurRepartition = SetNullableDecimal("ValeurRepartition", banque.ValeurRepartition);
            banque.CodeBIC = SetString("BIC", banque.CodeBIC);
            banque.IBANStocke = SetString("IBAN", banque.IBANStocke);
        }

        internal static void Purge(UbiList<IContratExterneBanque> banques, List<IContratExterneBanque> banquesTraitees)
        {
            foreach (var banque in banques)
            {
                // Entries are compared by InstanceId, and any bank absent from banquesTraitees is
                // deleted.
                if (!banquesTraitees.Exists(item => item.InstanceId == banque.InstanceId))
                {
                    banque.Delete();
                }
            }
        }

        #endregion
    }
}
