using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;

using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding object for the single DSIJ sender setting; the factory name maps serialized objects
    /// to this type.
    /// </summary>
    [UbiDataBindingFactoryName("IParametrageDSIJEmetteur")]
    [UbiDataBindingManagerTypeAttribute(typeof(ParametrageDSIJEmetteurBindingManager))]
    public sealed class ParametrageDSIJEmetteurBindingObject: ParametrageDeclarationEtablissementBindingObject
    {
        #region Constructeur
        public ParametrageDSIJEmetteurBindingObject()
            : base()
        { }
        #endregion

        #region Bridge

        #region Accesseurs statiques
        private IParametrageDSIJEmetteur _parametrageDSIJEmetteur
        {
            get
            {
                // Null when no business object is bound or when it is not a DSIJ sender setting.
                return this.Transactable as IParametrageDSIJEmetteur;
            }
        }
        #endregion

        #endregion

        #region Propriétés persistantes
        /// <summary>
        /// Ce membre permet de récupérer l'instance de la couche métier
        /// </summary>
        /// <returns>IParametrageDSIJEmetteur</returns>
        public IParametrageDSIJEmetteur ParametrageDSIJEmetteurInstance
        {
            get { return this.Transactable as IParametrageDSIJEmetteur; }
        }
        #endregion
        #region Incrustations statiques

        #endregion
        #region Implémentations abstraites
        /// <summary>
        /// Cette implémentation permet de récupérer le paramétrage émetteur DSIJ,
        /// qui est unique
        /// </summary>
        /// <param name="keys">clés de recherche, non utilisées</param>
        /// <returns>Le IParametrageDSIJEmetteur</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Ignores the keys: there is one sender setting, so every lookup returns the same
            // instance, which may be null.
            return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmetteur;
        }

        /// <summary>
        /// Cette implémentation permet de vérifier que la collection passée en paramètres
        /// contient une clé primaire correspondate à ce BO. Ce membre est utile
        /// dans le cas d'une déserialisation d'un fichier XML contenant des BOs.
        /// </summary>
        /// <param name="values">values doit contenir l'InstanceId</param>
        /// <returns>true si values contient un clé primaire correspondant</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The InstanceId value must be a boxed Guid; any other type makes the cast throw.
            return values.Contains("InstanceId") &&
                (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// Cette implémentation permet la création d'un paramétrage émetteur DSIJ associé
        /// à ce BO.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // Creates a new sender setting through the DSIJ manager without binding it to this
            // object.
            return PaieMainManager.DeclarationDSIJManager.CreateParametrageDSIJEmetteur();
           
        }
        #endregion
    }
}
