using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSIJ;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// DataBinding Object du SalarieDSIJ
    /// </summary>
    [UbiDataBindingManagerType(typeof(SalarieDSIJBindingManager))]
    [UbiDataBindingFactoryName("ISalarieDSIJ")]
    public sealed class SalarieDSIJBindingObject : PaieDataBindingObject
    {

        /// <summary>
        /// constructeur par défaut.
        /// </summary>
        public SalarieDSIJBindingObject()
        {
        }

        /// <summary>
        /// Null when no entity is attached or it is not an ISalarieDSIJ; getters check this first.
        /// </summary>
        private ISalarieDSIJ _salarieDSIJ
        {
            get
            {
                return (Transactable as ISalarieDSIJ);
            }
        }

        /// <summary>
        /// Instance typée du salarié DSIJ
        /// </summary>
        public ISalarieDSIJ SalarieDSIJInstance
        {
            get
            {
                return (Transactable as ISalarieDSIJ);
            }
        }

        /// <summary>
        /// Référence de l'entité Salarié.
        /// </summary>
        public Guid IdSalarie
        {
            get
            {
                // Guid.Empty marks a missing entity, not a real employee reference.
                if (_salarieDSIJ == null)
                    return Guid.Empty;

                return _salarieDSIJ.IdSalarie;
            }
            set
            {
                // Setters throw NullReferenceException when no entity is attached.
                _salarieDSIJ.IdSalarie = value;
            }
        }

        /// <summary>
        /// AttributProf
        /// </summary>
        public string AttributProf
        {
            get
            {
                if (_salarieDSIJ == null)
                    return "";

                return _salarieDSIJ.AttributProf;
            }
            set
            {
                _salarieDSIJ.AttributProf = value;
            }
        }

        #region Liens

        /// <summary>
        /// Link factory: builds an employee binding object around a newly created employee entity.
        /// </summary>
        private SalarieBindingObject _newSalarie()
        {
            SalarieBindingObject SalarieBindingObject = new SalarieBindingObject();
            SalarieBindingObject.SetBusinessObject(SalarieBindingObject.CreateObject());

            return SalarieBindingObject;
        }

        /// <summary>
        /// Salarie
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
        {
            get
            {
                // Rebuilt on each read; holds one employee, or none when there is no entity or no
                // employee.
                UbiDataBindingLinkProperty<SalarieBindingObject> _salarieLink =
                    new UbiDataBindingLinkProperty<SalarieBindingObject>(_newSalarie);

                if (_salarieDSIJ != null && _salarieDSIJ.Salarie != null)
                {
                    SalarieBindingObject _salarieLinkItem = new SalarieBindingObject();
                    _salarieLinkItem.SetBusinessObject(_salarieDSIJ.Salarie);

                    _salarieLink.Add(_salarieLinkItem);
                }

                return _salarieLink;
            }
        }
        #endregion

        #region UbiDataBindingObject Membres

        /// <summary>
        /// Sélection d'un objet SalarieDSIJBindingObject à partir d'un IDictionary contenant en clé la clé primaire de l'objet.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Null when "InstanceId" is missing; the value must be a boxed Guid.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid _id = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetSalarieDSIJByPK(_id);
        }

        /// <summary>
        /// Renvoi vrai si dans l'ensemble des clés de l'indictionnaire il existe une clé correspondant à la clé primaire de l'objet.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The Guid cast only runs once the key is known to exist.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]).Equals(InstanceId);
        }

        /// <summary>
        /// Renvoi une instance de SalarieDSIJ.
        /// </summary>
        /// <returns></returns>
        public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSIJManager.CreateSalarieDSIJ();
        }

        #endregion
    }
}
