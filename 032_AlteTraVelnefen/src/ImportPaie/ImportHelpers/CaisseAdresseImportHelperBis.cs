using Valdera.Kernel.Core;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import d'une adresse d'un objet <see cref="ICaisseExterne"/>.
    /// Attention : ce helper n'est pas censé exister car l'adresse d'une caisse n'est pas une vraie adresse.
    /// </summary>
    internal partial class CaisseAdresseImportHelperBis : AdresseImportHelperBis
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CaisseAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            //Rien à faire en plus
        }

        /// <summary>
        /// Contrôle l'existence de la clé obligatoire.
        /// Les adresses ont toujours les données optionnelles (locations, voie, cp, ville, pays) ou obligatoire (bureau distributeur)
        /// </summary>
        /// <returns></returns>
        protected override bool VerifiePrimaryKey()
        {
            // A body's address has no key to check, so the element is always accepted.
            return true;
        }

        /// <summary>
        /// Créé l'objet de Paie
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            var tiersAdresse = MainManager.OutilsManager.CreateTiersAdresse();
            // Linked to the collecting body through its instance id. The parent must implement
            // IUbiInstanceIdHolder or this cast throws.
            tiersAdresse.IdTiers = parent.InstanceId;
            return tiersAdresse;
        }

        /// <summary>
        /// Crée l'objet si besoin sinon le renvoi null
        /// </summary>
        /// <param name="parent">CaisseExterne</param>
        /// <returns></returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            var caisseExterne = parent as ICaisseExterne;

            // Returns the body's existing address for update. Null when the parent is not an
            // ICaisseExterne or has no address.
            return caisseExterne?.Adresse;
        }
    }
}
