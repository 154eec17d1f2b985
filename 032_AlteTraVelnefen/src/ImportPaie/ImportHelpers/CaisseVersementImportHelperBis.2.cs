using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDSN;
using System.Collections.Generic;
using Valdera.Kernel.Contracts;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import du paramétrage de versement d'une caisse d'un objet <see cref="IPaieTransactable"/>
    /// </summary>
    internal class CaisseVersementImportHelperBis : ParametrageVersementImportHelperBis
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CaisseVersementImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            ////Rien à faire en plus
        }

        /// <summary>
        /// Contrôle l'existence de la clé obligatoire
        /// </summary>
        /// <returns></returns>
        protected override bool VerifiePrimaryKey()
        {
            // No key to check; every payment-settings element is accepted.
            return true;
        }

        /// <summary>
        /// Ajoute l'établissement payeur.
        /// </summary>
        protected override void AddEtablissementPayeur(string codeEtablissementPayeur)
        {
            // Codes are kept in a static map keyed by the settings' instance id until
            // AffecteParamVersementEtablissements resolves them. A repeated id keeps the last
            // code.
            var caisseParamVersement = (ICaisseExterneParametrageVersement)Transactable;

            // Created on first use. AffecteParamVersementEtablissements sets it back to null.
            if (etablissementsCaissesParametrageVersement == null)
            {
                //On initialise la liste
                etablissementsCaissesParametrageVersement = new Dictionary<System.Guid, string>();
            }

            //On associe pour l'instant les codes établissements payeurs aux Caisses Parametrage versement
            //Car on ne fait pas encore la recherche des établissements à cause des contrats de transaction.
            etablissementsCaissesParametrageVersement[caisseParamVersement.InstanceId] = codeEtablissementPayeur;
        }

        /// <summary>
        /// Créer l'objet de Paie
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            var caisseExterne = parent as ICaisseExterne;

            if (caisseExterne != null)
            {
                var caisseParamVersement = MainManager.DeclarationDSNManager.CreateCaisseExterneParametrageVersement();
                caisseParamVersement.IdCaisseExterne = caisseExterne.InstanceId;

                return caisseParamVersement;
            }
            // Null when the parent is not a collecting body.
            return null;
        }

        /// <summary>
        /// Crée l'objet si besoin sinon le renvoi null
        /// </summary>
        /// <param name="parent"> CaisseExterne</param>
        /// <returns></returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            var caisseExterne = parent as ICaisseExterne;

            // The existing setting is found by body and population code. A missing population code
            // searches with an empty string.
            return caisseExterne != null
                ? MainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementBySK(caisseExterne.InstanceId, CodePopulation)
                : null;
        }

        /// <summary>
        /// Supprime les paramétrages de versement en trop (après le remplissage de la liste salarieContratTravailParams effectué dans TransfertPaie).
        /// </summary>
        /// <param name="parametragesVersement">Paramétrages de versement existant en base de données.</param>
        /// <param name="paramVerstTraitees">Liste des paramétrages de versement non supprimés.</param>
        internal static void Purge(UbiList<ICaisseExterneParametrageVersement> parametragesVersement, List<ICaisseExterneParametrageVersement> paramVerstTraitees)
        {
            // Deletes every stored setting whose instance id is not in the processed list. An
            // empty processed list deletes them all.
            foreach (ICaisseExterneParametrageVersement paramVerst in parametragesVersement)
            {
                if (!paramVerstTraitees.Exists(x => x.InstanceId == paramVerst.InstanceId))
                {
                    ((UbiTransactable)paramVerst).Delete();
                }
            }
        }

        /// <summary>
        /// Associe les paramétrages de versement aux établissements payeurs.
        /// </summary>
        internal static bool AffecteParamVersementEtablissements(IPaieMainManager mainManager)
        {
            bool bParamApres = false;

            // With no recorded codes, nothing is linked and the method returns false.
            if (etablissementsCaissesParametrageVersement != null)
            {
                foreach (var pair in etablissementsCaissesParametrageVersement)
                {
                    var caisseParam = mainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementByPK(pair.Key);

                    if (caisseParam != null)
                    {
                        var etablissement = mainManager.DossierManager.GetEtablissementBySK(pair.Value);

                        // Settings or establishments that cannot be found are skipped, and their
                        // payer link is left unchanged.
                        if (etablissement != null)
                        {
                            caisseParam.IdEtablissementPayeur = etablissement.InstanceId;
                            // True as soon as at least one setting gets its payer establishment.
                            bParamApres = true;
                        }
                    }
                }
            }

            // Cleared in every case so codes from this import never carry over into the next one.
            etablissementsCaissesParametrageVersement = null;
            return bParamApres;
        }
    }
}
