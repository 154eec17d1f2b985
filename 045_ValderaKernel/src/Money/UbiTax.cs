/*
 * Describes an immutable tax as a type, a mode and one number, with an optional currency and a
 * reference text, plus a tax cost that can be set later. The constructor that is used decides
 * whether the number is stored as a decimal or as a double. Two private checks then choose which
 * stored field the getters and ToString read. Unit and Amount modes expose the number as an
 * amount, while Percent mode formats it as a percentage. Static helpers format one tax, or join a
 * collection of taxes with commas.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;

using Valdera.Kernel.Core;
using Valdera.Kernel.Quantities;

namespace Valdera.Kernel.Money {
	/// <summary>
	/// Tax expressed either as a percentage, a per unit value or an amount.
	/// </summary>
	[Serializable]
	public sealed class UbiTax : UbiScriptable {
		public enum TypeEnum {
			Vat
		}
		public enum ModeEnum {
			/// <summary>
			/// the tax is represented as a percentage over something
			/// </summary>
			Percent	= 1,
			/// <summary>
			/// the tax is computed on a quantity and represented as a per unit value
			/// (also known as "VAT per LT" in France)
			/// </summary>
			Unit	= 2,
			/// <summary>
			/// the tax is always represented as an amount
			/// </summary>
			Amount	= 3
		};
		
		private readonly	TypeEnum 	_type;
		private readonly	ModeEnum 	_mode;
		private readonly	double 		_doubleValue;
		private readonly	decimal 	_decimalValue;
		private readonly	UbiCurrency	_currency;
		private readonly	String		_taxReference;
		
		/// <summary>
		/// The only mutable field; Equals and GetHashCode leave it out, so setting it never changes
		/// equality or the hash code.
		/// </summary>
		private				UbiAmount	_taxCost;
		
		public UbiTax(TypeEnum type, ModeEnum mode, decimal val, UbiCurrency currency, String reference) {
			this._type = type;
			this._mode = mode;
			this._decimalValue = val;
			this._currency = currency;
			this._taxReference = reference;
		}
		/// <summary>
		/// Sets the reference to empty text; the shorter overload below goes through this one and
		/// also passes a null currency.
		/// </summary>
		public UbiTax(TypeEnum type, ModeEnum mode, decimal val, UbiCurrency currency) : this(type, mode, val, currency, "") { }
		public UbiTax(TypeEnum type, ModeEnum mode, decimal val) : this(type, mode, val, null) { }
		
		/// <summary>
		/// Stores the value as a double and zeroes the decimal, so _computeInDouble holds whenever
		/// val is nonzero.
		/// </summary>
		public UbiTax(TypeEnum type, ModeEnum mode, double val, UbiCurrency currency, String reference) {
			this._type = type;
			this._mode = mode;
			this._doubleValue = val;
			this._decimalValue = 0;
			this._currency = currency;
			this._taxReference = reference;
		}
		public UbiTax(TypeEnum type, ModeEnum mode, double val, UbiCurrency currency) : this(type, mode, val, currency, "") { }
		public UbiTax(TypeEnum type, ModeEnum mode, double val) : this(type, mode, val, null) { }
		
		/// <summary>
		/// At most one of the two checks holds, and only when exactly one field is nonzero; with
		/// both at 0, DecimalValue and DoubleValue still return 0 through their conversion branch.
		/// </summary>
		private bool _computeInDecimal() { return(_doubleValue == 0d && _decimalValue != 0); }
		private bool _computeInDouble() { return(_decimalValue == 0 && _doubleValue != 0d); }

		public	TypeEnum	Type { get { return this._type; } }
		public	ModeEnum	Mode { get { return this._mode; } }
		public	decimal		DecimalValue { get { return(_computeInDecimal() ? this._decimalValue : (decimal) this._doubleValue); } }
		public	double		DoubleValue { get { return(_computeInDouble() ? this._doubleValue : (double) decimal.ToDouble(this._decimalValue)); } }
		public	UbiCurrency	Currency { get { return this._currency; } }
		public	String		Reference { get { return this._taxReference; } }
		public	UbiAmount	AmountValue {
								get {
									// Percent mode fails this assertion; HasAmountValue makes the
									// same test without asserting.
									UbiCore.Assert((_mode == ModeEnum.Amount) || (_mode == ModeEnum.Unit));
									return _computeInDecimal() ? new UbiAmount(this._decimalValue, this._currency) : new UbiAmount(this._currency, this._doubleValue);
								}
							}
		public UbiAmount TaxCost {
								get { return this._taxCost; }
								set { this._taxCost = value; }
							}

		/// <summary>
		/// explicit test that return true only, if the mode allows using the AmountValue
		/// property.
		/// </summary>
		/// <returns>true if can access AmountValue property</returns>
		public	bool	HasAmountValue() {
			return (_mode == ModeEnum.Amount) || (_mode == ModeEnum.Unit);
		}

		public override bool Equals(object obj) {
			UbiTax tax = obj as UbiTax;
			if (tax == null)
				return false;
			// The reference is compared through UbiCore.AreEqual, while currencies are compared
			// with ==; TaxCost takes no part.
			return 
				(this._type == tax._type)
				&& (this._mode == tax._mode)
				&& (this._doubleValue == tax._doubleValue)
				&& (this._decimalValue == tax._decimalValue)
				&& (this._currency == tax._currency)
				&& UbiCore.AreEqual(this._taxReference, tax._taxReference);
		}
		
		public override int GetHashCode() {
			// A null currency or a null reference adds 0, and the double is scaled by 100 and
			// truncated, so 5.5 adds 550.
			return 
				(int)this._type + (int)this._mode
				+ (int)(this._doubleValue * 100)
				+ this._decimalValue.GetHashCode()
				+ (this._currency == null ? 0 : this._currency.GetHashCode())
				+ (this._taxReference == null ? 0 : this._taxReference.GetHashCode());
		}
		
		public override String ToString() {
			// Unlike the discount, a zero value is not turned into empty text here, so Unit and
			// Amount modes still build an amount to format even when the value is 0.
			switch (_mode) {
				case ModeEnum.Percent:
					if (_computeInDecimal())
						return UbiDecimal.PercentFormat(this._decimalValue);
					else
						return UbiDouble.PercentFormat(this._doubleValue);
				case ModeEnum.Unit:
					// Unit mode is formatted as a per-unit amount through the same AmountValue
					// getter that Amount mode uses.
					return UbiMoneyStrings.PerUnit(AmountValue);
				case ModeEnum.Amount:
					return AmountValue.ToString();
				default:
					return "";
			}
		}
		
		public static String ToString(UbiTax tax) {
			return tax == null ? "" : tax.ToString();
		}
		public static String ToString(Collection<UbiTax> taxes) {
			if (taxes == null)
				return "";
			StringBuilder buf = new StringBuilder();
			// Null entries are skipped and add no separator, so taxes A, null and B give "A, B".
			for (int i = 0; i < taxes.Count; ++i) {
				UbiTax tax = taxes[i];
				if(tax != null) {
					if (buf.Length > 0)
						buf.Append(", ");
					buf.Append(tax);
				} 
			}
			return buf.ToString();
		}
	}
}
