/*
 * Defines a fixed set of currencies with name, symbol, ISO code and decimal digits, exposed as
 * static read-only instances. The private constructor allows no others.
 */
namespace CalneLia.Kernel.Core.CoalaType
{
	public class CoalaCurrency
	{
		public static readonly CoalaCurrency Euro= new CoalaCurrency("euros","E","EUR",2);
		public static readonly CoalaCurrency Franc = new CoalaCurrency("francs","F","FRF",2);
		/// <summary>
		/// Shares Euro's symbol and code and differs only by name.
		/// </summary>
		public static readonly CoalaCurrency Poleuro = new CoalaCurrency("poleuros","E", "EUR", 2);

		private CoalaCurrency(string name, string symbol, string code, int decimalDigits)
		{
			Name = name;
			Symbol = symbol;
			Code = code;
			DecimalDigits = decimalDigits;
		}

		public string Name
		{
			get;
		}

		public string Symbol
		{
			get;
		}

		public char SymbolCharacter
		{
			get
			{
				// The first character of the symbol, "E" or "F" for the shown currencies.
				return Symbol[0];
			}
		}

		public string Code
		{
			get;
		}

        public int DecimalDigits
		{
			get;
		}
	}
}
