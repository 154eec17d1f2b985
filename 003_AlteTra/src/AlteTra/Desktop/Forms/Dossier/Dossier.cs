/*
 * Gives typed, static access to the Dossier resource set. Every property looks up one fixed key
 * through a single lazily created ResourceManager. Each lookup passes the shared resourceCulture,
 * so a culture assigned through Culture applies to all lookups at once. String properties return
 * GetString results, and image properties fetch with GetObject and cast to Bitmap. The keys form
 * groups: record-window titles, list titles, list-summary entries and menu-item entries (title,
 * content, logo).
 */
namespace AlteTra.Desktop.Forms.Dossier
{
	/// <summary>
	///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
	/// </summary>
	// Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
	// à l'aide d'un outil, telle que ResGen ou Visual Studio.
	// Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
	// avec l'option /str ou recréez votre projet VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Dossier {
		
		/// <summary>
		/// Cached manager, null until the first read of ResourceManager and reused by every
		/// property after that.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		
		/// <summary>
		/// Null by default; ResourceManager treats a null culture as the calling thread's
		/// CurrentUICulture, so lookups follow the UI culture until Culture is set.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		/// <summary>
		/// Every member is static, so no instance is needed to read a resource.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Dossier() {
		}
		
		/// <summary>
		///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// The first access creates the manager; every later access returns that same
				// cached instance.
				if (object.ReferenceEquals(resourceMan, null)) {
					// The base name must match the resources compiled into this assembly; a
					// mismatch shows up as MissingManifestResourceException on the first lookup,
					// not here.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Desktop.Forms.Dossier.Dossier", typeof(Dossier).Assembly);
					resourceMan = temp;
				}
				// Never null after the branch above, so callers can chain GetString or GetObject
				// directly.
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
		///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				// Returns null unless a culture was assigned, meaning the thread's UI culture is
				// in use.
				return resourceCulture;
			}
			set {
				// Affects every later lookup from this class, not just one property; assigning
				// null goes back to the thread's UI culture.
				resourceCulture = value;
			}
		}

		/// <summary>
		/// GetString falls back through parent cultures to the neutral resources and returns null
		/// if the key exists in none of them. FicheBulletin reads this property as its TitreFiche.
		/// </summary>
		internal static string FicheBulletin_TitreFenetre {
			get {
				return ResourceManager.GetString("FicheBulletin_TitreFenetre", resourceCulture);
			}
		}
		
		internal static string FicheEtablissement_TitreFenetre {
			get {
				return ResourceManager.GetString("FicheEtablissement_TitreFenetre", resourceCulture);
			}
		}
		
		/// <summary>
		/// Part of the Fiche*_TitreFenetre group; FicheRubrique reads the
		/// FicheRubrique_TitreFenetre entry of this group.
		/// </summary>
		internal static string FicheImport_TitreFenetre {
			get {
				return ResourceManager.GetString("FicheImport_TitreFenetre", resourceCulture);
			}
		}
		
		internal static string FicheRubrique_TitreFenetre {
			get {
				return ResourceManager.GetString("FicheRubrique_TitreFenetre", resourceCulture);
			}
		}
		
		internal static string FicheSalarie_TitreFenetre {
			get {
				return ResourceManager.GetString("FicheSalarie_TitreFenetre", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Liste*_Titre strings cover bulletins, establishments, imports, rubriques and
		/// salaries, one per list.
		/// </summary>
		internal static string ListeBulletins_Titre {
			get {
				return ResourceManager.GetString("ListeBulletins_Titre", resourceCulture);
			}
		}
		
		internal static string ListeEtablissements_Titre {
			get {
				return ResourceManager.GetString("ListeEtablissements_Titre", resourceCulture);
			}
		}
		
		internal static string ListeImports_Titre {
			get {
				return ResourceManager.GetString("ListeImports_Titre", resourceCulture);
			}
		}
		
		/// <summary>
		/// The ListeResume entries come in sets of three per area (Logo, Texte, Titre) for
		/// bulletins, establishments, imports, rubriques and salaries.
		/// </summary>
		internal static global::System.Drawing.Bitmap ListeResume_Bulletins_Logo {
			get {
				object obj = ResourceManager.GetObject("ListeResume_Bulletins_Logo", resourceCulture);
				// The cast returns null when the key is missing and throws InvalidCastException if
				// the stored object is not a Bitmap.
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Like the other text entries, this is resolved against resourceCulture at each read, so
		/// changing Culture changes the next value returned.
		/// </summary>
		internal static string ListeResume_Bulletins_Texte {
			get {
				return ResourceManager.GetString("ListeResume_Bulletins_Texte", resourceCulture);
			}
		}
		
		internal static string ListeResume_Bulletins_Titre {
			get {
				return ResourceManager.GetString("ListeResume_Bulletins_Titre", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap ListeResume_Etablissements_Logo {
			get {
				object obj = ResourceManager.GetObject("ListeResume_Etablissements_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string ListeResume_Etablissements_Texte {
			get {
				return ResourceManager.GetString("ListeResume_Etablissements_Texte", resourceCulture);
			}
		}
		
		internal static string ListeResume_Etablissements_Titre {
			get {
				return ResourceManager.GetString("ListeResume_Etablissements_Titre", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap ListeResume_Imports_Logo {
			get {
				object obj = ResourceManager.GetObject("ListeResume_Imports_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string ListeResume_Imports_Texte {
			get {
				return ResourceManager.GetString("ListeResume_Imports_Texte", resourceCulture);
			}
		}
		
		internal static string ListeResume_Imports_Titre {
			get {
				return ResourceManager.GetString("ListeResume_Imports_Titre", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap ListeResume_Rubriques_Logo {
			get {
				object obj = ResourceManager.GetObject("ListeResume_Rubriques_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string ListeResume_Rubriques_Texte {
			get {
				return ResourceManager.GetString("ListeResume_Rubriques_Texte", resourceCulture);
			}
		}
		
		internal static string ListeResume_Rubriques_Titre {
			get {
				return ResourceManager.GetString("ListeResume_Rubriques_Titre", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap ListeResume_Salaries_Logo {
			get {
				object obj = ResourceManager.GetObject("ListeResume_Salaries_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string ListeResume_Salaries_Texte {
			get {
				return ResourceManager.GetString("ListeResume_Salaries_Texte", resourceCulture);
			}
		}
		
		internal static string ListeResume_Salaries_Titre {
			get {
				return ResourceManager.GetString("ListeResume_Salaries_Titre", resourceCulture);
			}
		}
		
		/// <summary>
		/// The two remaining list titles, for rubriques and salaries, follow the same single-key
		/// lookup as the other Liste*_Titre entries.
		/// </summary>
		internal static string ListeRubriques_Titre {
			get {
				return ResourceManager.GetString("ListeRubriques_Titre", resourceCulture);
			}
		}
		
		internal static string ListeSalaries_Titre {
			get {
				return ResourceManager.GetString("ListeSalaries_Titre", resourceCulture);
			}
		}
		
		/// <summary>
		/// The MenuItem entries also come in sets of three (Contenu, Logo, Titre), for bulletins,
		/// the dossier itself, establishments, imports, rubriques and salaries.
		/// </summary>
		internal static string MenuItem_Bulletins_Contenu {
			get {
				return ResourceManager.GetString("MenuItem_Bulletins_Contenu", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap MenuItem_Bulletins_Logo {
			get {
				object obj = ResourceManager.GetObject("MenuItem_Bulletins_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string MenuItem_Bulletins_Titre {
			get {
				return ResourceManager.GetString("MenuItem_Bulletins_Titre", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Dossier set describes the module as a whole, while the other MenuItem sets each
		/// describe one area inside it.
		/// </summary>
		internal static string MenuItem_Dossier_Contenu {
			get {
				return ResourceManager.GetString("MenuItem_Dossier_Contenu", resourceCulture);
			}
		}
		
		/// <summary>
		/// Same GetObject-and-cast path as the other logos, with the same null and cast behaviour.
		/// </summary>
		internal static global::System.Drawing.Bitmap MenuItem_Dossier_Logo {
			get {
				object obj = ResourceManager.GetObject("MenuItem_Dossier_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string MenuItem_Dossier_Titre {
			get {
				return ResourceManager.GetString("MenuItem_Dossier_Titre", resourceCulture);
			}
		}
		
		internal static string MenuItem_Etablissements_Contenu {
			get {
				return ResourceManager.GetString("MenuItem_Etablissements_Contenu", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap MenuItem_Etablissements_Logo {
			get {
				object obj = ResourceManager.GetObject("MenuItem_Etablissements_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string MenuItem_Etablissements_Titre {
			get {
				return ResourceManager.GetString("MenuItem_Etablissements_Titre", resourceCulture);
			}
		}
		
		/// <summary>
		/// The imports set follows the same Contenu, Logo, Titre pattern as the others.
		/// </summary>
		internal static string MenuItem_Imports_Contenu {
			get {
				return ResourceManager.GetString("MenuItem_Imports_Contenu", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap MenuItem_Imports_Logo {
			get {
				object obj = ResourceManager.GetObject("MenuItem_Imports_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string MenuItem_Imports_Titre {
			get {
				return ResourceManager.GetString("MenuItem_Imports_Titre", resourceCulture);
			}
		}
		
		internal static string MenuItem_Rubriques_Contenu {
			get {
				return ResourceManager.GetString("MenuItem_Rubriques_Contenu", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap MenuItem_Rubriques_Logo {
			get {
				object obj = ResourceManager.GetObject("MenuItem_Rubriques_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string MenuItem_Rubriques_Titre {
			get {
				return ResourceManager.GetString("MenuItem_Rubriques_Titre", resourceCulture);
			}
		}
		
		/// <summary>
		/// The salaries set is the last group; its Logo property also goes through GetObject
		/// followed by a Bitmap cast.
		/// </summary>
		internal static string MenuItem_Salaries_Contenu {
			get {
				return ResourceManager.GetString("MenuItem_Salaries_Contenu", resourceCulture);
			}
		}
		
		internal static global::System.Drawing.Bitmap MenuItem_Salaries_Logo {
			get {
				object obj = ResourceManager.GetObject("MenuItem_Salaries_Logo", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static string MenuItem_Salaries_Titre {
			get {
				return ResourceManager.GetString("MenuItem_Salaries_Titre", resourceCulture);
			}
		}
	}
}
