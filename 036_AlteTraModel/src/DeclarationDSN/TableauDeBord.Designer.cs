namespace AlteTra.Model.DeclarationDSN {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class TableauDeBord {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TableauDeBord() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.DeclarationDSN.TableauDeBord", typeof(TableauDeBord).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string XslDnsMensuelP3V1Ciel {
            get {
                return ResourceManager.GetString("XslDnsMensuelP3V1Ciel", resourceCulture);
            }
        }
        
        internal static string XslDnsMensuelPASRAUCiel {
            get {
                return ResourceManager.GetString("XslDnsMensuelPASRAUCiel", resourceCulture);
            }
        }
        
        internal static string XslDsnMensuelP3V1 {
            get {
                return ResourceManager.GetString("XslDsnMensuelP3V1", resourceCulture);
            }
        }
        
        internal static string XslDsnMensuelPASRAU {
            get {
                return ResourceManager.GetString("XslDsnMensuelPASRAU", resourceCulture);
            }
        }
    }
}
