#region Imports

using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

#endregion

namespace Valdera.Kernel.Quantities
{
	/// <summary>	Stores a length.
	/// </summary>
	[Serializable]
	public sealed class UbiLength : UbiPhysicalValue
	{
		#region Constructor(s)

		/// <summary>	Constructor.
		/// </summary>
		/// <param name="unit">			unit to use.
		/// </param>
		/// <param name="val">			value.
		/// </param>
		/// <param name="formatPrecision">	Number of characters to allow for display purpose.
		/// </param>
		public UbiLength(UbiUnit unit, decimal val, int formatPrecision) : base(DefaultFactory, unit, val, formatPrecision) 
		{
		}

		/// <summary>	Constructor.
		/// </summary>
		/// <param name="unit">	unit to use.
		/// </param>
		/// <param name="val">	value.
		/// </param>
		public UbiLength(UbiUnit unit, decimal val) : base(DefaultFactory, unit, val) 
		{
		}

		/// <summary>	Constructor.
		/// </summary>
		/// <param name="unit">	unit to use.
		/// </param>
		/// <param name="val">	value.
		/// </param>
		public UbiLength(UbiUnit unit, double val) : base(DefaultFactory, unit, val) 
		{
		}

		/// <summary>	Constructor.
		/// </summary>
		/// <param name="unitId">	unit id to use.
		/// </param>
		/// <param name="val">   	value.
		/// </param>
		public UbiLength(int unitId, double val) : base(DefaultFactory, UnitEnum.Units[unitId], val) 
		{
		}

		/// <summary>	Constructor.
		/// </summary>
		/// <param name="length">	length to copy from.
		/// </param>
		private UbiLength(UbiLength length) : base(DefaultFactory, length) 
		{
		}

		/// <summary>	Constructor.
		/// </summary>
		private UbiLength() : base(DefaultFactory) 
		{
		}

		#endregion

		#region Public methods

		
		/// <summary>	Needed to give back the static type.
		/// </summary>
		/// <param name="unit">	Unit to convert into.
		/// </param>
		/// <returns>	UbiLength instance with the given unit. 
		/// </returns>
		public UbiLength ConvertedTo(UbiUnit unit)
		{
			// The cast is only valid because the base type builds its results through this class's
			// factory, whose Make always returns a UbiLength; a factory returning another type
			// would make this throw InvalidCastException.
			return (UbiLength) GenericConvertedTo(unit);
		}

		/// <summary>	Needed to give back the static type.
		/// </summary>
		/// <param name="val">	value to add.
		/// </param>
		/// <returns>	dedicated result.
		/// </returns>
		public UbiLength Add(UbiLength val) 
		{
			// Returns a new UbiLength typed result so callers need no cast; any unit handling
			// between the two operands is left to GenericAdd.
			return (UbiLength) GenericAdd(val);
		}

		/// <summary>	Needed to give back the static type.
		/// </summary>
		/// <param name="val">	value to subtract.
		/// </param>
		/// <returns>	dedicated result.
		/// </returns>
		public UbiLength Subtract(UbiLength val) 
		{
			// Same pattern as Add; the cast relies on the factory's Make producing a UbiLength.
			return (UbiLength) GenericSubtract(val);
		}

		/// <summary>	Needed to give back the static type.
		/// </summary>
		/// <param name="dec">	value to multiply.
		/// </param>
		/// <returns>	dedicated result.
		/// </returns>
		public UbiLength MultipliedBy(decimal dec) 
		{
			// The factor is a plain decimal with no unit, so the result stays a length.
			return (UbiLength) GenericMultipliedBy(dec);
		}

		/// <summary>	Needed to give back the static type.
		/// </summary>
		/// <param name="dec">	value to divide by.
		/// </param>
		/// <returns>	result.
		/// </returns>
		public UbiLength DividedBy(decimal dec) 
		{
			// Dividing by a plain decimal keeps the result a length; what happens on a zero
			// divisor is decided by GenericDividedBy.
			return (UbiLength) GenericDividedBy(dec);
		}

		/// <summary>	Returns the length factory.
		/// </summary>
		/// <returns>	factory.
		/// </returns>
		public UbiBaseObject.Factory GetFactory()
		{
			// Every instance returns the same shared static factory, never a per-instance one.
			return DefaultFactory;
		}

		#endregion

		#region PublicFactory
		/// <summary>	defines the length factory.
		/// </summary>
		public readonly static UbiBaseObject.Factory DefaultFactory = new UbiLengthFactory("Length", typeof(UbiLength));

		/// <summary> Domain object, same as the length factory.
		/// </summary>
		public readonly static UbiBaseObject.Factory DefaultDomain = DefaultFactory;
		#endregion

		#region PrivateFactory
		/// <summary> Base length factory.
		/// </summary>
		public class UbiLengthFactory : UbiPhysicalValueFactory
		{
			/// <summary> Constructor.
			/// </summary>
			public UbiLengthFactory(string name, System.Type type) : base(name, type){}

