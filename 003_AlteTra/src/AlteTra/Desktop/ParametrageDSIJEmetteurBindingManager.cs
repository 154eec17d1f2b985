/*
 * Binds the single DSIJ sender settings record. Key lookups return
 * PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmetteur whatever keys are given, and new
 * wrappers are ParametrageDSIJEmetteurBindingObject. Listing and filtering go straight to the
 * ParametrageDeclarationEtablissementBindingManager base. The DataObjectMethod-marked methods cast
 * base results to the sender wrapper type, so object data sources receive typed items and lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;

using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Desktop
{
    [DataObjectAttribute()]
    public class ParametrageDSIJEmetteurBindingManager: ParametrageDeclarationEtablissementBindingManager
    {
        #region Constructeur
        public ParametrageDSIJEmetteurBindingManager()
            : base()
        { }
        #endregion

        #region Implémentations abstraites
        /// <summary>
        /// Returns the base collection unchanged; this override adds no filtering of its own.
        /// </summary>
        public override UbiCollection AllObjects()
        {
            // Lists the DSIJ sender settings only (the records of this manager's factory).
            return base.AllObjects();
        }

        /// <summary>
        /// Retourne le BO du paramétrage émetteur DSIJ unique,
        /// ou null s'il n'existe pas.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ParametrageDSIJEmetteurBindingObject SelectSingleton()
        {
            // Unlike SelectObject, this returns the record wrapped for binding. A missing setting
            // comes back as null rather than as an empty wrapper.
            IParametrageDSIJEmetteur parametrage = PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmetteur;
            if (parametrage == null)
                return null;
            else
            {
                ParametrageDSIJEmetteurBindingObject p = new ParametrageDSIJEmetteurBindingObject();
                p.SetBusinessObject(parametrage);
                return p;
            }
        }

        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // The wrapper reads and writes through the attached business object, so it must be set
            // here before use.
            UbiDataBindingObject b = new ParametrageDSIJEmetteurBindingObject();
            b.SetBusinessObject(transactable);
            return b;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(ParametrageDSIJEmetteurBindingObject); }
        }

        #region Objects

        /// <summary>
        /// Returns the base result unchanged; no extra condition is added to the filter or sort
        /// here.
        /// </summary>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // Filters the DSIJ sender settings only.
            return base.ObjectsSuchThat(suchThat, sortExpression);
        }

        #endregion
        #region Select 
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // The keys are ignored: every call returns the one sender setting, or null when none
            // exists.
            return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmetteur;
        }
        #endregion
        #endregion

        #region Object DataSource
        #region SelectObjects
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageDSIJEmetteurBindingObject> SelectObjects()
        {
            // Each base item is cast through object to the sender wrapper type. An element of any
            // other type makes ConvertAll throw InvalidCastException.
            return
                base.SelectObjects().ConvertAll<ParametrageDSIJEmetteurBindingObject>
                (delegate(ParametrageDeclarationEtablissementBindingObject item) { return (ParametrageDSIJEmetteurBindingObject)(object)item; });
        }
        #endregion
        #region Select

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ParametrageDSIJEmetteurBindingObject Select(System.Collections.IDictionary keys)
        {                        
            // Hides the base Select to return the typed wrapper. A null result passes through the
            // cast as null.
            return (ParametrageDSIJEmetteurBindingObject)(object)base.Select(keys);
        }
        #endregion
        #region SelectObjectsSuchThat

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<ParametrageDSIJEmetteurBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            // Same per-item cast as SelectObjects, applied to the base filtered and sorted list.
            return (base.SelectObjectsSuchThat(values, sortExpression)).ConvertAll<ParametrageDSIJEmetteurBindingObject>
                (delegate(ParametrageDeclarationEtablissementBindingObject item) { return (ParametrageDSIJEmetteurBindingObject)(object)item; });
        }
        #endregion
        #endregion

    }
}
