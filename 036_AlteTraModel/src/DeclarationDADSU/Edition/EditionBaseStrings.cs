using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Contient la liste des messages renvoyés par EditionBase.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    public class EditionBaseStrings
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal EditionBaseStrings()
        {
        }

        /// <summary>
        /// Retourne le ResourceManager en cache utilisé par cette classe.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                ResourceManager resourceManager = resourceMan;
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("AlteTra.Model.DeclarationDADSU.Edition.EditionBaseStrings", typeof(EditionBaseStrings).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }
        /// <summary>
        /// Remplace la propriété CurrentUICulture du thread actuel pour toutes les
        /// recherches de ressource utilisant cette classe de ressource fortement typée.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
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
    }
}
