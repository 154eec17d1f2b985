namespace Valdera.Kernel.Quantities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SYRILIOSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UbiQuantitiesStringsBase {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        protected internal UbiQuantitiesStringsBase() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valdera.Kernel.Quantities.UbiQuantitiesStringsBase", typeof(UbiQuantitiesStringsBase).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to are.
        /// </summary>
        internal static string UnitAre {
            get {
                return ResourceManager.GetString("UnitAre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ares.
        /// </summary>
        internal static string UnitAres {
            get {
                return ResourceManager.GetString("UnitAres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to byte.
        /// </summary>
        internal static string UnitByte {
            get {
                return ResourceManager.GetString("UnitByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to bytes.
        /// </summary>
        internal static string UnitBytes {
            get {
                return ResourceManager.GetString("UnitBytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to centigram.
        /// </summary>
        internal static string UnitCentigram {
            get {
                return ResourceManager.GetString("UnitCentigram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to centigrams.
        /// </summary>
        internal static string UnitCentigrams {
            get {
                return ResourceManager.GetString("UnitCentigrams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to centiliter.
        /// </summary>
        internal static string UnitCentiliter {
            get {
                return ResourceManager.GetString("UnitCentiliter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to centiliters.
        /// </summary>
        internal static string UnitCentiliters {
            get {
                return ResourceManager.GetString("UnitCentiliters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to centimeter.
        /// </summary>
        internal static string UnitCentimeter {
            get {
                return ResourceManager.GetString("UnitCentimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to centimeters.
        /// </summary>
        internal static string UnitCentimeters {
            get {
                return ResourceManager.GetString("UnitCentimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic centimeter.
        /// </summary>
        internal static string UnitCubicCentimeter {
            get {
                return ResourceManager.GetString("UnitCubicCentimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic centimeters.
        /// </summary>
        internal static string UnitCubicCentimeters {
            get {
                return ResourceManager.GetString("UnitCubicCentimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic decimeter.
        /// </summary>
        internal static string UnitCubicDecimeter {
            get {
                return ResourceManager.GetString("UnitCubicDecimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic decimeters.
        /// </summary>
        internal static string UnitCubicDecimeters {
            get {
                return ResourceManager.GetString("UnitCubicDecimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic kilometer.
        /// </summary>
        internal static string UnitCubicKilometer {
            get {
                return ResourceManager.GetString("UnitCubicKilometer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic kilometers.
        /// </summary>
        internal static string UnitCubicKilometers {
            get {
                return ResourceManager.GetString("UnitCubicKilometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic meter.
        /// </summary>
        internal static string UnitCubicMeter {
            get {
                return ResourceManager.GetString("UnitCubicMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic meters.
        /// </summary>
        internal static string UnitCubicMeters {
            get {
                return ResourceManager.GetString("UnitCubicMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic micron.
        /// </summary>
        internal static string UnitCubicMicron {
            get {
                return ResourceManager.GetString("UnitCubicMicron", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic microns.
        /// </summary>
        internal static string UnitCubicMicrons {
            get {
                return ResourceManager.GetString("UnitCubicMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic millimeter.
        /// </summary>
        internal static string UnitCubicMillimeter {
            get {
                return ResourceManager.GetString("UnitCubicMillimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cubic millimeters.
        /// </summary>
        internal static string UnitCubicMillimeters {
            get {
                return ResourceManager.GetString("UnitCubicMillimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decaliter.
        /// </summary>
        internal static string UnitDecaliter {
            get {
                return ResourceManager.GetString("UnitDecaliter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decaliters.
        /// </summary>
        internal static string UnitDecaliters {
            get {
                return ResourceManager.GetString("UnitDecaliters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decameter.
        /// </summary>
        internal static string UnitDecameter {
            get {
                return ResourceManager.GetString("UnitDecameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decameters.
        /// </summary>
        internal static string UnitDecameters {
            get {
                return ResourceManager.GetString("UnitDecameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decigram.
        /// </summary>
        internal static string UnitDecigram {
            get {
                return ResourceManager.GetString("UnitDecigram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decigrams.
        /// </summary>
        internal static string UnitDecigrams {
            get {
                return ResourceManager.GetString("UnitDecigrams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to deciliter.
        /// </summary>
        internal static string UnitDeciliter {
            get {
                return ResourceManager.GetString("UnitDeciliter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to deciliters.
        /// </summary>
        internal static string UnitDeciliters {
            get {
                return ResourceManager.GetString("UnitDeciliters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decimeter.
        /// </summary>
        internal static string UnitDecimeter {
            get {
                return ResourceManager.GetString("UnitDecimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to decimeters.
        /// </summary>
        internal static string UnitDecimeters {
            get {
                return ResourceManager.GetString("UnitDecimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gigabyte.
        /// </summary>
        internal static string UnitGigabyte {
            get {
                return ResourceManager.GetString("UnitGigabyte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gigabytes.
        /// </summary>
        internal static string UnitGigabytes {
            get {
                return ResourceManager.GetString("UnitGigabytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gram.
        /// </summary>
        internal static string UnitGram {
            get {
                return ResourceManager.GetString("UnitGram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to grams.
        /// </summary>
        internal static string UnitGrams {
            get {
                return ResourceManager.GetString("UnitGrams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hectare.
        /// </summary>
        internal static string UnitHectare {
            get {
                return ResourceManager.GetString("UnitHectare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hectares.
        /// </summary>
        internal static string UnitHectares {
            get {
                return ResourceManager.GetString("UnitHectares", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hectoliter.
        /// </summary>
        internal static string UnitHectoliter {
            get {
                return ResourceManager.GetString("UnitHectoliter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hectoliters.
        /// </summary>
        internal static string UnitHectoliters {
            get {
                return ResourceManager.GetString("UnitHectoliters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hectometer.
        /// </summary>
        internal static string UnitHectometer {
            get {
                return ResourceManager.GetString("UnitHectometer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hectometers.
        /// </summary>
        internal static string UnitHectometers {
            get {
                return ResourceManager.GetString("UnitHectometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kilobyte.
        /// </summary>
        internal static string UnitKilobyte {
            get {
                return ResourceManager.GetString("UnitKilobyte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kilobytes.
        /// </summary>
        internal static string UnitKilobytes {
            get {
                return ResourceManager.GetString("UnitKilobytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kilogram.
        /// </summary>
        internal static string UnitKilogram {
            get {
                return ResourceManager.GetString("UnitKilogram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kilograms.
        /// </summary>
        internal static string UnitKilograms {
            get {
                return ResourceManager.GetString("UnitKilograms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kilometer.
        /// </summary>
        internal static string UnitKilometer {
            get {
                return ResourceManager.GetString("UnitKilometer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kilometers.
        /// </summary>
        internal static string UnitKilometers {
            get {
                return ResourceManager.GetString("UnitKilometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to liter.
        /// </summary>
        internal static string UnitLiter {
            get {
                return ResourceManager.GetString("UnitLiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to liters.
        /// </summary>
        internal static string UnitLiters {
            get {
                return ResourceManager.GetString("UnitLiters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to megabyte.
        /// </summary>
        internal static string UnitMegabyte {
            get {
                return ResourceManager.GetString("UnitMegabyte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to megabytes.
        /// </summary>
        internal static string UnitMegabytes {
            get {
                return ResourceManager.GetString("UnitMegabytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to meter.
        /// </summary>
        internal static string UnitMeter {
            get {
                return ResourceManager.GetString("UnitMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to meters.
        /// </summary>
        internal static string UnitMeters {
            get {
                return ResourceManager.GetString("UnitMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to microgram.
        /// </summary>
        internal static string UnitMicrogram {
            get {
                return ResourceManager.GetString("UnitMicrogram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to micrograms.
        /// </summary>
        internal static string UnitMicrograms {
            get {
                return ResourceManager.GetString("UnitMicrograms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to microliter.
        /// </summary>
        internal static string UnitMicroliter {
            get {
                return ResourceManager.GetString("UnitMicroliter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to microliters.
        /// </summary>
        internal static string UnitMicroliters {
            get {
                return ResourceManager.GetString("UnitMicroliters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to micron.
        /// </summary>
        internal static string UnitMicron {
            get {
                return ResourceManager.GetString("UnitMicron", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to microns.
        /// </summary>
        internal static string UnitMicrons {
            get {
                return ResourceManager.GetString("UnitMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to milligram.
        /// </summary>
        internal static string UnitMilligram {
            get {
                return ResourceManager.GetString("UnitMilligram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to milligrams.
        /// </summary>
        internal static string UnitMilligrams {
            get {
                return ResourceManager.GetString("UnitMilligrams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to milliliter.
        /// </summary>
        internal static string UnitMilliliter {
            get {
                return ResourceManager.GetString("UnitMilliliter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to milliliters.
        /// </summary>
        internal static string UnitMilliliters {
            get {
                return ResourceManager.GetString("UnitMilliliters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to millimeter.
        /// </summary>
        internal static string UnitMillimeter {
            get {
                return ResourceManager.GetString("UnitMillimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to millimeters.
        /// </summary>
        internal static string UnitMillimeters {
            get {
                return ResourceManager.GetString("UnitMillimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to quintal.
        /// </summary>
        internal static string UnitQuintal {
            get {
                return ResourceManager.GetString("UnitQuintal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to quintals.
        /// </summary>
        internal static string UnitQuintals {
            get {
                return ResourceManager.GetString("UnitQuintals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square centimeter.
        /// </summary>
        internal static string UnitSquareCentimeter {
            get {
                return ResourceManager.GetString("UnitSquareCentimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square centimeters.
        /// </summary>
        internal static string UnitSquareCentimeters {
            get {
                return ResourceManager.GetString("UnitSquareCentimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square decimeter.
        /// </summary>
        internal static string UnitSquareDecimeter {
            get {
                return ResourceManager.GetString("UnitSquareDecimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square decimeters.
        /// </summary>
        internal static string UnitSquareDecimeters {
            get {
                return ResourceManager.GetString("UnitSquareDecimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square kilometer.
        /// </summary>
        internal static string UnitSquareKilometer {
            get {
                return ResourceManager.GetString("UnitSquareKilometer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square kilometers.
        /// </summary>
        internal static string UnitSquareKilometers {
            get {
                return ResourceManager.GetString("UnitSquareKilometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square meter.
        /// </summary>
        internal static string UnitSquareMeter {
            get {
                return ResourceManager.GetString("UnitSquareMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square meters.
        /// </summary>
        internal static string UnitSquareMeters {
            get {
                return ResourceManager.GetString("UnitSquareMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square micron.
        /// </summary>
        internal static string UnitSquareMicron {
            get {
                return ResourceManager.GetString("UnitSquareMicron", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square microns.
        /// </summary>
        internal static string UnitSquareMicrons {
            get {
                return ResourceManager.GetString("UnitSquareMicrons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square millimeter.
        /// </summary>
        internal static string UnitSquareMillimeter {
            get {
                return ResourceManager.GetString("UnitSquareMillimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to square millimeters.
        /// </summary>
        internal static string UnitSquareMillimeters {
            get {
                return ResourceManager.GetString("UnitSquareMillimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to terabyte.
        /// </summary>
        internal static string UnitTerabyte {
            get {
                return ResourceManager.GetString("UnitTerabyte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to terabytes.
        /// </summary>
        internal static string UnitTerabytes {
            get {
                return ResourceManager.GetString("UnitTerabytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ton.
        /// </summary>
        internal static string UnitTon {
            get {
                return ResourceManager.GetString("UnitTon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to tons.
        /// </summary>
        internal static string UnitTons {
            get {
                return ResourceManager.GetString("UnitTons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to unit.
        /// </summary>
        internal static string UnitUnit {
            get {
                return ResourceManager.GetString("UnitUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to units.
        /// </summary>
        internal static string UnitUnits {
            get {
                return ResourceManager.GetString("UnitUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to unknown.
        /// </summary>
        internal static string UnitUnknown {
            get {
                return ResourceManager.GetString("UnitUnknown", resourceCulture);
            }
        }
    }
}
