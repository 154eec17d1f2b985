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
    #region Class AssociationSalariePosteOrganismeModel

    /// <summary>
    /// Class AssociationSalariePosteOrganismeModel.
    /// </summary>
    [System.Serializable()]
    public abstract class AssociationSalariePosteOrganismeModel : PaieTransactableModel, Valdera.Kernel.Meta.IUbiExtendedIndirectionFactory
    {
        #region Constructors

        /// <summary>
        /// Construct the factory AssociationSalariePosteOrganisme.
        /// </summary>
        /// <param name="world">world where the factory is recorded.</param>
        /// <param name="type">type of AssociationSalariePosteOrganisme.</param>
        /// <param name="name">name of the meta class.</param>
        protected AssociationSalariePosteOrganismeModel(UbiBaseWorld world, System.Type type, System.String name) :
            base(world, type, name, "AssociationSalariePosteOrganisme")
        {
            /* construction of ubiquis properties */
            this.IdSalariePosteProperty = new UbiProperty(this, "IdSalariePoste", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // IdSalariePoste and IdOrganisme are the foreign keys. The two references below
            // resolve through them, by the primary key of each target.
            this.IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Exclus is required, so every link stores an explicit true or false.
            this.ExclusProperty = new UbiProperty(this, "Exclus", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            // The code is optional and at most 40 characters, compared in upper case ignoring
            // accents.
            this.CodePopulationNormeDUCSProperty = new UbiProperty(this, "CodePopulationNormeDUCS", Valdera.Kernel.Core.UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.UpperIgnoringAccent, UbiString.Domain.CharConstraintEnum.None, false, true));

            /* references construction */
            this.OrganismeProperty = new UbiProperty(this, "Organisme", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdOrganisme)", UbiProperty.Flags.Required | UbiProperty.Flags.Strong);
            // Both references are Required and Strong. Their index strings name the Id properties
            // above, so the Id fields and these references must be renamed together.
            this.SalariePosteProperty = new UbiProperty(this, "SalariePoste", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Salaries.ISalariePoste"), "ISalariePoste.IdxPrimaryKey(IdSalariePoste)", UbiProperty.Flags.Required | UbiProperty.Flags.Strong);

            /* indexes module construction */
            this.ByOrganismeIndex = new UbiIndex(this, "ByOrganisme", new UbiProperty[] {IdOrganismeProperty, IdSalariePosteProperty}, true, true, "", true);
            // The index (IdOrganisme, IdSalariePoste) and the secondary key (IdSalariePoste,
            // IdOrganisme) cover the same pair in both orders, so one pair can appear only once.
            // Lookup starts from either side.
            this.MakeSecondaryKey(new UbiProperty[] {this.IdSalariePosteProperty, this.IdOrganismeProperty}, true);

            /* ADO.NET binding */
            this.TableName = "AssociationSalariePosteOrganisme";
            // The factory patcher is turned off for this factory.
            this.CanHaveFactoryPatcher = false;

            /* class user code */
            ConstructorUserCode();
        }
        #endregion

        #region Methods

        #region Method GetIndirectionProperty

        /// <summary>
        /// Return the primary key properties for reverse or direct way
        /// </summary>
        /// <param name="reverse">direct or reverse indirection.</param>
        public new UbiProperty GetIndirectionProperty(bool reverse)
        {
            // The direct way leads to Organisme and the reverse way to SalariePoste. This must
            // stay in step with GetIndirectionPKProperties, which returns the matching Id for each
            // way.
            if (!reverse)
                return this.OrganismeProperty;
            return this.SalariePosteProperty;
        }
        #endregion
        #region Method GetIndirectionPKProperties

        /// <summary>
        /// Return the primary key properties for reverse or direct way
        /// </summary>
        /// <param name="reverse">direct or reverse indirection.</param>
        public new UbiProperty[] GetIndirectionPKProperties(bool reverse)
        {
            // The reverse way gives IdSalariePoste and the direct way gives IdOrganisme, which
            // pairs with GetIndirectionProperty above.
            if (reverse)
                return new UbiProperty[] {this.IdSalariePosteProperty};
            return new UbiProperty[] {this.IdOrganismeProperty};
        }
        #endregion

        #region Method NewCollection

        /// <summary>
        /// Return an empty collection of AssociationSalariePosteOrganisme.
        /// </summary>
        public new UbiList<IAssociationSalariePosteOrganisme> NewCollection()
        {
            // The cast depends on the overload below returning a UbiList of
            // IAssociationSalariePosteOrganisme.
            return (UbiList<IAssociationSalariePosteOrganisme>)base.NewCollection();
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
            return new UbiList<IAssociationSalariePosteOrganisme>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion

        #region Method GetDefaultRegistrationKey

        /// <summary>
        /// Get the default key of AssociationSalariePosteOrganisme.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key must match the full name of the interface.
            return "AlteTra.Model.Salaries.IAssociationSalariePosteOrganisme";
        }
        #endregion

        #region Method GetResourceManager

        /// <summary>
        /// Return the resource manager for the AssociationSalariePosteOrganisme factory and it's associated classes.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // This factory shares its resource strings with the other factories in Salaries.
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

        #region public readonly UbiProperty IdSalariePosteProperty;

        /// <summary>
        /// Property IdSalariePoste of AssociationSalariePosteOrganisme.
        /// </summary>
        public readonly UbiProperty IdSalariePosteProperty;
        #endregion
        #region public readonly UbiProperty IdOrganismeProperty;

        /// <summary>
        /// Property IdOrganisme of AssociationSalariePosteOrganisme.
        /// </summary>
        public readonly UbiProperty IdOrganismeProperty;
        #endregion
        #region public readonly UbiProperty ExclusProperty;

        /// <summary>
        /// Property Exclus of AssociationSalariePosteOrganisme.
        /// </summary>
        public readonly UbiProperty ExclusProperty;
        #endregion
        #region public readonly UbiProperty CodePopulationNormeDUCSProperty;

        /// <summary>
        /// Property CodePopulationNormeDUCS of AssociationSalariePosteOrganisme.
        /// </summary>
        public readonly UbiProperty CodePopulationNormeDUCSProperty;
        #endregion
        #region public readonly UbiProperty OrganismeProperty;

        /// <summary>
        /// Property Organisme of AssociationSalariePosteOrganisme.
        /// </summary>
        public readonly UbiProperty OrganismeProperty;
        #endregion
        #region public readonly UbiProperty SalariePosteProperty;

        /// <summary>
        /// Property SalariePoste of AssociationSalariePosteOrganisme.
        /// </summary>
        public readonly UbiProperty SalariePosteProperty;
        #endregion
        #region public readonly UbiIndex ByOrganismeIndex;

        /// <summary>
        /// Index ByOrganisme of AssociationSalariePosteOrganisme.
        /// </summary>
        public readonly UbiIndex ByOrganismeIndex;
        #endregion
        #endregion
    }
    #endregion
}
