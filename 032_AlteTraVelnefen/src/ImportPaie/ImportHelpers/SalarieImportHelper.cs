/*
 * Turns an employee import's data rows into import objects. SalarieImportHelper creates the
 * employee import object through the import manager, then dispatches each child row on its table
 * name. Singular tables get a dedicated helper tied to the employee's code, plural ones go back
 * through RemplitSousObjets, and other names are ignored. Each child helper creates its own import
 * object and gives it that code. The ordre counter is passed by ref through every helper, so
 * numbering carries on across nested rows.
 */
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.Meta;
using System.Data;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class SalarieImportHelper : DonneeImportHelper
    {
        private ISalarieImport _salarieImport;

        internal SalarieImportHelper(IImport import)
            : base(import)
        { }

        protected override DonneeImportObject CreeDonnee()
        {
            // Stored so that AjouteSousObjet can read the employee Code, which means CreeDonnee
            // must run before any child row is handled.
            _salarieImport = MainManager.ImportPaieManager.CreateSalarieImport();
            return (DonneeImportObject)_salarieImport;
        }

        /// <summary>
        /// ordre is shared by reference, so each child import advances the same counter as its
        /// parent.
        /// </summary>
        protected override void AjouteSousObjet(DataRow row, ref int ordre)
        {
            switch (row.Table.TableName)
            {
                case "Adresse":
                    // A new helper is created for each address row, reusing the parent's import
                    // and passing the employee code.
                    new SalarieAdresseImportHelper(Donnee.Import, _salarieImport.Code).Importe(row, ref ordre);
                    break;
                case "Variable":
                    new SalarieDonneeExterneImportHelper(Donnee.Import, _salarieImport.Code).Importe(row, ref ordre);
                    break;
                // A plural table is a container: its row goes to RemplitSousObjets rather than to
                // an import helper.
                case "Variables":
                    RemplitSousObjets(row, ref ordre);
                    break;
                case "Historique":
                    new SalarieHistoriqueImportHelper(Donnee.Import, _salarieImport.Code).Importe(row, ref ordre);
                    break;
                case "Historiques":
                    RemplitSousObjets(row, ref ordre);
                    break;
                case "Absence":
                    new SalarieAbsenceImportHelper(Donnee.Import, _salarieImport.Code).Importe(row, ref ordre);
                    break;
                case "Absences":
                    RemplitSousObjets(row, ref ordre);
                    break;
                // Rows from any other table add nothing and leave ordre unchanged.
                default:
                    break;
            }
        }
    }
    internal class SalarieAdresseImportHelper : DonneeImportHelper
    {
        private ISalarieAdresseImport _salarieAdresseImport;

        internal SalarieAdresseImportHelper(IImport import, string codeSalarie)
            : base(import)
        {
            // The code is written to the field that CreeDonnee assigns, so that field must be
            // non-null when this constructor body runs.
            _salarieAdresseImport.CodeSalarie = codeSalarie;
        }

        protected override DonneeImportObject CreeDonnee()
        {
            _salarieAdresseImport = MainManager.ImportPaieManager.CreateSalarieAdresseImport();
            return (DonneeImportObject)_salarieAdresseImport;
        }
    }
    internal class SalarieDonneeExterneImportHelper : DonneeImportHelper
    {
        private ISalarieDonneeExterneImport _salarieDonneeExterneImport;

        internal SalarieDonneeExterneImportHelper(IImport import, string codeSalarie)
            : base(import)
        {
            // As with the address helper, the field set by CreeDonnee must already exist when the
            // code is copied here.
            _salarieDonneeExterneImport.CodeSalarie = codeSalarie;
        }

        protected override DonneeImportObject CreeDonnee()
        {
            _salarieDonneeExterneImport = MainManager.ImportPaieManager.CreateSalarieDonneeExterneImport();
            return (DonneeImportObject)_salarieDonneeExterneImport;
        }
    }
    internal class SalarieHistoriqueImportHelper : DonneeImportHelper
    {
        private ISalarieHistoriqueImport _salarieHistoriqueImport;

        internal SalarieHistoriqueImportHelper(IImport import, string codeSalarie)
            : base(import)
        {
            // The employee code ties each history row to its employee; the field must already be
            // assigned at this point.
            _salarieHistoriqueImport.CodeSalarie = codeSalarie;
        }

        protected override DonneeImportObject CreeDonnee()
        {
            _salarieHistoriqueImport = MainManager.ImportPaieManager.CreateSalarieHistoriqueImport();
            return (DonneeImportObject)_salarieHistoriqueImport;
        }
    }
    internal class SalarieAbsenceImportHelper : DonneeImportHelper
    {
        private ISalarieAbsenceImport _salarieAbsenceImport;

        internal SalarieAbsenceImportHelper(IImport import, string codeSalarie)
            : base(import)
        {
            // The same precondition applies here: _salarieAbsenceImport must be non-null before
            // CodeSalarie is set.
            _salarieAbsenceImport.CodeSalarie = codeSalarie;
        }

        protected override DonneeImportObject CreeDonnee()
        {
            _salarieAbsenceImport = MainManager.ImportPaieManager.CreateSalarieAbsenceImport();
            return (DonneeImportObject)_salarieAbsenceImport;
        }
    }
}
