/*
 * Feeds the screens' data sources with imported variable calculation settings. Listing, filtering
 * and lookup by key go to the import manager of PaieMainManager, and NewBindingObject wraps each
 * business object in a ParametrageCalculVariableImportBindingObject. The typed Select methods call
 * the base versions and cast each result down, so they work only while the base hands back
 * wrappers of that concrete type.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Security;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using static Valdera.Kernel.Domains.UbiCSharpEnum;

using AlteTra.Velnefen;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Desktop
{
    /// <summary>
    /// Binding manager for imported variable calculation settings, producing
    /// ParametrageCalculVariableImportBindingObject wrappers for the screens.
    /// </summary>
    public class ParametrageCalculVariableImportBindingManager : DonneeImportBindingManager
    {
        public override UbiCollection AllObjects()
        {
            return PaieMainManager.ImportPaieManager.GetAllParametrageCalculVariableImports();
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bdgObj = new ParametrageCalculVariableImportBindingObject();
            // The wrapper is built empty and then bound to the business object, which is taken as
            // given with no type check.
            bdgObj.SetBusinessObject(transactable);
            return bdgObj;
        }

        /// <summary>
        /// Must name the same type that NewBindingObject creates.
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get { return typeof(ParametrageCalculVariableImportBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            return PaieMainManager.ImportPaieManager.GetParametrageCalculVariableImports(suchThat, String.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Only the InstanceId entry is read. Without it the result is null rather than an
            // exception, and a value that is not a boxed Guid throws InvalidCastException on
            // unboxing.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid idParametrageCalculVariableImport = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetParametrageCalculVariableImport(idParametrageCalculVariableImport);
        }

        #region Binding

        /// <summary>
        /// These methods hide the base ones with new, so a caller holding a base-typed reference
        /// gets the untyped results. The attribute offers them to object data sources as select
        /// methods.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new System.Collections.Generic.List<ParametrageCalculVariableImportBindingObject> SelectObjects()
        {
            // ConvertAll builds a new list of the same length. The first item of another wrapper
            // type throws InvalidCastException, so no partial list comes back.
            return base.SelectObjects().ConvertAll<ParametrageCalculVariableImportBindingObject>(new System.Converter<DonneeImportBindingObject, ParametrageCalculVariableImportBindingObject>(
                delegate(DonneeImportBindingObject item)
                {
                    return (ParametrageCalculVariableImportBindingObject)item;
                }));
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ParametrageCalculVariableImportBindingObject Select(IDictionary keys)
        {
            // A null from the base stays null through the cast.
            return (ParametrageCalculVariableImportBindingObject)base.Select(keys);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new System.Collections.Generic.List<ParametrageCalculVariableImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Same downcast as SelectObjects, applied to the filtered and sorted list.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ParametrageCalculVariableImportBindingObject>(new System.Converter<DonneeImportBindingObject, ParametrageCalculVariableImportBindingObject>(
                delegate(DonneeImportBindingObject item)
                {
                    return (ParametrageCalculVariableImportBindingObject)item;
                }));
        }
        #endregion
    }
}
