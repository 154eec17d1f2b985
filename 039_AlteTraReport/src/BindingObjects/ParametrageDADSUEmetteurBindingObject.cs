#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

#endregion

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Objet de binding sur la classe IParametrageDADSUEmetteur pour les IDE et l'ORM
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerTypeAttribute(typeof(ParametrageDADSUEmetteurBindingManager))]
    [UbiDataBindingFactoryNameAttribute("IParametrageDADSUEmetteur")]
    public sealed class ParametrageDADSUEmetteurBindingObject
        : ParametrageDeclarationEtablissementBindingObject
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public ParametrageDADSUEmetteurBindingObject() {}

        #endregion


        #region Business Properties

        /// <summary>
        /// Instance courante "fortement typée" du modèle de binding
        /// </summary>
        public IParametrageDADSUEmetteur ParametrageDADSUEmetteurInstance
        {
            get
            {
                // Null when unbound; the issuer settings add no properties of their own beyond the
                // base class.
                return Transactable as IParametrageDADSUEmetteur;
            }
        }
        #endregion


        #region BindingObject methods

        /// <summary>
        /// Récupérer un objet métier à partir de sa clé
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Keys are ignored: always the single issuer record from the DADSU manager, possibly
            // null.
            return PaieMainManager.DeclarationDADSUManager.ParametrageDADSUEmetteur;
        }

        /// <summary>
        /// Méthode permettant de savoir si la clé primaire de l'instance courante correspond aux valeurs passées en paramètre.
        /// </summary>
        /// <param name="values">valeurs qui composent la clé primaire de l'instance courante du modèle de binding</param>
        /// <returns>true si les valeurs correspondent à la clé primaire de l'instance courante du modèle de binding</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Matching still uses "InstanceId" although lookup ignores keys.
            return
                values.Contains("InstanceId") &&
                (Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Créer un nouvel objet métier à partir de l'objet de binding
        /// </summary>
        /// <returns>le nouvel objet métier</returns>
        public override UbiTransactable CreateObject()
        {
            // The DADSU manager creates the issuer record, which is then reached as the single
            // ParametrageDADSUEmetteur.
            return PaieMainManager.DeclarationDADSUManager.CreateParametrageDADSUEmetteur();
        }
        #endregion
    }
}
