using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
    #region Class SalarieValeurDtoModel

    /// <summary>
    /// Class SalarieValeurDtoModel.
    /// </summary>
    public abstract class SalarieValeurDtoModel : PaieSerializableObject.Factory
    {
        #region Constructors

        /// <summary>
        /// Construct the factory SalarieValeurDto.
        /// </summary>
        /// <param name="name">name of the meta class.</param>
        /// <param name="type">type of SalarieValeurDto.</param>
        protected SalarieValeurDtoModel(System.String name, System.Type type) :
            base(name, type)
        {
            /* construction of ubiquis properties */
            this.LibelleProperty = new UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.UpperIgnoringAccent, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Decimal with precision 20, scale 5 and the "DecimalMontant" domain name, e.g.
            // 1234.56789. Unlike the Libelle and Valeur of the other models, neither property here
            // is flagged as required.
            this.ValeurProperty = new UbiProperty(this, "Valeur", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));

            /* references construction */


            /* class user code */
            ConstructorUserCode();
        }

        #endregion
        #region Methods

        #region Method NewCollection

        /// <summary>
        /// Return an empty collection of SalarieValeurDto.
        /// </summary>
        public new UbiList<ISalarieValeurDto> NewCollection()
        {
            // The cast holds only because the overload below always builds a UbiList of
            // ISalarieValeurDto.
            return (UbiList<ISalarieValeurDto>)base.NewCollection();
        }
        #endregion

        #region Method NewCollection with contents

        /// <summary>
        /// Return a new collection.
        /// </summary>
        /// <param name="contents">contents of new collection.</param>
        /// <param name="sortExpressions">sort expressions.</param>
        /// <param name="sortBits">direction sort bits.</param>
        /// <param name="restrictingValues">value or values used by where clause.</param>
        /// <param name="readOnly">if true collection will be no changeable.</param>
        public override UbiCollection NewCollection(
            System.Object[] contents,
            UbiExpression[] sortExpressions,
            int sortBits,
            object[] restrictingValues,
            bool readOnly)
        {
            // This sets the element type that the parameterless NewCollection casts to.
            return new UbiList<ISalarieValeurDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion

        #region Method GetDefaultRegistrationKey

        /// <summary>
        /// Get the default key of SalarieValeurDto.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key must stay equal to the full interface name.
            return "AlteTra.Model.Salaries.ISalarieValeurDto";
        }
        #endregion

        #region Method CreateObject

        /// <summary>
        /// Can't create object
        /// </summary>
        /// <param name="parent">Parent object.</param>
        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
        {
            // The manager is null because the overload below throws anyway.
            return CreateObject(parent, null);
        }

        /// <summary>
        /// Can't create object
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="mainManager">main manager.</param>
        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // No DTO instance is ever created by this model. The call always throws.
            throw new UbiException("Invalid call on model layer");
        }
        #endregion
        #region Method ConstructorUserCode

        /// <summary>
        /// User code.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
        #endregion

    #region Properties

        #region public readonly UbiProperty LibelleProperty;

        /// <summary>
        /// Property Libelle of SalarieValeurDto.
        /// </summary>
        public readonly UbiProperty LibelleProperty;
        #endregion
        #region public readonly UbiProperty ValeurProperty;

        /// <summary>
        /// Property Valeur of SalarieValeurDto.
        /// </summary>
        public readonly UbiProperty ValeurProperty;
        #endregion
        #endregion
    }
    #endregion
}
