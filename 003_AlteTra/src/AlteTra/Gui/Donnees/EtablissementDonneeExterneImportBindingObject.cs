/*
 * Exposes the name, establishment code and value of an IEtablissementDonneeExterneImport as
 * bindable string properties for the GUI. Its attributes tie it to
 * EtablissementDonneeExterneImportBindingManager and to the IEtablissementDonneeExterneImport
 * factory name. Records are looked up by InstanceId and created through
 * PaieMainManager.ImportPaieManager. Each property reads and writes through the Transactable of
 * the attached business object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Gui.Donnees
{
    /// <summary>
    /// BusinessObject de GUI correspondant au BO EtablissementDonneeExterneImport.
    /// </summary>
    [UbiDataBindingManagerType(typeof (EtablissementDonneeExterneImportBindingManager))]
    [UbiDataBindingFactoryName("IEtablissementDonneeExterneImport")]
    public sealed class EtablissementDonneeExterneImportBindingObject : DonneeImportBindingObject
	{
		#region Constructeur / Destructeur
		public EtablissementDonneeExterneImportBindingObject()
		{
		}
		#endregion

		#region Accesseurs et autres proprietes
        /// <summary>
        /// Cast with as, so it is null when no business object is attached or the attached one has
        /// another type; the public accessor below behaves the same way.
        /// </summary>
        private AlteTra.Model.ImportPaie.IEtablissementDonneeExterneImport _etablissementDonneeExterneImport
        {
            get { return this.Transactable as AlteTra.Model.ImportPaie.IEtablissementDonneeExterneImport; }
        }

        public AlteTra.Model.ImportPaie.IEtablissementDonneeExterneImport EtablissementDonneeExterneImportInstance
        {
            get { return this.Transactable as AlteTra.Model.ImportPaie.IEtablissementDonneeExterneImport; }
        }
        /// <summary>
        /// Getters fall back to an empty string when no import is attached, so bound controls can
        /// read before binding. Setting a value writes straight to the attached import, which must
        /// be present.
        /// </summary>
        public string Nom
        {
            get 
            {
                if (_etablissementDonneeExterneImport == null)
                    return "";
                return _etablissementDonneeExterneImport.Nom;
            }
            set { _etablissementDonneeExterneImport.Nom = value; }
        }
        public string CodeEtablissement
        {
            get 
            {
                if (_etablissementDonneeExterneImport == null)
                    return "";
                return _etablissementDonneeExterneImport.CodeEtablissement;
            }
            set { _etablissementDonneeExterneImport.CodeEtablissement = value; }
        }
        public string Valeur
        {
            get 
            {
                if (_etablissementDonneeExterneImport == null)
                    return "";
                return _etablissementDonneeExterneImport.Valeur;
            }
            set { _etablissementDonneeExterneImport.Valeur = value; }
        }

		#endregion

		#region Methodes
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId yields null; a present value must be a boxed Guid, since the
            // unboxing cast throws otherwise.
            if (keys.Contains("InstanceId") == false)
                return null;
            System.Guid transactableId = (System.Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetEtablissementDonneeExterneImport(transactableId);
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // True only when InstanceId is supplied and equals this object's own id.
            return (values.Contains ("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId);
        }
		
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.ImportPaieManager.CreateEtablissementDonneeExterneImport();
        }

		#endregion
	}
}
