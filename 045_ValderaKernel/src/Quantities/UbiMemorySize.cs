/*
 * Models a memory size as a decimal amount in a unit whose factor converts it to bytes, built on a
 * generic physical-value base that handles conversion, arithmetic, comparison, formatting and
 * parsing. Every derived value is created through the factory's Make override, so results keep
 * their concrete type and the UbiMemorySize wrappers can cast them back. Arithmetic first converts
 * the argument into the receiver's unit and keeps the receiver's unit and format precision.
 * Ordering uses the byte-normalized value, while Equals also requires the same unit, compared with
 * ==.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Quantities {
    [Serializable]
    public sealed class UbiMemorySize : UbiPhysicalValue {
        public static readonly UbiBaseObject.Factory DefaultFactory = new UbiMemorySizeFactory("Memory Size", typeof(UbiMemorySize));
        public static readonly UbiBaseObject.Factory DefaultDomain = DefaultFactory;

        public static class UnitEnum {
            /// <summary>
            /// GetUnitById matches the unit id first and falls back to the index into Units when
            /// no unit has that id.
            /// </summary>
            public static readonly UbiUnit Unknown = new UbiUnit(
                typeof(UbiMemorySize), 0, decimal.One, "?",
                () =>
                UbiQuantitiesStringsBase.UnitUnknown,
                () =>
                UbiQuantitiesStringsBase.UnitUnknown);
            /// <summary>
            /// Byte has factor 1, so NormalizedValue of a memory size is its size in bytes; the
            /// larger units use powers of two, for example 1 KB = 2^10 = 1024 B.
            /// </summary>
            public static readonly UbiUnit Byte = new UbiUnit(
                typeof(UbiMemorySize), 1, UbiDecimal.One, "B",
                () =>
                UbiQuantitiesStringsBase.UnitByte,
                () =>
                UbiQuantitiesStringsBase.UnitBytes);
            public static readonly UbiUnit Kilobyte = new UbiUnit(
                typeof(UbiMemorySize), 2, UbiDecimal.GetPowerOf2(10), "KB",
                () =>
                UbiQuantitiesStringsBase.UnitKilobyte,
                () =>
                UbiQuantitiesStringsBase.UnitKilobytes);
            public static readonly UbiUnit Megabyte = new UbiUnit(
                typeof(UbiMemorySize), 3, UbiDecimal.GetPowerOf2(20), "MB",
                () =>
                UbiQuantitiesStringsBase.UnitMegabyte,
                () =>
                UbiQuantitiesStringsBase.UnitMegabytes);
            public static readonly UbiUnit Gigabyte = new UbiUnit(
                typeof(UbiMemorySize), 4, UbiDecimal.GetPowerOf2(30), "GB",
                () =>
                UbiQuantitiesStringsBase.UnitGigabyte,
                () =>
                UbiQuantitiesStringsBase.UnitGigabytes);
            public static readonly UbiUnit Terabyte = new UbiUnit(
                typeof(UbiMemorySize), 6, UbiDecimal.GetPowerOf2(40), "TB",
                () =>
                UbiQuantitiesStringsBase.UnitTerabyte,
                () =>
                UbiQuantitiesStringsBase.UnitTerabytes);

            /// <summary>
            /// Order matters because GetUnitById falls back to indexing this array; the factory's
            /// Units also returns it for symbol lookup.
            /// </summary>
            internal static readonly UbiUnit[] Units = new[]
                                           {Unknown, Byte, Kilobyte, Megabyte, Gigabyte, Terabyte};
        }

        public UbiMemorySize(UbiUnit unit, decimal val, int formatPrecision)
            : base(DefaultFactory, unit, val, formatPrecision) {
        }
        public UbiMemorySize(UbiUnit unit, decimal val)
            : base(DefaultFactory, unit, val) {
        }
        UbiMemorySize(UbiMemorySize memorySize)
            : base(DefaultFactory, memorySize) {
        }
        /// <summary>
        /// Leaves the unit unset and the value zero; the factory's NewInstance creates values
        /// through this constructor.
        /// </summary>
        UbiMemorySize()
            : base(DefaultFactory) {
        }

        internal static UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision) {
            return new UbiMemorySize(unit, val, formatPrecision);
        }

        /// <summary>
        /// Id 6 matches Terabyte directly, while id 5 matches no unit and falls back to Units[5],
        /// which is also Terabyte. A negative id, or an id of 7 or more, matches nothing and
        /// indexes past the array, so it throws IndexOutOfRangeException.
        /// </summary>
        public static UbiUnit GetUnitById(int id) {
            foreach (var unit in UnitEnum.Units)
                if (unit.Id == id) return unit;
            return UnitEnum.Units[id];
        }
        public UbiMemorySize ConvertedTo(UbiUnit unit) {
            return (UbiMemorySize)GenericConvertedTo(unit);
        }
        public UbiMemorySize Add(UbiMemorySize val) {
            return (UbiMemorySize)GenericAdd(val);
        }
        public UbiMemorySize Subtract(UbiMemorySize val) {
            return (UbiMemorySize)GenericSubtract(val);
        }
        public UbiMemorySize MultipliedBy(decimal dec) {
            return (UbiMemorySize)GenericMultipliedBy(dec);
        }
        public UbiMemorySize DividedBy(decimal dec) {
            return (UbiMemorySize)GenericDividedBy(dec);
        }
        /// <summary>
        /// Starts parsing at index 0, so the number must begin the string; the unit and display
        /// precision both come from the text.
        /// </summary>
        public static UbiMemorySize Parse(string str) {
            var factory = (UbiMemorySizeFactory)DefaultFactory;
            return (UbiMemorySize)factory.Parse(str, null);
        }

        public UbiBaseObject.Factory GetFactory() {
            return DefaultFactory;
        }

        /// <summary>
        /// Converts the byte-normalized value to long and drops any fraction, so 1.5 KB gives 1536
        /// and 0.3 B gives 0; decimal.ToInt64 throws OverflowException outside the long range.
        /// </summary>
        public long ByteSize {
            get { return decimal.ToInt64(NormalizedValue); }
        }

        public class UbiMemorySizeFactory : UbiPhysicalValueFactory {
            public UbiMemorySizeFactory(string name, Type type)
                : base(name, type) {
            }
            public override UbiUnit[] Units {
                get { return UnitEnum.Units; }
            }
            public override UbiBaseObject NewInstance(UbiMainManager mainMng) {
                return new UbiMemorySize();
            }
            protected internal override UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision) {
                return new UbiMemorySize(unit, val, formatPrecision);
            }
        }
    }
    [Serializable]
    public abstract class UbiPhysicalValue : UbiBaseObject, IComparable {
        private UbiUnit _unit;
        private decimal _decimalValue;
        /// <summary>
        /// Number of digits ToString uses: a non-negative value means that many fixed digits, and a
        /// negative value means up to that many with trailing zeros removed.
        /// </summary>
        private int _formatPrecision;

        protected internal UbiPhysicalValue(Factory factory, UbiUnit unit, decimal val, int formatPrecision) : base(factory) {
            _unit = unit;
            _decimalValue = val;
            _formatPrecision = formatPrecision;
        }
        protected internal UbiPhysicalValue(Factory factory)
            : base(factory) {
        }
        protected internal UbiPhysicalValue(Factory factory, UbiUnit unit, decimal val)
            : base(factory) {
            _unit = unit;
            _decimalValue = val;
            _formatPrecision = -6;
        }
        /// <summary>
        /// Casting the double to decimal throws OverflowException for NaN, infinities and values
        /// outside the decimal range.
        /// </summary>
        protected internal UbiPhysicalValue(Factory factory, UbiUnit unit, double val) : base(factory) {
            _unit = unit;
            _decimalValue = (decimal) val;
            _formatPrecision = -6;
        }
        protected internal UbiPhysicalValue(Factory factory, UbiPhysicalValue physicalValue)
            : base(factory) {
            _unit = physicalValue.Unit;
            _decimalValue = physicalValue.DecimalValue;
            _formatPrecision = physicalValue.FormatPrecision;
        }
        public UbiUnit Unit {
            set {
                _unit = value;
            }
            get {
                return _unit;
            }
        }
        public decimal DecimalValue {
            set {
                _decimalValue = value;
            }
            get {
                return _decimalValue;
            }
        }
        public double DoubleValue {
            set {
                _decimalValue = (decimal)value;
            }
            get {
                return (double)_decimalValue;
            }
        }
        public int FormatPrecision {
            set {
                _formatPrecision = value;
            }
            get {
                return _formatPrecision;
            }
        }

        public static bool IsZeroOrNull(UbiPhysicalValue val) {
            return val == null || val.DecimalValue == decimal.Zero;
        }

        /// <summary>
        /// Goes through the factory's abstract Make, so the new value has the same concrete type as
        /// this one.
        /// </summary>
        UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision) {
            return ((UbiPhysicalValueFactory)GetFactory()).Make(unit, val, formatPrecision);
        }
        /// <summary>
        /// Truncation and rounding change only the stored digits; the unit and display precision
        /// stay the same.
        /// </summary>
        public UbiPhysicalValue TruncatedAt(int prec) {
            return Make(_unit, UbiDecimal.Truncate(_decimalValue, prec), _formatPrecision);
        }
        public UbiPhysicalValue RoundedAt(int prec) {
            return Make(_unit, UbiDecimal.Round(_decimalValue, prec), _formatPrecision);
        }
        /// <summary>
        /// Scales by the ratio of the unit factors, so 2048 B in KB is 2048 * 1 / 1024 = 2 KB.
        /// Asking for the current unit returns this same instance, not a copy.
        /// </summary>
        internal protected UbiPhysicalValue GenericConvertedTo(UbiUnit unit) {
            if (unit == _unit) return this;
            return Make(unit, _decimalValue * _unit.Factor / unit.Factor, _formatPrecision);
        }
        /// <summary>
        /// The argument is first converted into this value's unit, so 1 KB + 512 B = 1 KB + 0.5 KB
        /// = 1.5 KB, and the result takes this value's unit and format precision.
        /// </summary>
        internal protected UbiPhysicalValue GenericAdd(UbiPhysicalValue pv) {
            pv = pv.GenericConvertedTo(_unit);
            return Make(_unit, _decimalValue + pv._decimalValue, _formatPrecision);
        }
        internal protected UbiPhysicalValue GenericSubtract(UbiPhysicalValue pv) {
            pv = pv.GenericConvertedTo(_unit);
            return Make(_unit, _decimalValue - pv._decimalValue, _formatPrecision);
        }
        internal protected UbiPhysicalValue GenericMultipliedBy(decimal factor) {
            return Make(_unit, _decimalValue * factor, _formatPrecision);
        }
        /// <summary>
        /// Dividing by zero throws DivideByZeroException from decimal division.
        /// </summary>
        internal protected UbiPhysicalValue GenericDividedBy(decimal div) {
            return Make(_unit, _decimalValue / div, _formatPrecision);
        }
        public UbiPhysicalValue MultipliedBy(double factor) {
            return GenericMultipliedBy((decimal)factor);
        }
        public UbiPhysicalValue DividedBy(double div) {
            return GenericDividedBy((decimal)div);
        }
        /// <summary>
        /// The value expressed in the unit with factor 1, which makes values in different units
        /// comparable.
        /// </summary>
        public decimal NormalizedValue {
            get {
                return _decimalValue * _unit.Factor;
            }
        }
        /// <summary>
        /// Ordering uses normalized values, so 1 KB and 1024 B compare as 0 although Equals treats
        /// them as different; obj must be a UbiPhysicalValue, or the cast throws.
        /// </summary>
        public sealed override int CompareTo(object obj) {
            var other = (UbiPhysicalValue)obj;
            return NormalizedValue.CompareTo(other.NormalizedValue);
        }
        public static bool operator <=(UbiPhysicalValue v1, UbiPhysicalValue v2) {
            return v1.CompareTo(v2) <= 0;
        }
        public static bool operator >=(UbiPhysicalValue v1, UbiPhysicalValue v2) {
            return v1.CompareTo(v2) >= 0;
        }
        public static bool operator <(UbiPhysicalValue v1, UbiPhysicalValue v2) {
            return v1.CompareTo(v2) < 0;
        }
        public static bool operator >(UbiPhysicalValue v1, UbiPhysicalValue v2) {
            return v1.CompareTo(v2) > 0;
        }
        /// <summary>
        /// Leaves out the number when the value is exactly 1: 1 KB gives KB, and 2 KB gives 2 KB.
        /// </summary>
        public string UnitString {
            get {
                return _decimalValue.Equals(decimal.One) ? UnitSymbol : _decimalValue + " " + UnitSymbol;
            }
        }
        public string UnitSymbol {
            get {
                return _unit.Symbol;
            }
        }
        /// <summary>
        /// For negative precision, trailing zeros are dropped first and then a trailing non-digit
        /// such as the decimal separator. Text like 1.500000 becomes 1.5 and 2.000000 becomes 2,
        /// while 0.000000 becomes 0 because the first character is never removed.
        /// </summary>
        static string Format(decimal val, int precision) {
            var s = UbiDecimal.Format(val, Math.Abs(precision), null);
            if (precision >= 0)
                return s; // the ones with fixed precision
            // remove trailing zeros
            var n = s.Length;
            for (; n > 1 && s[n - 1] == '0'; n--) { }
            if (n > 1 && !char.IsDigit(s[n - 1]))
                n--;
            return n == s.Length ? s : s.Substring(0, n);
        }
        public override string ToString() {
            // The stored precision is used as is, so the default -6 trims trailing zeros here.
            return Format(_decimalValue, _formatPrecision) + " " + UnitSymbol;
        }
        public string ToString(int precision) {
            return Format(_decimalValue, precision) + " " + UnitSymbol;
        }
        public static string ToString(UbiPhysicalValue phVal, int precision) {
            return phVal != null ? phVal.ToString(precision) : "";
        }
        /// <summary>
        /// Uses the plural name only for values greater than 1, so 1 and 0.5 both take the
        /// singular.
        /// </summary>
        public string ToFullString(int precision) {
            return Format(_decimalValue, precision) + " " + _unit.GetName(_decimalValue.CompareTo(decimal.One) > 0);
        }
        public static string ToFullString(UbiPhysicalValue phVal, int precision) {
            return phVal != null ? phVal.ToFullString(precision) : "";
        }
        /// <summary>
        /// Values are equal only with the same decimal value, the same unit object and the same
        /// runtime type; decimal equality ignores trailing zeros, so 1.0 and 1.00 match.
        /// </summary>
        public override bool Equals(object obj) {
            var physicalValue = obj as UbiPhysicalValue;
            return physicalValue != null && _decimalValue.Equals(physicalValue._decimalValue)
                   && _unit == physicalValue._unit && GetType() == physicalValue.GetType();
        }
        public override int GetHashCode() {
            return _decimalValue.GetHashCode() + _unit.Id;
        }

        [Serializable]
        public abstract class UbiPhysicalValueFactory : Factory {
            readonly UbiProperty _formatPrecisionProperty;
            public abstract UbiUnit[] Units { get; }
            protected internal abstract UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision);

            protected internal UbiPhysicalValueFactory(string name, Type type) : base(name, type) {
                _formatPrecisionProperty = new UbiProperty(this, "formatPrecision", UbiInteger.Int32Domain);
            }

            /// <summary>
            /// Matches symbols ignoring case, so kb finds Kilobyte. Returns the first match or
            /// null, while FindUnit throws instead.
            /// </summary>
            public UbiUnit LookupUnit(string str) {
                var units = Units;
                for (var i = 0; i < units.Length; i++) {
                    if (String.Compare(units[i].Symbol, str, true) == 0)
                        return units[i];
                }
                return null;
            }
            public UbiUnit FindUnit(string str) {
                var unit = LookupUnit(str);
                if (unit == null)
                    throw new UbiException("bad unit for " + Name + ": " + str);
                return unit;
            }
            /// <summary>
            /// Reads a decimal at the position and takes as the precision the number of characters
            /// between the last dot before the stop position and that position; it then skips
            /// spaces and reads the unit symbol. For 1.25 MB, with the position left at index 4
            /// after the number, the dot is at 1, so the precision is 2 and the value prints with
            /// two fixed decimals; 512 B has no dot and gets precision 0.
            /// </summary>
            public UbiPhysicalValue Parse(string str, UbiParsePosition pos) {
                var actualPos = pos ?? new UbiParsePosition(0);
                var val = UbiDecimal.ParseCanonical(str, actualPos);
                var dotPos = str.LastIndexOf('.', actualPos.Index);
                var prec = dotPos < 0 ? 0 : (actualPos.Index - dotPos - 1);
                UbiString.ParseSpaces(str, actualPos);
                var symbol = UbiString.ParseWord(str, actualPos);
                var unit = FindUnit(symbol);
                return Make(unit, val, prec);
            }

            protected internal override bool StandsForValue {
                get { return true; }
            }
        }
    }
}
