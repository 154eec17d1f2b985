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
    #region Class HistoriqueVariableDtoModel

    /// <summary>
    /// Class HistoriqueVariableDtoModel.
    /// </summary>
    public abstract class HistoriqueVariableDtoModel : PaieSerializableObject.Factory
    {
        #region Constructors

        /// <summary>
        /// Construct the factory HistoriqueVariableDto.
        /// </summary>
        /// <param name="name">name of the meta class.</param>
        /// <param name="type">type of HistoriqueVariableDto.</param>
        protected HistoriqueVariableDtoModel(System.String name, System.Type type) :
            base(name, type)
        {
            /* construction of ubiquis properties */
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            // Both dates are required, so every history entry has a closed range from DateDebut to
            // DateFin.
            this.DateFinProperty = new UbiProperty(this, "DateFin", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            // This holds the descriptor of the domain for the stored value. Valeur uses it to read
            // the raw value back in its real type.
            this.ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", Valdera.Kernel.Core.UbiVariant.DomainDescriptorDomain);
            // The raw value is stored in at most 8000 units, whatever the domain of Valeur is.
            this.ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", Valdera.Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
            // Valeur is built from the two properties above, so they must be constructed before
            // this line. AlwaysEvaluate means it is computed from them and not read directly.
            this.ValeurProperty = new UbiProperty(this, "Valeur", Valdera.Kernel.Core.UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.AlwaysEvaluate);

            /* references construction */


            /* class user code */
            ConstructorUserCode();
        }

        #endregion
        #region Methods

        #region Method NewCollection

        /// <summary>
        /// Return an empty collection of HistoriqueVariableDto.
        /// </summary>
        public new UbiList<IHistoriqueVariableDto> NewCollection()
        {
            // The cast depends on the overload below always returning a UbiList of
            // IHistoriqueVariableDto.
            return (UbiList<IHistoriqueVariableDto>)base.NewCollection();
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
            // This fixes the element type that the parameterless NewCollection casts to.
            return new UbiList<IHistoriqueVariableDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion

        #region Method GetDefaultRegistrationKey

        /// <summary>
        /// Get the default key of HistoriqueVariableDto.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key must match the full name of the interface, or lookup by key fails.
            return "AlteTra.Model.Salaries.IHistoriqueVariableDto";
        }
        #endregion

        #region Method CreateObject

        /// <summary>
        /// Can't create object
        /// </summary>
        /// <param name="parent">Parent object.</param>
        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
        {
            // The manager is null because the overload below throws regardless.
            return CreateObject(parent, null);
        }

        /// <summary>
        /// Can't create object
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="mainManager">main manager.</param>
        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // This model layer never creates instances, so every CreateObject call throws.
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

        #region public readonly UbiProperty DateDebutProperty;

        /// <summary>
        /// Property DateDebut of HistoriqueVariableDto.
        /// </summary>
        public readonly UbiProperty DateDebutProperty;
        #endregion
        #region public readonly UbiProperty DateFinProperty;

        /// <summary>
        /// Property DateFin of HistoriqueVariableDto.
        /// </summary>
        public readonly UbiProperty DateFinProperty;
        #endregion
        #region public readonly UbiProperty ValeurDomaineProperty;

        /// <summary>
        /// Property ValeurDomaine of HistoriqueVariableDto.
        /// </summary>
        public readonly UbiProperty ValeurDomaineProperty;
        #endregion
        #region public readonly UbiProperty ValeurStockeeProperty;

        /// <summary>
        /// Property ValeurStockee of HistoriqueVariableDto.
        /// </summary>
        public readonly UbiProperty ValeurStockeeProperty;
        #endregion
        #region public readonly UbiProperty ValeurProperty;

        /// <summary>
        /// Property Valeur of HistoriqueVariableDto.
        /// </summary>
        public readonly UbiProperty ValeurProperty;
        #endregion
        #endregion
    }
    #endregion
}
