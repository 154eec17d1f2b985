namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
	/// <summary>
	/// One cell of an amount-check row: the summed amount of a cumulative item, or the text value
	/// of any other item, with the column it belongs to.
	/// </summary>
	class CtrlMtDadsuLigneMontant
	{
		public CtrlMtDadsuLigneMontant(string numero, double amountValue, CtrlMtDadsuColonne colonne)
		{
			Numero = numero;
			AmountValue = amountValue;
			EstMontant = true;
			Colonne = colonne;
		}

		public CtrlMtDadsuLigneMontant(string numero, string textValue, CtrlMtDadsuColonne colonne)
		{
			Numero = numero;
			TextValue = textValue;
			Colonne = colonne;
		}

		public string Numero { get; }

		public CtrlMtDadsuColonne Colonne { get; }

		/// <summary>
		/// True when the cell holds a summed amount, false when it holds a text value.
		/// </summary>
		public bool EstMontant { get; }

		public double AmountValue { get; }

		public string TextValue { get; }

		/// <summary>
		/// An amount of 0 or an empty text counts as empty.
		/// </summary>
		public bool EstVide => EstMontant ? AmountValue == 0 : string.IsNullOrEmpty(TextValue);
	}
}
