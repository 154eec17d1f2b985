/*
 * Wraps one imported employee absence for data binding and names
 * SalarieAbsenceImportBindingManager as its manager type. Lookup by InstanceId and creation are
 * handed to the import manager of PaieMainManager, and the typed property gives back the bound
 * absence.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Gui.Donnees
{
    /// <summary>
    /// BusinessObject de GUI correspondant au BO SalarieAbsenceImport: absence of an employee read from an import, as
    /// DonneeImportBindingObject.NewConcreteBindingObject picks it.
    /// </summary>
    [UbiDataBindingManagerType(typeof (SalarieAbsenceImportBindingManager))]
    [UbiDataBindingFactoryName("ISalarieAbsenceImport")]
    public sealed class SalarieAbsenceImportBindingObject : DonneeImportBindingObject
	{
        public SalarieAbsenceImportBindingObject()
        {
        }

        public AlteTra.Model.ImportPaie.ISalarieAbsenceImport SalarieAbsenceImportInstance
        {
            // The as cast returns null for an unset or differently typed transactable.
            get { return this.Transactable as AlteTra.Model.ImportPaie.ISalarieAbsenceImport; }
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Without an InstanceId entry the lookup gives null. The entry must hold a boxed Guid
            // or unboxing throws.
            if (keys.Contains("InstanceId") == false)
                return null;
            return PaieMainManager.ImportPaieManager.GetSalarieAbsenceImport((System.Guid)keys["InstanceId"]);
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.ImportPaieManager.CreateSalarieAbsenceImport();
        }
	}
}
