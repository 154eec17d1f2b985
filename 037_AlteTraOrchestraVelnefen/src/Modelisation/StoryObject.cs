using System;
using System.Security;
using System.Security.Permissions;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Modelisation;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Modelisation
{
	/// <summary>
	/// Business object, managing the execution and the persistence of instances of class IStory.
	/// </summary>
	[Serializable]
	public sealed class StoryObject : AlteTra.Orchestra.Velnefen.Main.PaieOrchestraObject, IStory
	{
		/// <summary>
		/// The factory class of the class StoryObject.
		/// </summary>
		[Serializable]
		public sealed class Factory :  StoryModel
		{
			#region constructors / destructors

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="model">The model from which the factory is built.</param>
			internal Factory(PaieOrchestraModel model) : base(model, typeof(StoryObject), "IStory")
			{
				// The context is built from this factory, so it is created here after the base
				// model exists. FactoryContext.Model casts back to StoryModel, and that cast holds
				// only because this factory is what it receives.
				Context = new FactoryContext(this);
			}

			#endregion constructors / destructors

			#region properties

			#endregion properties

			#region private methods

			#endregion private methods

			#region service methods

			#region instance management methods

			/// <summary>
			/// Realizes the creation of a instance of IStory.
			/// </summary>
			/// <param name="mainManager">The manager to which the new instance is associated.</param>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The constructor is private, so a StoryObject can only be built here. Each one is
				// bound to this factory as its model and to the given manager.
				return new StoryObject(this, mainManager);
			}

			#endregion instance management methods

			#endregion service methods
			/// <summary>
			/// The class handling the context of the IStoryFactory.
			/// </summary>
			public sealed class FactoryContext : AlteTra.Orchestra.Velnefen.Main.PaieOrchestraObject.Factory.FactoryContext
			{
				#region constructors / destructors

				/// <summary>
				/// Constructor of the IStoryFactoryContext class.
				/// </summary>
				/// <param name="model">The model from which the factory is built.</param>
				internal FactoryContext(StoryModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}

				#endregion constructors / destructors

				#region properties

				/// <summary>
				/// Read accessor for the class property Context.Model.
				/// </summary>
				public new StoryModel Model
				{
					// This hides the base Model with the narrower type. The cast holds because the
					// constructor accepts only a StoryModel.
					get { return (StoryModel)base.Model; }
				}

				#endregion properties

				#region IStoryModel

				#region private methods

				#endregion private methods

				#region service methods

				#endregion service methods

				#endregion IStoryModel


				#region UserCode

				/// <summary>
				/// Contains the code of the constructor of the FactoryContext.
				/// </summary>
				private void FactoryContextConstructorUserCode()
				{
				}


				#endregion UserCode
			}
		}

		#region constructors / destructors

		/// <summary>
		/// Constructor of the class StoryObject.
		/// </summary>
		private StoryObject(StoryModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			// This runs after the base constructor, so any code added here sees a fully
			// initialised base object.
			ConstructorUserCode();
		}

		#endregion constructors / destructors

		#region IStory

		#region properties

		/// <summary>
		/// Get and set accessor for the property CodeIDCC.
		/// </summary>
		public System.String CodeIDCC
        {
            get { return StringPropertyValue(Model.CodeIDCCProperty); }
            set { SetStringPropertyValue(Model.CodeIDCCProperty, value); }
        }

		/// <summary>
		/// Get and set accessor for the property CodeStatutConventionnel.
		/// </summary>
		public System.String CodeStatutConventionnel
        {
            get { return StringPropertyValue(Model.CodeStatutConventionnelProperty); }
            set { SetStringPropertyValue(Model.CodeStatutConventionnelProperty, value); }
        }

		/// <summary>
		/// Get and set accessor for the property DatePlanPaie.
		/// </summary>
		public UbiDate DatePlanPaie
        {
            // The value is a UbiDate rather than a timestamp, so it is stored as a date through
            // the date accessors.
            get { return DatePropertyValue(Model.DatePlanPaieProperty); }
            set { SetDatePropertyValue(Model.DatePlanPaieProperty, value); }
        }

		/// <summary>
		/// Get and set accessor for the property Code.
		/// </summary>
		public System.String Code
        {
            get { return StringPropertyValue(Model.CodeProperty); }
            set { SetStringPropertyValue(Model.CodeProperty, value); }
        }

		/// <summary>
		/// Get and set accessor for the property CodeUtilisateur.
		/// </summary>
		public System.String CodeUtilisateur
        {
            get { return StringPropertyValue(Model.CodeUtilisateurProperty); }
            set { SetStringPropertyValue(Model.CodeUtilisateurProperty, value); }
        }

		/// <summary>
		/// Get accessor for the collection property Recipes.
		/// </summary>
		public UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe> Recipes
        {
            // The collection is fetched through the model descriptor and cast to a typed list. It
            // exposes only a getter, so callers change its contents rather than replace it.
            get { return (UbiList<AlteTra.Orchestra.Model.Modelisation.IRecipe>) CollectionPropertyValue(Model.RecipesProperty); }
        }

		#endregion properties

		#region service methods

		/// <summary>
		/// Returns the instances of IRecipe according to a criterion on idStory.
		/// </summary>
		/// <param name="idStory">Criterion to match on idStory.</param>
		public AlteTra.Orchestra.Model.Modelisation.IRecipe GetFromRecipes(System.Guid idStory)
		{
			// The lookup goes through the recipe index on IdStory within this object's manager,
			// not through this story's Recipes list. The result therefore depends on the idStory
			// argument, not on this story.
			UbiIndex index = World.ModelisationModel.RecipeModel.IdxStoryIndex;
			// Only the first matching recipe is returned, even when several share the same
			// idStory.
			return (AlteTra.Orchestra.Model.Modelisation.IRecipe) index.GetFirstThat(MainManagerObject, idStory);
		}

		#endregion service methods

		#endregion IStory

		#region properties

		private StoryModel Model
		{
			// GetFactory returns the factory given to the constructor. For instances made by
			// NewInstance that is always a StoryObject.Factory, so the cast to StoryModel holds.
			get { return (StoryModel)GetFactory(); }
		}

		private Factory.FactoryContext FactoryContext
		{
			// This returns the FactoryContext assigned in the Factory constructor, and the cast
			// depends on that assignment.
			get { return (Factory.FactoryContext) GetFactory().Context; }
		}

		#endregion properties

		#region auxiliary methods

		#endregion auxiliary methods

		#region UserCode
		/// <summary>
		/// Contains the code of the constructor of the class StoryObject.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

		#endregion UserCode
	}
}
