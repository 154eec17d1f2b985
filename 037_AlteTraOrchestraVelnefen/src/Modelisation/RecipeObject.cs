using System;
using System.Security;
using System.Security.Permissions;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Modelisation;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Modelisation
{
	/// <summary>
	/// Business object, managing the execution and the persistence of instances of class IRecipe.
	/// </summary>
	[Serializable]
	public sealed class RecipeObject : AlteTra.Orchestra.Velnefen.Main.PaieOrchestraObject, IRecipe
	{
		/// <summary>
		/// The factory class of the class RecipeObject.
		/// </summary>
		[Serializable]
		public sealed class Factory :  RecipeModel
		{
			#region constructors / destructors

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="model">The model from which the factory is built.</param>
			internal Factory(PaieOrchestraModel model) : base(model, typeof(RecipeObject), "IRecipe")
			{
				// The context is built from this factory, so it is created here after the base
				// model exists. FactoryContext.Model casts back to RecipeModel, and that cast
				// holds only because this factory is what it receives.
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
			/// Realizes the creation of a instance of IRecipe.
			/// </summary>
			/// <param name="mainManager">The manager to which the new instance is associated.</param>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The constructor is private, so a RecipeObject can only be built here. Each one
				// is bound to this factory as its model and to the given manager.
				return new RecipeObject(this, mainManager);
			}

			#endregion instance management methods

			#endregion service methods
			/// <summary>
			/// The class handling the context of the IRecipeFactory.
			/// </summary>
			public sealed class FactoryContext : AlteTra.Orchestra.Velnefen.Main.PaieOrchestraObject.Factory.FactoryContext
			{
				#region constructors / destructors

				/// <summary>
				/// Constructor of the IRecipeFactoryContext class.
				/// </summary>
				/// <param name="model">The model from which the factory is built.</param>
				internal FactoryContext(RecipeModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}

				#endregion constructors / destructors

				#region properties

				/// <summary>
				/// Read accessor for the class property Context.Model.
				/// </summary>
				public new RecipeModel Model
				{
					// This hides the base Model with the narrower type. The cast holds because the
					// constructor accepts only a RecipeModel.
					get { return (RecipeModel)base.Model; }
				}

				#endregion properties

				#region IRecipeModel

				#region private methods

				#endregion private methods

				#region service methods

				#endregion service methods

				#endregion IRecipeModel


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
		/// Constructor of the class RecipeObject.
		/// </summary>
		private RecipeObject(RecipeModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			// This runs after the base constructor, so any code added here sees a fully
			// initialised base object.
			ConstructorUserCode();
		}

		#endregion constructors / destructors

		#region IRecipe

		#region properties

		/// <summary>
		/// Get and set accessor for the property IdStory.
		/// </summary>
		public System.Guid IdStory
        {
            // Each property reads and writes through its descriptor on the model, so its value
            // lives in the base object's property store and not in a field of this class.
            get { return GuidPropertyValue(Model.IdStoryProperty); }
            set { SetGuidPropertyValue(Model.IdStoryProperty, value); }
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
		/// Get and set accessor for the property Url.
		/// </summary>
		public System.String Url
        {
            get { return StringPropertyValue(Model.UrlProperty); }
            set { SetStringPropertyValue(Model.UrlProperty, value); }
        }

		/// <summary>
		/// Get and set accessor for the property Action.
		/// </summary>
		public AlteTra.Orchestra.Model.Modelisation.StoryActionEnum Action
        {
            // The stored enum value is cast back to StoryActionEnum. A number outside the enum's
            // named members still casts without an exception.
            get { return (StoryActionEnum)EnumPropertyValue(Model.ActionProperty); }
            set { SetEnumPropertyValue(Model.ActionProperty, value); }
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
		/// Get and set accessor for the property Data.
		/// </summary>
		public System.String Data
        {
            get { return StringPropertyValue(Model.DataProperty); }
            set { SetStringPropertyValue(Model.DataProperty, value); }
        }

		/// <summary>
		/// Get and set accessor for the property Numero.
		/// </summary>
		public System.Int32 Numero
        {
            get { return IntPropertyValue(Model.NumeroProperty); }
            set { SetIntPropertyValue(Model.NumeroProperty, value); }
        }

		/// <summary>
		/// Get and set accessor for the property StoryDate.
		/// </summary>
		public UbiTimestamp StoryDate
        {
            get { return TimestampPropertyValue(Model.StoryDateProperty); }
            set { SetTimestampPropertyValue(Model.StoryDateProperty, value); }
        }

		/// <summary>
		/// Get and set accessor for the property Story.
		/// </summary>
		public AlteTra.Orchestra.Model.Modelisation.IStory Story
        {
            // The stored value must be an IStory or null, since a null reference casts to null
            // without error.
            get { return (IStory)GetPropertyValue(Model.StoryProperty); }
            set { SetPropertyValue(Model.StoryProperty, value); }
        }

		#endregion properties

		#region service methods

		#endregion service methods

		#endregion IRecipe

		#region properties

		private RecipeModel Model
		{
			// GetFactory returns the factory given to the constructor. For instances made by
			// NewInstance that is always a RecipeObject.Factory, so the cast to RecipeModel holds.
			get { return (RecipeModel)GetFactory(); }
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
		/// Contains the code of the constructor of the class RecipeObject.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

		#endregion UserCode
	}
}
