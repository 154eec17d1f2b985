using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Gui.Donnees
{
    /// <summary>
    /// BusinessObject de GUI correspondant au BO BulletinRubriqueImport: pay item line of a payslip read from an import, as
    /// DonneeImportBindingObject.NewConcreteBindingObject picks it.
    /// </summary>
    [UbiDataBindingFactoryName("IBulletinRubriqueImport")]
    public sealed class BulletinRubriqueImportBindingObject : DonneeImportBindingObject
	{
        public BulletinRubriqueImportBindingObject()
        {
        }

        public AlteTra.Model.ImportPaie.IBulletinRubriqueImport BulletinRubriqueImportInstance
        {
            get { return this.Transactable as AlteTra.Model.ImportPaie.IBulletinRubriqueImport; }
        }

        // The import manager has no lookup by identifier for this data: selecting by key goes
        // to the base type, which refuses it.

        /// <summary>
        /// Creation goes through the import manager so the new record is built by the model layer.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.ImportPaieManager.CreateBulletinRubriqueImport();
        }
	}
}
