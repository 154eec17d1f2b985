using System.Reflection;

namespace Valdera.Kernel.Money {
    using System.Resources;
    using System.Globalization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class UbiMoneyStringsBase {
        private static ResourceManager _resourceManager;
        private static CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        protected internal UbiMoneyStringsBase() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    ResourceManager temp = new ResourceManager("Valdera.Kernel.Money.UbiMoneyStringsBase", typeof(UbiMoneyStringsBase).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        internal static string AMOUNT_FORMAT {
            get {
                return ResourceManager.GetString("AMOUNT_FORMAT", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ADP {
            get {
                return ResourceManager.GetString("CURRENCY_ADP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_AED {
            get {
                return ResourceManager.GetString("CURRENCY_AED", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_AFA {
            get {
                return ResourceManager.GetString("CURRENCY_AFA", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ALL {
            get {
                return ResourceManager.GetString("CURRENCY_ALL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ANG {
            get {
                return ResourceManager.GetString("CURRENCY_ANG", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_AOK {
            get {
                return ResourceManager.GetString("CURRENCY_AOK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ARS {
            get {
                return ResourceManager.GetString("CURRENCY_ARS", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ATS {
            get {
                return ResourceManager.GetString("CURRENCY_ATS", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_AUD {
            get {
                return ResourceManager.GetString("CURRENCY_AUD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_AWG {
            get {
                return ResourceManager.GetString("CURRENCY_AWG", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BBD {
            get {
                return ResourceManager.GetString("CURRENCY_BBD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BDT {
            get {
                return ResourceManager.GetString("CURRENCY_BDT", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BEF {
            get {
                return ResourceManager.GetString("CURRENCY_BEF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BGL {
            get {
                return ResourceManager.GetString("CURRENCY_BGL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BHD {
            get {
                return ResourceManager.GetString("CURRENCY_BHD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BIF {
            get {
                return ResourceManager.GetString("CURRENCY_BIF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BMD {
            get {
                return ResourceManager.GetString("CURRENCY_BMD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BND {
            get {
                return ResourceManager.GetString("CURRENCY_BND", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BOB {
            get {
                return ResourceManager.GetString("CURRENCY_BOB", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BRE {
            get {
                return ResourceManager.GetString("CURRENCY_BRE", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BRL {
            get {
                return ResourceManager.GetString("CURRENCY_BRL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BRN {
            get {
                return ResourceManager.GetString("CURRENCY_BRN", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BSD {
            get {
                return ResourceManager.GetString("CURRENCY_BSD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BWP {
            get {
                return ResourceManager.GetString("CURRENCY_BWP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_BZD {
            get {
                return ResourceManager.GetString("CURRENCY_BZD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CAD {
            get {
                return ResourceManager.GetString("CURRENCY_CAD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CHF {
            get {
                return ResourceManager.GetString("CURRENCY_CHF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CLP {
            get {
                return ResourceManager.GetString("CURRENCY_CLP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CNY {
            get {
                return ResourceManager.GetString("CURRENCY_CNY", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_COP {
            get {
                return ResourceManager.GetString("CURRENCY_COP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CRC {
            get {
                return ResourceManager.GetString("CURRENCY_CRC", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CUP {
            get {
                return ResourceManager.GetString("CURRENCY_CUP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CVE {
            get {
                return ResourceManager.GetString("CURRENCY_CVE", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CYP {
            get {
                return ResourceManager.GetString("CURRENCY_CYP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_CZK {
            get {
                return ResourceManager.GetString("CURRENCY_CZK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_DEM {
            get {
                return ResourceManager.GetString("CURRENCY_DEM", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_DJF {
            get {
                return ResourceManager.GetString("CURRENCY_DJF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_DKK {
            get {
                return ResourceManager.GetString("CURRENCY_DKK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_DOP {
            get {
                return ResourceManager.GetString("CURRENCY_DOP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_DZD {
            get {
                return ResourceManager.GetString("CURRENCY_DZD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ECS {
            get {
                return ResourceManager.GetString("CURRENCY_ECS", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_EEK {
            get {
                return ResourceManager.GetString("CURRENCY_EEK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_EGP {
            get {
                return ResourceManager.GetString("CURRENCY_EGP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ESP {
            get {
                return ResourceManager.GetString("CURRENCY_ESP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ETB {
            get {
                return ResourceManager.GetString("CURRENCY_ETB", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_EUR {
            get {
                return ResourceManager.GetString("CURRENCY_EUR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_FIM {
            get {
                return ResourceManager.GetString("CURRENCY_FIM", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_FJD {
            get {
                return ResourceManager.GetString("CURRENCY_FJD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_FKP {
            get {
                return ResourceManager.GetString("CURRENCY_FKP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_FRF {
            get {
                return ResourceManager.GetString("CURRENCY_FRF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GBP {
            get {
                return ResourceManager.GetString("CURRENCY_GBP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GHC {
            get {
                return ResourceManager.GetString("CURRENCY_GHC", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GIP {
            get {
                return ResourceManager.GetString("CURRENCY_GIP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GMD {
            get {
                return ResourceManager.GetString("CURRENCY_GMD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GNF {
            get {
                return ResourceManager.GetString("CURRENCY_GNF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GRD {
            get {
                return ResourceManager.GetString("CURRENCY_GRD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GTQ {
            get {
                return ResourceManager.GetString("CURRENCY_GTQ", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GWP {
            get {
                return ResourceManager.GetString("CURRENCY_GWP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_GYD {
            get {
                return ResourceManager.GetString("CURRENCY_GYD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_HKD {
            get {
                return ResourceManager.GetString("CURRENCY_HKD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_HNL {
            get {
                return ResourceManager.GetString("CURRENCY_HNL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_HRD {
            get {
                return ResourceManager.GetString("CURRENCY_HRD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_HTG {
            get {
                return ResourceManager.GetString("CURRENCY_HTG", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_HUF {
            get {
                return ResourceManager.GetString("CURRENCY_HUF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_IDR {
            get {
                return ResourceManager.GetString("CURRENCY_IDR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_IEP {
            get {
                return ResourceManager.GetString("CURRENCY_IEP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ILS {
            get {
                return ResourceManager.GetString("CURRENCY_ILS", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_INR {
            get {
                return ResourceManager.GetString("CURRENCY_INR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_IQD {
            get {
                return ResourceManager.GetString("CURRENCY_IQD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_IRR {
            get {
                return ResourceManager.GetString("CURRENCY_IRR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ISK {
            get {
                return ResourceManager.GetString("CURRENCY_ISK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ITL {
            get {
                return ResourceManager.GetString("CURRENCY_ITL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_JMD {
            get {
                return ResourceManager.GetString("CURRENCY_JMD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_JOD {
            get {
                return ResourceManager.GetString("CURRENCY_JOD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_JPY {
            get {
                return ResourceManager.GetString("CURRENCY_JPY", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_KES {
            get {
                return ResourceManager.GetString("CURRENCY_KES", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_KHR {
            get {
                return ResourceManager.GetString("CURRENCY_KHR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_KMF {
            get {
                return ResourceManager.GetString("CURRENCY_KMF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_KPW {
            get {
                return ResourceManager.GetString("CURRENCY_KPW", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_KRW {
            get {
                return ResourceManager.GetString("CURRENCY_KRW", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_KWD {
            get {
                return ResourceManager.GetString("CURRENCY_KWD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_KYD {
            get {
                return ResourceManager.GetString("CURRENCY_KYD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LAK {
            get {
                return ResourceManager.GetString("CURRENCY_LAK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LBP {
            get {
                return ResourceManager.GetString("CURRENCY_LBP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LKR {
            get {
                return ResourceManager.GetString("CURRENCY_LKR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LRD {
            get {
                return ResourceManager.GetString("CURRENCY_LRD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LSL {
            get {
                return ResourceManager.GetString("CURRENCY_LSL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LTL {
            get {
                return ResourceManager.GetString("CURRENCY_LTL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LUF {
            get {
                return ResourceManager.GetString("CURRENCY_LUF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LVL {
            get {
                return ResourceManager.GetString("CURRENCY_LVL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_LYD {
            get {
                return ResourceManager.GetString("CURRENCY_LYD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MAD {
            get {
                return ResourceManager.GetString("CURRENCY_MAD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MGF {
            get {
                return ResourceManager.GetString("CURRENCY_MGF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MMK {
            get {
                return ResourceManager.GetString("CURRENCY_MMK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MNT {
            get {
                return ResourceManager.GetString("CURRENCY_MNT", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MOP {
            get {
                return ResourceManager.GetString("CURRENCY_MOP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MRO {
            get {
                return ResourceManager.GetString("CURRENCY_MRO", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MTL {
            get {
                return ResourceManager.GetString("CURRENCY_MTL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MUR {
            get {
                return ResourceManager.GetString("CURRENCY_MUR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MVR {
            get {
                return ResourceManager.GetString("CURRENCY_MVR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MWK {
            get {
                return ResourceManager.GetString("CURRENCY_MWK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MXN {
            get {
                return ResourceManager.GetString("CURRENCY_MXN", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MXP {
            get {
                return ResourceManager.GetString("CURRENCY_MXP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MYR {
            get {
                return ResourceManager.GetString("CURRENCY_MYR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_MZM {
            get {
                return ResourceManager.GetString("CURRENCY_MZM", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_NGN {
            get {
                return ResourceManager.GetString("CURRENCY_NGN", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_NIO {
            get {
                return ResourceManager.GetString("CURRENCY_NIO", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_NLG {
            get {
                return ResourceManager.GetString("CURRENCY_NLG", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_NOK {
            get {
                return ResourceManager.GetString("CURRENCY_NOK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_NPR {
            get {
                return ResourceManager.GetString("CURRENCY_NPR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_NZD {
            get {
                return ResourceManager.GetString("CURRENCY_NZD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_OMR {
            get {
                return ResourceManager.GetString("CURRENCY_OMR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PAB {
            get {
                return ResourceManager.GetString("CURRENCY_PAB", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PEN {
            get {
                return ResourceManager.GetString("CURRENCY_PEN", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PGK {
            get {
                return ResourceManager.GetString("CURRENCY_PGK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PHP {
            get {
                return ResourceManager.GetString("CURRENCY_PHP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PKR {
            get {
                return ResourceManager.GetString("CURRENCY_PKR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PLN {
            get {
                return ResourceManager.GetString("CURRENCY_PLN", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PLZ {
            get {
                return ResourceManager.GetString("CURRENCY_PLZ", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PTE {
            get {
                return ResourceManager.GetString("CURRENCY_PTE", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_PYG {
            get {
                return ResourceManager.GetString("CURRENCY_PYG", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_QAR {
            get {
                return ResourceManager.GetString("CURRENCY_QAR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ROL {
            get {
                return ResourceManager.GetString("CURRENCY_ROL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_RUR {
            get {
                return ResourceManager.GetString("CURRENCY_RUR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_RWF {
            get {
                return ResourceManager.GetString("CURRENCY_RWF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SAR {
            get {
                return ResourceManager.GetString("CURRENCY_SAR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SBD {
            get {
                return ResourceManager.GetString("CURRENCY_SBD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SCR {
            get {
                return ResourceManager.GetString("CURRENCY_SCR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SDP {
            get {
                return ResourceManager.GetString("CURRENCY_SDP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SEK {
            get {
                return ResourceManager.GetString("CURRENCY_SEK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SGD {
            get {
                return ResourceManager.GetString("CURRENCY_SGD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SHP {
            get {
                return ResourceManager.GetString("CURRENCY_SHP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SIT {
            get {
                return ResourceManager.GetString("CURRENCY_SIT", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SKK {
            get {
                return ResourceManager.GetString("CURRENCY_SKK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SLL {
            get {
                return ResourceManager.GetString("CURRENCY_SLL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SOS {
            get {
                return ResourceManager.GetString("CURRENCY_SOS", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SRG {
            get {
                return ResourceManager.GetString("CURRENCY_SRG", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_STD {
            get {
                return ResourceManager.GetString("CURRENCY_STD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SVC {
            get {
                return ResourceManager.GetString("CURRENCY_SVC", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SYP {
            get {
                return ResourceManager.GetString("CURRENCY_SYP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_SZL {
            get {
                return ResourceManager.GetString("CURRENCY_SZL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_THB {
            get {
                return ResourceManager.GetString("CURRENCY_THB", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_TND {
            get {
                return ResourceManager.GetString("CURRENCY_TND", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_TOP {
            get {
                return ResourceManager.GetString("CURRENCY_TOP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_TPE {
            get {
                return ResourceManager.GetString("CURRENCY_TPE", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_TRL {
            get {
                return ResourceManager.GetString("CURRENCY_TRL", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_TTD {
            get {
                return ResourceManager.GetString("CURRENCY_TTD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_TWD {
            get {
                return ResourceManager.GetString("CURRENCY_TWD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_TZS {
            get {
                return ResourceManager.GetString("CURRENCY_TZS", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_UGS {
            get {
                return ResourceManager.GetString("CURRENCY_UGS", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_USD {
            get {
                return ResourceManager.GetString("CURRENCY_USD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_UYP {
            get {
                return ResourceManager.GetString("CURRENCY_UYP", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_VEB {
            get {
                return ResourceManager.GetString("CURRENCY_VEB", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_VND {
            get {
                return ResourceManager.GetString("CURRENCY_VND", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_VUV {
            get {
                return ResourceManager.GetString("CURRENCY_VUV", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_WST {
            get {
                return ResourceManager.GetString("CURRENCY_WST", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_XCD {
            get {
                return ResourceManager.GetString("CURRENCY_XCD", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_XOF {
            get {
                return ResourceManager.GetString("CURRENCY_XOF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_XPF {
            get {
                return ResourceManager.GetString("CURRENCY_XPF", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_YER {
            get {
                return ResourceManager.GetString("CURRENCY_YER", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ZAR {
            get {
                return ResourceManager.GetString("CURRENCY_ZAR", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ZMK {
            get {
                return ResourceManager.GetString("CURRENCY_ZMK", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ZRZ {
            get {
                return ResourceManager.GetString("CURRENCY_ZRZ", _resourceCulture);
            }
        }
        
        internal static string CURRENCY_ZWD {
            get {
                return ResourceManager.GetString("CURRENCY_ZWD", _resourceCulture);
            }
        }
        
        internal static string PER_UNIT {
            get {
                return ResourceManager.GetString("PER_UNIT", _resourceCulture);
            }
        }
        
        internal static string SPECIAL_PRICE {
            get {
                return ResourceManager.GetString("SPECIAL_PRICE", _resourceCulture);
            }
        }
    }

    internal sealed class UbiMoneyStrings : UbiMoneyStringsBase {
        internal static string AmountFormat(string valueAsString, string amountSymbol) {
            return string.Format(AMOUNT_FORMAT, valueAsString, amountSymbol);
        }
        internal static string PerUnit(UbiAmount amount) {
            return string.Format(PER_UNIT, amount.ToString());
        }
        internal static string SpecialPrice(UbiAmount amount) {
            return string.Format(SPECIAL_PRICE, amount.ToString());
        }
    }
}
