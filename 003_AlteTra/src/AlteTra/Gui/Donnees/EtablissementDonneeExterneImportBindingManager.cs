/*
 * Serves GUI data binding for IEtablissementDonneeExterneImport records kept by
 * PaieMainManager.ImportPaieManager. Listing, filtering and key lookup each query that import
 * manager directly. NewBindingObject wraps each result in an
 * EtablissementDonneeExterneImportBindingObject. The ObjectDataSource methods reuse the
 * DonneeImportBindingManager base selection and cast each item back to the concrete binding type.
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
    /// Manager du type business object liaison EtablissementDonneeExterneImportBindingManager.
    /// </summary>
    public class EtablissementDonneeExterneImportBindingManager : DonneeImportBindingManager
    {        
        public EtablissementDonneeExterneImportBindingManager()
        {
        }
                
        public override UbiCollection AllObjects()
        {
            return PaieMainManager.ImportPaieManager.GetAllEtablissementDonneeExterneImports();
        }
        
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            UbiDataBindingObject newBindingObject = new EtablissementDonneeExterneImportBindingObject();
            newBindingObject.SetBusinessObject(transactable);
            return newBindingObject;
        }
        
        /// <summary>
        /// Names the class that NewBindingObject creates, which is also the cast target in the
        /// typed select methods below.
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get
            {
                return typeof(EtablissementDonneeExterneImportBindingObject);
            }
        }
        
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The filter and sort text are forwarded untouched, with string.Empty passed as the
            // middle argument of GetEtablissementDonneeExterneImports.
            return PaieMainManager.ImportPaieManager.GetEtablissementDonneeExterneImports(suchThat, string.Empty, sortExpression);
        }
        
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Keys without an InstanceId entry give null instead of an exception. When the entry
            // is present its value must be a Guid, because the explicit unboxing throws for null
            // or any other type.
            if (keys.Contains("InstanceId") == false)
                return null;
            System.Guid transactableId = (System.Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetEtablissementDonneeExterneImport(transactableId);
        }
        #region ObjectDataSource
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<EtablissementDonneeExterneImportBindingObject> SelectObjects()
        {
            // Each item is cast explicitly: a base item that is not an
            // EtablissementDonneeExterneImportBindingObject throws InvalidCastException, and null
            // items stay null.
            return base.SelectObjects().ConvertAll(delegate(DonneeImportBindingObject item){return (EtablissementDonneeExterneImportBindingObject)item;});
        }
        
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public EtablissementDonneeExterneImportBindingObject Select(System.Collections.IDictionary keys)
        {
            return (EtablissementDonneeExterneImportBindingObject)base.Select(keys);
        }


        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<EtablissementDonneeExterneImportBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate(DonneeImportBindingObject item) { return (EtablissementDonneeExterneImportBindingObject)item; });
        }
        #endregion
    }
}
