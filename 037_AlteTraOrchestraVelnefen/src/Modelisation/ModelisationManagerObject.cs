using System;
using System.Security;
using System.Security.Permissions;
using AlteTra.Orchestra.Model.Modelisation;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Modelisation
{
	/// <summary>
	/// Business object that manages the business transactions on IModelisation objects.
	/// </summary>
	[Serializable]
	public sealed class ModelisationManagerObject : AlteTra.Orchestra.Velnefen.Main.PaieOrchestraManagerObject, IModelisationManager
	{
		/// <summary>
		/// The factory class of the class ModelisationManagerObject.
		/// </summary>
		[Serializable]
		public sealed class Factory : AlteTra.Orchestra.Model.Modelisation.ModelisationManagerModel
		{
			#region constructors / destructors

			/// <summary>
			/// Public constructor.
			/// </summary>
			/// <param name="model">The model from which the factory is built.</param>
			public Factory(AlteTra.Orchestra.Model.Main.PaieOrchestraModel model) : base(model, typeof(ModelisationManagerObject), "ModelisationManager", "ModelisationManager")
			{
				// This runs after the base constructor, which receives the manager name twice and
				// the object type used by NewInstance.
				ConstructorUserCode();
			}

			/// <summary>
			/// Returns the sub-factory of RecipeModel
			/// </summary>
			public new RecipeObject.Factory RecipeModel
			{
				// This hides the base property with the concrete factory type. The setter is
				// private so that only InitSubFactories can replace it.
				get { return (RecipeObject.Factory)base.RecipeModel; }
				private set { base.RecipeModel = value; }
			}

			/// <summary>
			/// Returns the sub-factory of StoryModel
			/// </summary>
			public new StoryObject.Factory StoryModel
			{
				// This hides the base property with the concrete factory type. The setter is
				// private so that only InitSubFactories can replace it.
				get { return (StoryObject.Factory)base.StoryModel; }
				private set { base.StoryModel = value; }
			}

			protected override void InitSubFactories()
			{
				// Both sub-factories are stored through the private setters into the base
				// properties. The public getters cast them back to the concrete factory types, so
				// those casts hold only while these assignments are the ones that set them. Both
				// factories share the same world model.
				RecipeModel = new RecipeObject.Factory((AlteTra.Orchestra.Model.Main.PaieOrchestraModel) WorldObject);
				StoryModel = new StoryObject.Factory((AlteTra.Orchestra.Model.Main.PaieOrchestraModel) WorldObject);
			}

			#endregion constructors / destructors

			#region properties

			#endregion properties

			#region private methods

			#endregion private methods

			#region service methods

			#region instance management methods

			/// <summary>
			/// Realizes the creation of a instance of ModelisationManager.
			/// </summary>
			/// <param name="mainManager">The manager to which the new instance is associated.</param>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The constructor is private, so a manager object can only be built here.
				return new ModelisationManagerObject(this, mainManager);
			}

			#endregion instance management methods

			#endregion service methods


			#region UserCode
			/// <summary>
			/// Contains the code of the constructor of the FactoryObject.Model.
			/// </summary>
			private void ConstructorUserCode()
			{
			}

			#endregion UserCode
		}

		#region constructors / destructors

		/// <summary>
		/// Constructor of the ModelisationManagerObject class.
		/// </summary>
		private ModelisationManagerObject(ModelisationManagerModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			// All manager set-up goes through CommonInitializations, so any code added to
			// ConstructorUserCode runs once per instance.
			CommonInitializations(mainManager);
		}

		/// <summary>
		/// Realizes the common initializations of every constructor.
		/// </summary>
		private void CommonInitializations(UbiMainManager mainManager)
		{
			ConstructorUserCode();
		}

		#endregion constructors / destructors

		#region IModelisationManager

		#region properties
		#endregion properties

		#region service methods

		/// <summary>
		/// Returns the list of instances of IRecipe corresponding to the search criterion.
		/// </summary>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe> GetAllRecipes()
		{
			// This overload runs without a query context. The overload that takes a queryContext
			// passes it on to the same collection query.
			return (UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe>) GetAllInstances(Model.ColRecipeProperty);
		}

		/// <summary>
		/// Returns the list of instances of IRecipe corresponding to the search criterion.
		/// </summary>
		/// <param name="queryContext">The query context.</param>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe> GetAllRecipes(SbfQueryContext queryContext)
		{
			return (UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe>) GetAllInstances(queryContext, Model.ColRecipeProperty);
		}

		/// <summary>
		/// Returns the instance of IRecipe with the specified identifier.
		/// </summary>
		/// <param name="instanceId">The identifier of the instance to be retrieved.</param>
		public AlteTra.Orchestra.Model.Modelisation.IRecipe GetRecipe(System.Guid instanceId)
		{
			// The instance is looked up by primary key through the recipe sub-factory, so the
			// identifier must be a recipe key.
			return (IRecipe)GetInstanceFromPK(Model.RecipeModel, instanceId);
		}

		/// <summary>
		/// Returns the list of instances of IRecipe corresponding to the search criterion.
		/// </summary>
		/// <param name="suchThat">The filter enabling the selection of instances.</param>
		/// <param name="distinctOn">Enables to filter instances by distinct values of properties.</param>
		/// <param name="sortedBy">The sort criteria added to the query.</param>
		/// <exception cref="UbiBadArgumentException"> If the filter is badly shaped.</exception>
		/// <exception cref="UbiBadRequestException"> If the distinct on or sorted by is not satisfying.</exception>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe> GetRecipes(string suchThat, string distinctOn, string sortedBy)
		{
			// The filter, distinct and sort strings are passed on unchanged, so any validation
			// happens in GetAllInstances. The exceptions listed above come from that call.
			return (UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe>) GetAllInstances(Model.ColRecipeProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Returns the list of instances of IRecipe corresponding to the search criterion.
		/// </summary>
		/// <param name="queryContext">The query context.</param>
		/// <param name="suchThat">The filter enabling the selection of instances.</param>
		/// <param name="distinctOn">Enables to filter instances by distinct values of properties.</param>
		/// <param name="sortedBy">The sort criteria added to the query.</param>
		/// <exception cref="UbiBadArgumentException"> If the filter is badly shaped.</exception>
		/// <exception cref="UbiBadRequestException"> If the distinct on or sorted by is not satisfying.</exception>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe> GetRecipes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe>) GetAllInstances(queryContext, Model.ColRecipeProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Returns the list of instances of IStory corresponding to the search criterion.
		/// </summary>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IStory> GetAllStories()
		{
			return (UbiList<AlteTra.Orchestra.Model.Modelisation.IStory>) GetAllInstances(Model.ColStoryProperty);
		}

		/// <summary>
		/// Returns the list of instances of IStory corresponding to the search criterion.
		/// </summary>
		/// <param name="queryContext">The query context.</param>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IStory> GetAllStories(SbfQueryContext queryContext)
		{
			return (UbiList<AlteTra.Orchestra.Model.Modelisation.IStory>) GetAllInstances(queryContext, Model.ColStoryProperty);
		}

		/// <summary>
		/// Returns the instance of IStory with the specified identifier.
		/// </summary>
		/// <param name="instanceId">The identifier of the instance to be retrieved.</param>
		public AlteTra.Orchestra.Model.Modelisation.IStory GetStory(System.Guid instanceId)
		{
			// The instance is looked up by primary key through the story sub-factory, so the
			// identifier must be a story key.
			return (IStory)GetInstanceFromPK(Model.StoryModel, instanceId);
		}

		/// <summary>
		/// Returns the list of instances of IStory corresponding to the search criterion.
		/// </summary>
		/// <param name="suchThat">The filter enabling the selection of instances.</param>
		/// <param name="distinctOn">Enables to filter instances by distinct values of properties.</param>
		/// <param name="sortedBy">The sort criteria added to the query.</param>
		/// <exception cref="UbiBadArgumentException"> If the filter is badly shaped.</exception>
		/// <exception cref="UbiBadRequestException"> If the distinct on or sorted by is not satisfying.</exception>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IStory> GetStories(string suchThat, string distinctOn, string sortedBy)
		{
			// The filter, distinct and sort strings are passed on unchanged, so any validation
			// happens in GetAllInstances.
			return (UbiList<AlteTra.Orchestra.Model.Modelisation.IStory>) GetAllInstances(Model.ColStoryProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Returns the list of instances of IStory corresponding to the search criterion.
		/// </summary>
		/// <param name="queryContext">The query context.</param>
		/// <param name="suchThat">The filter enabling the selection of instances.</param>
		/// <param name="distinctOn">Enables to filter instances by distinct values of properties.</param>
		/// <param name="sortedBy">The sort criteria added to the query.</param>
		/// <exception cref="UbiBadArgumentException"> If the filter is badly shaped.</exception>
		/// <exception cref="UbiBadRequestException"> If the distinct on or sorted by is not satisfying.</exception>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IStory> GetStories(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<AlteTra.Orchestra.Model.Modelisation.IStory>) GetAllInstances(queryContext, Model.ColStoryProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Retrieve an instance of StoryObject class by its index idxCode
		/// </summary>
		public AlteTra.Orchestra.Model.Modelisation.IStory GetStoryByIdxCode(System.String code)
		{
			// The lookup goes through the story IdxCode index, so the code is matched against that
			// index and not against a primary key.
			return (IStory)GetInstanceFromIndex(Model.StoryModel.IdxCodeIndex, code);
		}

		/// <summary>
		/// Realizes the creation of a instance of IRecipe.
		/// </summary>
		public AlteTra.Orchestra.Model.Modelisation.IRecipe CreateRecipe()
		{
			// The instance is created through the recipe sub-factory, so its type comes from
			// RecipeObject.Factory.NewInstance.
			return (IRecipe)CreateInstance(Model.RecipeModel);
		}

		/// <summary>
		/// Realizes the creation of a instance of IStory.
		/// </summary>
		public AlteTra.Orchestra.Model.Modelisation.IStory CreateStory()
		{
			// The instance is created through the story sub-factory, so its type comes from
			// StoryObject.Factory.NewInstance.
			return (IStory)CreateInstance(Model.StoryModel);
		}

		#endregion service methods

		#endregion IModelisationManager

		#region properties

		private AlteTra.Orchestra.Model.Modelisation.ModelisationManagerModel Model
		{
			// GetFactory returns the factory given to the constructor, which NewInstance always
			// supplies as a ModelisationManagerObject.Factory.
			get { return (ModelisationManagerModel)GetFactory(); }
		}

		#endregion properties

		#region auxiliary methods

		/// <summary>
		/// This method releases all the memory used by this manager.
		/// </summary>
		public override void ReleaseMemory()
		{
			// This only delegates to the base, so all memory release is done by
			// PaieOrchestraManagerObject.
			base.ReleaseMemory();
		}

		#endregion auxiliary methods

		#region UserCode
		/// <summary>
		/// Contains the code of the constructor of the class ModelisationManagerObject.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

		#endregion UserCode
	}
}
