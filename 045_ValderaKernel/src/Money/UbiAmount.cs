using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Quantities;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Money
{
	/// <summary>
	/// Amount associated with a currency.
	/// Below extracts from class documentation in Java version.
	/// <para>[This class is NOT abstract, do not know why !]</para>
	/// <para><b>What is an "Amount" ?</b></para>
	/// <para>An amount, as these classes define it, has internally one represent a
	/// value which, in our opinion, can be considered as currency<b>less</b> :
	/// it is, strictly speaking, only a pure number, or decimal, without
	/// any "unit": for example : "1000.000". This "pure amount", or
	/// "value", is what we call "the value representing the
	/// amount" : each amount has uniquely one value representing its
	/// amount.</para><para>Besides, each amount is
	/// associated with one "currency" : a unit of value which defines the
	/// conditions in which this value should be considered.</para><para>For its
	/// associated unit, a currency has mainly :
	/// - an international 3-character code (usually called simply "ISO
	///   code"). </para>
	/// - a number specifying the number of decimal for this unit (also
	///   called the "minimal currency unit" in some circles).
	/// - a symbol to represent it : for USD, AUD and some others, there is
	///   no symbol but the ISO code itself; for CHF, it is a very simpe
	///   "CHF"; while for usual European foreign currencies, there is the
	///   heavily-forked "Euro" sign; and when none of these would apply,
	///   there is still the free-form 3-character
	///
	/// <para> For its intent of representing some amount of a currency in a given
	/// context, each amount also has mainly :
	/// - a format precision : basically the number of decimals which
	///   should be displayed (not printed or saved on file !); it should
	///   be interpreted as a lower bound; if we want to display more (and
	///   have this reflected from one amount to another), than it is better
	///   to specify a "max" when printing it.
	///
	/// <para><b>A word on _using_ amounts.</b></para>
	/// <para> Amounts are often used internally by the machinery, which may even
	/// un-intuitively commit "type-egalitarianism", but from the user
	/// perspective, amounts are sometimes sensitive : the difference
	/// between a value and an amount may be very likely, one which could
	/// reflect a big deal in money one day, approximation another day, etc.
	///
	/// <para>Amounts sometimes look like a "behind the scenes" kind of concept, as
	/// all work can be done on values. Usually, one may want to print
	/// amounts (to display them), to convert them, to compare them, etc.
	/// Amounts are rarely only values for money; they also give generality
	/// and safety guarantees, like vetoing an addition, comparison, etc. of
	/// two amounts in two different currencies.
	/// Most of this functionality is accessible through the instance methods.</para>
	/// </summary>
	[Serializable]
	public class UbiAmount : UbiBaseObject, IComparable
	{
		#region Data members
		private UbiCurrency _currency;
		double _doubleValue;
		decimal _decimalValue;
		private int _formatPrecision;

		#endregion
		public static readonly Factory DefaultFactory = new UbiAmountFactory("Amount", typeof(UbiAmount));
		/// <summary>
		/// A default domain specification, to be put in main manager.
		/// </summary>
		public static readonly Factory DefaultDomain = DefaultFactory;

		/// <summary>
		/// Factory for Amount
		/// </summary>
		public class UbiAmountFactory : Factory
		{
			readonly UbiProperty	_doubleValueProperty;
			readonly UbiProperty	_currencyProperty;
			readonly UbiProperty	_formatPrecisionProperty;
			UbiDecimal.Domain _decimalDomain;
			public UbiAmountFactory(string name, Type type)
				: this(name, type, UbiDecimal.Domain.Make(20, 3))
			{
			}
			protected UbiAmountFactory(string name, Type type, UbiDecimal.Domain decimalDomain)
				: base(name, type)
			{
				if (decimalDomain.IsNullable)
					_doubleValueProperty = new UbiProperty(this, "doubleValue", UbiDouble.NullableDomain);
				else
					_doubleValueProperty = new UbiProperty(this, "doubleValue", UbiDouble.DefaultDomain);
				_currencyProperty = new UbiProperty(this, "currencyCode", UbiString.Domain.Make(3, true));
				_formatPrecisionProperty = new UbiProperty(this, "formatPrecision", UbiInteger.Int32Domain);

				_decimalDomain = decimalDomain;
			}

			/// <inheritdoc />
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new UbiAmount();
			}


			/// <inheritdoc />
			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				return _decimalDomain.GetSqlTypeString(dialect);
			}
			internal override Object ConvertSqlValue(SbfSqlDialect dialect, Object obj)
			{
				return _decimalDomain.ConvertSqlValue(dialect, obj);
			}

			/// <inheritdoc />
			public override object GetSqlValue(UbiCache cache, Valdera.Kernel.Sql.SbfSqlDialect dialect, Valdera.Kernel.Sql.UbiSqlResultSet rs, int colIndex)
			{
				return _decimalDomain.GetSqlValue(cache, dialect, rs, colIndex);
			}
			/// <inheritdoc />
			public override object ConvertValue(object val)
			{
				return _decimalDomain.ConvertValue(val);
			}

			/// <inheritdoc />
			public override object ConvertValue(UbiTransactable instance, object val)
			{
				return _decimalDomain.ConvertValue(instance, val);
			}

			/// <inheritdoc />
			public override string FormatValue(object val)
			{
				return _decimalDomain.FormatValue(val);
			}

			/// <inheritdoc />
			public override string FormatSqlValue(SbfSqlDialect dialect, object val)
			{
				return _decimalDomain.FormatSqlValue(dialect, val);
			}

			/// <inheritdoc />
			public override void FillDbParameter(SbfSqlDialect dialect, System.Data.IDbDataParameter parameter)
			{
				_decimalDomain.FillDbParameter(dialect, parameter);
			}

			internal override void PutSqlValue(SbfSqlDialect dialect, Object val, System.Data.IDbDataParameter parameter)
			{
				_decimalDomain.PutSqlValue(dialect, val, parameter); 
			}

			/// <inheritdoc />
			protected internal override bool StandsForValue
			{
				get { return true; }
			}

		}

		/// <summary>
		/// Build an amount with given decimal value and currency.
		/// </summary>	
		public UbiAmount(decimal decimalValue, UbiCurrency currency)
			: base(DefaultFactory)
		{
			_currency = currency;
			_decimalValue = decimalValue;
			_formatPrecision = _autoFormatPrecision(currency);
		}

		/// <summary>
		/// Build an amount with all void and zero
		/// </summary>
		public UbiAmount() : base(DefaultFactory)
		{
		}

		internal UbiAmount(decimal decimalValue, UbiTransactable instance)
			: base(DefaultFactory)
		{
			// This constructor requires the static manager to be set. The string-code constructors
			// instead fall back to a null currency.
			if (_defaultCurrenciesManager == null)
				throw new UbiException("Default currencies manager is not set");
			_currency = _defaultCurrenciesManager.GetCurrency(instance);
			_decimalValue = decimalValue;
			_formatPrecision = _autoFormatPrecision(_currency);
		}
	
		/// <summary>
		/// Build an amount with given decimal value and currency, identified by
		/// its ISO code name.
		/// </summary>	
		public UbiAmount(decimal decimalValue, string currencyCode)
			: base(DefaultFactory)
		{
			_currency = _defaultCurrenciesManager == null ? null :
				_defaultCurrenciesManager.GetCurrencyByIsoCode(currencyCode);
			_decimalValue = decimalValue;
			_formatPrecision = _autoFormatPrecision(_currency);
		}
	
		/// <summary>
		/// Build an amount with given decimal value and currency;
		/// allow also to specify the format precision, i.e the default number of 
		/// displayed decimal for printing this amount.
		/// </summary>
		public UbiAmount(decimal decimalValue, UbiCurrency currency, int formatPrecision)
			: base(DefaultFactory)
		{
			_currency = currency;
			_decimalValue = decimalValue;
			_formatPrecision = formatPrecision;
		}

		/// <summary>
		/// Build an amount with given double value and currency.
		/// </summary>	
		public UbiAmount(UbiCurrency currency, double doubleValue)
			: base(DefaultFactory)
		{
			_currency = currency;
			_doubleValue = doubleValue;
			_decimalValue = 0m;
			_formatPrecision = _autoFormatPrecision(currency);
		}

		/// <summary>
		/// Build an amount with given double value and currency, identified by
		/// its ISO code name.
		/// </summary>	
		public UbiAmount(double doubleValue, string currencyCode)
			: base(DefaultFactory)
		{
			_currency = _defaultCurrenciesManager == null ? null :
				_defaultCurrenciesManager.GetCurrencyByIsoCode(currencyCode);
			_doubleValue = doubleValue;
			_decimalValue = 0m;
			_formatPrecision = _autoFormatPrecision(_currency);
		}

		/// <summary>
		/// True if val is zero of null
		/// </summary>
		public static bool IsZeroOrNull(UbiAmount val)
		{
			return val == null || val.DecimalValue == 0;
		}

        /// <summary>
        /// Calculate automatic format precision.
        /// Use the decimal precision of the given currency.
        /// Return 2 if currency is null.
        /// </summary>
        private static int _autoFormatPrecision(UbiCurrency currency)
		{
			if (currency == null)
				return 2;
			return currency.DecimalPrecision;
		}

		/// <summary>
		/// Build an amount with given double value and currency, with specified
		/// format precision.
		/// </summary>	
		public UbiAmount(UbiCurrency currency, double doubleValue, int formatPrecision)
			: base(DefaultFactory)
		{
			_currency = currency;
			_doubleValue = doubleValue;
			_decimalValue = 0m;
			_formatPrecision = formatPrecision;
		}
	
		/// <summary>
		/// Copy constructor.
		/// </summary>	
		public UbiAmount(UbiAmount amount)
			: base(DefaultFactory)
		{
			// A null code leaves the currency null. The currency is resolved again by ISO code
			// rather than shared with the source.
			if (amount.CurrencyCode == null)
			{
			}
			else if (_defaultCurrenciesManager != null)
				_currency = _defaultCurrenciesManager.GetCurrencyByIsoCode(
					amount.CurrencyCode);
			else
				_currency = new UbiIsoCurrency.LocaleDetails(amount.CurrencyCode); 
			_doubleValue = amount._doubleValue;
			_decimalValue = amount._decimalValue;
			// A negative precision, as on Zero, is replaced by the currency's own precision.
			if (amount.FormatPrecision < 0)
			{
				_formatPrecision = _autoFormatPrecision(_currency); 
			}
			else
			{
				_formatPrecision = amount.FormatPrecision;
			}
		}
	
		/// <summary>
		/// Currency associated with this amount.
		/// </summary>
		public UbiCurrency Currency
		{
			get { return _currency; }
		}

		/// <summary>
		/// Decimal representation of this amount.
		/// </summary>
		public decimal DecimalValue
		{
			get
			{
				// Outside decimal mode the value is read from the double field. NaN reads as 0m,
				// so an amount that could not be converted looks like zero through this property.
				// new decimal(double) throws OverflowException for infinities or magnitudes beyond
				// the decimal range.
				return _computeInDecimal() ? _decimalValue :
					(double.IsNaN(_doubleValue) ? 0m : new decimal(_doubleValue));
			}
			set
			{
				// Writing a value to an amount that is zero, or in double mode, stores it as a
				// double. Setting 1.10m on a fresh amount therefore keeps 1.1 as a double and
				// loses decimal exactness.
				if (_computeInDecimal())
				{
					_decimalValue = value;
				}
				else
				{
					_doubleValue = Decimal.ToDouble(value);
				}
			}
		}

		/// <summary>
		/// Floating point representation of this amount.
		/// </summary>
		public double DoubleValue
		{
			get
			{
				return _computeInDouble() ? _doubleValue : Decimal.ToDouble(_decimalValue);
			}
			set
			{
				// Only an amount already in decimal mode keeps decimal storage. A zero amount
				// takes the double path.
				if (_computeInDecimal())
				{
					_decimalValue =	new decimal(value);
				}
				else
				{
					_doubleValue = value;
				}
			}
		}
		
			
		/// <summary>
		/// Number of decimal to display when printing this amount.
		/// </summary>
		public int FormatPrecision
		{
			get { return _formatPrecision; }
			set { _formatPrecision = value; }
		}
			
		private bool IsZero 
		{
			// Zero means both fields are zero. An amount holding NaN is not zero.
			get { return _doubleValue == 0 && _decimalValue == 0m; }
		}

		private bool _computeInDecimal()
		{
			// Mode rule: a non-zero decimal field with a zero double field means the value lives
			// in the decimal field. When both are zero, neither mode is active and arithmetic
			// falls through to the double paths.
			return _doubleValue == 0 && _decimalValue != 0m;
		}
		
		private bool _computeInDouble()
		{
			// Double mode is the mirror case. Constructors taking a double always zero the decimal
			// field, so such amounts land here unless the double is zero.
			return _decimalValue == 0m && _doubleValue != 0;
		}
		
		/// <summary>
		/// Applies a discount to this amount and returns the result.
		/// </summary>
		public UbiAmount ApplyDiscount(
				UbiDiscount discount, decimal quantity)
		{
			if (discount == null) return this;
			// Amounts in double mode are handed to the double overload, so the decimal cases below
			// only see decimal mode or an all-zero amount.
			if (_computeInDouble()) return ApplyDiscount(discount, Decimal.ToDouble(quantity));
			
			switch (discount.Mode)
			{
				case UbiDiscount.ModeEnum.Percent : {
					// Percent example: 200 with a 15 discount gives 200 * 85 / 100 = 170. A
					// percentage above 100 yields a negative amount.
					decimal temp = _decimalValue * (100 - discount.DecimalValue);
					temp /= 100;
					return new UbiAmount(temp, _currency, _formatPrecision);
				}
				
				case UbiDiscount.ModeEnum.AmountPerUnit : {
					// A discount without a currency is taken as already in this amount's currency
					// and is not converted.
					UbiAmount temp1 = new UbiAmount(discount.DecimalValue, discount.Currency);
					if (temp1.Currency != null)
						temp1 = temp1.ConvertedTo(_currency);
					// Reads the raw decimal field of the converted amount. If the conversion
					// produced a double-mode result, this reads 0 and the discount has no effect.
					decimal temp = temp1._decimalValue * quantity;
					temp = _decimalValue - temp;
					return new UbiAmount(temp, _currency, _formatPrecision);
				}
					
				case UbiDiscount.ModeEnum.FixedAmount : {
					UbiAmount temp1 = new UbiAmount(discount.DecimalValue, discount.Currency);
					if (temp1.Currency != null)
						temp1 = temp1.ConvertedTo(_currency);
					decimal temp = _decimalValue - temp1._decimalValue;
					return new UbiAmount(temp, _currency, _formatPrecision);
				}
					
				case UbiDiscount.ModeEnum.NewPrice : {
					// NewPrice replaces the value entirely. For example, a unit price of 4 with
					// quantity 3 gives 12, whatever this amount was.
					decimal temp = discount.DecimalValue * quantity;
					if (discount.Currency == null)
						return new UbiAmount(temp, _currency, _formatPrecision);
					UbiAmount temp1 = new UbiAmount(temp, 
							discount.Currency != null ? 
							discount.Currency : _currency, _formatPrecision);
					return temp1.ConvertedTo(_currency); 
				}
			}
			// Reached only for modes not listed above. The amount is returned unchanged.
			return this;
		}

		/// <summary>
		/// applies a given amount of discounts.
		/// </summary>
		public UbiAmount ApplyDiscounts(System.Collections.ObjectModel.Collection<UbiDiscount> discounts, 
			decimal quantity)
		{
			if (discounts == null) return this;
			UbiAmount result = this;
			// Each discount is applied to the result of the previous one. With 10% followed by
			// 10%, 100 becomes 81, not 80, so the order of the collection matters.
			for (int i = 0;  i  < discounts.Count;  i ++)
			{
				UbiDiscount discount = discounts[i];
				result = result.ApplyDiscount(discount, quantity);
			}
			return result;
		}
		
		/// <summary>
		/// Applies a discount to this amount and returns the result.
		/// </summary>
		public UbiAmount ApplyDiscount(
			UbiDiscount discount, double quantity)
		{
			if (discount == null) return this;
			// A decimal-mode amount goes back to the decimal overload. A zero amount stays here,
			// so a zero base is handled in double arithmetic.
			if (_computeInDecimal()) return ApplyDiscount(discount, new decimal(quantity));
			
			switch (discount.Mode)
			{
				case UbiDiscount.ModeEnum.Percent :
					return new UbiAmount(_currency, _doubleValue *
						(100 - discount.DoubleValue) / 100, _formatPrecision);
				
				case UbiDiscount.ModeEnum.AmountPerUnit : {
					UbiAmount temp = new UbiAmount(discount.Currency, discount.DoubleValue);
					if (temp.Currency != null)
						temp = temp.ConvertedTo(_currency);
					return new UbiAmount(_currency,
						_doubleValue - temp.DoubleValue * quantity, _formatPrecision);
				}

				case UbiDiscount.ModeEnum.FixedAmount : {
					UbiAmount temp = new UbiAmount(discount.Currency, discount.DoubleValue);
					if (temp.Currency != null)
						temp = temp.ConvertedTo(_currency);
					return new UbiAmount(_currency,
						_doubleValue - temp.DoubleValue, _formatPrecision);
				}

				case UbiDiscount.ModeEnum.NewPrice : {
					// No null check on discount.Currency here, unlike the decimal path. A
					// currency-less result goes through ConvertedTo's null-currency branch, which
					// yields NaN unless the value is zero.
					UbiAmount temp = new UbiAmount(discount.Currency, 
						discount.DoubleValue * quantity, _formatPrecision);
					return temp.ConvertedTo(_currency);
				}
			}
			return this;
		}
	
		/// <summary>
		/// applies a given amount of discounts.
		/// </summary>
		public UbiAmount ApplyDiscounts(System.Collections.ObjectModel.Collection<UbiDiscount> discounts, 
						   double quantity)
		{
			if (discounts == null) return this;
			UbiAmount result = this;
			for (int i = 0;  i  < discounts.Count;  i ++)
			{
				UbiDiscount discount = discounts[i];
				result = result.ApplyDiscount(discount, quantity);
			}
			return result;
		}
		
		/// <summary>
		/// Applicare a tax of amount or rate to this amount and
		/// return the result.
		/// </summary>
		public UbiAmount ApplyTax(UbiTax tax, bool priceIncludeTax, double quantity)
		{
			if (tax == null) return this;
			
			switch (tax.Mode)
			{
				case UbiTax.ModeEnum.Percent :
                    // The decimal branch returns on both arms. The double code below runs only
                    // when this amount is not in decimal mode.
                    if (_computeInDecimal())
						if (priceIncludeTax)
                        {
							// Tax-included: the net is extracted by dividing by 1 + rate. For
							// example, 120 with a 20 rate gives 120 / 1.2 = 100, not 120 - 24 =
							// 96.
							decimal x = tax.DecimalValue/100;
							x++;
							return new UbiAmount(_decimalValue/x, 
								  _currency, _formatPrecision);
                        } 
						else
                        {
                            // Tax-excluded: the rate is added on top. For example, 100 with a 20
                            // rate gives 120.
                            decimal x = _decimalValue*tax.DecimalValue/100;
                            return new UbiAmount(_decimalValue + x, 
								     _currency, _formatPrecision);
                        }
					if (priceIncludeTax)
					{
						return new UbiAmount(_currency, _doubleValue/
							(1 + tax.DoubleValue/100), _formatPrecision);
					}
					else
					{
						return new UbiAmount(_currency, 
							_doubleValue + _doubleValue*tax.DoubleValue/100,
							 _formatPrecision);
					}
				case UbiTax.ModeEnum.Amount :
					return Add(tax.AmountValue);
					
				case UbiTax.ModeEnum.Unit :
					// Per-unit tax: the tax amount times the quantity is added, converted into
					// this amount's currency by Add.
					UbiAmount temp = tax.AmountValue.MultipliedBy(quantity);
					return Add(temp);
			}
			return this;
		}
		
		/// <summary>
		/// applies a given amount of taxes.
		/// </summary>
		public UbiAmount ApplyTaxes(
			System.Collections.ObjectModel.Collection<UbiTax> taxes, bool priceIncludeTax, double quantity)
		{
			if (taxes == null) return this;
			UbiAmount result = this;
			if (priceIncludeTax)
			{
				// Tax-included prices peel the taxes off in reverse order, undoing the order in
				// which the exclusive branch stacks them. This keeps the two directions inverse to
				// each other for compounding percentages.
				for (int i = taxes.Count - 1;  i  >= 0;  i --)
				{
					UbiTax tax = taxes[i];
					result = result.ApplyTax(tax, priceIncludeTax, quantity);
				}
			}
			else
			{
				for (int i = 0;  i  < taxes.Count;  i ++)
				{
					UbiTax tax = taxes[i];
					result = result.ApplyTax(tax, priceIncludeTax, quantity);
				}
			}
			return result;
		}

		/// <summary>
		/// Multiplies this amount by a given factor.
		/// </summary>
		public UbiAmount MultipliedBy(decimal factor)
		{
			// Each arithmetic method keeps the operand's storage mode. Zero amounts go through the
			// double paths.
			if (_computeInDouble()) return MultipliedBy(Decimal.ToDouble(factor));
			return new UbiAmount(factor * _decimalValue, _currency, _formatPrecision);
		}
		
		
		public UbiAmount MultipliedBy(UbiQuantity factor)
		{
			return MultipliedBy(factor.DecimalValue);
		}
		
		/// <summary>
		/// Divides this amount by a given divisor.
		/// </summary>
		public UbiAmount DividedBy(decimal div)
		{
			if (_computeInDouble()) return DividedBy(Decimal.ToDouble(div));
			// Dividing by 0m throws DivideByZeroException here. The double overload instead yields
			// infinity or NaN.
			return new UbiAmount(_decimalValue / div, _currency, _formatPrecision);
		}
			
		/// <summary>
		/// Multiplies this amount by a given factor.
		/// </summary>
		public UbiAmount MultipliedBy(double factor)
		{
			if (_computeInDecimal()) return MultipliedBy(new decimal(factor));
			return new UbiAmount(_currency, factor * _doubleValue, _formatPrecision);
		}
	
		/// <summary>
		/// Divides this amount by a given divisor.
		/// </summary>
		public UbiAmount DividedBy(double div)
		{
			if (_computeInDecimal()) return DividedBy(new decimal(div));
			return new UbiAmount(_currency, _doubleValue / div, _formatPrecision);
		}	

		/// <summary>
		/// Add another given amount with this one. The other amount is
		/// converted to the Currency of this one.
		/// </summary>
		public UbiAmount Add(UbiAmount amount)
		{
			if (amount == null) return this;
			// A currency-less left side, such as Zero, takes the other operand's currency rather
			// than converting it. Its format precision of -1 is replaced by the other operand's.
			if (_currency == null && amount.Currency != null)
			{
				int fp = _formatPrecision < 0 ? amount.FormatPrecision : _formatPrecision;
				// Decimal arithmetic is used if either side is in decimal mode, so a decimal
				// operand is not degraded to double by a zero or double partner.
				if (_computeInDecimal() || amount._computeInDecimal())
					return new UbiAmount(this.DecimalValue + amount.DecimalValue, amount.Currency, fp);
				return new UbiAmount(amount.Currency, _doubleValue + amount.DoubleValue, fp);
			}
			// Same-currency amounts come back unchanged from ConvertedTo. Otherwise the right side
			// is converted. If this amount has a currency and the other has none, a non-zero other
			// becomes NaN.
			UbiAmount converted = amount.ConvertedTo(_currency);
			if (_computeInDecimal() || converted._computeInDecimal())
				return new UbiAmount(this.DecimalValue + converted.DecimalValue, _currency, _formatPrecision);
			return new UbiAmount(_currency, _doubleValue + converted._doubleValue, _formatPrecision);
		}
	
	
		/// <summary>
		/// Subtract another given amount from this one. The other amount is
		/// converted to the Currency of this one.
		/// </summary>
		public UbiAmount Subtract(UbiAmount amount)
		{
			if (amount == null) return this;
			if (_currency == null && amount._currency != null)
			{
				int fp = _formatPrecision < 0 ? amount.FormatPrecision : _formatPrecision;
				if (_computeInDecimal() || amount._computeInDecimal())
					return new UbiAmount(this.DecimalValue - amount.DecimalValue, amount.Currency, fp);
				return new UbiAmount(amount.Currency, _doubleValue - amount.DoubleValue, fp);
			}
			UbiAmount converted = amount.ConvertedTo(_currency);
			if (_computeInDecimal() || converted._computeInDecimal())
				return new UbiAmount(this.DecimalValue - converted.DecimalValue, _currency, _formatPrecision);
			return new UbiAmount(_currency, _doubleValue - converted._doubleValue, _formatPrecision);
		}
	
		/// <summary>
		/// Returns the opposite of this amount. That is, if this amount represent a
		/// debt (negative), then it returns the same amount with values changed to be
		/// converted to a credit of the same value; or the opposite for a credit.
		/// </summary>
		public UbiAmount Invert()
		{
			if (_computeInDecimal())
				return new UbiAmount(- _decimalValue, _currency, _formatPrecision);
			return new UbiAmount(_currency, - _doubleValue, _formatPrecision);
		}
   
		/// <summary>
		/// Convert this amount to a given currency, using current conversion rate,
		/// and return the result in a new Amount; returns this amount itself if the
		/// same currency is already as the one specified.
		///
		/// Should be used wisely (i.e not for visual movements).
		///
		/// Some code in the library works transparently with amounts in different
		/// currencies; but applications should be able to cope with this fact:
		/// the consequence should only be visual.
		/// </summary>
		public UbiAmount ConvertedTo(UbiCurrency currency)
		{
			return ConvertedTo(currency, null);
		}
		
		/// <summary>
		/// Convert this amount to a given currency for a given date.
		/// </summary>
		public UbiAmount ConvertedTo(UbiCurrency currency, UbiDate date)
		{
			// This is a reference comparison, so two distinct currency objects with the same ISO
			// code still go through conversion.
			if (currency == _currency) return this;
			if (_currency == null || currency == null)
			{
				// A missing currency on either side makes a non-zero value unconvertible. NaN
				// marks it, and reads back as 0m through DecimalValue. A zero converts to a zero.
				if (IsZero)
				{
					return new UbiAmount(currency, 0d);
				}
				return new UbiAmount(currency, Double.NaN, _formatPrecision);
			}
			// Rates from different managers cannot be combined, so mixing managers is refused
			// outright.
			if (_currency.CurrenciesManager != currency.CurrenciesManager)
				throw new UbiException("cannot convert amount: currency managers differ");
			// Without a manager, the static per-currency rates below are used.
			if (_currency.CurrenciesManager == null)
			{
				return ConvertedTo(this, currency, date);
			}
			return _currency.CurrenciesManager.ConvertedTo(this, currency, date);
		}

		/// <summary>
		/// Convert a given amount to a given currency for a given date using static
		/// conversion convenience rates.
		/// </summary>
		public static UbiAmount ConvertedTo(UbiAmount amount, UbiCurrency currency, UbiDate date)
		{
			if (amount._computeInDecimal())
			{
				// A value is carried through a common base: value * fromRate / toRate. For
				// example, 10 at rate 1.1 into rate 1 gives 11. A zero toRate throws in this
				// decimal path, while the double path returns NaN. The result takes the target
				// currency's decimal precision as its format precision.
				decimal fromRate = amount.Currency.ConversionRate;
				decimal toRate = currency.ConversionRate;
				decimal temp = amount._decimalValue * fromRate / toRate;
				return new UbiAmount(temp, currency, currency.DecimalPrecision);
			}
			double fct = amount.Currency.DoubleConversionRate;
			double tct = currency.DoubleConversionRate;
			double value = tct == 0 ? double.NaN : amount.DoubleValue * fct / tct;
			return new UbiAmount(currency, value, currency.DecimalPrecision);
		}

		/// <inheritdoc />
		public override int CompareTo(object obj)
		{
			UbiAmount amount = obj as UbiAmount;
			if (amount == null) return 1;
			// Compares the double fields first, then the decimal fields. Since only one of them is
			// ever non-zero in a single mode, a decimal amount compared with a double amount is
			// ordered by the double field alone.
			amount = amount.ConvertedTo(_currency);
			if (_doubleValue < amount._doubleValue)
				return -1;
			if (_doubleValue > amount._doubleValue)
				return +1;
			return _decimalValue.CompareTo(amount._decimalValue);
		}
	
		/// <inheritdoc />
		public static bool operator <=(UbiAmount v1, UbiAmount v2)
		{
			// Null on the left throws NullReferenceException. Null on the right makes v1 the
			// greater.
			return v1.CompareTo(v2) <= 0;
		}
		
		/// <inheritdoc />
		public static bool operator >=(UbiAmount v1, UbiAmount v2)
		{
			return v1.CompareTo(v2) >= 0;
		}
		
		/// <inheritdoc />
		public static bool operator <(UbiAmount v1, UbiAmount v2)
		{
			return v1.CompareTo(v2) < 0;
		}
		
		/// <inheritdoc />
		public static bool operator >(UbiAmount v1, UbiAmount v2)
		{
			return v1.CompareTo(v2) > 0;
		}
		
		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			UbiAmount a = obj as UbiAmount;
			if (a == null) return false;
			// Equality is field-wise and includes the storage mode and format precision. Amounts
			// of 1 stored as decimal and 1 stored as double are not equal, nor are two amounts
			// that differ only in displayed decimals.
			return _doubleValue == a._doubleValue &&
				_decimalValue.Equals(a._decimalValue) &&
				_currency == a._currency && _formatPrecision == a._formatPrecision;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Built from the same fields as Equals, so equal amounts always hash equally.
			return _decimalValue.GetHashCode() +
				(int)(_doubleValue * 100) +
				(_currency == null ? 0 : _currency.GetHashCode()) + _formatPrecision;
		}
			
		/// <summary>
		/// Changes the number of decimal to print, if necessary,
		/// i.e returns
		///	 - this amount if it is the same
		///	 - a new similar amount with a different format precision otherwise
		///		
		/// </summary>
		public UbiAmount FormattedAt(int prec)
		{
		 	if (_computeInDecimal())
				return prec == _formatPrecision? this : 
						new UbiAmount(_decimalValue, _currency, prec);
			return prec == _formatPrecision? this : 
					new UbiAmount(_currency, _doubleValue, prec);
		 }

		/// <summary>
		/// Return a new amount with same format precision, with same value,
		/// truncated at given number of decimals.
		/// <p>UbiAmount	a; 
		/// a.truncatedAt(3); returns a new Amount with decimalValue truncated
		///  at 3 decimals and the same formatPrecision; </p>
		/// </summary>
		public UbiAmount TruncatedAt(int prec)
		{
			// Truncation is defined only for decimal mode. Zero and double amounts fail the
			// assertion.
			UbiCore.Assert(_computeInDecimal());
			return new UbiAmount(UbiDecimal.Truncate(_decimalValue, prec), _currency, _formatPrecision);
		}

		/// <summary>
		/// Return a new amount with same format precision, with same value,
		/// rounded at given number of decimals.
		/// <p>UbiAmount	a;
		/// a.roundedAt(3); returns a new Amount with decimalValue rounded
		/// at 3 decimals and the same formatPrecision;</p>
		/// </summary>
		public UbiAmount RoundedAt(int prec)
		{
			if (_computeInDecimal())
				return new UbiAmount(UbiDecimal.Round(_decimalValue, prec), _currency,
					_formatPrecision );
			return new UbiAmount(_currency, UbiDouble.Round(_doubleValue, prec),
				_formatPrecision );
		}

		/// <summary>
		/// <p>UbiAmount	a;
		/// a.roundedAndFormattedAt(3); returns a new Amount with decimalValue rounded
		/// at 3 decimals and formatPrecision = 3;</p>
		/// </summary>
		public UbiAmount RoundedAndFormattedAt(int prec)
		{
			// ! also sets format precision
			if (_computeInDecimal())
				return new UbiAmount(decimal.Round(_decimalValue, prec), _currency, prec);
			return new UbiAmount(_currency, UbiDouble.Round(_doubleValue, prec), prec);
		}

		/// <summary>
		/// Checks what is a good standard number of decimal to print for
		/// this amount (based on the number of decimals in the current value
		/// and the currency itself) and if needed cut off superfluous decimals;
		/// also set this as this amount's format precision.
		/// </summary>
		public UbiAmount FormattedUpTo(int max)
		{
			// The number of decimals actually present in the double field is counted. It is raised
			// to the currency's precision, 2 without a currency, then capped at max. For example,
			// 1.5 in a 3-decimal currency with max 2 gives 2.
			int nd = UbiReal.GetDecimalPrecision(_doubleValue);
			int nd2 = _currency == null ? 2 : _currency.DecimalPrecision;
			if (nd < nd2) nd = nd2;
			if (nd > max) nd = max;
			return FormattedAt(nd);
		}
	
		/// <summary>
		///Returns a formatted string representing this amount. Using the underlying
		/// currency printing format combined with the total precision and
		/// the thousand separator.
		/// </summary>
		public static string ToString(UbiAmount amount)
		{
			return amount == null ? "" : amount.ToString();
		}
			

		/// <summary>
		/// Returns the string representation for this amount :
		/// the formatted_value + symbol.
		/// </summary>
		public override string ToString()
		{
			string symbol = _currency == null ? "" : _currency.Symbol;
			// Display always uses the currency's own precision, not FormatPrecision.
			string value = _computeInDecimal() ? 
				UbiDecimal.Format(_decimalValue, _autoFormatPrecision(_currency)) :
				UbiDouble.Format(_doubleValue, _autoFormatPrecision(_currency));
			return UbiMoneyStrings.AmountFormat(value, symbol);
			
		}
		private static UbiCurrenciesManager _defaultCurrenciesManager;
		public static UbiCurrenciesManager DefaultCurrenciesManager
		{
			get	{ return _defaultCurrenciesManager; }
			set	{ _defaultCurrenciesManager = value; }
		}

		/// <summary>
		/// Represents a zero amount
		/// </summary>
		public static readonly UbiAmount Zero = new UbiAmount(0, null, -1); 
		#region UbiAmount Additions

		/// <summary>
		/// Derives the percentage discount leading from this amount to a given net amount.
		/// </summary>
		/// <param name="netAmount">Amount to construct the discount from.</param>
		/// <returns>Valid derived discount instance.</returns>
		public UbiDiscount DiscountOf(UbiAmount netAmount)
		{
			UbiAmount gross = this;
			// The net amount is converted first. A currency mismatch that cannot be resolved
			// yields NaN here.
			UbiAmount net = netAmount.ConvertedTo(gross._currency);

			if (gross._computeInDecimal())
			{
				// No discount is returned for a zero gross, which would divide by zero, or when
				// nothing was taken off.
				if (gross._decimalValue == 0m || gross._decimalValue == net.DecimalValue)
					return null;

				// For example, a gross of 80 and a net of 60 give (1 - 0.75) * 100 = 25 percent. A
				// net above the gross gives a negative percentage.
				decimal dValue = 1 - net.DecimalValue / gross._decimalValue;
				dValue *= 100;

				return new UbiDiscount(UbiDiscount.ModeEnum.Percent, dValue);
			}
			if (gross._doubleValue == 0 || gross._doubleValue == net.DoubleValue)
				return null;

			return new UbiDiscount(UbiDiscount.ModeEnum.Percent, (1 - net.DoubleValue / gross._doubleValue) * 100);
		}

		/// <summary>
		/// Returns or sets the Currency's ISO-3 code.
		/// The property is otherwise maintained internally because
		/// it does not make sense to set an amount's currency AND 
		/// change its ISO code.
		/// </summary>
		/// <remarks>The <see cref="Currency"/> must be
		/// constructible from this ISO code.</remarks>
		public string CurrencyCode
		{
			get { return _currency == null ? null : _currency.IsoCode; }
			set
			{
				// Assigning null is ignored and leaves the current currency in place, so this
				// setter never clears a currency.
				if (value != null)
					if (_defaultCurrenciesManager != null)
						_currency = _defaultCurrenciesManager.GetCurrencyByIsoCode(value);
					else
						_currency = new UbiIsoCurrency.LocaleDetails(value); 
			}
		}


		#endregion

		#region UbiBaseObject Members

		/// <see cref="Valdera.Kernel.Meta.UbiBaseObject.GetFactory()"/>
		public Valdera.Kernel.Meta.UbiBaseObject.Factory GetFactory() { return DefaultFactory; }
		#endregion
	}
}