			/// <summary> Override needed to retrieve the right UnitEnum.
			/// </summary>
			public override UbiUnit[] Units
			{
				// The factory hands out the Units table, so unit ids looked up through it must
				// match array positions: id 4 must sit at index 4 (Meter), or lookups return the
				// wrong unit.
				get { return UbiLength.UnitEnum.Units; }
			}

			/// <summary> Creates a new empty length.
			/// </summary>
			/// <param name="mainMng"></param>
			/// <returns></returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// Builds through the private parameterless constructor, so the new length takes
				// whatever unit and value the base type sets by default; mainMng is not used.
				return new UbiLength();
			}

			/// <summary> Override needed to give back the right object.
			/// </summary>
			/// <param name="unit">		   </param>
			/// <param name="val">		   </param>
			/// <param name="formatPrecision"></param>
			/// <returns></returns>
			protected internal override UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision)
			{
				// This is the single place where results of conversion and arithmetic get their
				// concrete type, which is what lets the public wrappers cast to UbiLength.
				return new UbiLength(unit,val,formatPrecision);
			}
		}


		/// <summary> Unit enum, listing existing units.
		/// </summary>
		public static class UnitEnum
		{
			/// <summary> Summary description for unknown unit.
			/// </summary>
			public static readonly UbiUnit Unknown = new UbiUnit(typeof(UbiLength),0,new decimal(1), "?", 
				delegate {  return UbiQuantitiesStringsBase.UnitUnknown; }, 
				delegate { return UbiQuantitiesStringsBase.UnitUnknown; }
				);

			/// <summary> Summary description for km.
			/// </summary>
			public static readonly UbiUnit Kilometer = new UbiUnit(typeof(UbiLength),1, UbiDecimal.GetPowerOf10(3), "km", 
				delegate {  return UbiQuantitiesStringsBase.UnitKilometer; }, 
				delegate { return UbiQuantitiesStringsBase.UnitKilometers; }
				);
			/// <summary> Summary description for hmeter.
			/// </summary>
			public static readonly UbiUnit Hectometer = new UbiUnit(typeof(UbiLength),2, UbiDecimal.GetPowerOf10(2), "hm", 
				delegate { return UbiQuantitiesStringsBase.UnitHectometer; }, 
				delegate { return UbiQuantitiesStringsBase.UnitHectometers; }
				);
			/// <summary> Summary description for damet.
			/// </summary>
			public static readonly UbiUnit Decameter = new UbiUnit(typeof(UbiLength),3, UbiDecimal.GetPowerOf10(1), "dam", 
				delegate { return UbiQuantitiesStringsBase.UnitDecameter; }, 
				delegate { return UbiQuantitiesStringsBase.UnitDecameters; }
				);
			/// <summary> Summary description for met.
			/// </summary>
			public static readonly UbiUnit Meter = new UbiUnit(typeof(UbiLength),4, new decimal(1), "m", 
				delegate { return UbiQuantitiesStringsBase.UnitMeter; }, 
				delegate { return UbiQuantitiesStringsBase.UnitMeters; }
				);
			/// <summary> Summary description for dmeter.
			/// </summary>
			public static readonly UbiUnit Decimeter = new UbiUnit(typeof(UbiLength),5, UbiDecimal.GetPowerOf10(-1), "dm", 
				delegate { return UbiQuantitiesStringsBase.UnitDecimeter; }, 
				delegate { return UbiQuantitiesStringsBase.UnitDecimeters; }
				);
			/// <summary> Summary description for cmeter.
			/// </summary>
			public static readonly UbiUnit Centimeter = new UbiUnit(typeof(UbiLength),6, UbiDecimal.GetPowerOf10(-2), "cm", 
				delegate { return UbiQuantitiesStringsBase.UnitCentimeter; }, 
				delegate { return UbiQuantitiesStringsBase.UnitCentimeters; }
				);
			/// <summary> Summary description for mmeter.
			/// </summary>
			public static readonly UbiUnit Millimeter = new UbiUnit(typeof(UbiLength),7, UbiDecimal.GetPowerOf10(-3), "mm", 
				delegate { return UbiQuantitiesStringsBase.UnitMillimeter; }, 
				delegate { return UbiQuantitiesStringsBase.UnitMillimeters; }
				);
			/// <summary> Summary description for micron.
			/// </summary>
			public static readonly UbiUnit Micron = new UbiUnit(typeof(UbiLength),8, UbiDecimal.GetPowerOf10(-6), "µ", 
				delegate { return UbiQuantitiesStringsBase.UnitMicron; }, 
				delegate { return UbiQuantitiesStringsBase.UnitMicrons; }
				);


			/// <summary> Summary description for UnitEnum.
			/// should be listed in unit id order, to find right Unit from the Units[] table.
			/// </summary>
			internal static readonly UbiUnit[] Units = new UbiUnit[] {Unknown, Kilometer, Hectometer, Decameter, Meter, Decimeter, Centimeter, Millimeter, Micron};
	}
	#endregion
	}
}
