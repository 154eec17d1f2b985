using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace AlteTra.CalculsDADSU.Cahier
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class GroupeS30Messages
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal GroupeS30Messages()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("AlteTra.CalculsDADSU.Cahier.GroupeS30Messages", typeof(GroupeS30Messages).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string DateNaissanceAnneeInvalide
        {
            get { return ResourceManager.GetString("DateNaissanceAnneeInvalide", resourceCulture); }
        }

        internal static string DateNaissanceInvalide
        {
            get { return ResourceManager.GetString("DateNaissanceInvalide", resourceCulture); }
        }

        internal static string DateNaissanceJourInvalide
        {
            get { return ResourceManager.GetString("DateNaissanceJourInvalide", resourceCulture); }
        }

        internal static string DateNaissanceMoisInvalide
        {
            get { return ResourceManager.GetString("DateNaissanceMoisInvalide", resourceCulture); }
        }

        internal static string DeuxCaracteresConsecutifsPaysNationaliteInvalide
        {
            get { return ResourceManager.GetString("DeuxCaracteresConsecutifsPaysNationaliteInvalide", resourceCulture); }
        }

        internal static string PremierDernierCaracterePaysNationaliteInvalide
        {
            get { return ResourceManager.GetString("PremierDernierCaracterePaysNationaliteInvalide", resourceCulture); }
        }
    }
}
