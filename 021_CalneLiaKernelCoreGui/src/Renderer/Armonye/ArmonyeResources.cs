namespace CalneLia.Kernel.Core.Gui.Renderer.Armonye
{
	/// <summary>
	///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
	/// </summary>
	// Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
	// à l'aide d'un outil, tel que ResGen ou Visual Studio.
	// Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
	// avec l'option /str ou régénérez votre projet VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class ArmonyeResources
	{
		/// <summary>
		/// This is created lazily on the first ResourceManager get, with no lock. If two threads
		/// hit the first access together, each may build one and the last one stored is kept.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		/// <summary>
		/// When this is null, lookups fall back to the current thread's CurrentUICulture.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;

		/// <summary>
		/// Nothing calls this constructor. The class is used only through its static members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ArmonyeResources()
		{
		}

		/// <summary>
		///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					// The base name must equal the manifest name of the embedded .resources. If
					// the namespace or resx is renamed without regenerating this class, lookups
					// throw MissingManifestResourceException.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalneLia.Kernel.Core.Gui.Renderer.Armonye.ArmonyeResources", typeof(ArmonyeResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
		///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			// The field is static, so a culture set here applies to every later lookup through
			// this class on all threads.
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap document
		{
			get
			{
				// The key string must match the resx entry name. An unknown key makes the property
				// return null. A resource that is not a Bitmap makes the cast throw
				// InvalidCastException. The same applies to every image property below.
				object obj = ResourceManager.GetObject("document", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap document_search
		{
			get
			{
				object obj = ResourceManager.GetObject("document_search", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap error
		{
			get
			{
				object obj = ResourceManager.GetObject("error", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap error_16
		{
			get
			{
				object obj = ResourceManager.GetObject("error_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap informations
		{
			get
			{
				object obj = ResourceManager.GetObject("informations", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap question
		{
			get
			{
				object obj = ResourceManager.GetObject("question", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap valid
		{
			get
			{
				object obj = ResourceManager.GetObject("valid", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap warning
		{
			get
			{
				object obj = ResourceManager.GetObject("warning", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap warning_16
		{
			get
			{
				object obj = ResourceManager.GetObject("warning_16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap window_frame_buttons
		{
			get
			{
				object obj = ResourceManager.GetObject("window_frame_buttons", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée de type System.Drawing.Bitmap.
		/// </summary>
		public static global::System.Drawing.Bitmap wizardWelcomeConnect
		{
			get
			{
				object obj = ResourceManager.GetObject("wizardWelcomeConnect", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}
