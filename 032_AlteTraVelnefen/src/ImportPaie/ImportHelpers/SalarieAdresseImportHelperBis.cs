/*
 * Imports an employee address onto the address object the employee already has: every row is
 * accepted and nothing is created, so the row only updates salarie.Adresse, whose filling is left
 * to AdresseImportHelperBis.
 */
using AlteTra.Velnefen.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class SalarieAdresseImportHelperBis : AdresseImportHelperBis
    {
        public SalarieAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            return null;
        }

        /// <summary>
        /// Returns null for a parent that is not an ISalarie, so the row updates nothing.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            if (salarie == null)
            {
                return null;
            }

            return salarie.Adresse;
        }
    }
}
