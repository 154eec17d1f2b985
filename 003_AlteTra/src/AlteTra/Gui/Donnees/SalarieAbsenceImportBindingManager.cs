/*
 * Serves GUI data binding for SalarieAbsenceImport records fetched from
 * PaieMainManager.ImportPaieManager. Each query goes straight to that import manager, whether it
 * asks for all records, a filter with a sort, or one record by InstanceId. NewBindingObject wraps
 * each returned business object in a SalarieAbsenceImportBindingObject. The typed ObjectDataSource
 * methods call the DonneeImportBindingManager base and cast its items back to that concrete type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Valdera.Kernel.Collections;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Gui.Donnees
{
    /// <summary>
    /// Manager du type business object liaison SalarieAbsenceImportBindingManager.
    /// </summary>
    public class SalarieAbsenceImportBindingManager : DonneeImportBindingManager
    {
        public SalarieAbsenceImportBindingManager()
        {
        }

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.ImportPaieManager.GetAllSalarieAbsenceImports();
        }
        
        /// <summary>
        /// Creates a fresh wrapper on every call, so two calls for the same record give two
        /// distinct binding objects.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            UbiDataBindingObject newBindingObject = new SalarieAbsenceImportBindingObject();
            newBindingObject.SetBusinessObject(transactable);
            return newBindingObject;
        }
        
        public override System.Type DataBindingObjectType
        {
            get
            {
                return typeof(SalarieAbsenceImportBindingObject);
            }
        }
        
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The filter and sort strings pass through unchanged, and string.Empty fills the
            // middle argument of GetSalarieAbsenceImports.
            return PaieMainManager.ImportPaieManager.GetSalarieAbsenceImports(suchThat, string.Empty, sortExpression);
        }
        
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId returns null rather than throwing; a present value is unboxed
            // as a Guid, so null or any other type under that key throws.
            if (keys.Contains("InstanceId") == false)
                return null;
            System.Guid transactableId = (System.Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetSalarieAbsenceImport(transactableId);
        }
        
        #region ObjectDataSource
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<SalarieAbsenceImportBindingObject> SelectObjects()
        {
            // Each item is cast explicitly, so a base item of another DonneeImportBindingObject
            // subtype throws InvalidCastException.
            return base.SelectObjects().ConvertAll(delegate(DonneeImportBindingObject item){return (SalarieAbsenceImportBindingObject)item;});
        }
        
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public SalarieAbsenceImportBindingObject Select(System.Collections.IDictionary keys)
        {
            return (SalarieAbsenceImportBindingObject)base.Select(keys);
        }


        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<SalarieAbsenceImportBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate(DonneeImportBindingObject item) { return (SalarieAbsenceImportBindingObject)item; });
        }
        #endregion
    }
}
