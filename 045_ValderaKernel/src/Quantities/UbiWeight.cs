using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Quantities
{
    /// <summary>
    /// A physical object's heaviness expressed in t, qt, kg, g, dg, cg, mg, microg.
    /// </summary>
    [Serializable]
    public sealed class UbiWeight : UbiPhysicalValue
    {
        /// <summary>
        /// The domain instance also serves as the factory for every UbiWeight.
        /// </summary>
        public static readonly UbiBaseObject.Factory DefaultFactory = new UbiWeightDomain("Weight", typeof(UbiWeight));
        public static readonly UbiBaseObject.Factory DefaultDomain = DefaultFactory;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="val"></param>
        /// <param name="formatPrecision">The number of digits' precision that needs to be used for displays.</param>
        public UbiWeight(UbiUnit unit, decimal val, int formatPrecision)
            : base(DefaultFactory, unit, val, formatPrecision)
        {
        }

        public UbiWeight()
            : base(DefaultFactory)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="val">the decimal value.</param>
        public UbiWeight(UbiUnit unit, decimal val)
            : base(DefaultFactory, unit, val)
        {
        }

        /// <summary>
        /// Constructor with a double argument.
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="val">the double value.</param>
        public UbiWeight(UbiUnit unit, double val)
            : base(DefaultFactory, unit, val)
        {
        }

        /// <summary>
        /// Throws if unitId is outside 0 to 8, since it indexes UnitEnum.Units directly.
        /// </summary>
        public UbiWeight(int unitId, double val)
            : base(DefaultFactory, UnitEnum.Units[unitId], val)
        {
        }

        private UbiWeight(UbiWeight weight)
            : base(DefaultFactory, weight)
        {
        }

        public static UbiUnit GetUnitById(int id)
        {
            return UnitEnum.Units[id];
        }

        /// <summary>
        /// Converts this weight to equivalent amount expressed in the specified unit.
        /// </summary>
        /// <param name="unit"></param>
        /// <returns>a new UbiWeight instance resulting from this instance converted to given unit.</returns>
        public UbiWeight ConvertedTo(UbiUnit unit)
        {
            // The cast is valid because UbiWeightDomain.Make always builds a UbiWeight. The same
            // holds for the arithmetic methods below.
            return (UbiWeight)GenericConvertedTo(unit);
        }

        public UbiWeight Add(UbiWeight val)
        {
            return (UbiWeight)GenericAdd(val);
        }

        public UbiWeight Subtract(UbiWeight val)
        {
            return (UbiWeight)GenericSubtract(val);
        }

        public UbiWeight MultipliedBy(decimal dec)
        {
            return (UbiWeight)GenericMultipliedBy(dec);
        }

        public UbiWeight DividedBy(decimal dec)
        {
            return (UbiWeight)GenericDividedBy(dec);
        }

        public UbiBaseObject.Factory GetFactory()
        {
            return DefaultFactory;
        }

        public class UbiWeightDomain : UbiPhysicalValueFactory
        {
            public UbiWeightDomain(string name, Type type)
                : base(name, type)
            {
            }
            public override UbiUnit[] Units
            {
                get { return UnitEnum.Units; }
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new UbiWeight();
            }

            protected internal override UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision)
            {
                return new UbiWeight(unit, val, formatPrecision);
            }
        }

        /// <summary>
        /// Every factor is expressed in grams, so 2.5 kg converts to 2.5 × 1000 / 1 = 2500 g. Each
        /// id must equal the unit's index in Units, because lookups by id index that array.
        /// </summary>
        public static class UnitEnum
        {
            /// <summary>
            /// Unknown has id 0 and a factor of 1, so converting it behaves like grams.
            /// </summary>
            public static readonly UbiUnit Unknown = new UbiUnit(typeof(UbiWeight), 0
                , new decimal(1), "?"
                , () => UbiQuantitiesStringsBase.UnitUnknown, () => UbiQuantitiesStringsBase.UnitUnknown);
            // 1 ton = 1 million grams
            public static readonly UbiUnit Ton = new UbiUnit(typeof(UbiWeight), 1
                , UbiDecimal.GetPowerOf10(6), "T"
                , () => UbiQuantitiesStringsBase.UnitTon, () => UbiQuantitiesStringsBase.UnitTons);
            // 1 quintal = 100kg
            public static readonly UbiUnit Quintal = new UbiUnit(typeof(UbiWeight), 2
                , UbiDecimal.GetPowerOf10(5), "qt"
                , () => UbiQuantitiesStringsBase.UnitQuintal, () => UbiQuantitiesStringsBase.UnitQuintals);
            // 1 kilogram = 1000 grams
            public static readonly UbiUnit Kilogram = new UbiUnit(typeof(UbiWeight), 3
                , UbiDecimal.GetPowerOf10(3), "kg"
                , () => UbiQuantitiesStringsBase.UnitKilogram, () => UbiQuantitiesStringsBase.UnitKilograms);
            // Gram is the base unit : 1 gram = 1 gram
            public static readonly UbiUnit Gram = new UbiUnit(typeof(UbiWeight), 4
                , new decimal(1), "g"
                , () => UbiQuantitiesStringsBase.UnitGram, () => UbiQuantitiesStringsBase.UnitGrams);
            // 1 decigram = 1/10 gram
            public static readonly UbiUnit Decigram = new UbiUnit(typeof(UbiWeight), 5
                , UbiDecimal.GetPowerOf10(-1), "dg"
                , () => UbiQuantitiesStringsBase.UnitDecigram, () => UbiQuantitiesStringsBase.UnitDecigrams);
            // 1 centigram = 1/100 gram
            public static readonly UbiUnit Centigram = new UbiUnit(typeof(UbiWeight), 6
                , UbiDecimal.GetPowerOf10(-2), "cg"
                , () => UbiQuantitiesStringsBase.UnitCentigram, () => UbiQuantitiesStringsBase.UnitCentigrams);
            // 1 milligram = 1/1000 gram
            public static readonly UbiUnit Milligram = new UbiUnit(typeof(UbiWeight), 7
                , UbiDecimal.GetPowerOf10(-3), "mg"
                , () => UbiQuantitiesStringsBase.UnitMilligram, () => UbiQuantitiesStringsBase.UnitMilligrams);
            // 1 microgram = 1/1000000 gram
            public static readonly UbiUnit Microgram = new UbiUnit(typeof(UbiWeight), 8
                , UbiDecimal.GetPowerOf10(-6), "µg"
                , () => UbiQuantitiesStringsBase.UnitMicrogram, () => UbiQuantitiesStringsBase.UnitMicrograms);

            /// <summary> All units available in UbiWeight, defined in order of id </summary>
            public static readonly UbiUnit[] Units = {
                Unknown, Ton, Quintal, Kilogram, Gram, Decigram, Centigram, Milligram, Microgram
            };
        }
    }
}
