namespace Valdera.Desktop.Design
{
    /// <summary>
    /// Texts of the design-time editors and converters, read from UbiDesignStringsBase.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class UbiDesignStringsBase
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal UbiDesignStringsBase()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Threading.Interlocked.CompareExchange(ref resourceMan, new global::System.Resources.ResourceManager("Valdera.Desktop.Design.UbiDesignStringsBase", typeof(UbiDesignStringsBase).Assembly), null);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string EditorTitle
        {
            get { return ResourceManager.GetString("EditorTitle", resourceCulture); }
        }

        public static string FalseValue
        {
            get { return ResourceManager.GetString("FalseValue", resourceCulture); }
        }

        public static string NullEnum
        {
            get { return ResourceManager.GetString("NullEnum", resourceCulture); }
        }

        public static string TrueValue
        {
            get { return ResourceManager.GetString("TrueValue", resourceCulture); }
        }
    }
}
