/*
 * Defines the abstract manager model for the modelisation area. Its constructor marks the instance
 * as a manager, declares collection properties over recipes and stories, and then hands control to
 * a subclass hook. The RecipeModel and StoryModel associations have protected setters, so only
 * subclasses can assign them.
 */
namespace AlteTra.Orchestra.Model.Modelisation
{
    using System;
    using System.Resources;

    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;

    using AlteTra.Orchestra.Model.Main;

    [Serializable]
    public abstract class ModelisationManagerModel : PaieOrchestraTransactableModel
    {
        #region Constructors

        /// <summary>
        /// ModelisationManagerModel Constructor
        /// </summary>
        /// <param name="world">The UbiWorld</param>
        /// <param name="type">CLR Type</param>
        /// <param name="name">Entity name</param>
        /// <param name="externalName">External name</param>
        protected ModelisationManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            this.SetIsManager();
            // The four wildcards line up with the four properties RecipeModel passes to
            // MakeSecondaryKey (IdStory, Code, Url, Action).
            this.ColRecipeProperty = new UbiProperty(this, "recipes", UbiCollection.DefaultDomain, "IRecipe.IdxSecondaryKey(*,*,*,*)");
            // StoryModel's secondary key also has four properties, hence four wildcards here.
            this.ColStoryProperty = new UbiProperty(this, "storys", UbiCollection.DefaultDomain, "IStory.IdxSecondaryKey(*,*,*,*)");
            // This abstract hook runs from the base constructor, so an override executes before
            // the derived constructor body and cannot rely on fields that body sets.
            this.InitSubFactories();
        }

        #endregion // Constructors

        #region Factory attributes definitions

        public readonly UbiProperty ColRecipeProperty;

        public readonly UbiProperty ColStoryProperty;

        protected abstract void InitSubFactories();

        #endregion // Factory attributes definitions

        #region Factory associations definitions

        #region Containment associations definitions

        /// <summary>Get the RecipeModel of this ModelisationManagerModel.</summary>
        public RecipeModel RecipeModel { get; protected set; }

        /// <summary>Get the StoryModel of this ModelisationManagerModel.</summary>
        public StoryModel StoryModel { get; protected set; }

        #endregion // Containment associations definitions

        #endregion // Factory associations definitions
    }
}
