/*
 * Binding manager for imported payslips. List and filtered queries go to ImportPaieManager, while
 * key lookup always throws. The typed Select methods hide the base versions and cast each result
 * to BulletinImportBindingObject.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.ImportPaie;
using System.Collections.Generic;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    public class BulletinImportBindingManager : DonneeImportBindingManager
    {
        #region Méthodes

        public override UbiCollection AllObjects()
        {
            // Returns every imported payslip, with no filter.
            return PaieMainManager.ImportPaieManager.GetAllBulletinsImports();
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new BulletinImportBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(BulletinImportBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The filter and sort are passed through unchanged, with an empty string as the middle
            // argument.
            return PaieMainManager.ImportPaieManager.GetBulletinsImports(suchThat, string.Empty, sortExpression);
        }
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Key lookup is not supported, so any path that reaches it fails with UbiException.
            throw new UbiException("Invalid call to BulletinImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
        }
        #endregion
        #region Méthodes

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<BulletinImportBindingObject> SelectObjects()
        {
            // Explicit element casts throw InvalidCastException if the base returns another
            // binding object type.
            return base.SelectObjects().ConvertAll<BulletinImportBindingObject>(delegate(DonneeImportBindingObject item) { return (BulletinImportBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new BulletinImportBindingObject Select(IDictionary keys)
        {
            // A null base result stays null after the cast.
            return (BulletinImportBindingObject)base.Select(keys);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<BulletinImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<BulletinImportBindingObject>(delegate(DonneeImportBindingObject item) { return (BulletinImportBindingObject)item; });
        }
        #endregion
    }
}
