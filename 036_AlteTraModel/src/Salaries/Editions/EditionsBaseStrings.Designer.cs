namespace AlteTra.Model.Salaries.Editions
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;

    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class EditionsBaseStrings
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("AlteTra.Model.Salaries.Editions.EditionsBaseStrings", typeof(EditionsBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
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

        internal EditionsBaseStrings()
        {
        }
    }

    public sealed class EditionsStrings : EditionsBaseStrings
    {
        public EditionsStrings() : base()
        {
        }
    }
}
