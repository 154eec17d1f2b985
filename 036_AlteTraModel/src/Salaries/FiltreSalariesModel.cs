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
    #region Class FiltreSalariesModel

    /// <summary>
    /// Class FiltreSalariesModel.
    /// </summary>
    [System.Serializable()]
    public abstract class FiltreSalariesModel : PaieTransactableModel
    {
        #region Constructors

        /// <summary>
        /// Construct the factory FiltreSalaries.
        /// </summary>
        /// <param name="world">world where the factory is recorded.</param>
        /// <param name="type">type of FiltreSalaries.</param>
        /// <param name="name">name of the meta class.</param>
        protected FiltreSalariesModel(UbiBaseWorld world, System.Type type, System.String name) :
            base(world, type, name, "FiltreSalaries")
        {
            /* construction of ubiquis properties */
            this.ActifProperty = new UbiProperty(this, "Actif", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            // Each Tous* flag is required, so a filter stores an explicit true or false for every
            // criterion family.
            this.TousEtablissementsProperty = new UbiProperty(this, "TousEtablissements", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            this.TousDepartementsProperty = new UbiProperty(this, "TousDepartements", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            this.TousServicesProperty = new UbiProperty(this, "TousServices", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            this.TousStatutsProperty = new UbiProperty(this, "TousStatuts", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            this.TousSalariesProperty = new UbiProperty(this, "TousSalaries", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            // The code is limited to 40 characters and compared in upper case ignoring accents.
            // The secondary key below makes it unique, so "ÉQUIPE" and "equipe" clash.
            this.CodeProperty = new UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.UpperIgnoringAccent, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);
            // The selections are contained and are loaded through the secondary key of
            // FiltreSalariesSelection, which starts with this filter's InstanceId. The other two
            // parts of that key are left as wildcards.
            this.FiltreSalariesSelectionsProperty = new UbiProperty(this, "FiltreSalariesSelections", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IFiltreSalariesSelection.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Contained);

            /* references construction */

            this.MakeSecondaryKey(new UbiProperty[] {this.CodeProperty}, true);

            /* ADO.NET binding */
            this.TableName = "FiltreSalaries";
            // The factory patcher is turned off for this factory.
            this.CanHaveFactoryPatcher = false;

            /* class user code */
            ConstructorUserCode();
        }
        #endregion

        #region Methods

        #region Method NewCollection

        /// <summary>
        /// Return an empty collection of FiltreSalaries.
        /// </summary>
        public new UbiList<IFiltreSalaries> NewCollection()
        {
            // The cast depends on the overload below returning a UbiList of IFiltreSalaries.
            return (UbiList<IFiltreSalaries>)base.NewCollection();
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
            return new UbiList<IFiltreSalaries>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion

        #region Method GetDefaultRegistrationKey

        /// <summary>
        /// Get the default key of FiltreSalaries.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key must match the full name of the interface.
            return "AlteTra.Model.Salaries.IFiltreSalaries";
        }
        #endregion

        #region Method GetResourceManager

        /// <summary>
        /// Return the resource manager for the FiltreSalaries factory and it's associated classes.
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

        #region public readonly UbiProperty ActifProperty;

        /// <summary>
        /// Property Actif of FiltreSalaries.
        /// </summary>
        public readonly UbiProperty ActifProperty;
        #endregion
        #region public readonly UbiProperty TousEtablissementsProperty;

        /// <summary>
        /// Property TousEtablissements of FiltreSalaries.
        /// </summary>
        public readonly UbiProperty TousEtablissementsProperty;
        #endregion
        #region public readonly UbiProperty TousDepartementsProperty;

        /// <summary>
        /// Property TousDepartements of FiltreSalaries.
        /// </summary>
        public readonly UbiProperty TousDepartementsProperty;
        #endregion
        #region public readonly UbiProperty TousServicesProperty;

        /// <summary>
        /// Property TousServices of FiltreSalaries.
        /// </summary>
        public readonly UbiProperty TousServicesProperty;
        #endregion
        #region public readonly UbiProperty TousStatutsProperty;

        /// <summary>
        /// Property TousStatuts of FiltreSalaries.
        /// </summary>
        public readonly UbiProperty TousStatutsProperty;
        #endregion
        #region public readonly UbiProperty TousSalariesProperty;

        /// <summary>
        /// Property TousSalaries of FiltreSalaries.
        /// </summary>
        public readonly UbiProperty TousSalariesProperty;
        #endregion
        #region public readonly UbiProperty CodeProperty;

        /// <summary>
        /// Property Code of FiltreSalaries.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        #endregion
        #region public readonly UbiProperty FiltreSalariesSelectionsProperty;

        /// <summary>
        /// Property FiltreSalariesSelections of FiltreSalaries.
        /// </summary>
        public readonly UbiProperty FiltreSalariesSelectionsProperty;
        #endregion
        #endregion
    }
    #endregion
}
