/*
 * Wraps one imported DADS-U sender for data binding. Fetching by InstanceId and creating a new
 * sender both go to the import manager of PaieMainManager, and the typed property reads the bound
 * object back.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Gui.Donnees
{
    /// <summary>
    /// BusinessObject de GUI correspondant au BO EmetteurDADSU: DADS-U sender read from an import, as
    /// DonneeImportBindingObject.NewConcreteBindingObject picks it.
    /// </summary>
    [UbiDataBindingFactoryName("IEmetteurDADSU")]
    public sealed class EmetteurDADSUBindingObject : DonneeImportBindingObject
	{
        public EmetteurDADSUBindingObject()
        {
        }

        public AlteTra.Model.ImportPaie.IEmetteurDADSU EmetteurDADSUInstance
        {
            // Yields null rather than throwing when the bound object is not a sender.
            get { return this.Transactable as AlteTra.Model.ImportPaie.IEmetteurDADSU; }
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId returns null, and an entry that is not a Guid throws
            // InvalidCastException.
            if (keys.Contains("InstanceId") == false)
                return null;
            return PaieMainManager.ImportPaieManager.GetEmetteurDADSU((System.Guid)keys["InstanceId"]);
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.ImportPaieManager.CreateEmetteurDADSU();
        }
	}
}
