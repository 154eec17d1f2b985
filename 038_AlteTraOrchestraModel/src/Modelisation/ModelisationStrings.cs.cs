namespace AlteTra.Orchestra.Model.Modelisation
{
    using System;
    using System.Reflection;
    using System.Resources;
    using System.Globalization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    ///<summary>
    /// This class is used to ensure that the ResourceManager and Culture static usages will be valid.
    ///</summary>
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    public class ModelisationBaseStrings
    {
        static private ResourceManager resourceMan;
        static private CultureInfo resourceCulture;

        internal ModelisationBaseStrings()
        {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        static public ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("AlteTra.Orchestra.Model.Modelisation.ModelisationBaseStrings", typeof(ModelisationBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        static public CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recipe.
        /// </summary>
        static public string Recipe
        {
            get
            {
                return ResourceManager.GetString("Recipe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action.
        /// </summary>
        static public string RecipeAction
        {
            get
            {
                return ResourceManager.GetString("RecipeAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        static public string RecipeCode
        {
            get
            {
                return ResourceManager.GetString("RecipeCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Utilisateur.
        /// </summary>
        static public string RecipeCodeUtilisateur
        {
            get
            {
                return ResourceManager.GetString("RecipeCodeUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        static public string RecipeData
        {
            get
            {
                return ResourceManager.GetString("RecipeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date du Story.
        /// </summary>
        static public string RecipeDateStory
        {
            get
            {
                return ResourceManager.GetString("RecipeDateStory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IdStory.
        /// </summary>
        static public string RecipeIdStory
        {
            get
            {
                return ResourceManager.GetString("RecipeIdStory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numero.
        /// </summary>
        static public string RecipeNumero
        {
            get
            {
                return ResourceManager.GetString("RecipeNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date du story.
        /// </summary>
        static public string RecipeStoryDate
        {
            get
            {
                return ResourceManager.GetString("RecipeStoryDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Url.
        /// </summary>
        static public string RecipeUrl
        {
            get
            {
                return ResourceManager.GetString("RecipeUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Story.
        /// </summary>
        static public string Story
        {
            get
            {
                return ResourceManager.GetString("Story", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affectation.
        /// </summary>
        static public string StoryActionEnumAffectation
        {
            get
            {
                return ResourceManager.GetString("StoryActionEnumAffectation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Création.
        /// </summary>
        static public string StoryActionEnumCreation
        {
            get
            {
                return ResourceManager.GetString("StoryActionEnumCreation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hérité.
        /// </summary>
        static public string StoryActionEnumHeritage
        {
            get
            {
                return ResourceManager.GetString("StoryActionEnumHeritage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modification.
        /// </summary>
        static public string StoryActionEnumModification
        {
            get
            {
                return ResourceManager.GetString("StoryActionEnumModification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suppression.
        /// </summary>
        static public string StoryActionEnumSuppression
        {
            get
            {
                return ResourceManager.GetString("StoryActionEnumSuppression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        static public string StoryCode
        {
            get
            {
                return ResourceManager.GetString("StoryCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code IDCC.
        /// </summary>
        static public string StoryCodeIDCC
        {
            get
            {
                return ResourceManager.GetString("StoryCodeIDCC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code statut conventionnel.
        /// </summary>
        static public string StoryCodeStatutConventionnel
        {
            get
            {
                return ResourceManager.GetString("StoryCodeStatutConventionnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Utilisateur.
        /// </summary>
        static public string StoryCodeUtilisateur
        {
            get
            {
                return ResourceManager.GetString("StoryCodeUtilisateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date plan de paie.
        /// </summary>
        static public string StoryDatePlanPaie
        {
            get
            {
                return ResourceManager.GetString("StoryDatePlanPaie", resourceCulture);
            }
        }
    }
}
