/*
 * Defines a surface-area value on top of UbiPhysicalValue, with eight area units plus an Unknown
 * unit. Each area unit's factor is a power of ten relative to the square meter, whose factor is 1.
 * The nested factory gives the base class the unit list and makes new instances, and the typed
 * operations cast the generic results of the base class back to UbiSurface. Constructors take the
 * unit either as a UbiUnit object or as an id that indexes the Units array.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Quantities
{
	[Serializable()]
	public sealed class UbiSurface: UbiPhysicalValue
	{
		#region Factory

		public class UbiSurfaceFactory : UbiPhysicalValueFactory
		{
			public UbiSurfaceFactory(string name, Type type)
				: base(name, type)
			{
			}

			public override UbiUnit[] Units
			{
				get
				{
					return UnitEnum.Units;
				}
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// Reaches the private parameterless constructor, which the nested factory class
				// may call.
				return new UbiSurface();
			}

			protected internal override UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision)
			{
				return new UbiSurface(unit, val, formatPrecision);
			}

		}
        
		/// <summary>
		/// Unlike UbiQuantity, the field is typed as the base Factory, so callers see only the base
		/// members of UbiSurfaceFactory.
		/// </summary>
		public static readonly UbiBaseObject.Factory DefaultFactory = new UbiSurfaceFactory("Surface", typeof(UbiSurface));

		public static readonly UbiBaseObject.Factory DefaultDomain = DefaultFactory;

        #endregion
        
        #region Unit Enum

		/// <summary>
		/// Ids run from 0 to 8 in declaration order, and the Units array below keeps that same
		/// order.
		/// </summary>
		public static class UnitEnum
		{
			public static readonly UbiUnit Unknown = new UbiUnit(typeof(UbiSurface), 0, new decimal(1), "?", () => UbiQuantitiesStringsBase.UnitUnknown, () => UbiQuantitiesStringsBase.UnitUnknown);
            
			/// <summary>
			/// Factors are in square meters: km² is 10^6 and ha is 10^4, so by these factors one
			/// square kilometer equals 100 hectares.
			/// </summary>
			public static readonly UbiUnit SquareKilometer = new UbiUnit(typeof(UbiSurface), 1, UbiDecimal.GetPowerOf10(6), "km²", () => UbiQuantitiesStringsBase.UnitSquareKilometer, () => UbiQuantitiesStringsBase.UnitSquareKilometers);
            
			public static readonly UbiUnit Hectare = new UbiUnit(typeof(UbiSurface), 2, UbiDecimal.GetPowerOf10(4), "ha", () => UbiQuantitiesStringsBase.UnitHectare, () => UbiQuantitiesStringsBase.UnitHectares);
            
			public static readonly UbiUnit Are = new UbiUnit(typeof(UbiSurface), 3, UbiDecimal.GetPowerOf10(2), "a", () => UbiQuantitiesStringsBase.UnitAre, () => UbiQuantitiesStringsBase.UnitAres);
            
			public static readonly UbiUnit SquareMeter = new UbiUnit(typeof(UbiSurface), 4, new decimal(1), "m²", () => UbiQuantitiesStringsBase.UnitSquareMeter, () => UbiQuantitiesStringsBase.UnitSquareMeters);
            
			public static readonly UbiUnit SquareDecimeter = new UbiUnit(typeof(UbiSurface), 5, UbiDecimal.GetPowerOf10(-2), "dm²", () => UbiQuantitiesStringsBase.UnitSquareDecimeter, () => UbiQuantitiesStringsBase.UnitSquareDecimeters);
            
			public static readonly UbiUnit SquareCentimeter = new UbiUnit(typeof(UbiSurface), 6, UbiDecimal.GetPowerOf10(-4), "cm²", () => UbiQuantitiesStringsBase.UnitSquareCentimeter, () => UbiQuantitiesStringsBase.UnitSquareCentimeters);
            
			public static readonly UbiUnit SquareMillimeter = new UbiUnit(typeof(UbiSurface), 7, UbiDecimal.GetPowerOf10(-6), "mm²", () => UbiQuantitiesStringsBase.UnitSquareMillimeter, () => UbiQuantitiesStringsBase.UnitSquareMillimeters);
            
			/// <summary>
			/// A square micron is (10^-6 m)², hence 10^-12; by the factor ratio 10^-6 / 10^-12, one
			/// square millimeter equals 10^6 square microns.
			/// </summary>
			public static readonly UbiUnit SquareMicron = new UbiUnit(typeof(UbiSurface), 8, UbiDecimal.GetPowerOf10(-12), "µm²", () => UbiQuantitiesStringsBase.UnitSquareMicron, () => UbiQuantitiesStringsBase.UnitSquareMicrons);

			/// <summary>
			/// Each unit's position in this array equals its id, and the int-id constructor relies
			/// on that match.
			/// </summary>
			internal static readonly UbiUnit[] Units = new[] {Unknown, SquareKilometer, Hectare, Are, SquareMeter, SquareDecimeter, SquareCentimeter, SquareMillimeter, SquareMicron};
		}

		#endregion

		#region Constructors

		public UbiSurface(UbiUnit unit, decimal val, int formatPrecision)
			: base(DefaultFactory, unit, val, formatPrecision)
		{
		}

		public UbiSurface(UbiUnit unit, decimal val)
			: base(DefaultFactory, unit, val)
		{
		}
        
		/// <summary>
		/// Passes the double value on to the base class; the decimal overloads above take the value
		/// as decimal instead.
		/// </summary>
		public UbiSurface(UbiUnit unit, double val)
			: base(DefaultFactory, unit, val)
		{
        }

		/// <summary>
		/// The id is used directly as an array index: 4 selects SquareMeter, and an id outside 0 to
		/// 8 throws IndexOutOfRangeException.
		/// </summary>
		public UbiSurface(int unitId, double val)
			: base(DefaultFactory, UnitEnum.Units[unitId], val)
		{
        }
        
		private UbiSurface(UbiSurface surface)
			: base(DefaultFactory, surface)
		{
		}
        
		private UbiSurface()
			: base(DefaultFactory)
		{
		}

		#endregion

		#region Operations
        
		public UbiSurface ConvertedTo(UbiUnit unit)
		{
			return (UbiSurface)GenericConvertedTo(unit);
        }
        
		public UbiSurface Add(UbiSurface val)
		{
			return (UbiSurface)GenericAdd(val);
        }
        
		public UbiSurface Subtract(UbiSurface val)
		{
			return (UbiSurface)GenericSubtract(val);
        }

		public UbiSurface MultipliedBy(decimal dec)
		{
			return (UbiSurface)GenericMultipliedBy(dec);
		}

		public UbiSurface DividedBy(decimal dec)
		{
			return (UbiSurface)GenericDividedBy(dec);
		}

        #endregion
        
		public UbiBaseObject.Factory GetFactory()
		{
			return DefaultFactory;
		}

	}

}
