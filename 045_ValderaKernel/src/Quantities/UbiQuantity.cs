/*
 * Defines a dimensionless count value on top of UbiPhysicalValue, with two units: an empty unit
 * and the unit "u", both with factor 1. The nested factory gives the base class the unit list and
 * builds new instances. The typed operations cast the generic results of the base class back to
 * UbiQuantity.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Quantities
{
	[Serializable()]
	public sealed class UbiQuantity : UbiPhysicalValue
	{
			#region Factory

		public class UbiQuantityFactory : UbiPhysicalValueFactory
		{
			public UbiQuantityFactory(string name, Type type)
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
				// Uses the private parameterless constructor, which the nested factory class is
				// allowed to call.
				return new UbiQuantity();
			}

			protected internal override UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision)
			{
				return new UbiQuantity(unit, val, formatPrecision);
			}

		}
        
		/// <summary>
		/// Must stay declared above Zero, because static field initialisers run in textual order
		/// and Zero's constructor passes DefaultFactory to the base class.
		/// </summary>
		public static readonly UbiQuantityFactory DefaultFactory = new UbiQuantityFactory("Quantity", typeof(UbiQuantity));

		/// <summary>
		/// Refers to the same object as DefaultFactory, exposed under the base Factory type.
		/// </summary>
		public static readonly UbiBaseObject.Factory DefaultDomain = DefaultFactory;

        #endregion
        
        #region Unit Enum

		public static class UnitEnum
		{
            public static readonly UbiUnit Empty = new UbiUnit(typeof(UbiQuantity), 0, new decimal(1), "", null, null);
			public static readonly UbiUnit Unit = new UbiUnit(typeof(UbiQuantity), 1, new decimal(1), "u", () => UbiQuantitiesStringsBase.UnitUnit, () => UbiQuantitiesStringsBase.UnitUnits);
			/// <summary>
			/// Listed in id order, Empty (0) then Unit (1); the factory's Units property returns
			/// this array.
			/// </summary>
			internal static readonly UbiUnit[] Units = new[] { Empty, Unit };
		}

		#endregion

		#region Constructors

		public UbiQuantity(UbiUnit unit, decimal val, int formatPrecision)
			: base(DefaultFactory, unit, val, formatPrecision)
		{
		}

		public UbiQuantity(UbiUnit unit, decimal val)
			: base(DefaultFactory, unit, val)
		{
		}

		private UbiQuantity(UbiQuantity quantity)
			: base(DefaultFactory, quantity)
		{
		}

		private UbiQuantity()
			: base(DefaultFactory)
		{
		}

		#endregion

		#region Operations

		public UbiQuantity ConvertedTo(UbiUnit unit)
		{
			// The base class returns a UbiPhysicalValue, which is cast back; the cast throws
			// InvalidCastException if the result is any other subtype.
			return (UbiQuantity)GenericConvertedTo(unit);
		}

		public UbiQuantity Add(UbiQuantity val)
		{
			return (UbiQuantity)GenericAdd(val);
		}

		public UbiQuantity Subtract(UbiQuantity val)
		{
			return (UbiQuantity)GenericSubtract(val);
		}

		public UbiQuantity MultipliedBy(decimal dec)
		{
			return (UbiQuantity)GenericMultipliedBy(dec);
		}

		public UbiQuantity DividedBy(decimal dec)
		{
			return (UbiQuantity)GenericDividedBy(dec);
		}
        #endregion
        
		public UbiBaseObject.Factory GetFactory()
		{
			return DefaultFactory;
		}

		/// <summary>
		/// The shared zero value uses the unit "u", not the empty unit.
		/// </summary>
		public static readonly UbiQuantity Zero = new UbiQuantity(UnitEnum.Unit, 0);
	}
}
