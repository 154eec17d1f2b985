using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using AlteTra.Model;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class ContratExterneValeurTranchesDSNImportHelperBis : DonneeImportHelperBis
    {
        private UbiList<IContratExterneValeursTrancheDSN> _tranchesDSN;

        #region constructors

        /// <summary>
        /// The list given is the set of tranches already stored for the contract; lookups and Purge
        /// both work on it.
        /// </summary>
        public ContratExterneValeurTranchesDSNImportHelperBis(ElementsImport elementParent, IPaieMainManager mainManager, UbiList<IContratExterneValeursTrancheDSN> tranchesDSN)
            : base(elementParent, mainManager)
        {
            _tranchesDSN = tranchesDSN;
        }
        #endregion constructors

        #region methods
        #region abstract methods
        /// <summary>
        /// Teste la presence d'un periscientObjet existant en bases.
        /// </summary>
        /// <returns>True si l'objet existe false sinon.</returns> 
        protected override bool VerifiePrimaryKey()
        {
            // Always accepts the key, so every record moves on to the lookup and creation steps.
            return true;
        }

        /// <summary>
        /// Creation d'un periscientObjet.
        /// </summary>
        /// <param name="parent">le parent du PaieObjetPeriscient à créer.</param>
        /// <returns>Le PaieObjetPeriscient créé.</returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            // A tranche is only created under an IContratExterneValeurs parent; any other parent
            // returns null and no object is created.
            IContratExterneValeurs valeurExterne = parent as IContratExterneValeurs;
            if (valeurExterne != null)
            {
                IContratExterneValeursTrancheDSN trancheDSN = MainManager.LienPaieExterneManager.CreateContratExterneValeursTrancheDSN();
                trancheDSN.IdContratExterne = valeurExterne.InstanceId;
                trancheDSN.ContratExterneValeurs = valeurExterne;
                return trancheDSN;
            }

            return null;
        }

        /// <summary>
        /// Recherche de la tranche DSN par son code énuméré.
        /// </summary>
        /// <param name="parent">le parent de la tranche DSN à rechercher.</param>
        /// <returns>la tranche DSN trouvee</returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Matching uses the CODEENUMERE value only. If the value is missing or empty, or the
            // list is null or empty, nothing is found.
            IContratExterneValeursTrancheDSN trancheDSNTrouvee = null;

            string codeEnumere = Valeurs.ContainsKey("CODEENUMERE") ? Valeurs["CODEENUMERE"] : null;

            if (!string.IsNullOrEmpty(codeEnumere))
            {
                if (_tranchesDSN?.Count > 0)
                {
                    // Find returns the first match, so with duplicate codes only the first tranche
                    // is updated.
                    trancheDSNTrouvee = _tranchesDSN.ToList().Find(tranche => tranche.CodeEnumere == codeEnumere);
                }
            }

            return trancheDSNTrouvee;
        }
        protected override void RemplitPaieObject()
        {
            IContratExterneValeursTrancheDSN trancheDSN = Transactable as IContratExterneValeursTrancheDSN;
            if (trancheDSN != null)
            {
                // The current code is passed in, so it stays the same when the file gives no
                // value.
                trancheDSN.CodeEnumere = SetString("CodeEnumere", trancheDSN.CodeEnumere);
                bool garderValeurZero = false;
                // ZeroADeclarer is changed only when a boolean was read; otherwise the stored flag
                // stays as it is.
                if (this.SetValueAsBool("GarderValeurZero", out garderValeurZero))
                {
                    trancheDSN.ZeroADeclarer = garderValeurZero;
                }
            }
        }
        #endregion abstract methods
        /// <summary>
        /// Systeme de purge des données existantes en base.
        /// </summary>
        /// <param name="tranchesDSN">les données en base</param>
        /// <param name="tranchesDSNTraitees">les données à ne plus supprimer</param>
        internal static void Purge(UbiList<IContratExterneValeursTrancheDSN> tranchesDSN, List<IContratExterneValeursTrancheDSN> tranchesDSNTraitees)
        {
            foreach (IContratExterneValeursTrancheDSN trancheDSN in tranchesDSN)
            {
                if (!tranchesDSNTraitees.Exists(item => item.InstanceId == trancheDSN.InstanceId))
                {
                    trancheDSN.Delete();
                }
            }
        }
        #endregion methods
    }
}
