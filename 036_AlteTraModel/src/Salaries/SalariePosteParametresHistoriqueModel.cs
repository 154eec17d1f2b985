using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Salaries
{
    #region Class SalariePosteParametresHistoriqueModel

    /// <summary>
    /// Class SalariePosteParametresHistoriqueModel.
    /// </summary>
    [System.Serializable()]
    public abstract class SalariePosteParametresHistoriqueModel : HistoriqueModel
    {
        #region Constructors

        /// <summary>
        /// Construct the factory SalariePosteParametresHistorique.
        /// </summary>
        /// <param name="world">world where the factory is recorded.</param>
        /// <param name="type">type of SalariePosteParametresHistorique.</param>
        /// <param name="name">name of the meta class.</param>
        protected SalariePosteParametresHistoriqueModel(UbiBaseWorld world, System.Type type, System.String name) :
            base(world, type, name, "SalariePosteParametresHistorique")
        {
            /* construction of ubiquis properties */

            /* references construction */
            this.SalariePosteParametresProperty = new UbiProperty(this, "SalariePosteParametres", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "ISalariePosteParametres.IdxPrimaryKey(IdObjetPaie)", UbiProperty.Flags.Required);

            /* ADO.NET binding */
            this.TableName = "SalariePosteParametresHistorique";
            // The factory patcher is turned off. The reference resolves by the primary key of
            // ISalariePosteParametres through IdObjetPaie, a field that the base history model is
            // expected to supply.
            this.CanHaveFactoryPatcher = false;

            /* class user code */
            ConstructorUserCode();
        }
        #endregion

        #region Methods

        #region Methods

        #region Method NewCollection

        /// <summary>
        /// Return an empty collection of SalariePosteParametresHistorique.
        /// </summary>
        public new UbiList<ISalariePosteParametresHistorique> NewCollection()
        {
            // The cast depends on the overload below returning a UbiList of
            // ISalariePosteParametresHistorique.
            return (UbiList<ISalariePosteParametresHistorique>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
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
            return new UbiList<ISalariePosteParametresHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion

        #region Method GetDefaultRegistrationKey

        /// <summary>
        /// Get the default key of SalariePosteParametresHistorique.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key must stay equal to the full interface name.
            return "AlteTra.Model.Salaries.ISalariePosteParametresHistorique";
        }
        #endregion

        #region Method GetResourceManager

        /// <summary>
        /// Return the resource manager for the SalariePosteParametresHistorique factory and it's associated classes.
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
        #endregion

    #region Properties

        #region public readonly UbiProperty SalariePosteParametresProperty;

        /// <summary>
        /// Property SalariePosteParametres of SalariePosteParametresHistorique.
        /// </summary>
        public readonly UbiProperty SalariePosteParametresProperty;
        #endregion
        #endregion
    }
    #endregion
}
