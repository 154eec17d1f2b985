/*
 * Supplies data-bound access to the single IParametrageDSIJEmployeur settings object held by
 * PaieMainManager.DeclarationDSIJManager. SelectSingleton and SelectObject both read that one
 * instance instead of searching by key. Listing and filtering pass through unchanged to the
 * ParametrageDeclarationEtablissementBindingManager base. Business objects are wrapped in
 * ParametrageDSIJEmployeurBindingObject, and the typed ObjectDataSource methods narrow the base's
 * results to that type by explicit casts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sage.Ubiquis.Kernel.Collections;
using Sage.Ubiquis.Kernel;
using Sage.Ubiquis.Kernel.DataBinding;
using Sage.Ubiquis.Kernel.Meta;

namespace AlteTra.Gui.Declarations
{
    /// <summary>
    /// Manager du type business object liaison ParametrageDSIJEmployeurBindingManager.
    /// </summary>
    public class ParametrageDSIJEmployeurBindingManager : ParametrageDeclarationEtablissementBindingManager
    {        
        public ParametrageDSIJEmployeurBindingManager()
        {
        }
                
        /// <summary>
        /// Lists the employer daily-allowance settings only (the records of this manager's factory).
        /// </summary>
        public override UbiCollection AllObjects()
        {
            // The base manager decides the contents; this override adds nothing of its own.
            return base.AllObjects();
        }
        

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public ParametrageDSIJEmployeurBindingObject SelectSingleton()
        {
            // Reads the instance exposed by DeclarationDSIJManager, with no key or query involved.
            // A null result means there is nothing to show, so the caller gets null rather than an
            // empty wrapper.
            AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmployeur parametrageDSIJEmployeur = PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmployeur;
            if (parametrageDSIJEmployeur == null)
                return null;
            ParametrageDSIJEmployeurBindingObject bindingObject = new ParametrageDSIJEmployeurBindingObject();
            bindingObject.SetBusinessObject(parametrageDSIJEmployeur);
            return bindingObject;
        }       
        
        /// <summary>
        /// Wraps the transactable without checking its type, so a mismatched object shows up later
        /// as null from the wrapper's typed accessors, which cast with as.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
        {
            UbiDataBindingObject newBindingObject = new ParametrageDSIJEmployeurBindingObject();
            newBindingObject.SetBusinessObject(transactable);
            return newBindingObject;
        }
        
        /// <summary>
        /// Names the class that NewBindingObject and SelectSingleton build, which is also the cast
        /// target of the typed select methods below.
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get
            {
                return typeof(ParametrageDSIJEmployeurBindingObject);
            }
        }
        
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // Filters the employer daily-allowance settings only.
            return base.ObjectsSuchThat(suchThat, sortExpression);
        }
        
        /// <summary>
        /// The keys are ignored: whatever is asked for, the settings instance from
        /// DeclarationDSIJManager is returned, possibly null.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmployeur;
        }
        #region ObjectDataSource
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<ParametrageDSIJEmployeurBindingObject> SelectObjects()
        {
            // Each base item is cast explicitly; an item of another
            // ParametrageDeclarationEtablissementBindingObject subtype throws
            // InvalidCastException, while null items pass through as null.
            return base.SelectObjects().ConvertAll(delegate(ParametrageDeclarationEtablissementBindingObject item){return (ParametrageDSIJEmployeurBindingObject)item;});
        }
        
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public ParametrageDSIJEmployeurBindingObject Select(System.Collections.IDictionary keys)
        {
            return (ParametrageDSIJEmployeurBindingObject)base.Select(keys);
        }


        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<ParametrageDSIJEmployeurBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate(ParametrageDeclarationEtablissementBindingObject item) { return (ParametrageDSIJEmployeurBindingObject)item; });
        }
        #endregion
    }
}
