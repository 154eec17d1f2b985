/*
 * Finds or creates the payment settings attached to an external fund
 * (ICaisseExterneParametrageVersement) during import, and links them to a paying establishment in
 * a later, separate step. TrouvePaieObject looks the settings up by fund id and CodePopulation;
 * when they are missing, CreatePaieObject builds them for the fund. AddEtablissementPayeur only
 * records the establishment code in a static dictionary keyed by settings id.
 * AffecteParamVersementEtablissements must be called afterwards to turn those codes into
 * establishment ids, and it empties the dictionary. Purge removes the fund's settings that the
 * import did not process.
 */
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class CaisseVersementImportHelperBis : ParametrageVersementImportHelperBis
    {              
        /// <summary>
        /// Shared by every instance of this helper, it maps a settings InstanceId to a paying
        /// establishment code. It stays null until the first AddEtablissementPayeur call and is
        /// reset to null by AffecteParamVersementEtablissements.
        /// </summary>
        private static Dictionary<Guid, string> etablissementsCaissesParametrageVersement;

        #region Constructeurs

        public CaisseVersementImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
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
            // Transactable must already hold the found or created settings object, otherwise the
            // cast throws.
            ICaisseExterneParametrageVersement paramVersement = (ICaisseExterneParametrageVersement)Transactable;
            if (etablissementsCaissesParametrageVersement == null)
                etablissementsCaissesParametrageVersement = new Dictionary<Guid, string>();

            // The indexer overwrites, so if the same settings receive two codes only the last one
            // is applied.
            etablissementsCaissesParametrageVersement[paramVersement.InstanceId] = codeEtablissementPayeur;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            Model.LienPaieExterne.ICaisseExterne caisse = parent as Model.LienPaieExterne.ICaisseExterne;
            if (caisse != null)
            {
                // New settings are made only under an ICaisseExterne parent. For any other parent,
                // null is returned and nothing is created.
                ICaisseExterneParametrageVersement paramVersement = MainManager.DeclarationDSNManager.CreateCaisseExterneParametrageVersement();
                paramVersement.IdCaisseExterne = caisse.InstanceId;
                return paramVersement;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            Model.LienPaieExterne.ICaisseExterne caisse = parent as Model.LienPaieExterne.ICaisseExterne;
            if (caisse != null)
            {
                return MainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementBySK(caisse.InstanceId, CodePopulation);
            }
            return null;
        }

        internal static void Purge(UbiList<ICaisseExterneParametrageVersement> parametragesVersement, List<ICaisseExterneParametrageVersement> paramVerstTraitees)
        {
            foreach (ICaisseExterneParametrageVersement paramVerst in parametragesVersement)
            {
                // Example: existing settings A, B and C with a processed list of {A, C} delete
                // only B. Matching is done by InstanceId.
                if (!paramVerstTraitees.Exists(x => x.InstanceId == paramVerst.InstanceId))
                {
                    paramVerst.Delete();
                }
            }
        }

        /// <summary>
        /// Returns true when at least one settings object got its IdEtablissementPayeur set. An
        /// entry whose settings id or establishment code no longer resolves is skipped without
        /// error.
        /// </summary>
        internal static bool AffecteParamVersementEtablissements(IPaieMainManager mainManager)
        {
            bool modifie = false;
            if (etablissementsCaissesParametrageVersement != null)
            {
                foreach (KeyValuePair<Guid, string> paramVerst in etablissementsCaissesParametrageVersement)
                {
                    var paramVersement = mainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementByPK(paramVerst.Key);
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
            // Cleared whatever the outcome, so codes from this import are never applied again by a
            // later call.
            etablissementsCaissesParametrageVersement = null;
            return modifie;
        }

        #endregion
    }
}
