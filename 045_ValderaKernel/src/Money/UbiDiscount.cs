/*
 * Holds an immutable discount made of a mode, one number and an optional currency. The number is
 * kept either as a decimal or as a double, or as both when the discount is built from an amount.
 * Two private checks decide which of the two stored numbers the getters and ToString read. The
 * amount-based modes expose the number as an amount, and Percent mode asserts against that. Static
 * helpers format a single discount, or join a collection of discounts into one text.
 */
using System;
using System.Collections.ObjectModel;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Money {
	/// <summary>
	/// all purpose class representing a discount, see the ModeEnum for possible uses
	/// </summary>
	[Serializable]
	public sealed class UbiDiscount : UbiValue, UbiScriptable {
		/// <summary>
		/// Percent is the only mode with no amount behind it: the amount constructor and
		/// AmountValue assert against it, and HasAmountValue returns false only for it.
		/// </summary>
		public enum ModeEnum {
			Percent	= 1,
			AmountPerUnit = 2,
			FixedAmount = 3,
			NewPrice = 4
		};
		
		public static readonly UbiDomain DefaultDomain = UbiDomain.ForType(typeof(UbiDiscount));
		
		private readonly	ModeEnum 	_mode;
		/// <summary>
		/// Each constructor fills one of the two numeric fields and leaves the other at 0, except
		/// the amount constructor; the computeIn checks rely on that zero to tell which field holds
		/// the value.
		/// </summary>
		private readonly	double 		_doubleValue;
		private readonly	decimal 	_decimalValue;
		private readonly	UbiCurrency	_currency;
		
		public UbiDiscount(ModeEnum mode, decimal val) { this._mode = mode; this._decimalValue = val; }
		public UbiDiscount(ModeEnum mode, decimal decimalValue, UbiCurrency currency) { this._mode = mode; this._decimalValue = decimalValue; this._currency = currency; }
		public UbiDiscount(ModeEnum mode, double val) { this._mode = mode; this._doubleValue = val; this._decimalValue = 0; }
		public UbiDiscount(ModeEnum mode, double val, UbiCurrency currency) { this._mode = mode; this._doubleValue = val; this._decimalValue = 0; this._currency = currency; }
		/// <summary>
		/// Copies both numeric forms from the amount, so both fields can be nonzero; then neither
		/// private check holds, DecimalValue casts the double and DoubleValue converts the decimal.
		/// </summary>
		public UbiDiscount(ModeEnum mode, UbiAmount amount) {
			UbiCore.Assert(mode != ModeEnum.Percent);
			this._mode = mode;
			this._doubleValue = amount.DoubleValue;
			this._decimalValue = amount.DecimalValue;
			this._currency = amount.Currency;
		}
		
		/// <summary>
		/// True only when the double is 0 and the decimal is not: decimal 5 with double 0 gives
		/// true here, and with both at 0 both checks are false, so both getters return 0.
		/// </summary>
		private bool _computeInDecimal() { return(_doubleValue == 0d && _decimalValue != 0); }
		private bool _computeInDouble() { return(_decimalValue == 0 && _doubleValue != 0d); }

		public	ModeEnum	Mode { get { return this._mode; } }
		public	decimal		DecimalValue { get { return(_computeInDecimal() ? this._decimalValue : (decimal) this._doubleValue); } }
		public	double		DoubleValue { get { return(_computeInDouble() ? this._doubleValue : (double) decimal.ToDouble(this._decimalValue)); } }
		public	UbiCurrency	Currency { get { return this._currency; } }
		public	UbiAmount	AmountValue {
								get {
									UbiCore.Assert(this._mode != ModeEnum.Percent);
									return _computeInDecimal() ? new UbiAmount(_decimalValue, _currency) : new UbiAmount(_currency, _doubleValue);
								}
							}
		
		/// <summary>
		/// explicit test that return true only, if the mode allows using the AmountValue
		/// property.
		/// </summary>
		/// <returns>true if can access AmountValue property</returns>
		public	bool	HasAmountValue() {
			return this._mode != ModeEnum.Percent;
		}
		
		public override bool Equals(object obj) {
			UbiDiscount score = obj as UbiDiscount;
			if (score == null)
				return false;
			// Compares the raw fields, so a decimal 5 discount and a double 5.0 discount of the
			// same mode are not equal.
			return (_mode == score._mode
			     && _doubleValue == score._doubleValue && _decimalValue == score._decimalValue
			     && _currency == score._currency);
		}
		
		public override int GetHashCode() {
			// The double is scaled by 100 and truncated: 0.015 becomes 1.5 and then 1.
			return (((int) _mode) + _decimalValue.GetHashCode() + (int) (_doubleValue * 100) + (_currency == null ? 0 : _currency.GetHashCode()));
		}
		
		public override String ToString() {
			// A zero discount formats as empty text before the mode switch, so it never reaches
			// the AmountValue assertion.
			if (_doubleValue == 0d && _decimalValue == 0)
				return "";
			switch (_mode) {
				case ModeEnum.Percent:
					if (_computeInDecimal())
						return UbiDecimal.PercentFormat(this._decimalValue);
					else
						return UbiDouble.PercentFormat(this._doubleValue);
				case ModeEnum.AmountPerUnit:
					return UbiMoneyStrings.PerUnit(AmountValue);
				case ModeEnum.FixedAmount:
					return AmountValue.ToString();
				case ModeEnum.NewPrice:
					return UbiMoneyStrings.SpecialPrice(AmountValue);
				default:
					return "";
			}
		}
		
		public static String ToString(UbiDiscount discount) {
			return discount == null ? "" : discount.ToString();
		}
		public static String ToString(Collection<UbiDiscount> discounts) {
			if (discounts == null)
				return "";
			String buf = "";
			// Null entries are skipped and add no separator, so discounts A, null and B give "A +
			// B".
			for (int i = 0; i < discounts.Count; ++i) {
				UbiDiscount discount = discounts[i];
				if(discount != null) {
					if (buf != null && buf.Length > 0)
						buf += " + ";
					buf += discount;
				} 
			}
			return buf;
		}
	}
}
