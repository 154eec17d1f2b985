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
    /// Définition d'un Story element
    /// </summary>
    [Serializable]
    public abstract class RecipeModel : PaieOrchestraTransactableModel
    {
        #region UbiProperty IdStoryProperty

        /// <summary>
        ///   The ubiquis property describing IdStoryProperty
        /// </summary>
        public readonly UbiProperty IdStoryProperty;

        #endregion // IdStoryProperty

        #region UbiProperty CodeProperty

        /// <summary>
        ///   The ubiquis property describing CodeProperty
        /// </summary>
        public readonly UbiProperty CodeProperty;

        #endregion // CodeProperty

        #region UbiProperty UrlProperty

        /// <summary>
        ///   The ubiquis property describing UrlProperty
        /// </summary>
        public readonly UbiProperty UrlProperty;

        #endregion // UrlProperty

        #region UbiProperty ActionProperty

        /// <summary>
        ///   The ubiquis property describing ActionProperty
        /// </summary>
        public readonly UbiProperty ActionProperty;

        #endregion // ActionProperty

        #region UbiProperty CodeUtilisateurProperty

        /// <summary>
        ///   The ubiquis property describing CodeUtilisateurProperty
        /// </summary>
        public readonly UbiProperty CodeUtilisateurProperty;

        #endregion // CodeUtilisateurProperty

        #region UbiProperty DataProperty

        /// <summary>
        ///   The ubiquis property describing DataProperty
        /// </summary>
        public readonly UbiProperty DataProperty;

        #endregion // DataProperty

        #region UbiProperty NumeroProperty

        /// <summary>
        ///   The ubiquis property describing NumeroProperty
        /// </summary>
        public readonly UbiProperty NumeroProperty;

        #endregion // NumeroProperty

        #region UbiProperty StoryDateProperty

        /// <summary>
        ///   The ubiquis property describing StoryDateProperty
        /// </summary>
        public readonly UbiProperty StoryDateProperty;

        #endregion // StoryDateProperty

        #region UbiProperty StoryProperty

        /// <summary>
        ///   The ubiquis property describing StoryProperty
        /// </summary>
        public readonly UbiProperty StoryProperty;

        #endregion // StoryProperty

        #region UbiIndex IdxStoryIndex

        /// <summary>
        ///   The ubiquis index describing IdxStoryIndex
        /// </summary>
        public readonly UbiIndex IdxStoryIndex;

        #endregion // IdxStoryIndex

        /// <summary>
        /// RecipeModel Constructor
        /// </summary>
        /// <param name="world">The UbiWorld</param>
        /// <param name="type">CLR Type</param>
        /// <param name="name">Entity name</param>
        protected RecipeModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Recipe")
        {
            // IdStory is part of the primary key and, through the reference set up below, points
            // at the owning story's InstanceId; every step row carries its story's id.
            this.IdStoryProperty = new UbiProperty(this, "IdStory", UbiGuid.DefaultDomain, UbiProperty.Flags.IsPrimaryKey);
            // Code is capped at 100 characters and is part of the primary key, so a step needs a
            // non-empty code before it can be stored.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Alpha, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.IsPrimaryKey);
            // Url is not part of the primary key, but it is part of the secondary key declared
            // below, so changing its length or flags changes that key too.
            this.UrlProperty = new UbiProperty(this, "Url", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.AlphaNum, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            // The action kind is stored as a StoryActionEnum value; adding or renaming members of
            // that enum changes the values this column can hold.
            this.ActionProperty = new UbiProperty(this, "Action", UbiCSharpEnum.Domain.MakeDomain(typeof(StoryActionEnum), false), UbiProperty.Flags.IsPrimaryKey);
            this.CodeUtilisateurProperty = new UbiProperty(this, "CodeUtilisateur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Alpha, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.IsPrimaryKey);
            // Data holds the payload, capped at 8000 characters; longer content has to be split or
            // shortened before it is assigned.
            this.DataProperty = new UbiProperty(this, "Data", UbiString.Domain.Make(8000, UbiString.Domain.CmpEnum.Alpha, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            // Numero is an Int32 key part, so two steps of one story with the same code and action
            // differ only by this number.
            this.NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int32Domain, UbiProperty.Flags.IsPrimaryKey);
            this.StoryDateProperty = new UbiProperty(this, "StoryDate", UbiTimestamp.DefaultDomain);
            // The Story reference is resolved through IStory.IdxPrimaryKey using IdStory, so
            // IdStory has to be set before the reference can resolve.
            this.StoryProperty = new UbiProperty(this, "Story", UbiBaseObject.DefaultDomain, "IStory.IdxPrimaryKey(IdStory)", UbiProperty.Flags.IsPrimaryKey);
            // IdxStory covers IdStory alone and is the index the story's Recipes collection is
            // built on; renaming it breaks that lookup.
            this.IdxStoryIndex = new UbiIndex(this, "IdxStory", new UbiProperty[] { this.IdStoryProperty }, false, true, string.Empty, true);
            // The secondary key (IdStory, Code, Url, Action) is what the manager's recipes
            // collection reads through IdxSecondaryKey with four wildcards, so its arity has to
            // stay four.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdStoryProperty, this.CodeProperty, this.UrlProperty, this.ActionProperty }, true);
            // This ties IdStory to InstanceId on IPaieOrchestraTransactable, the id carried by
            // every transactable entity, including stories.
            this.IdStoryProperty.PropertyReferences = new UbiPropertyThunk[]
            {
                new UbiPropertyThunk(this.WorldObject, "IPaieOrchestraTransactable", "InstanceId")
            };
            // This is the persisted table name; changing it points the model at a different table.
            this.TableName = "Recipe";
            this.ConstructorUserCode();
        }

        protected override string GetDefaultRegistrationKey()
        {
            // This key must match the interface name used in the query strings of other models,
            // such as "IRecipe.IdxStory".
            return "AlteTra.Orchestra.Model.Modelisation.IRecipe";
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
        ///   Creates a new UbiList of IRecipe.
        /// </summary>
        /// <returns>The new UbiList</returns>
        public UbiList<IRecipe> NewCollection()
        {
            // The cast holds only because the overload below always builds an UbiList<IRecipe>.
            return (UbiList<IRecipe>)base.NewCollection();
        }

        /// <summary>
        /// Creates a set of the proper type
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IRecipe>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        private void ConstructorUserCode()
        {
        }
    }
}
