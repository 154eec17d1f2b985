using Valdera.Kernel.Core;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import d'une variable d'un bulletin
    /// </summary>
    internal partial class BulletinVariableImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Read from "CodeVariable" on every access. It is an alias that GetPKVariable resolves to
        /// a variable key.
        /// </summary>
        private string _aliasVariable
        {
            get
            {
                return FindValueAsString("CodeVariable");
            }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BulletinVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            ////Rien à faire en plus
        }

        /// <summary>
        /// Controle l'existence de la clé obligatoire.
        /// </summary>
        /// <returns></returns>
        protected override bool VerifiePrimaryKey()
        {
            // Accepted only when the alias resolves to an existing variable, which lets
            // CreatePaieObject read .Value without a check.
            return ImportHelper.GetPKVariable(_aliasVariable, MainManager).HasValue;
        }

        /// <summary>
        /// Créé l'objet de Paie
        /// </summary>
        /// <param name="parent">Objet <see cref="Model.Bulletins.IBulletin"/></param>
        /// <returns></returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            var variableExist = ImportHelper.GetPKVariable(_aliasVariable, MainManager);
            var bulletinVariable = MainManager.BulletinsManager.CreateBulletinVariable();

            bulletinVariable.IdBulletin = parent.InstanceId;
            // Not null because VerifiePrimaryKey accepted the same alias.
            bulletinVariable.IdVariable = variableExist.Value;

            return bulletinVariable;
        }

        /// <summary>
        /// Pas de correspondance directe à déclancher pour cet objet
        /// Mais si l'objet n'existe pas en base on le crée
        /// </summary>
        /// <param name="parent">Objet <see cref="Model.Bulletins.IBulletin"/></param>
        /// <returns></returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Always null, so each imported variable is added to the payslip as a new entry.
            return null;
        }

        /// <summary>
        /// Rempli l'objet
        /// </summary>
        protected override void RemplitPaieObject()
        {
            var bulletinVariable = (IBulletinVariable)Transactable;

            // "Valeur" is read as a decimal and wrapped in a variant, built the same way as DADSU
            // cumul values.
            bulletinVariable.Valeur = new Valdera.Kernel.Core.UbiVariant(MainManager, 2L, FindValueAsDecimal("Valeur"));
            //'DADSU V1.1
            bulletinVariable.DateDebutRattachement = SetDate("DateDebutPeriodeRattachement", bulletinVariable.DateDebutRattachement);
            bulletinVariable.DateFinRattachement = SetDate("DateFinPeriodeRattachement", bulletinVariable.DateFinRattachement);
        }
    }
}
