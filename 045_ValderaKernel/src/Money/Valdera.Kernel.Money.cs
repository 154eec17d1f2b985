/*
 * Holds a fixed registry of currencies. Each has an alphabetic code, an optional numeric code, a
 * decimal precision, a name and an optional euro factor. The static constructor builds every
 * predefined instance, and each private constructor adds itself to the shared lookup tables as it
 * runs, so both tables must exist before the first instance and are set read-only after the last.
 * Lookups go by alphabetic code, through the hash or an array scan, or by numeric code.
 * LocaleDetails pairs a currency with a symbol, precision and factor, writes a pipe-separated
 * string that ParseLocaleDetails reads back, and converts amounts between two factors.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Money {
    /// <summary>
    /// Identity rests on the alphabetic code alone: Equals and GetHashCode compare only _iso, while
    /// ordering for sorting goes through CompareTo by Label. Predefined instances come only from
    /// the private constructors, and the one public constructor creates unregistered instances for
    /// codes the registry lacks.
    /// </summary>
    public sealed class UbiIsoCurrency : UbiValue, IComparable, UbiScriptable {
        private readonly string _iso;
        private readonly int _numericIso;
        private readonly int _decimals;
        /// <summary>
        /// Called every time Label is read, so the name is looked up fresh on each read rather than
        /// stored when the instance is built.
        /// </summary>
        private readonly UbiStringResourceDelegate _resourceDelegateForName;
        /// <summary>
        /// Set only by the public constructor; when present it wins over the resource delegate in
        /// Label.
        /// </summary>
        private readonly string _label;
        /// <summary>
        /// Zero means the currency has no euro factor: a null factor string in any constructor ends
        /// up here as 0, and the public constructor never sets it.
        /// </summary>
        private readonly decimal _euroFactor;
        /// <summary>
        /// Maps alphabetic code to instance; filled by the registering constructors and read by
        /// Lookup, the public constructor and AlphaCodeToNumeric.
        /// </summary>
        private static UbiHashtable _hash;
        /// <summary>
        /// Maps the boxed numeric code to instance; only constructors that take a numeric code
        /// write here, so currencies built without one cannot be found through NumericToAlphaCode.
        /// </summary>
        private static UbiHashtable _hashNumeric;
        public static readonly UbiIsoCurrency EUR;
        public static readonly UbiIsoCurrency ATS;
        public static readonly UbiIsoCurrency BEF;
        public static readonly UbiIsoCurrency DEM;
        public static readonly UbiIsoCurrency ESP;
        public static readonly UbiIsoCurrency FIM;
        public static readonly UbiIsoCurrency FRF;
        public static readonly UbiIsoCurrency IEP;
        public static readonly UbiIsoCurrency ITL;
        public static readonly UbiIsoCurrency LUF;
        public static readonly UbiIsoCurrency NLG;
        public static readonly UbiIsoCurrency PTE;
        public static readonly UbiIsoCurrency GRD;
        public static readonly UbiIsoCurrency USD;
        public static readonly UbiIsoCurrency GBP;
        public static readonly UbiIsoCurrency CHF;
        public static readonly UbiIsoCurrency MGF;
        public static readonly UbiIsoCurrency TND;
        public static readonly UbiIsoCurrency MAD;
        public static readonly UbiIsoCurrency DZD;
        public static readonly UbiIsoCurrency LBP;
        public static readonly UbiIsoCurrency AUD;
        public static readonly UbiIsoCurrency BHD;
        public static readonly UbiIsoCurrency BND;
        public static readonly UbiIsoCurrency CAD;
        public static readonly UbiIsoCurrency DKK;
        public static readonly UbiIsoCurrency GIP;
        public static readonly UbiIsoCurrency MYR;
        public static readonly UbiIsoCurrency NZD;
        public static readonly UbiIsoCurrency OMR;
        public static readonly UbiIsoCurrency PHP;
        public static readonly UbiIsoCurrency PLZ;
        public static readonly UbiIsoCurrency SAR;
        public static readonly UbiIsoCurrency SGD;
        public static readonly UbiIsoCurrency SEK;
        public static readonly UbiIsoCurrency AED;
        public static readonly UbiIsoCurrency XOF;
        public static readonly UbiIsoCurrency ZAR;
        public static readonly UbiIsoCurrency AFA;
        public static readonly UbiIsoCurrency ALL;
        public static readonly UbiIsoCurrency ADP;
        public static readonly UbiIsoCurrency AOK;
        public static readonly UbiIsoCurrency ANG;
        public static readonly UbiIsoCurrency ARS;
        public static readonly UbiIsoCurrency AWG;
        public static readonly UbiIsoCurrency BSD;
        public static readonly UbiIsoCurrency BDT;
        public static readonly UbiIsoCurrency BBD;
        public static readonly UbiIsoCurrency BZD;
        public static readonly UbiIsoCurrency BMD;
        public static readonly UbiIsoCurrency BOB;
        public static readonly UbiIsoCurrency BWP;
        public static readonly UbiIsoCurrency BRN;
        public static readonly UbiIsoCurrency BRE;
        public static readonly UbiIsoCurrency BGL;
        public static readonly UbiIsoCurrency BIF;
        public static readonly UbiIsoCurrency KYD;
        public static readonly UbiIsoCurrency KHR;
        public static readonly UbiIsoCurrency CVE;
        public static readonly UbiIsoCurrency XCD;
        public static readonly UbiIsoCurrency CLP;
        public static readonly UbiIsoCurrency CNY;
        public static readonly UbiIsoCurrency CYP;
        public static readonly UbiIsoCurrency COP;
        public static readonly UbiIsoCurrency KMF;
        public static readonly UbiIsoCurrency KPW;
        public static readonly UbiIsoCurrency KRW;
        public static readonly UbiIsoCurrency CRC;
        public static readonly UbiIsoCurrency HRD;
        public static readonly UbiIsoCurrency CUP;
        public static readonly UbiIsoCurrency DJF;
        public static readonly UbiIsoCurrency DOP;
        public static readonly UbiIsoCurrency EGP;
        public static readonly UbiIsoCurrency SVC;
        public static readonly UbiIsoCurrency ECS;
        public static readonly UbiIsoCurrency EEK;
        public static readonly UbiIsoCurrency ETB;
        public static readonly UbiIsoCurrency FKP;
        public static readonly UbiIsoCurrency FJD;
        public static readonly UbiIsoCurrency GMD;
        public static readonly UbiIsoCurrency GHC;
        public static readonly UbiIsoCurrency GTQ;
        public static readonly UbiIsoCurrency GNF;
        public static readonly UbiIsoCurrency GWP;
        public static readonly UbiIsoCurrency GYD;
        public static readonly UbiIsoCurrency HTG;
        public static readonly UbiIsoCurrency HNL;
        public static readonly UbiIsoCurrency HKD;
        public static readonly UbiIsoCurrency HUF;
        public static readonly UbiIsoCurrency INR;
        public static readonly UbiIsoCurrency IDR;
        public static readonly UbiIsoCurrency IQD;
        public static readonly UbiIsoCurrency IRR;
        public static readonly UbiIsoCurrency ISK;
        public static readonly UbiIsoCurrency ILS;
        public static readonly UbiIsoCurrency JMD;
        public static readonly UbiIsoCurrency JPY;
        public static readonly UbiIsoCurrency JOD;
        public static readonly UbiIsoCurrency KES;
        public static readonly UbiIsoCurrency KWD;
        public static readonly UbiIsoCurrency LAK;
        public static readonly UbiIsoCurrency LSL;
        public static readonly UbiIsoCurrency LRD;
        public static readonly UbiIsoCurrency LYD;
        public static readonly UbiIsoCurrency MOP;
        public static readonly UbiIsoCurrency MWK;
        public static readonly UbiIsoCurrency MVR;
        public static readonly UbiIsoCurrency MTL;
        public static readonly UbiIsoCurrency MUR;
        public static readonly UbiIsoCurrency MRO;
        public static readonly UbiIsoCurrency MXP;
        public static readonly UbiIsoCurrency MNT;
        public static readonly UbiIsoCurrency MZM;
        public static readonly UbiIsoCurrency MMK;
        public static readonly UbiIsoCurrency NPR;
        public static readonly UbiIsoCurrency NIO;
        public static readonly UbiIsoCurrency NGN;
        public static readonly UbiIsoCurrency NOK;
        public static readonly UbiIsoCurrency UGS;
        public static readonly UbiIsoCurrency PKR;
        public static readonly UbiIsoCurrency PAB;
        public static readonly UbiIsoCurrency PGK;
        public static readonly UbiIsoCurrency PYG;
        public static readonly UbiIsoCurrency PEN;
        public static readonly UbiIsoCurrency QAR;
        public static readonly UbiIsoCurrency ROL;
        public static readonly UbiIsoCurrency RUR;
        public static readonly UbiIsoCurrency RWF;
        public static readonly UbiIsoCurrency SHP;
        public static readonly UbiIsoCurrency SBD;
        public static readonly UbiIsoCurrency WST;
        public static readonly UbiIsoCurrency STD;
        public static readonly UbiIsoCurrency SCR;
        public static readonly UbiIsoCurrency SLL;
        public static readonly UbiIsoCurrency SIT;
        public static readonly UbiIsoCurrency SOS;
        public static readonly UbiIsoCurrency SDP;
        public static readonly UbiIsoCurrency LKR;
        public static readonly UbiIsoCurrency SRG;
        public static readonly UbiIsoCurrency SYP;
        public static readonly UbiIsoCurrency SZL;
        public static readonly UbiIsoCurrency TWD;
        public static readonly UbiIsoCurrency TZS;
        public static readonly UbiIsoCurrency CZK;
        public static readonly UbiIsoCurrency THB;
        public static readonly UbiIsoCurrency TPE;
        public static readonly UbiIsoCurrency TOP;
        public static readonly UbiIsoCurrency TTD;
        public static readonly UbiIsoCurrency TRL;
        public static readonly UbiIsoCurrency UYP;
        public static readonly UbiIsoCurrency VUV;
        public static readonly UbiIsoCurrency VEB;
        public static readonly UbiIsoCurrency VND;
        public static readonly UbiIsoCurrency YER;
        public static readonly UbiIsoCurrency ZRZ;
        public static readonly UbiIsoCurrency ZMK;
        public static readonly UbiIsoCurrency ZWD;
        public static readonly UbiIsoCurrency XPF;
        /// <summary>
        /// EUR must stay at index 0, because GetEuroCurrencies removes position 0 before sorting to
        /// leave the euro out.
        /// </summary>
        public static readonly UbiIsoCurrency[] EURO_CURRENCIES;
        /// <summary>
        /// Source for Currencies, CurrenciesCol and GetCurrency; a currency built in the static
        /// constructor but left out of this array is still found by Lookup but not by GetCurrency.
        /// </summary>
        public static readonly UbiIsoCurrency[] ALL_CURRENCIES;
        /// <summary>
        /// Assigned near the end of the static constructor and used by CurrenciesCol to create the
        /// collection it fills.
        /// </summary>
        public static readonly UbiDomain DefaultDomain;
        /// <summary>
        /// Main registering constructor: it parses the optional factor with ParseCanonical, so
        /// "13.7603" becomes 13.7603m and null becomes 0. It then stores the instance under both
        /// its alphabetic and numeric keys, which is why _hash and _hashNumeric must already exist
        /// when it runs.
        /// </summary>
        private UbiIsoCurrency(string iso, int numericIso, int decimals, string euroFactor) {
            _iso = iso;
            _numericIso = numericIso;
            _euroFactor = euroFactor == null ? 0 : UbiDecimal.ParseCanonical(euroFactor);
            _decimals = decimals;
            _hash[iso] = this;
            _hashNumeric[UbiInteger.Box(numericIso)] = this;
        }
        /// <summary>
        /// Runs the registering constructor first, so the instance is already in both tables before
        /// the name delegate is attached.
        /// </summary>
        private UbiIsoCurrency(string iso, int numericIso, int decimals, UbiStringResourceDelegate resourceDelegateForName, string euroFactor) : this(iso, numericIso, decimals, euroFactor) {
            _resourceDelegateForName = resourceDelegateForName;
        }
        /// <summary>
        /// Variant for codes without a numeric code: _numericIso keeps its default 0 and only _hash
        /// gets an entry. For example, BOB registered this way gives 0 from AlphaCodeToNumeric and
        /// is never returned by NumericToAlphaCode.
        /// </summary>
        private UbiIsoCurrency(string iso, int decimals, UbiStringResourceDelegate resourceDelegateForName, string euroFactor) {
            _iso = iso;
            _resourceDelegateForName = resourceDelegateForName;
            _euroFactor = euroFactor == null ? 0 : UbiDecimal.ParseCanonical(euroFactor);
            _decimals = decimals;
            _hash[iso] = this;
        }
        /// <summary>
        /// Shorthand for a code with no numeric code and no euro factor; the factor passes through
        /// as null and ends up as 0.
        /// </summary>
        private UbiIsoCurrency(string iso, int decimals, UbiStringResourceDelegate resourceDelegateForName) : this(iso, decimals, resourceDelegateForName, null) { }
        /// <summary>
        /// Shorthand for a currency with a numeric code but no euro factor, which is how every
        /// non-euro predefined currency is built.
        /// </summary>
        private UbiIsoCurrency(string iso, int numericIso, int decimals, UbiStringResourceDelegate resourceDelegateForName) : this(iso, numericIso, decimals, resourceDelegateForName, null) { }
        /// <summary>
        /// Builds an ad hoc instance that is never stored in either table, so it still works after
        /// they are set read-only. Its numeric code and euro factor stay 0. Precision is borrowed
        /// from a registered currency with the same code, else 2: ("JPY", "Yen") gets 0 decimals
        /// from JPY, while an unknown code gets 2.
        /// </summary>
        public UbiIsoCurrency(string iso, string label) {
            _iso = iso;
            _label = label;
            UbiIsoCurrency c = Lookup(iso);
            _decimals = c == null ? 2 : c._decimals;
        }
        /// <summary>
        /// Hash lookup by exact alphabetic code; it checks ContainsKey before indexing and returns
        /// null for codes never registered, including those created through the public constructor.
        /// </summary>
        public static UbiIsoCurrency Lookup(string iso) {
            if (_hash.ContainsKey(iso))
                return (UbiIsoCurrency)_hash[iso];
            return null;
        }
        /// <summary>
        /// Compares only codes, so an ad hoc instance for "DEM" equals the predefined DEM even
        /// though its label, numeric code and factor differ.
        /// </summary>
        public override bool Equals(object obj) {
            UbiIsoCurrency c = obj as UbiIsoCurrency;
            if (c == null)
                return false;
            return c._iso.Equals(_iso);
        }
        /// <summary>
        /// Matches Equals by hashing only the code, so equal instances land in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode() {
            return _iso.GetHashCode();
        }
        public int NumericIsoCode { get { return _numericIso; } }
        public string IsoCode { get { return _iso; } }
        /// <summary>
        /// Picks the first available source: an explicit label, then the resource delegate, then
        /// ToString(). Ad hoc instances from ParseLocaleDetails pass the code as the label, so
        /// their name is the code itself.
        /// </summary>
        public string Label { get { return _label != null ? _label : (_resourceDelegateForName != null ? _resourceDelegateForName() : ToString()); } }
        /// <summary>
        /// Number of units of this currency per euro as used by LocaleDetails.Convert; 1.0 for EUR
        /// and 0 for currencies built without a factor.
        /// </summary>
        public decimal EuroFactor { get { return _euroFactor; } }
        public int DecimalPrecision { get { return _decimals; } }
        /// <summary>
        /// Orders by Label, so sorted lists follow names in the current resource language rather
        /// than codes. Any non-currency argument, null included, returns 1, placing this instance
        /// after it.
        /// </summary>
        public int CompareTo(object obj) {
            UbiIsoCurrency c = obj as UbiIsoCurrency;
            if (c == null)
                return 1;
            return Label.CompareTo(c.Label);
        }
        /// <summary>
        /// Builds a list from EURO_CURRENCIES and drops index 0 (EUR) before sorting when the euro
        /// is excluded. Removal has to happen first, since after Sort the euro's position depends
        /// on its label.
        /// </summary>
        public static UbiArrayList GetEuroCurrencies(bool includeEuro) {
            UbiArrayList l = new UbiArrayList(EURO_CURRENCIES, EURO_CURRENCIES.Length);
            if (!includeEuro)
                l.RemoveAt(0);
            l.Sort();
            return l;
        }
        /// <summary>
        /// Returns a new sorted list built from ALL_CURRENCIES on each read; callers get a fresh
        /// list every time.
        /// </summary>
        public static UbiArrayList Currencies {
            get {
                UbiArrayList l = new UbiArrayList(ALL_CURRENCIES, ALL_CURRENCIES.Length);
                l.Sort();
                return l;
            }
        }
        /// <summary>
        /// Fills a new collection from DefaultDomain with every entry of ALL_CURRENCIES, re-sorts
        /// it and returns the result of Freeze. A fresh collection is produced on each read.
        /// </summary>
        public static UbiCollection CurrenciesCol {
            get {
                UbiCollection col = DefaultDomain.NewCollection();
                int i;
                for (i = 0; i < ALL_CURRENCIES.Length; i++) {
                    col.Add(ALL_CURRENCIES[i]);
                }
                col.SortAgain();
                return col.Freeze();
            }
        }
        /// <summary>
        /// Linear scan of ALL_CURRENCIES with an exact, case-sensitive code match; returns null
        /// when no entry matches, for example for a code built only through the public constructor.
        /// </summary>
        public static UbiIsoCurrency GetCurrency(string iso) {
            int i;
            for (i = 0; i < ALL_CURRENCIES.Length; i++) {
                if (ALL_CURRENCIES[i]._iso.Equals(iso))
                    return ALL_CURRENCIES[i];
            }
            return null;
        }
        /// <summary>
        /// Reverse lookup by numeric code. When the table yields no currency, the number itself
        /// comes back as text, so an unregistered 999 returns "999" instead of null.
        /// </summary>
        public static string NumericToAlphaCode(int isoNumeric) {
            UbiIsoCurrency currency = (UbiIsoCurrency)_hashNumeric[UbiInteger.Box(isoNumeric)];
            return currency == null ? isoNumeric.ToString() : currency._iso;
        }
        /// <summary>
        /// Returns -1 for unknown codes. Registered codes built without a numeric code, such as BOB
        /// and BRE, return 0 instead.
        /// </summary>
        public static int AlphaCodeToNumeric(string iso) {
            UbiIsoCurrency currency = Lookup(iso);
            if (currency != null) {
                return currency._numericIso;
            }
            return -1;
        }
        /// <summary>
        /// Builds a .NET custom numeric format with grouping and one zero per decimal place:
        /// precision 3 gives "#,##0.000" and precision 0 gives "#,##0" with no decimal point.
        /// </summary>
        public string PrintFormat {
            get {
                int decimalNumber = this.DecimalPrecision;
                string result = "#,##0";
                if (decimalNumber != 0) {
                    result = result + ".";
                    for (int i = 0; i < decimalNumber; i++) {
                        result = result + "0";
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Reads the pipe-separated form written by LocaleDetails.Format, in field order code, euro
        /// factor, symbol, precision. "DEM|1.95583|DM|2|" gives code "DEM", factor "1.95583",
        /// symbol "DM", precision "2". Each step cuts the string past the separator just found;
        /// when none is found, Substring(0) leaves the string as it was.
        /// </summary>
        public static LocaleDetails ParseLocaleDetails(string s) {
            int pos = 0;
            pos = s.IndexOf('|');
            string iso = pos >= 0 ? s.Substring(0,pos) : "";
            s = s.Substring(pos+1);
            pos = s.IndexOf('|');
            // Uses pos > 0 rather than >= 0, so an empty factor field becomes "0" instead of an
            // empty string before parsing.
            string euroFactor = pos > 0 ? s.Substring(0,pos) : "0";
            s = s.Substring(pos+1);
            pos = s.IndexOf('|');
            string symbol = pos >= 0 ? s.Substring(0,pos) : "";
            s = s.Substring(pos+1);
            pos = s.IndexOf('|');
            // The precision field is read only up to a following '|', so the string must keep the
            // trailing separator that Format writes; without it precision is empty.
            string precision = pos >= 0 ? s.Substring(0,pos) : "";
            // A missing or empty first field ends the parse with null, even though the other
            // fields were already split.
            if (iso.Length == 0)
                return null;
            UbiIsoCurrency currency = GetCurrency(iso);
            // Codes missing from ALL_CURRENCIES get an ad hoc instance labelled with the code,
            // with 2 decimals unless a registered currency shares the code.
            if (currency == null)
                currency = new UbiIsoCurrency(iso, iso);
            decimal euroFactorN;
            try {
                // Accepts a decimal comma, so "1,95583" is read the same as "1.95583"; text that
                // still fails to parse gives a factor of 0.
                euroFactor = euroFactor.Replace(',', '.');
                euroFactorN = UbiDecimal.ParseCanonical(euroFactor);
            } catch (Exception) {
                euroFactorN = 0;
            }
            int precisionN = UbiInteger.Parse(precision, 2);
            // The parsed factor is passed on, but the LocaleDetails constructor keeps the
            // currency's own factor whenever that is non-zero.
            return new LocaleDetails(currency, symbol, precisionN, euroFactorN);
        }
        static UbiIsoCurrency() {
            // Both tables are created before the first instance, because each registering
            // constructor writes into them as it runs.
            _hash = new UbiHashtable();
            _hashNumeric = new UbiHashtable();
            // The euro's own factor is 1.0, so converting to or from EUR in LocaleDetails.Convert
            // multiplies or divides by 1.
            EUR = new UbiIsoCurrency("EUR", 978, 2, () => UbiMoneyStringsBase.CURRENCY_EUR, "1.0");
            // Euro-zone currencies carry a fixed factor string, parsed by the constructor into
            // _euroFactor.
            ATS = new UbiIsoCurrency("ATS", 40, 2, () => UbiMoneyStringsBase.CURRENCY_ATS, "13.7603");
            BEF = new UbiIsoCurrency("BEF", 56, 0, () => UbiMoneyStringsBase.CURRENCY_BEF, "40.3399");
            DEM = new UbiIsoCurrency("DEM", 280, 2, () => UbiMoneyStringsBase.CURRENCY_DEM, "1.95583");
            ESP = new UbiIsoCurrency("ESP", 724, 0, () => UbiMoneyStringsBase.CURRENCY_ESP, "166.386");
            FIM = new UbiIsoCurrency("FIM", 246, 2, () => UbiMoneyStringsBase.CURRENCY_FIM, "5.94573");
            FRF = new UbiIsoCurrency("FRF", 250, 2, () => UbiMoneyStringsBase.CURRENCY_FRF, "6.55957");
            IEP = new UbiIsoCurrency("IEP", 372, 2, () => UbiMoneyStringsBase.CURRENCY_IEP, "0.787564");
            ITL = new UbiIsoCurrency("ITL", 380, 0, () => UbiMoneyStringsBase.CURRENCY_ITL, "1936.27");
            LUF = new UbiIsoCurrency("LUF", 442, 2, () => UbiMoneyStringsBase.CURRENCY_LUF, "40.3399");
            NLG = new UbiIsoCurrency("NLG", 528, 2, () => UbiMoneyStringsBase.CURRENCY_NLG, "2.20371");
            PTE = new UbiIsoCurrency("PTE", 620, 0, () => UbiMoneyStringsBase.CURRENCY_PTE, "200.482");
            GRD = new UbiIsoCurrency("GRD", 300, 0, () => UbiMoneyStringsBase.CURRENCY_GRD, "340.750");
            // From here on no factor is passed, so EuroFactor is 0 for these currencies unless a
            // LocaleDetails supplies one.
            USD = new UbiIsoCurrency("USD", 840, 2, () => UbiMoneyStringsBase.CURRENCY_USD);
            GBP = new UbiIsoCurrency("GBP", 826, 2, () => UbiMoneyStringsBase.CURRENCY_GBP);
            CHF = new UbiIsoCurrency("CHF", 756, 2, () => UbiMoneyStringsBase.CURRENCY_CHF);
            MGF = new UbiIsoCurrency("MGF", 450, 0, () => UbiMoneyStringsBase.CURRENCY_MGF);
            TND = new UbiIsoCurrency("TND", 788, 3, () => UbiMoneyStringsBase.CURRENCY_TND);
            MAD = new UbiIsoCurrency("MAD", 504, 2, () => UbiMoneyStringsBase.CURRENCY_MAD);
            DZD = new UbiIsoCurrency("DZD", 12, 2, () => UbiMoneyStringsBase.CURRENCY_DZD);
            LBP = new UbiIsoCurrency("LBP", 422, 0, () => UbiMoneyStringsBase.CURRENCY_LBP);
            AUD = new UbiIsoCurrency("AUD", 36, 2, () => UbiMoneyStringsBase.CURRENCY_AUD);
            BHD = new UbiIsoCurrency("BHD", 48, 3, () => UbiMoneyStringsBase.CURRENCY_BHD);
            BND = new UbiIsoCurrency("BND", 96, 2, () => UbiMoneyStringsBase.CURRENCY_BND);
            CAD = new UbiIsoCurrency("CAD", 124, 2, () => UbiMoneyStringsBase.CURRENCY_CAD);
            DKK = new UbiIsoCurrency("DKK", 208, 2, () => UbiMoneyStringsBase.CURRENCY_DKK);
            GIP = new UbiIsoCurrency("GIP", 292, 2, () => UbiMoneyStringsBase.CURRENCY_GIP);
            MYR = new UbiIsoCurrency("MYR", 458, 2, () => UbiMoneyStringsBase.CURRENCY_MYR);
            NZD = new UbiIsoCurrency("NZD", 554, 2, () => UbiMoneyStringsBase.CURRENCY_NZD);
            OMR = new UbiIsoCurrency("OMR", 512, 3, () => UbiMoneyStringsBase.CURRENCY_OMR);
            PHP = new UbiIsoCurrency("PHP", 608, 2, () => UbiMoneyStringsBase.CURRENCY_PHP);
            PLZ = new UbiIsoCurrency("PLZ", 985, 2, () => UbiMoneyStringsBase.CURRENCY_PLZ);
            SAR = new UbiIsoCurrency("SAR", 682, 2, () => UbiMoneyStringsBase.CURRENCY_SAR);
            SGD = new UbiIsoCurrency("SGD", 702, 2, () => UbiMoneyStringsBase.CURRENCY_SGD);
            SEK = new UbiIsoCurrency("SEK", 752, 2, () => UbiMoneyStringsBase.CURRENCY_SEK);
            AED = new UbiIsoCurrency("AED", 784, 2, () => UbiMoneyStringsBase.CURRENCY_AED);
            XOF = new UbiIsoCurrency("XOF", 952, 0, () => UbiMoneyStringsBase.CURRENCY_XOF);
            ZAR = new UbiIsoCurrency("ZAR", 710, 2, () => UbiMoneyStringsBase.CURRENCY_ZAR);
            AFA = new UbiIsoCurrency("AFA", 4, 0, () => UbiMoneyStringsBase.CURRENCY_AFA);
            ALL = new UbiIsoCurrency("ALL", 8, 2, () => UbiMoneyStringsBase.CURRENCY_ALL);
            ADP = new UbiIsoCurrency("ADP", 20, 0, () => UbiMoneyStringsBase.CURRENCY_ADP);
            AOK = new UbiIsoCurrency("AOK", 24, 2, () => UbiMoneyStringsBase.CURRENCY_AOK);
            ANG = new UbiIsoCurrency("ANG", 532, 2, () => UbiMoneyStringsBase.CURRENCY_ANG);
            ARS = new UbiIsoCurrency("ARS", 32, 2, () => UbiMoneyStringsBase.CURRENCY_ARS);
            AWG = new UbiIsoCurrency("AWG", 533, 2, () => UbiMoneyStringsBase.CURRENCY_AWG);
            BSD = new UbiIsoCurrency("BSD", 44, 2, () => UbiMoneyStringsBase.CURRENCY_BSD);
            BDT = new UbiIsoCurrency("BDT", 50, 2, () => UbiMoneyStringsBase.CURRENCY_BDT);
            BBD = new UbiIsoCurrency("BBD", 52, 2, () => UbiMoneyStringsBase.CURRENCY_BBD);
            BZD = new UbiIsoCurrency("BZD", 84, 2, () => UbiMoneyStringsBase.CURRENCY_BZD);
            BMD = new UbiIsoCurrency("BMD", 60, 2, () => UbiMoneyStringsBase.CURRENCY_BMD);
            // Built without a numeric code, so it lives only in _hash.
            BOB = new UbiIsoCurrency("BOB", 2, () => UbiMoneyStringsBase.CURRENCY_BOB);
            BWP = new UbiIsoCurrency("BWP", 72, 2, () => UbiMoneyStringsBase.CURRENCY_BWP);
            BRN = new UbiIsoCurrency("BRN", 986, 2, () => UbiMoneyStringsBase.CURRENCY_BRN);
            // Also built without a numeric code, like BOB above.
            BRE = new UbiIsoCurrency("BRE", 2, () => UbiMoneyStringsBase.CURRENCY_BRE);
            BGL = new UbiIsoCurrency("BGL", 100, 2, () => UbiMoneyStringsBase.CURRENCY_BGL);
            BIF = new UbiIsoCurrency("BIF", 108, 0, () => UbiMoneyStringsBase.CURRENCY_BIF);
            KYD = new UbiIsoCurrency("KYD", 136, 2, () => UbiMoneyStringsBase.CURRENCY_KYD);
            KHR = new UbiIsoCurrency("KHR", 116, 2, () => UbiMoneyStringsBase.CURRENCY_KHR);
            CVE = new UbiIsoCurrency("CVE", 132, 2, () => UbiMoneyStringsBase.CURRENCY_CVE);
            XCD = new UbiIsoCurrency("XCD", 951, 2, () => UbiMoneyStringsBase.CURRENCY_XCD);
            CLP = new UbiIsoCurrency("CLP", 152, 2, () => UbiMoneyStringsBase.CURRENCY_CLP);
            CNY = new UbiIsoCurrency("CNY", 156, 2, () => UbiMoneyStringsBase.CURRENCY_CNY);
            CYP = new UbiIsoCurrency("CYP", 196, 2, () => UbiMoneyStringsBase.CURRENCY_CYP);
            COP = new UbiIsoCurrency("COP", 170, 2, () => UbiMoneyStringsBase.CURRENCY_COP);
            KMF = new UbiIsoCurrency("KMF", 174, 0, () => UbiMoneyStringsBase.CURRENCY_KMF);
            KPW = new UbiIsoCurrency("KPW", 408, 2, () => UbiMoneyStringsBase.CURRENCY_KPW);
            KRW = new UbiIsoCurrency("KRW", 410, 0, () => UbiMoneyStringsBase.CURRENCY_KRW);
            CRC = new UbiIsoCurrency("CRC", 188, 2, () => UbiMoneyStringsBase.CURRENCY_CRC);
            HRD = new UbiIsoCurrency("HRD", 191, 2, () => UbiMoneyStringsBase.CURRENCY_HRD);
            CUP = new UbiIsoCurrency("CUP", 192, 2, () => UbiMoneyStringsBase.CURRENCY_CUP);
            DJF = new UbiIsoCurrency("DJF", 262, 0, () => UbiMoneyStringsBase.CURRENCY_DJF);
            DOP = new UbiIsoCurrency("DOP", 214, 2, () => UbiMoneyStringsBase.CURRENCY_DOP);
            EGP = new UbiIsoCurrency("EGP", 818, 3, () => UbiMoneyStringsBase.CURRENCY_EGP);
            SVC = new UbiIsoCurrency("SVC", 222, 2, () => UbiMoneyStringsBase.CURRENCY_SVC);
            ECS = new UbiIsoCurrency("ECS", 218, 2, () => UbiMoneyStringsBase.CURRENCY_ECS);
            EEK = new UbiIsoCurrency("EEK", 233, 2, () => UbiMoneyStringsBase.CURRENCY_EEK);
            ETB = new UbiIsoCurrency("ETB", 230, 2, () => UbiMoneyStringsBase.CURRENCY_ETB);
            FKP = new UbiIsoCurrency("FKP", 238, 2, () => UbiMoneyStringsBase.CURRENCY_FKP);
            FJD = new UbiIsoCurrency("FJD", 242, 2, () => UbiMoneyStringsBase.CURRENCY_FJD);
            GMD = new UbiIsoCurrency("GMD", 270, 2, () => UbiMoneyStringsBase.CURRENCY_GMD);
            GHC = new UbiIsoCurrency("GHC", 288, 2, () => UbiMoneyStringsBase.CURRENCY_GHC);
            GTQ = new UbiIsoCurrency("GTQ", 320, 2, () => UbiMoneyStringsBase.CURRENCY_GTQ);
            GNF = new UbiIsoCurrency("GNF", 324, 0, () => UbiMoneyStringsBase.CURRENCY_GNF);
            GWP = new UbiIsoCurrency("GWP", 624, 2, () => UbiMoneyStringsBase.CURRENCY_GWP);
            GYD = new UbiIsoCurrency("GYD", 328, 2, () => UbiMoneyStringsBase.CURRENCY_GYD);
            HTG = new UbiIsoCurrency("HTG", 332, 2, () => UbiMoneyStringsBase.CURRENCY_HTG);
            HNL = new UbiIsoCurrency("HNL", 340, 2, () => UbiMoneyStringsBase.CURRENCY_HNL);
            HKD = new UbiIsoCurrency("HKD", 344, 2, () => UbiMoneyStringsBase.CURRENCY_HKD);
            HUF = new UbiIsoCurrency("HUF", 348, 2, () => UbiMoneyStringsBase.CURRENCY_HUF);
            INR = new UbiIsoCurrency("INR", 356, 2, () => UbiMoneyStringsBase.CURRENCY_INR);
            IDR = new UbiIsoCurrency("IDR", 360, 2, () => UbiMoneyStringsBase.CURRENCY_IDR);
            IQD = new UbiIsoCurrency("IQD", 368, 3, () => UbiMoneyStringsBase.CURRENCY_IQD);
            IRR = new UbiIsoCurrency("IRR", 364, 2, () => UbiMoneyStringsBase.CURRENCY_IRR);
            ISK = new UbiIsoCurrency("ISK", 352, 2, () => UbiMoneyStringsBase.CURRENCY_ISK);
            ILS = new UbiIsoCurrency("ILS", 376, 2, () => UbiMoneyStringsBase.CURRENCY_ILS);
            JMD = new UbiIsoCurrency("JMD", 388, 2, () => UbiMoneyStringsBase.CURRENCY_JMD);
            JPY = new UbiIsoCurrency("JPY", 392, 0, () => UbiMoneyStringsBase.CURRENCY_JPY);
            JOD = new UbiIsoCurrency("JOD", 400, 3, () => UbiMoneyStringsBase.CURRENCY_JOD);
            KES = new UbiIsoCurrency("KES", 404, 2, () => UbiMoneyStringsBase.CURRENCY_KES);
            KWD = new UbiIsoCurrency("KWD", 414, 3, () => UbiMoneyStringsBase.CURRENCY_KWD);
            LAK = new UbiIsoCurrency("LAK", 418, 2, () => UbiMoneyStringsBase.CURRENCY_LAK);
            LSL = new UbiIsoCurrency("LSL", 426, 2, () => UbiMoneyStringsBase.CURRENCY_LSL);
            LRD = new UbiIsoCurrency("LRD", 430, 2, () => UbiMoneyStringsBase.CURRENCY_LRD);
            LYD = new UbiIsoCurrency("LYD", 434, 3, () => UbiMoneyStringsBase.CURRENCY_LYD);
            MOP = new UbiIsoCurrency("MOP", 446, 2, () => UbiMoneyStringsBase.CURRENCY_MOP);
            MWK = new UbiIsoCurrency("MWK", 454, 2, () => UbiMoneyStringsBase.CURRENCY_MWK);
            MVR = new UbiIsoCurrency("MVR", 462, 2, () => UbiMoneyStringsBase.CURRENCY_MVR);
            MTL = new UbiIsoCurrency("MTL", 470, 2, () => UbiMoneyStringsBase.CURRENCY_MTL);
            MUR = new UbiIsoCurrency("MUR", 480, 2, () => UbiMoneyStringsBase.CURRENCY_MUR);
            MRO = new UbiIsoCurrency("MRO", 478, 0, () => UbiMoneyStringsBase.CURRENCY_MRO);
            MXP = new UbiIsoCurrency("MXP", 484, 2, () => UbiMoneyStringsBase.CURRENCY_MXP);
            MNT = new UbiIsoCurrency("MNT", 496, 2, () => UbiMoneyStringsBase.CURRENCY_MNT);
            MZM = new UbiIsoCurrency("MZM", 508, 2, () => UbiMoneyStringsBase.CURRENCY_MZM);
            MMK = new UbiIsoCurrency("MMK", 104, 2, () => UbiMoneyStringsBase.CURRENCY_MMK);
            NPR = new UbiIsoCurrency("NPR", 524, 2, () => UbiMoneyStringsBase.CURRENCY_NPR);
            NIO = new UbiIsoCurrency("NIO", 558, 2, () => UbiMoneyStringsBase.CURRENCY_NIO);
            NGN = new UbiIsoCurrency("NGN", 566, 2, () => UbiMoneyStringsBase.CURRENCY_NGN);
            NOK = new UbiIsoCurrency("NOK", 578, 2, () => UbiMoneyStringsBase.CURRENCY_NOK);
            UGS = new UbiIsoCurrency("UGS", 800, 0, () => UbiMoneyStringsBase.CURRENCY_UGS);
            PKR = new UbiIsoCurrency("PKR", 586, 2, () => UbiMoneyStringsBase.CURRENCY_PKR);
            PAB = new UbiIsoCurrency("PAB", 590, 2, () => UbiMoneyStringsBase.CURRENCY_PAB);
            PGK = new UbiIsoCurrency("PGK", 598, 2, () => UbiMoneyStringsBase.CURRENCY_PGK);
            PYG = new UbiIsoCurrency("PYG", 600, 0, () => UbiMoneyStringsBase.CURRENCY_PYG);
            PEN = new UbiIsoCurrency("PEN", 604, 2, () => UbiMoneyStringsBase.CURRENCY_PEN);
            QAR = new UbiIsoCurrency("QAR", 634, 2, () => UbiMoneyStringsBase.CURRENCY_QAR);
            ROL = new UbiIsoCurrency("ROL", 642, 2, () => UbiMoneyStringsBase.CURRENCY_ROL);
            RUR = new UbiIsoCurrency("RUR", 810, 2, () => UbiMoneyStringsBase.CURRENCY_RUR);
            RWF = new UbiIsoCurrency("RWF", 646, 0, () => UbiMoneyStringsBase.CURRENCY_RWF);
            SHP = new UbiIsoCurrency("SHP", 654, 2, () => UbiMoneyStringsBase.CURRENCY_SHP);
            SBD = new UbiIsoCurrency("SBD", 90, 2, () => UbiMoneyStringsBase.CURRENCY_SBD);
            WST = new UbiIsoCurrency("WST", 882, 2, () => UbiMoneyStringsBase.CURRENCY_WST);
            STD = new UbiIsoCurrency("STD", 678, 2, () => UbiMoneyStringsBase.CURRENCY_STD);
            SCR = new UbiIsoCurrency("SCR", 690, 2, () => UbiMoneyStringsBase.CURRENCY_SCR);
            SLL = new UbiIsoCurrency("SLL", 694, 2, () => UbiMoneyStringsBase.CURRENCY_SLL);
            SIT = new UbiIsoCurrency("SIT", 705, 2, () => UbiMoneyStringsBase.CURRENCY_SIT);
            SOS = new UbiIsoCurrency("SOS", 706, 2, () => UbiMoneyStringsBase.CURRENCY_SOS);
            SDP = new UbiIsoCurrency("SDP", 736, 2, () => UbiMoneyStringsBase.CURRENCY_SDP);
            LKR = new UbiIsoCurrency("LKR", 144, 2, () => UbiMoneyStringsBase.CURRENCY_LKR);
            SRG = new UbiIsoCurrency("SRG", 740, 2, () => UbiMoneyStringsBase.CURRENCY_SRG);
            SYP = new UbiIsoCurrency("SYP", 760, 2, () => UbiMoneyStringsBase.CURRENCY_SYP);
            SZL = new UbiIsoCurrency("SZL", 748, 2, () => UbiMoneyStringsBase.CURRENCY_SZL);
            TWD = new UbiIsoCurrency("TWD", 901, 2, () => UbiMoneyStringsBase.CURRENCY_TWD);
            TZS = new UbiIsoCurrency("TZS", 834, 2, () => UbiMoneyStringsBase.CURRENCY_TZS);
            CZK = new UbiIsoCurrency("CZK", 203, 2, () => UbiMoneyStringsBase.CURRENCY_CZK);
            THB = new UbiIsoCurrency("THB", 764, 2, () => UbiMoneyStringsBase.CURRENCY_THB);
            TPE = new UbiIsoCurrency("TPE", 626, 0, () => UbiMoneyStringsBase.CURRENCY_TPE);
            TOP = new UbiIsoCurrency("TOP", 776, 2, () => UbiMoneyStringsBase.CURRENCY_TOP);
            TTD = new UbiIsoCurrency("TTD", 780, 2, () => UbiMoneyStringsBase.CURRENCY_TTD);
            TRL = new UbiIsoCurrency("TRL", 792, 2, () => UbiMoneyStringsBase.CURRENCY_TRL);
            UYP = new UbiIsoCurrency("UYP", 858, 2, () => UbiMoneyStringsBase.CURRENCY_UYP);
            VUV = new UbiIsoCurrency("VUV", 548, 2, () => UbiMoneyStringsBase.CURRENCY_VUV);
            VEB = new UbiIsoCurrency("VEB", 862, 2, () => UbiMoneyStringsBase.CURRENCY_VEB);
            VND = new UbiIsoCurrency("VND", 704, 2, () => UbiMoneyStringsBase.CURRENCY_VND);
            YER = new UbiIsoCurrency("YER", 886, 2, () => UbiMoneyStringsBase.CURRENCY_YER);
            ZRZ = new UbiIsoCurrency("ZRZ", 180, 2, () => UbiMoneyStringsBase.CURRENCY_ZRZ);
            ZMK = new UbiIsoCurrency("ZMK", 894, 2, () => UbiMoneyStringsBase.CURRENCY_ZMK);
            ZWD = new UbiIsoCurrency("ZWD", 716, 2, () => UbiMoneyStringsBase.CURRENCY_ZWD);
            XPF = new UbiIsoCurrency("XPF", 953, 0, () => UbiMoneyStringsBase.CURRENCY_XPF);
            //---------------EURO_CURRENCIES---------------
            EURO_CURRENCIES = new UbiIsoCurrency[] {
                EUR,
                ATS,
                BEF,
                DEM,
                ESP,
                FIM,
                FRF,
                GRD,
                IEP,
                ITL,
                LUF,
                NLG,
                PTE
            };
            //-----------------ALL_CURRENCIES---------------
            ALL_CURRENCIES = new UbiIsoCurrency[] {
                ADP,
                AED,
                AFA,
                ALL,
                ANG,
                AOK,
                ATS,
                ARS,
                AUD,
                AWG,
                BBD,
                BDT,
                BEF,
                BGL,
                BHD,
                BIF,
                BND,
                BMD,
                BOB,
                BRE,
                BRN,
                BSD,
                BZD,
                BWP,
                CAD,
                CHF,
                CNY,
                CLP,
                COP,
                CRC,
                CUP,
                CVE,
                CYP,
                CZK,
                DEM,
                DJF,
                DKK,
                DOP,
                DZD,
                ECS,
                EEK,
                EGP,
                ESP,
                ETB,
                EUR,
                FIM,
                FJD,
                FKP,
                FRF,
                GBP,
                GHC,
                GIP,
                GMD,
                GNF,
                GRD,
                GTQ,
                GWP,
                GYD,
                HKD,
                HNL,
                HRD,
                HTG,
                HUF,
                IDR,
                IEP,
                IQD,
                ILS,
                INR,
                IRR,
                ISK,
                ITL,
                JMD,
                JOD,
                JPY,
                KES,
                KHR,
                KMF,
                KPW,
                KRW,
                KWD,
                KYD,
                LAK,
                LBP,
                LKR,
                LRD,
                LSL,
                LUF,
                LYD,
                MAD,
                MGF,
                MMK,
                MNT,
                MOP,
                MRO,
                MTL,
                MUR,
                MVR,
                MWK,
                MXP,
                MYR,
                MZM,
                NGN,
                NIO,
                NLG,
                NOK,
                NPR,
                NZD,
                OMR,
                PAB,
                PEN,
                PGK,
                PHP,
                PKR,
                PLZ,
                PTE,
                PYG,
                QAR,
                ROL,
                RUR,
                RWF,
                SAR,
                SBD,
                SCR,
                SDP,
                SEK,
                SGD,
                SHP,
                SIT,
                SLL,
                SOS,
                SRG,
                STD,
                SVC,
                SYP,
                SZL,
                THB,
                TND,
                TOP,
                TPE,
                TRL,
                TTD,
                TWD,
                TZS,
                UGS,
                USD,
                UYP,
                VEB,
                VND,
                VUV,
                WST,
                XCD,
                XPF,
                XOF,
                YER,
                ZAR,
                ZMK,
                ZRZ,
                ZWD
            };
            // Assigned after both arrays exist; CurrenciesCol depends on it.
            DefaultDomain = UbiDomain.ForType(typeof(UbiIsoCurrency));
            // Locks both tables after every predefined instance has registered; later code only
            // reads them, and the public constructor never writes to them.
            _hash.SetReadOnly();
            _hashNumeric.SetReadOnly();
        }
        /// <summary>
        /// Per-locale view of a currency: the symbol, precision and euro factor may differ from the
        /// registry entry and are what Format writes and Convert uses. The factor stays editable
        /// through the EuroFactor setter.
        /// </summary>
        public class LocaleDetails : UbiCurrency, UbiScriptable {
            private UbiIsoCurrency _currency;
            private string _symbol;
            /// <summary>
            /// May differ from the currency's own precision when it comes from a parsed string.
            /// </summary>
            private int _decimals;
            /// <summary>
            /// Non-zero only when the currency or the parsed input supplied a factor; Convert
            /// returns NaN while it is 0.
            /// </summary>
            private decimal _euroFactor;
            /// <summary>
            /// Reached from ParseLocaleDetails. A non-zero registry factor always overrides the
            /// given one: for ATS the parsed factor is ignored, while for an ad hoc code it is
            /// kept.
            /// </summary>
            internal LocaleDetails(UbiIsoCurrency currency, string symbol, int decimals, decimal euroFactor) {
                _currency = currency;
                _symbol = symbol;
                _decimals = decimals;
                _euroFactor = currency._euroFactor == 0 ? euroFactor : currency._euroFactor;
            }
            /// <summary>
            /// Builds details from a code alone: the symbol is the code itself, and precision and
            /// factor come from the currency. An unknown code gets an ad hoc currency with 2
            /// decimals and factor 0.
            /// </summary>
            public LocaleDetails(string iso) {
                _currency = UbiIsoCurrency.GetCurrency(iso);
                if (_currency == null)
                    _currency = new UbiIsoCurrency(iso, iso);
                _symbol = iso;
                _decimals = _currency._decimals;
                _euroFactor = _currency._euroFactor;
            }
            public string IsoCode { get { return _currency.IsoCode; } }
            public string Symbol { get { return _symbol; } }
            public int DecimalPrecision { get { return _decimals; } }
            /// <summary>
            /// Inverse of the factor, giving euros per unit of this currency: a factor of 2 yields
            /// 0.5.
            /// </summary>
            public decimal ConversionRate { get { return 1 / _euroFactor; } }
            /// <summary>
            /// Same rate converted to double, so it carries the rounding limits of double.
            /// </summary>
            public double DoubleConversionRate { get { return decimal.ToDouble(ConversionRate); } }
            public string Name { get { return _currency.Label; } }
            /// <summary>
            /// This implementation has no currencies manager and returns null.
            /// </summary>
            public UbiCurrenciesManager CurrenciesManager { get { return null; } }
            public decimal EuroFactor { get { return _euroFactor; } set { _euroFactor = value; } }
            public UbiIsoCurrency Currency { get { return _currency; } }
            /// <summary>
            /// Writes code, canonical factor, symbol and precision, each followed by '|', for
            /// example "ATS|13.7603|S|2|". The trailing separator lets ParseLocaleDetails find the
            /// end of the precision field.
            /// </summary>
            public string Format() {
                return _currency.IsoCode + '|' + UbiDecimal.ToCanonicalString(_euroFactor) + '|' + _symbol + '|' + _decimals + '|' ;
            }
            /// <summary>
            /// Converts an amount expressed in fromDetails' currency into this one by multiplying
            /// by this factor and dividing by the source factor. With a source factor of 2 and a
            /// target factor of 6, 10 becomes 10 * 6 / 2 = 30.
            /// </summary>
            public double Convert(double amount, LocaleDetails fromDetails) {
                // A missing source or a zero factor on either side returns NaN, so callers must
                // check for NaN rather than expect an exception.
                if (_euroFactor == 0 || fromDetails == null || fromDetails._euroFactor == 0)
                    return Double.NaN;
                try {
                    // The arithmetic runs in double after converting both decimal factors, so
                    // results can carry floating-point rounding; any exception here also returns
                    // NaN.
                    return amount * decimal.ToDouble(_euroFactor) / decimal.ToDouble(fromDetails._euroFactor);
                } catch (Exception) {
                    return Double.NaN;
                }
            }
        }
    }
}
