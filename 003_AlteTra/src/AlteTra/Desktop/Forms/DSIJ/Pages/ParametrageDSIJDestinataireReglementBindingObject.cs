/*
 * Binding object that wraps one DSIJ payment-recipient setting. The attributes tie it to its
 * manager and its factory name. Lookups and creation both go to the DSIJ manager held by
 * PaieMainManager.
 */
using System;
using System.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDSIJ;
using System.Collections.Generic;


namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    [UbiDataBindingManagerType(typeof(ParametrageDSIJDestinataireReglementBindingManager))]
    [UbiDataBindingFactoryName("IParametrageDSIJDestinataireReglement")]
    public sealed class ParametrageDSIJDestinataireReglementBindingObject : ParametrageDeclarationEtablissementBindingObject
    {
        #region Constructeurs

        public ParametrageDSIJDestinataireReglementBindingObject()
        {
        }
        #endregion
        #region Propriétés

        /// <summary>
        /// Both accessors use as, so they return null when no business object is attached or when
        /// it has another type.
        /// </summary>
        private IParametrageDSIJDestinataireReglement _parametrageDSIJDestinataireReglement
        {
            get { return Transactable as IParametrageDSIJDestinataireReglement; }
        }

        public IParametrageDSIJDestinataireReglement ParametrageDSIJDestinataireReglementInstance
        {
            get
            {
                return Transactable as IParametrageDSIJDestinataireReglement;
            }
        }
        #endregion

        #region Méthodes

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            // The keys are ignored, so every lookup returns the single setting.
            return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJDestinataireReglement;
        }
        
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // A match needs an InstanceId entry equal to this object's InstanceId. The unboxing
            // cast throws if that entry is null or is not a Guid.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // Creation is delegated to the DSIJ manager's factory method.
            return PaieMainManager.DeclarationDSIJManager.CreateParametrageDSIJDestinataireReglement();
        }
        #endregion
    }
}
