/*
 * Defines one wrapper type per data-element number: most hold a string through DonneeString, and
 * Base_5004 and Base_5482 hold a decimal through DonneeDecimal. Each type has implicit conversions
 * to and from its raw value, so code that uses these types reads and assigns them as plain strings
 * or decimals. Null maps to null in both directions, which keeps an absent value absent instead of
 * producing an empty wrapper. Types with a TypeConverter attribute name their own converter class
 * for component-model consumers; the others declare none here.
 */
using System;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    // Types de base des données DSIJ, nommés d'après le numéro de l'élément de données du cahier
    // technique ; les types Simple_* qui en dérivent portent les longueurs et formats.

    [Serializable]
    public class Base_1000 : DonneeString
    {
        /// <summary>
        /// There are three constructors. The parameterless one builds an empty wrapper, the named
        /// one passes a name and a TesteValeurDelegate to the base class, and the protected value
        /// one is what the implicit conversion from string uses.
        /// </summary>
        public Base_1000() { }
        public Base_1000(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_1000(string value) : base(value) { }

        /// <summary>
        /// Reading a null wrapper gives null rather than throwing, so string s = (Base_1000)null
        /// leaves s null.
        /// </summary>
        public static implicit operator string(Base_1000 x) { if (x != null) return x.Valeur; else return null; }
        /// <summary>
        /// Every non-null string produces a new wrapper built by the value constructor, not the
        /// named one. For example, Base_1000 b = "ABC" gives a fresh instance, while b =
        /// (string)null gives null.
        /// </summary>
        public static implicit operator Base_1000(string y) { if (y != null) return new Base_1000(y); else return null; }
    }

    /// <summary>
    /// TypeDescriptor.GetConverter on this type returns a Base_1004Converter, which property grids
    /// and other component-model code use for conversions.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_1004Converter))]
    public class Base_1004 : DonneeString
    {
        public Base_1004() { }
        public Base_1004(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_1004(string value) : base(value) { }

        public static implicit operator string(Base_1004 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_1004(string y) { if (y != null) return new Base_1004(y); else return null; }
    }

    /// <summary>
    /// This has the same shape as Base_1000, with no converter attribute of its own.
    /// </summary>
    [Serializable]
    public class Base_1050 : DonneeString
    {
        public Base_1050() { }
        public Base_1050(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_1050(string value) : base(value) { }

        public static implicit operator string(Base_1050 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_1050(string y) { if (y != null) return new Base_1050(y); else return null; }
    }

    /// <summary>
    /// This carries Base_1225Converter for component-model conversions, like Base_1004.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_1225Converter))]
    public class Base_1225 : DonneeString
    {
        public Base_1225() { }
        public Base_1225(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_1225(string value) : base(value) { }

        public static implicit operator string(Base_1225 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_1225(string y) { if (y != null) return new Base_1225(y); else return null; }
    }

    /// <summary>
    /// There is no converter attribute here; conversions follow the Base_1000 rules.
    /// </summary>
    [Serializable]
    public class Base_2380 : DonneeString
    {
        public Base_2380() { }
        public Base_2380(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_2380(string value) : base(value) { }

        public static implicit operator string(Base_2380 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_2380(string y) { if (y != null) return new Base_2380(y); else return null; }
    }

    /// <summary>
    /// This string type carries a converter; its implicit conversions behave exactly like those of
    /// Base_1004.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_3039Converter))]
    public class Base_3039 : DonneeString
    {
        public Base_3039() { }
        public Base_3039(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3039(string value) : base(value) { }

        public static implicit operator string(Base_3039 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3039(string y) { if (y != null) return new Base_3039(y); else return null; }
    }

    /// <summary>
    /// Base_3148 and Base_3155 below both name their own converters; apart from that they match
    /// Base_1000.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_3148Converter))]
    public class Base_3148 : DonneeString
    {
        public Base_3148() { }
        public Base_3148(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3148(string value) : base(value) { }

        public static implicit operator string(Base_3148 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3148(string y) { if (y != null) return new Base_3148(y); else return null; }
    }

    [Serializable]
    [TypeConverter(typeof(Base_3155Converter))]
    public class Base_3155 : DonneeString
    {
        public Base_3155() { }
        public Base_3155(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3155(string value) : base(value) { }

        public static implicit operator string(Base_3155 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3155(string y) { if (y != null) return new Base_3155(y); else return null; }
    }

    /// <summary>
    /// Base_3192, Base_3194 and Base_3251 have no converter attribute and differ only in their
    /// names.
    /// </summary>
    [Serializable]
    public class Base_3192 : DonneeString
    {
        public Base_3192() { }
        public Base_3192(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3192(string value) : base(value) { }

        public static implicit operator string(Base_3192 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3192(string y) { if (y != null) return new Base_3192(y); else return null; }
    }

    [Serializable]
    public class Base_3194 : DonneeString
    {
        public Base_3194() { }
        public Base_3194(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3194(string value) : base(value) { }

        public static implicit operator string(Base_3194 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3194(string y) { if (y != null) return new Base_3194(y); else return null; }
    }

    [Serializable]
    public class Base_3251 : DonneeString
    {
        public Base_3251() { }
        public Base_3251(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3251(string value) : base(value) { }

        public static implicit operator string(Base_3251 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3251(string y) { if (y != null) return new Base_3251(y); else return null; }
    }

    /// <summary>
    /// Base_3286 and Base_3398 name converters. A type added to this list with a converter
    /// attribute needs its converter class to exist, or typeof will not compile.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_3286Converter))]
    public class Base_3286 : DonneeString
    {
        public Base_3286() { }
        public Base_3286(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3286(string value) : base(value) { }

        public static implicit operator string(Base_3286 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3286(string y) { if (y != null) return new Base_3286(y); else return null; }
    }

    [Serializable]
    [TypeConverter(typeof(Base_3398Converter))]
    public class Base_3398 : DonneeString
    {
        public Base_3398() { }
        public Base_3398(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3398(string value) : base(value) { }

        public static implicit operator string(Base_3398 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3398(string y) { if (y != null) return new Base_3398(y); else return null; }
    }

    /// <summary>
    /// Base_3433 and Base_4440 are plain string wrappers with no converter.
    /// </summary>
    [Serializable]
    public class Base_3433 : DonneeString
    {
        public Base_3433() { }
        public Base_3433(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_3433(string value) : base(value) { }

        public static implicit operator string(Base_3433 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_3433(string y) { if (y != null) return new Base_3433(y); else return null; }
    }

    [Serializable]
    public class Base_4440 : DonneeString
    {
        public Base_4440() { }
        public Base_4440(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_4440(string value) : base(value) { }

        public static implicit operator string(Base_4440 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_4440(string y) { if (y != null) return new Base_4440(y); else return null; }
    }

    /// <summary>
    /// Base_6345 names Base_6345Converter; Base_7009 after it has none.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_6345Converter))]
    public class Base_6345 : DonneeString
    {
        public Base_6345() { }
        public Base_6345(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_6345(string value) : base(value) { }

        public static implicit operator string(Base_6345 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_6345(string y) { if (y != null) return new Base_6345(y); else return null; }
    }

    [Serializable]
    public class Base_7009 : DonneeString
    {
        public Base_7009() { }
        public Base_7009(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_7009(string value) : base(value) { }

        public static implicit operator string(Base_7009 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_7009(string y) { if (y != null) return new Base_7009(y); else return null; }
    }

    /// <summary>
    /// Base_7295 and Base_7405 both name converters of their own.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_7295Converter))]
    public class Base_7295 : DonneeString
    {
        public Base_7295() { }
        public Base_7295(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_7295(string value) : base(value) { }

        public static implicit operator string(Base_7295 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_7295(string y) { if (y != null) return new Base_7295(y); else return null; }
    }

    [Serializable]
    [TypeConverter(typeof(Base_7405Converter))]
    public class Base_7405 : DonneeString
    {
        public Base_7405() { }
        public Base_7405(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_7405(string value) : base(value) { }

        public static implicit operator string(Base_7405 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_7405(string y) { if (y != null) return new Base_7405(y); else return null; }
    }

    /// <summary>
    /// Base_7433 and Base_7434 are separate types despite the adjacent numbers. C# does not chain
    /// two user-defined conversions, so a value of one reaches a field of the other only through an
    /// explicit string step.
    /// </summary>
    [Serializable]
    public class Base_7433 : DonneeString
    {
        public Base_7433() { }
        public Base_7433(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_7433(string value) : base(value) { }

        public static implicit operator string(Base_7433 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_7433(string y) { if (y != null) return new Base_7433(y); else return null; }
    }

    [Serializable]
    public class Base_7434 : DonneeString
    {
        public Base_7434() { }
        public Base_7434(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_7434(string value) : base(value) { }

        public static implicit operator string(Base_7434 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_7434(string y) { if (y != null) return new Base_7434(y); else return null; }
    }

    /// <summary>
    /// Base_9006 carries a converter; Base_9321, the last string type, does not.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_9006Converter))]
    public class Base_9006 : DonneeString
    {
        public Base_9006() { }
        public Base_9006(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_9006(string value) : base(value) { }

        public static implicit operator string(Base_9006 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_9006(string y) { if (y != null) return new Base_9006(y); else return null; }
    }

    [Serializable]
    public class Base_9321 : DonneeString
    {
        public Base_9321() { }
        public Base_9321(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_9321(string value) : base(value) { }

        public static implicit operator string(Base_9321 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_9321(string y) { if (y != null) return new Base_9321(y); else return null; }
    }

    /// <summary>
    /// In addition to the nullable conversions, this decimal wrapper converts to and from plain
    /// decimal, and it names Base_5004Converter.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_5004Converter))]
    public class Base_5004 : DonneeDecimal
    {
        public Base_5004() { }
        public Base_5004(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        /// <summary>
        /// The protected value constructor takes a plain decimal; the conversion from decimal?
        /// calls it only when HasValue is true.
        /// </summary>
        protected Base_5004(decimal value) : base(value) { }

        /// <summary>
        /// Reading into decimal? keeps null: decimal? d = (Base_5004)null gives null.
        /// </summary>
        public static implicit operator decimal?(Base_5004 x) { if (x != null) return x.Valeur; else return null; }
        /// <summary>
        /// An empty decimal? gives a null wrapper, not a wrapper built from zero.
        /// </summary>
        public static implicit operator Base_5004(decimal? y) { if (y.HasValue) return new Base_5004(y.Value); else return null; }
        /// <summary>
        /// Plain decimal has no null to return, so converting a null wrapper throws
        /// System.Exception with "Decimal can't be null". Any caller reading into decimal must be
        /// sure the wrapper is set.
        /// </summary>
        public static implicit operator decimal(Base_5004 x) { if (x != null) return x.Valeur; else throw new Exception("Decimal can't be null"); }
        /// <summary>
        /// A plain decimal always yields a new non-null wrapper, even for 0m.
        /// </summary>
        public static implicit operator Base_5004(decimal y) { return new Base_5004(y); }
    }

    /// <summary>
    /// Base_5482 repeats the Base_5004 conversions without a converter attribute.
    /// </summary>
    [Serializable]
    public class Base_5482 : DonneeDecimal
    {
        public Base_5482() { }
        public Base_5482(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
        protected Base_5482(decimal value) : base(value) { }

        public static implicit operator decimal?(Base_5482 x) { if (x != null) return x.Valeur; else return null; }
        public static implicit operator Base_5482(decimal? y) { if (y.HasValue) return new Base_5482(y.Value); else return null; }
        /// <summary>
        /// The same null rule as Base_5004 applies: converting a null Base_5482 to decimal throws.
        /// </summary>
        public static implicit operator decimal(Base_5482 x) { if (x != null) return x.Valeur; else throw new Exception("Decimal can't be null"); }
        public static implicit operator Base_5482(decimal y) { return new Base_5482(y); }
    }
}
