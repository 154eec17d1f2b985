/*
 * Defines a volume quantity whose units come from a fixed table of static UbiUnit instances. Each
 * unit is built with an id, a decimal factor, a symbol and two delegates that give its singular
 * and plural names. A nested factory gives that table, and ways to build new volumes, to the
 * physical-value base class, and every constructor passes the default factory down with the unit
 * and the value. Conversion and arithmetic call the base class's generic operations and cast each
 * result back to UbiVolume. A unit id is its position in the Units array, so a lookup by id
 * indexes that array directly.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Quantities {
	/// <summary>
	/// Value that holds a volume and its unit.
	/// </summary>
	[Serializable]
	public sealed class UbiVolume : UbiPhysicalValue {

		/// <summary>
		/// The single factory passed by every constructor to the base class and returned by
		/// GetFactory; its Units property serves the UnitEnum table.
		/// </summary>
		public static readonly UbiBaseObject.Factory DefaultFactory = new UbiVolumeFactory("Volume", typeof(UbiVolume));
		/// <summary>
		/// The same object as DefaultFactory under a second name, so code that asks for the domain
		/// and code that asks for the factory get one instance.
		/// </summary>
		public static readonly UbiBaseObject.Factory DefaultDomain = DefaultFactory;
		
		#region predefined units
		/// <summary>
		/// The units are static readonly fields, initialized in the order they are written; the
		/// Units array is declared after them, so it reads fields that are already set and holds no
		/// null.
		/// </summary>
		public static class UnitEnum {
			/// <summary>
			/// Id 0, factor 1 and symbol "?"; it sits at index 0 of Units, so an id of 0 resolves
			/// to this unit.
			/// </summary>
			public static readonly UbiUnit Unknown =			new UbiUnit(typeof(UbiVolume),
			                                                                0,
			                                                                1M,
			                                                                "?",
				                                                            delegate() {
				                                                            	// The first delegate supplies the singular display
				                                                            	// name and reads UnitUnknown each time it runs, not
				                                                            	// once when the unit is built.
				                                                            	return UbiQuantitiesStringsBase.UnitUnknown;
				                                                            }, 
				                                                            delegate() {
				                                                            	// The second delegate supplies the plural, which for
				                                                            	// this unit is the same UnitUnknown text as the
				                                                            	// singular.
				                                                            	return UbiQuantitiesStringsBase.UnitUnknown;
				                                                            }
				                                                );

			/// <summary>
			/// Factor 10^9 against CubicMeter's One, matching 1 km³ = 10^9 m³; id 1 equals its
			/// position in Units.
			/// </summary>
			public static readonly UbiUnit CubicKilometer =		new UbiUnit(typeof(UbiVolume),
			                                                                1,
			                                                                UbiDecimal.GetPowerOf10(9),
			                                                                "km³",
				                                                            delegate() {
				                                                            	// Singular name of the unit; the plural comes from
				                                                            	// the separate UnitCubicKilometers text in the
				                                                            	// delegate below.
				                                                            	return UbiQuantitiesStringsBase.UnitCubicKilometer;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicKilometers;
				                                                            }
				                                                );
			/// <summary>
			/// The reference unit with factor One, so every other factor in the table reads as a
			/// size in cubic meters; id 2.
			/// </summary>
			public static readonly UbiUnit CubicMeter =		new UbiUnit(typeof(UbiVolume),
			                                                                2,
			                                                                UbiDecimal.One,
			                                                                "m³",
				                                                            delegate() {
				                                                            	// Every unit follows this pattern: the singular text
				                                                            	// first, the plural text second.
				                                                            	return UbiQuantitiesStringsBase.UnitCubicMeter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicMeters;
				                                                            }
				                                                );
			/// <summary>
			/// Factor 10^-3, the same as Liter below, since 1 dm³ equals 1 l; id 3.
			/// </summary>
			public static readonly UbiUnit CubicDecimeter =		new UbiUnit(typeof(UbiVolume),
			                                                                3,
			                                                                UbiDecimal.GetPowerOf10(-3),
			                                                                "dm³",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicDecimeter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicDecimeters;
				                                                            }
				                                                );
			/// <summary>
			/// Factor 10^-6, the same as Milliliter, since 1 cm³ equals 1 ml; id 4.
			/// </summary>
			public static readonly UbiUnit CubicCentimeter =	new UbiUnit(typeof(UbiVolume),
			                                                                4,
			                                                                UbiDecimal.GetPowerOf10(-6),
			                                                                "cm³",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicCentimeter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicCentimeters;
				                                                            }
				                                                );
			/// <summary>
			/// Factor 10^-9, the same as Microliter, since 1 mm³ equals 1 µl; id 5.
			/// </summary>
			public static readonly UbiUnit CubicMillimeter =	new UbiUnit(typeof(UbiVolume),
			                                                                5,
			                                                                UbiDecimal.GetPowerOf10(-9),
			                                                                "mm³",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicMillimeter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicMillimeters;
				                                                            }
				                                                );
			/// <summary>
			/// Factor 10^-18, because one micrometer is 10^-6 m and cubing it gives (10^-6)^3; the
			/// gap in exponents from CubicMillimeter is 9, not 3, for the same reason; id 6.
			/// </summary>
			public static readonly UbiUnit CubicMicron =		new UbiUnit(typeof(UbiVolume),
			                                                                6,
			                                                                UbiDecimal.GetPowerOf10(-18),
			                                                                "µm³",
				                                                            delegate() {
				                                                            	// This name delegate, like the symbol, uses micron
				                                                            	// wording instead of micrometer.
				                                                            	return UbiQuantitiesStringsBase.UnitCubicMicron;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCubicMicrons;
				                                                            }
				                                                );
			/// <summary>
			/// A hectoliter is 100 liters, so its factor is 100 × 10^-3 = 10^-1; the liter-based
			/// units take ids 7 to 13, after the cubic units.
			/// </summary>
			public static readonly UbiUnit Hectoliter =			new UbiUnit(typeof(UbiVolume),
			                                                                7,
			                                                                UbiDecimal.GetPowerOf10(-1),
			                                                                "hl",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitHectoliter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitHectoliters;
				                                                            }
				                                                );
			/// <summary>
			/// Ten liters give 10 × 10^-3 = 10^-2; id 8.
			/// </summary>
			public static readonly UbiUnit Decaliter =			new UbiUnit(typeof(UbiVolume),
			                                                                8,
			                                                                UbiDecimal.GetPowerOf10(-2),
			                                                                "dal",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitDecaliter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitDecaliters;
				                                                            }
				                                                );
			/// <summary>
			/// Factor 10^-3, equal to CubicDecimeter; id 9, so GetUnitById(9) and the int
			/// constructor with 9 both give this unit.
			/// </summary>
			public static readonly UbiUnit Liter =				new UbiUnit(typeof(UbiVolume),
			                                                                9,
			                                                                UbiDecimal.GetPowerOf10(-3),
			                                                                "l",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitLiter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitLiters;
				                                                            }
				                                                );
			/// <summary>
			/// A tenth of a liter gives 10^-4; id 10.
			/// </summary>
			public static readonly UbiUnit Deciliter =			new UbiUnit(typeof(UbiVolume),
			                                                                10,
			                                                                UbiDecimal.GetPowerOf10(-4),
			                                                                "dl",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitDeciliter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitDeciliters;
				                                                            }
				                                                );
			/// <summary>
			/// A hundredth of a liter gives 10^-5; id 11.
			/// </summary>
			public static readonly UbiUnit Centiliter =			new UbiUnit(typeof(UbiVolume),
			                                                                11,
			                                                                UbiDecimal.GetPowerOf10(-5),
			                                                                "cl",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCentiliter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitCentiliters;
				                                                            }
				                                                );
			/// <summary>
			/// Factor 10^-6, equal to CubicCentimeter; id 12.
			/// </summary>
			public static readonly UbiUnit Milliliter =			new UbiUnit(typeof(UbiVolume),
			                                                                12,
			                                                                UbiDecimal.GetPowerOf10(-6),
			                                                                "ml",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitMilliliter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitMilliliters;
				                                                            }
				                                                );
			/// <summary>
			/// The last entry, id 13; Units lists all fourteen units in id order, so a new unit
			/// needs id 14 and must be added at the end of that array, or id lookups will return
			/// the wrong unit.
			/// </summary>
			public static readonly UbiUnit Microliter =			new UbiUnit(typeof(UbiVolume),
			                                                                13,
			                                                                UbiDecimal.GetPowerOf10(-9),
			                                                                "µl",
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitMicroliter;
				                                                            }, 
				                                                            delegate() {
				                                                            	return UbiQuantitiesStringsBase.UnitMicroliters;
				                                                            }
				                                                );
			
			// Volumeetric units indexed list
			internal static readonly UbiUnit[] Units = new UbiUnit[] {
				Unknown,
				CubicKilometer,
				CubicMeter,
				CubicDecimeter,
				CubicCentimeter,
				CubicMillimeter,
				CubicMicron,
				Hectoliter,
				Decaliter,
				Liter,
				Deciliter,
				Centiliter,
				Milliliter,
				Microliter,
			};
		};
		#endregion
		
		#region factory
		/// <summary>
		/// Gives the base physical-value machinery the unit table and ways to build volumes; Make
		/// is protected internal, so only derived factory types and this assembly can call it.
		/// </summary>
		public class UbiVolumeFactory : UbiPhysicalValueFactory {
			/// <summary>
			/// Passes the name and the type through unchanged; DefaultFactory passes "Volume" and
			/// typeof(UbiVolume).
			/// </summary>
			public UbiVolumeFactory(String name, Type type) : base (name, type) { }

			public	override UbiUnit[] Units {
				// Returns the shared array itself and not a copy, so a change to its entries is
				// also seen by GetUnitById and by the int constructor.
				get { return UnitEnum.Units; }
			}
	
			// factory methods
			public	override	UbiBaseObject	NewInstance(UbiMainManager mainMng) {
				// Ignores the manager argument and uses the private parameterless constructor,
				// which leaves the unit and the value to the base constructor.
				return new UbiVolume();
			}

			protected	internal override	UbiPhysicalValue Make(UbiUnit unit, decimal val, int formatPrecision) {
				// Goes through the public three-argument constructor, so volumes built here carry
				// DefaultFactory like any other volume.
				return new UbiVolume(unit, val, formatPrecision);
			}
		}
		#endregion
		
		#region ctor
		// constructors
		public UbiVolume(UbiUnit unit, decimal val, int formatPrecision) : base(DefaultFactory, unit, val, formatPrecision) { }
		/// <summary>
		/// Uses the base overload that takes no format precision.
		/// </summary>
		public UbiVolume(UbiUnit unit, decimal val) : base(DefaultFactory, unit, val) { }
		public UbiVolume(UbiUnit unit, double val) : base(DefaultFactory, unit, val) { }
		/// <summary>
		/// Looks the unit up by its position in UnitEnum.Units, so unitId must be 0 to 13; 9 gives
		/// Liter, and 14 throws IndexOutOfRangeException before the base constructor runs.
		/// </summary>
		public UbiVolume(int unitId, double val) : base(DefaultFactory, UnitEnum.Units[unitId], val) { }
		/// <summary>
		/// The private copy constructor passes DefaultFactory explicitly instead of taking a
		/// factory from the source volume.
		/// </summary>
		private UbiVolume(UbiVolume volume) : base(DefaultFactory, volume) { }
		/// <summary>
		/// Private; it is reached only through the factory's NewInstance.
		/// </summary>
		private UbiVolume() : base(DefaultFactory) { }
		#endregion
		
		#region convenient methods on unit enums
        /// <summary>
        /// Same lookup as the int constructor: 0 gives Unknown, 2 gives CubicMeter, and any id
        /// outside 0 to 13 throws IndexOutOfRangeException.
        /// </summary>
        public static UbiUnit	GetUnitById(int id)	{
        	return UbiVolume.UnitEnum.Units[id];
        }
		#endregion
		
		#region methods
        /// <summary>
        /// Returns this value in the requested unit, performing the necessary conversion calculation
        /// </summary>
        /// <param name="unit">unit to convert to</param>
        /// <returns>converted value</returns>
		public new UbiVolume ConvertedTo(UbiUnit unit) { return (UbiVolume)GenericConvertedTo(unit); }

        /// <summary>
        /// Returns a new value resulting from adding a value to this one
        /// </summary>
        /// <param name="val">value to add</param>
        /// <returns>sum</returns>
		public new UbiVolume Add(UbiVolume val) { return (UbiVolume)GenericAdd(val); }

        /// <summary>
        /// Returns a new value resulting from substracting a value to this one
        /// </summary>
        /// <param name="val">value to substract</param>
        /// <returns>difference</returns>
		public new UbiVolume Subtract(UbiVolume val) { return (UbiVolume)GenericSubtract(val); }

        /// <summary>
        /// Returns a new value resulting from multiplying this one by a number
        /// </summary>
        /// <param name="dec">multiplier</param>
        /// <returns>product</returns>
		public UbiVolume MultipliedBy(decimal dec) { return (UbiVolume)GenericMultipliedBy(dec); }

        /// <summary>
        /// Returns a new value resulting from dividing this one by a number
        /// </summary>
        /// <param name="dec">divisor</param>
        /// <returns>quotient</returns>
		public UbiVolume DividedBy(decimal dec) { return (UbiVolume)GenericDividedBy(dec); }
		#endregion
		
		#region factory standard methods implementation
		/// <summary>
		/// Returns the static factory, so every volume reports the same factory whichever
		/// constructor built it.
		/// </summary>
		public	Factory GetFactory() { return DefaultFactory; }
		#endregion
	}
}
