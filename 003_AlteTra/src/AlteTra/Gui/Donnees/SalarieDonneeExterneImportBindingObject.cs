/*
 * Wraps one imported external value of an employee for data binding. Selecting by InstanceId and
 * creating a new value are both forwarded to the import manager of PaieMainManager, and the typed
 * property returns the bound object.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Gui.Donnees
{
    /// <summary>
    /// BusinessObject de GUI correspondant au BO SalarieDonneeExterneImport: external value of an employee read from an import, as
    /// DonneeImportBindingObject.NewConcreteBindingObject picks it.
    /// </summary>
    [UbiDataBindingFactoryName("ISalarieDonneeExterneImport")]
    public sealed class SalarieDonneeExterneImportBindingObject : DonneeImportBindingObject
	{
        public SalarieDonneeExterneImportBindingObject()
        {
        }

        public AlteTra.Model.ImportPaie.ISalarieDonneeExterneImport SalarieDonneeExterneImportInstance
        {
            // Null if nothing is bound or the bound object has another type, since the cast uses
            // as.
            get { return this.Transactable as AlteTra.Model.ImportPaie.ISalarieDonneeExterneImport; }
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A key set lacking InstanceId returns null, while a non-Guid value there throws
            // InvalidCastException.
            if (keys.Contains("InstanceId") == false)
                return null;
            return PaieMainManager.ImportPaieManager.GetSalarieDonneeExterneImport((System.Guid)keys["InstanceId"]);
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.ImportPaieManager.CreateSalarieDonneeExterneImport();
        }
	}
}
