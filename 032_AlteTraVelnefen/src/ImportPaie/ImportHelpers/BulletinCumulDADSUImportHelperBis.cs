using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Core;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import d'un cumul DADSU d'un bulletin.
    /// </summary>
    internal partial class BulletinCumulDADSUImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Read from the import element on every access, not cached.
        /// </summary>
        private string _codeCumul
        {
            get
            {
                return FindValueAsString("CodeCumul");
            }
        }

        /// <summary>
        /// Constructeur de la classe ImportHelper.
        /// </summary>
        public BulletinCumulDADSUImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            ////Rien à faire en plus
        }

        /// <summary>
        /// Contrôle l'existence de la clé obligatoire.
        /// XSD suite rework : les cumuls DADSU import/export ont tous le code cumul.
        /// </summary>
        /// <returns></returns>
        protected override bool VerifiePrimaryKey()
        {
            // The only rule is a non-empty code. Existence in the database is not required,
            // because RemplitPaieObject creates a missing calculation.
            return !string.IsNullOrEmpty(_codeCumul);
        }

        /// <summary>
        /// Créé l'objet de Paie.
        /// </summary>
        /// <param name="parent">Objet <see cref="IBulletin"/></param>
        /// <returns></returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            var bulletinCumulDADSUExterne = MainManager.LienPaieExterneManager.CreateBulletinCumulDADSUExterne();
            bulletinCumulDADSUExterne.Nature = SetString("Nature", bulletinCumulDADSUExterne.Nature);
            bulletinCumulDADSUExterne.IdBulletin = parent.InstanceId;
            // The cumul line refers to its calculation by this code, the same one used for lookup
            // and creation in RemplitPaieObject.
            bulletinCumulDADSUExterne.Code = _codeCumul;

            return bulletinCumulDADSUExterne;
        }

        /// <summary>
        /// Pas de correspondance directe à déclancher pour cet objet
        /// Mais si l'objet n'existe pas en base on le crée
        /// </summary>
        /// <param name="parent">Objet <see cref="IBulletin"/></param>
        /// <returns></returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Always null, so every imported cumul becomes a new external cumul line on the
            // payslip instead of updating an existing one.
            return null;
        }

        /// <summary>
        /// Rempli l'objet de Paie.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            // Init par défaut
            ICalculDADSU oldSaisieCumulDADSU = MainManager.DeclarationDADSUManager.GetCalculDADSUBySK(_codeCumul);
            //Modif des import 2020.0.4 => Création d'un cumul externe
            //Si le code cumul n'existe pas en base, on le crée.
            if (oldSaisieCumulDADSU == null)
            {
                // An unknown code gets a new calculation of type CumulExternePaie carrying that
                // code, so the imported line can refer to it.
                oldSaisieCumulDADSU = MainManager.DeclarationDADSUManager.CreateCalculDADSU();
                oldSaisieCumulDADSU.Code = _codeCumul;
                oldSaisieCumulDADSU.TypeCalcul = TypeCalculDonnee.DonneeExterne;
            }

            //On déclare la valeur.
            IBulletinCumulDADSUExterne saisieCumulDADSU = (IBulletinCumulDADSUExterne)Transactable;
            // "Valeur" is read as a decimal and wrapped in a variant, built the same way as
            // payslip variable values.
            saisieCumulDADSU.Valeur = new Valdera.Kernel.Core.UbiVariant(MainManager, 2L, FindValueAsDecimal("Valeur"));
        }

    }
}
