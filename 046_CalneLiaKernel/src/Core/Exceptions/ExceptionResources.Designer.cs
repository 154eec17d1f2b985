using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace CalneLia.Kernel.Core.Exceptions;


/// <summary>
///   Une classe de ressources fortement typées permettant de rechercher des chaînes localisées, etc.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal class ExceptionResources
{
	private static global::System.Resources.ResourceManager resourceMan;

	private static global::System.Globalization.CultureInfo resourceCulture;

	/// <summary>
	///   Retourne l'instance de ResourceManager, mise en cache, utilisée par cette classe.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static global::System.Resources.ResourceManager ResourceManager
	{
		get
		{
			if (object.ReferenceEquals(resourceMan, null))
			{
				global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("CalneLia.Kernel.Core.Exceptions.ExceptionResources", typeof(ExceptionResources).Assembly);
				resourceMan = resourceManager;
			}
			return resourceMan;
		}
	}

	/// <summary>
	///   Remplace la propriété CurrentUICulture du thread actuel pour toutes les
	///   recherches de ressource à l'aide de cette classe de ressource fortement typée.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static global::System.Globalization.CultureInfo Culture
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

	internal static string ChangePassword_Error => ResourceManager.GetString("ChangePassword_Error", resourceCulture);

	internal static string ChangePassword_InvalidPasswordError => ResourceManager.GetString("ChangePassword_InvalidPasswordError", resourceCulture);

	internal ExceptionResources()
	{
	}
}
