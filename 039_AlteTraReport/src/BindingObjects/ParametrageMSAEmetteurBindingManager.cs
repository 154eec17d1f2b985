/*
 * Exposes the single MSA emitter configuration held by
 * PaieMainManager.DeclarationMSAManager.ParametrageMSAEmetteur to data-binding consumers.
 * SelectSingleton wraps that entity in a ParametrageMSAEmetteurBindingObject, while SelectObject
 * returns the raw entity and ignores its keys. NewBindingObject and the typed SelectObjects and
 * Select overloads narrow the inherited establishment-configuration manager's results to the
 * emitter binding type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    public class ParametrageMSAEmetteurBindingManager : ParametrageDeclarationEtablissementBindingManager
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ParametrageMSAEmetteurBindingManager()
        { }

        #region public Methods

        /// <summary>
        /// Sélectionner le paramétrage émetteur MSA.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageMSAEmetteurBindingObject SelectSingleton()
        {
            IParametrageMSAEmetteur instance = PaieMainManager.DeclarationMSAManager.ParametrageMSAEmetteur;
            // When the manager holds no emitter configuration, the caller gets null rather than an
            // empty binding object.
            if (instance == null)
                return null;
            ParametrageMSAEmetteurBindingObject bindingObject = new ParametrageMSAEmetteurBindingObject();
            bindingObject.SetBusinessObject(instance);
            return bindingObject;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Crée un nouvel objet de liaison à partir d'une entité.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Every entity the base manager hands in becomes a
            // ParametrageMSAEmetteurBindingObject, which lets the typed overloads cast safely.
            UbiDataBindingObject bindingObject = new ParametrageMSAEmetteurBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Obtenir le type de l'objet de liaison correspondant.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(ParametrageMSAEmetteurBindingObject); }
        }

        /// <summary>
        /// Sélectionner l'objet correspondant aux clés fournies.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Ignores keys entirely; any lookup, null keys included, resolves to the one emitter
            // configuration or to null.
            return PaieMainManager.DeclarationMSAManager.ParametrageMSAEmetteur;
        }

        /// <summary>
        /// Sélectionner l'ensemble des objets.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<ParametrageMSAEmetteurBindingObject> SelectObjects()
        { return base.SelectObjects() .ConvertAll<ParametrageMSAEmetteurBindingObject>(delegate(ParametrageDeclarationEtablissementBindingObject item) { return (ParametrageMSAEmetteurBindingObject)item; }); }

        /// <summary>
        /// SELECT Method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new ParametrageMSAEmetteurBindingObject Select(IDictionary keys)
        { return (ParametrageMSAEmetteurBindingObject)base.Select(keys); }

        #endregion
    }
}
