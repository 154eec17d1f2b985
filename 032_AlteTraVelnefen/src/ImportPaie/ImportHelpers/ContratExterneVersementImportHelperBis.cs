/*
 * Finds or creates the payment settings of an external contract during import, and ties them to a
 * paying establishment in a later step. Settings are looked up by contract id and CodePopulation,
 * and created for the contract when missing. AddEtablissementPayeur only stores the establishment
 * code in a static dictionary keyed by settings id. AffecteParamVersementEtablissements, called
 * afterwards, turns those codes into establishment ids and empties the dictionary. Purge deletes
 * settings that the import did not process.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class ContratExterneVersementImportHelperBis : ParametrageVersementImportHelperBis
    {
        /// <summary>
        /// One map shared by all instances, from settings InstanceId to establishment code. It is
        /// null until the first code is recorded and again after
        /// AffecteParamVersementEtablissements.
        /// </summary>
        private static Dictionary<Guid, string> etablissementsContratsParametrageVersement;

        #region Constructeurs

        public ContratExterneVersementImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        { }

        #endregion
        #region Méthodes

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        protected override void AddEtablissementPayeur(string codeEtablissementPayeur)
        {
            // Requires Transactable to be the contract settings found or created for the current
            // element, otherwise the cast throws.
            IContratExterneParametrageVersement paramVersement = (IContratExterneParametrageVersement)Transactable;
            if (etablissementsContratsParametrageVersement == null)
                etablissementsContratsParametrageVersement = new Dictionary<Guid, string>();

            // Assigning through the indexer keeps only the last code per settings id.
            etablissementsContratsParametrageVersement[paramVersement.InstanceId] = codeEtablissementPayeur;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            // Settings are created only under an IContratExterne, and other parents give null.
            if (parent is Model.LienPaieExterne.IContratExterne contrat)
            {
                IContratExterneParametrageVersement paramVersement = MainManager.DeclarationDSNManager.CreateContratExterneParametrageVersement();
                paramVersement.IdContratExterne = contrat.InstanceId;
                return paramVersement;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            if (parent is Model.LienPaieExterne.IContratExterne contrat)
            {
                return MainManager.DeclarationDSNManager.GetContratExterneParametrageVersementBySK(contrat.InstanceId, CodePopulation);
            }
            return null;
        }

        internal static void Purge(UbiList<IContratExterneParametrageVersement> parametragesVersement, List<IContratExterneParametrageVersement> paramVerstTraitees)
        {
            foreach (IContratExterneParametrageVersement paramVerst in parametragesVersement)
            {
                // Example: settings X and Y with only X processed delete Y. The comparison uses
                // InstanceId.
                if (!paramVerstTraitees.Exists(x => x.InstanceId == paramVerst.InstanceId))
                {
                    paramVerst.Delete();
                }
            }
        }

        /// <summary>
        /// Returns true when at least one IdEtablissementPayeur was assigned. A settings id that no
        /// longer resolves, or a code with no matching establishment, leaves that entry unchanged.
        /// </summary>
        internal static bool AffecteParamVersementEtablissements(IPaieMainManager mainManager)
        {
            bool modifie = false;
            if (etablissementsContratsParametrageVersement != null)
            {
                foreach (KeyValuePair<Guid, string> paramVerst in etablissementsContratsParametrageVersement)
                {
                    var paramVersement = mainManager.DeclarationDSNManager.GetContratExterneParametrageVersementByPK(paramVerst.Key);
                    if (paramVersement != null)
                    {
                        Model.Dossier.IEtablissement etablissement = mainManager.DossierManager.GetEtablissementBySK(paramVerst.Value);
                        if (etablissement != null)
                        {
                            paramVersement.IdEtablissementPayeur = etablissement.InstanceId;
                            modifie = true;
                        }
                    }
                }
            }
            // Reset in every case, so a later call starts from an empty state.
            etablissementsContratsParametrageVersement = null;
            return modifie;
        }

        #endregion
    }
}
