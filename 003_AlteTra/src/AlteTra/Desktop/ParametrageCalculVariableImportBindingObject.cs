using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.PlanPaie;


namespace AlteTra.Desktop
{
    /// <summary>
    /// Binding object for a rule that computes a payroll variable during import.
    /// </summary>
    [UbiDataBindingManagerType(typeof(ParametrageCalculVariableImportBindingManager))]
    [UbiDataBindingFactoryName("IParametrageCalculVariableImport")]
    public sealed class ParametrageCalculVariableImportBindingObject : DonneeImportBindingObject
    {
        #region Constructeur
        public ParametrageCalculVariableImportBindingObject()
            : base()
        {
        }
        #endregion

        #region Bridge
        #region Accesseurs statiques
        private IParametrageCalculVariableImport _parametrageCalculVariableImport
        {
            get
            {
                return Transactable as IParametrageCalculVariableImport;
            }
        }
        #endregion
        #endregion

        #region Propriétés persistantes
        /// <summary>
        /// Ce membre permet de récupérer l'instance de la couche métier
        /// </summary>
        public IParametrageCalculVariableImport ParametrageCalculVariableImportInstance
        {
            get { return Transactable as IParametrageCalculVariableImport; }
        }

        public string CodeParametrage
        {
            get
            {
                if (_parametrageCalculVariableImport == null)
                    return "";
                return _parametrageCalculVariableImport.CodeParametrage;
            }
            set { _parametrageCalculVariableImport.CodeParametrage = value; }
        }

        public string CodeVariable
        {
            get
            {
                if (_parametrageCalculVariableImport == null)
                    return "";
                return _parametrageCalculVariableImport.CodeVariable;
            }
            set { _parametrageCalculVariableImport.CodeVariable = value; }
        }

        public AjoutEnum Sens
        {
            get
            {
                // When unbound, the enum's default (zero) value is returned, which shows up as its
                // label.
                if (_parametrageCalculVariableImport == null)
                    return default(AjoutEnum);
                return _parametrageCalculVariableImport.Sens;
            }
            set { _parametrageCalculVariableImport.Sens = value; }
        }

        /// <summary>
        /// Read-only label of Sens for display; when unbound it gives the label of the default
        /// value.
        /// </summary>
        public string SensLocalizedLabel
        {
            get { return UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
        }
        #endregion

        #region Implémentations abstraites
        /// <summary>
        /// Cette implémentation permet de récupérer l'objet associé à ce BO, en utilisant
        /// la clé primaire associée, ici l'InstanceId
        /// </summary>
        /// <param name="keys">keys doit contenir l'InstanceId</param>
        /// <returns>Un IParametrageCalculVariableImport associé</returns>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId gives null; the key's value must be a boxed Guid.
            if (!keys.Contains("InstanceId"))
                return null;
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.ImportPaieManager.GetParametrageCalculVariableImport(id);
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
            // False when the key is absent; a value of another type throws on the cast.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Cette implémentation permet la création d'un paramétrage de calcul de variable d'import
        /// associé à ce BO.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            // Creates the business object without binding it to this instance.
            return PaieMainManager.ImportPaieManager.CreateParametrageCalculVariableImport();
        }

        #endregion
    }
}
