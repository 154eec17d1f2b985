/*
 * Declares the manager for two linked entity types, IRecipe and IStory. For each type it can read
 * all rows, look one up by Guid, or run string-based queries, and each list read has an overload
 * scoped by an SbfQueryContext. It also creates new instances of both types.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Modelisation
{
    public interface IModelisationManager : UbiManager
    {
        #region IPaieOrchestraMainManager

        IPaieOrchestraMainManager MainManager { get; }

        #endregion

        #region Recipe

        #region All

        UbiList<IRecipe> GetAllRecipes();

        UbiList<IRecipe> GetAllRecipes(SbfQueryContext queryContext);

        #endregion

        #region Key

        IRecipe GetRecipe(Guid instanceId);

        #endregion

        #region QueryDescriptor

        UbiList<IRecipe> GetRecipes(string suchThat, string distinctOn, string sortedBy);

        UbiList<IRecipe> GetRecipes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #endregion

        #region Story

        #region All

        UbiList<IStory> GetAllStories();

        UbiList<IStory> GetAllStories(SbfQueryContext queryContext);

        #endregion

        #region Key

        IStory GetStory(Guid instanceId);

        #endregion

        #region QueryDescriptor

        UbiList<IStory> GetStories(string suchThat, string distinctOn, string sortedBy);

        UbiList<IStory> GetStories(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        #endregion

        #region IDX

        /// <summary>
        /// Looks a story up by its code string instead of its Guid, and returns a single IStory
        /// rather than a list. Recipes have no such lookup.
        /// </summary>
        IStory GetStoryByIdxCode(string code);

        #endregion

        #endregion

        #region Create

        /// <summary>
        /// Takes no arguments; a new recipe can be linked to its story afterwards through its
        /// settable IdStory or Story.
        /// </summary>
        IRecipe CreateRecipe();

        IStory CreateStory();

        #endregion
    }
}
