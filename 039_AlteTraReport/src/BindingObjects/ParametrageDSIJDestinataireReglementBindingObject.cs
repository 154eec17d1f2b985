using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// classe générée  -  ne pas effectuer de modifications
    /// répondant au type IParametrageDSIJDestinataireReglement
    /// Le ParametrageDSIJDestinataireReglementBindingObject doit être utilisé avec le ParametrageDSIJDestinataireReglementBindingManager 
    /// qui permet de manipuler un objet métier de type IParametrageDSIJDestinataireReglement, les objets métiers de type IParametrageDSIJDestinataireReglement ne doivent pas être utilisés directement
    /// </summary>
    [UbiDataBindingFactoryNameAttribute("IParametrageDSIJDestinataireReglement")]
    [UbiDataBindingManagerType(typeof(ParametrageDSIJDestinataireReglementBindingManager))]
    public sealed class ParametrageDSIJDestinataireReglementBindingObject : ParametrageDeclarationEtablissementBindingObject
    {
        #region constructeurs publics
        /// <summary>
        /// Starts unbound, like the other binding objects, until SetBusinessObject is called.
        /// </summary>
        public ParametrageDSIJDestinataireReglementBindingObject() : base()
        {
        }
        #endregion
        #region propriétés privées

        private IParametrageDSIJDestinataireReglement _parametrageDSIJDestinataireReglement
        {
            // Null when nothing is attached or the attached object is not an
            // IParametrageDSIJDestinataireReglement.
            get { return this.Transactable as IParametrageDSIJDestinataireReglement; }
        }

        #endregion
        #region propriétés publiques


        public IParametrageDSIJDestinataireReglement ParametrageDSIJDestinataireReglementInstance
        {
            get { return this.Transactable as IParametrageDSIJDestinataireReglement; }
        }
        #endregion
        #region méthodes privées
        #endregion
        #region méthodes publiques
        /// <summary>
        /// Chargement d'un ParametrageDSIJDestinataireReglementBindingObject
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // The keys are never read: every call returns the single
            // ParametrageDSIJDestinataireReglement kept by DeclarationDSIJManager.
            return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJDestinataireReglement;
        }
        /// <summary>
        /// Value doit obligatoirement contenir une PK permettant de charger ce type d'objet
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Still compares InstanceId, even though SelectObject ignores its keys.
            return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Crée un nouvel objet métier
        /// </summary>
        public override UbiTransactable CreateObject() 
        {
            return PaieMainManager.DeclarationDSIJManager.CreateParametrageDSIJDestinataireReglement();
        }
        #endregion
  
    }
}
