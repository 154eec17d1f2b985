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
    #region Class FiltreSalariesSelectionModel

    /// <summary>
    /// Class FiltreSalariesSelectionModel.
    /// </summary>
    [System.Serializable()]
    public abstract class FiltreSalariesSelectionModel : PaieTransactableModel
    {
        #region Constructors

        /// <summary>
        /// Construct the factory FiltreSalariesSelection.
        /// </summary>
        /// <param name="world">world where the factory is recorded.</param>
        /// <param name="type">type of FiltreSalariesSelection.</param>
        /// <param name="name">name of the meta class.</param>
        protected FiltreSalariesSelectionModel(UbiBaseWorld world, System.Type type, System.String name) :
            base(world, type, name, "FiltreSalariesSelection")
        {
            /* construction of ubiquis properties */
            this.IdFiltreSalariesProperty = new UbiProperty(this, "IdFiltreSalaries", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // IdCritere holds the id of the selected item, and its kind is given by TypeCritere.
            this.IdCritereProperty = new UbiProperty(this, "IdCritere", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // The enum domain is built from FiltreSalariesSelectionEnum, so adding or renaming a
            // member changes what is accepted here.
            this.TypeCritereProperty = new UbiProperty(this, "TypeCritere", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Salaries.FiltreSalariesSelectionEnum), false), UbiProperty.Flags.Required);

            /* references construction */
            this.FiltreSalariesProperty = new UbiProperty(this, "FiltreSalaries", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IFiltreSalaries.IdxPrimaryKey(IdFiltreSalaries)", UbiProperty.Flags.Required);

            // The key order (filter, type, criterion) must match the "(InstanceId,*,*)" lookup in
            // FiltreSalaries, with the filter first. The key also stops the same criterion from
            // being selected twice in one filter.
            this.MakeSecondaryKey(new UbiProperty[] {this.IdFiltreSalariesProperty, this.TypeCritereProperty, this.IdCritereProperty}, true);
            /* joins module construction */
            this.IdFiltreSalariesProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};

            /* ADO.NET binding */
            this.TableName = "FiltreSalariesSelection";
            // IdFiltreSalaries is joined to the InstanceId of the owning transactable, which is
            // what FiltreSalaries uses to load its selections.
            this.CanHaveFactoryPatcher = false;

            /* class user code */
            ConstructorUserCode();
        }
        #endregion

        #region Methods

        #region Method NewCollection

        /// <summary>
        /// Return an empty collection of FiltreSalariesSelection.
        /// </summary>
        public new UbiList<IFiltreSalariesSelection> NewCollection()
        {
            // The cast depends on the overload below returning a UbiList of
            // IFiltreSalariesSelection.
            return (UbiList<IFiltreSalariesSelection>)base.NewCollection();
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
            // This fixes the element type for the parameterless NewCollection.
            return new UbiList<IFiltreSalariesSelection>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion

        #region Method GetDefaultRegistrationKey

        /// <summary>
        /// Get the default key of FiltreSalariesSelection.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key must stay equal to the full interface name.
            return "AlteTra.Model.Salaries.IFiltreSalariesSelection";
        }
        #endregion

        #region Method GetResourceManager

        /// <summary>
        /// Return the resource manager for the FiltreSalariesSelection factory and it's associated classes.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // The resource strings are shared with the other factories in Salaries.
            return SalariesBaseStrings.ResourceManager;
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

        #region public readonly UbiProperty IdFiltreSalariesProperty;

        /// <summary>
        /// Property IdFiltreSalaries of FiltreSalariesSelection.
        /// </summary>
        public readonly UbiProperty IdFiltreSalariesProperty;
        #endregion
        #region public readonly UbiProperty IdCritereProperty;

        /// <summary>
        /// Property IdCritere of FiltreSalariesSelection.
        /// </summary>
        public readonly UbiProperty IdCritereProperty;
        #endregion
        #region public readonly UbiProperty TypeCritereProperty;

        /// <summary>
        /// Property TypeCritere of FiltreSalariesSelection.
        /// </summary>
        public readonly UbiProperty TypeCritereProperty;
        #endregion
        #region public readonly UbiProperty FiltreSalariesProperty;

        /// <summary>
        /// Property FiltreSalaries of FiltreSalariesSelection.
        /// </summary>
        public readonly UbiProperty FiltreSalariesProperty;
        #endregion
        #endregion
    }
    #endregion
}
