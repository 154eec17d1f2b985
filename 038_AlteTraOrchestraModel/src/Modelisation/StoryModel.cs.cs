namespace AlteTra.Orchestra.Model.Modelisation
{
    using System;
    using System.Resources;

    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;

    using AlteTra.Orchestra.Model.Main;

    /// <summary>
    /// Définition d'un story 
    /// </summary>
    [Serializable]
    public abstract class StoryModel : PaieOrchestraTransactableModel
    {
        #region UbiProperty CodeIDCCProperty

        /// <summary>
        ///   The ubiquis property describing CodeIDCCProperty
        /// </summary>
        public readonly UbiProperty CodeIDCCProperty;

        #endregion // CodeIDCCProperty

        #region UbiProperty CodeStatutConventionnelProperty

        /// <summary>
        ///   The ubiquis property describing CodeStatutConventionnelProperty
        /// </summary>
        public readonly UbiProperty CodeStatutConventionnelProperty;

        #endregion // CodeStatutConventionnelProperty

        #region UbiProperty DatePlanPaieProperty

        /// <summary>
        ///   The ubiquis property describing DatePlanPaieProperty
        /// </summary>
        public readonly UbiProperty DatePlanPaieProperty;

        #endregion // DatePlanPaieProperty

        #region UbiProperty CodeProperty

        /// <summary>
        ///   The ubiquis property describing CodeProperty
        /// </summary>
        public readonly UbiProperty CodeProperty;

        #endregion // CodeProperty

        #region UbiProperty CodeUtilisateurProperty

        /// <summary>
        ///   The ubiquis property describing CodeUtilisateurProperty
        /// </summary>
        public readonly UbiProperty CodeUtilisateurProperty;

        #endregion // CodeUtilisateurProperty

        #region UbiProperty RecipesProperty

        /// <summary>
        ///   The ubiquis property describing RecipesProperty
        /// </summary>
        public readonly UbiProperty RecipesProperty;

        #endregion // RecipesProperty

        #region UbiIndex IdxCodeIndex

        /// <summary>
        ///   The ubiquis index describing IdxCodeIndex
        /// </summary>
        public readonly UbiIndex IdxCodeIndex;

        #endregion // IdxCodeIndex

        /// <summary>
        /// StoryModel Constructor
        /// </summary>
        /// <param name="world">The UbiWorld</param>
        /// <param name="type">CLR Type</param>
        /// <param name="name">Entity name</param>
        protected StoryModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Story")
        {
            // The collective agreement code is limited to 15 characters and is part of the primary
            // key.
            this.CodeIDCCProperty = new UbiProperty(this, "CodeIDCC", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.AlphaNum, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.IsPrimaryKey);
            // The status is not part of the primary key, yet it is the fourth column of the
            // secondary key declared below.
            this.CodeStatutConventionnelProperty = new UbiProperty(this, "CodeStatutConventionnel", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.AlphaNum, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.DatePlanPaieProperty = new UbiProperty(this, "DatePlanPaie", UbiDate.DefaultDomain);
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.AlphaNum, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            // Here the user code is capped at 15 characters, while the same field on a recipe step
            // allows 100; a longer value fits a step but not its story.
            this.CodeUtilisateurProperty = new UbiProperty(this, "CodeUtilisateur", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.AlphaNum, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.IsPrimaryKey);
            // The Recipes collection is filled by matching each step's IdStory against this
            // story's InstanceId through IRecipe.IdxStory.
            this.RecipesProperty = new UbiProperty(this, "Recipes", UbiCollection.DefaultDomain, "IRecipe.IdxStory(InstanceId)");
            // IdxCode is built on Code alone; the manager's collections are read through the
            // secondary key, not through this index.
            this.IdxCodeIndex = new UbiIndex(this, "IdxCode", new UbiProperty[] { this.CodeProperty }, true, true, string.Empty, true);
            // The secondary key orders a story by user, agreement, plan date, then status; the
            // manager's collection query uses four wildcards, one per column.
            this.MakeSecondaryKey(new UbiProperty[] { this.CodeUtilisateurProperty, this.CodeIDCCProperty, this.DatePlanPaieProperty, this.CodeStatutConventionnelProperty }, true);
            this.TableName = "Story";
            this.ConstructorUserCode();
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Orchestra.Model.Modelisation.IStory";
        }

        /// <summary>
        /// Returns the ResourceManager containing the model's strings
        /// </summary>
        /// <returns></returns>
        public override ResourceManager GetResourceManager()
        {
            return ModelisationBaseStrings.ResourceManager;
        }

        /// <summary>
        ///   Creates a new UbiList of IStory.
        /// </summary>
        /// <returns>The new UbiList</returns>
        public UbiList<IStory> NewCollection()
        {
            // The cast holds only because the overload below always builds an UbiList<IStory>.
            return (UbiList<IStory>)base.NewCollection();
        }

        /// <summary>
        /// Creates a set of the proper type
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IStory>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        private void ConstructorUserCode()
        {
        }
    }
}
