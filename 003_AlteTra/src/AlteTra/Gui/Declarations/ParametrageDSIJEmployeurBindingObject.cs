/*
 * Binds the IParametrageDSIJEmployeur business object to the GUI, and its attributes tie it to
 * ParametrageDSIJEmployeurBindingManager under the factory name IParametrageDSIJEmployeur. Lookup
 * ignores its keys and returns the settings instance held by DeclarationDSIJManager, and creation
 * is delegated to that same manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Sage.Ubiquis.Kernel.Meta;
using Sage.Ubiquis.Kernel.DataBinding;

namespace AlteTra.Gui.Declarations
{
    /// <summary>
    /// BusinessObject de GUI correspondant au BO ParametrageDSIJEmployeur.
    /// </summary>
    [UbiDataBindingManagerType(typeof (ParametrageDSIJEmployeurBindingManager))]
    [UbiDataBindingFactoryName("IParametrageDSIJEmployeur")]
    public sealed class ParametrageDSIJEmployeurBindingObject : ParametrageDeclarationEtablissementBindingObject
	{
		#region Constructeur / Destructeur
		public ParametrageDSIJEmployeurBindingObject()
		{
		}
		#endregion

		#region Accesseurs et autres proprietes
        /// <summary>
        /// Both accessors cast Transactable with as, so they yield null when nothing is attached or
        /// the attached object is of another type.
        /// </summary>
        private AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmployeur _parametrageDSIJEmployeur
        {
            get { return this.Transactable as AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmployeur; }
        }

        public AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmployeur ParametrageDSIJEmployeurInstance
        {
            get { return this.Transactable as AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmployeur; }
        }

		#endregion

		#region Methodes
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmployeur;
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // Matches only when the key is present and its boxed Guid equals this object's
            // InstanceId; a null or non-Guid value under InstanceId throws on unboxing rather than
            // returning false.
            return (values.Contains ("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId);
        }
		
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSIJManager.CreateParametrageDSIJEmployeur();
        }

		#endregion
	}
}
