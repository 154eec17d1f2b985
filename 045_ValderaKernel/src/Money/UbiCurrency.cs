using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Money
{
	/// <summary>
	/// Cette interface prend en charge la gestion des Devises dans le SBF1.
	/// Un context d'execution (UbiObjectBuilderContext) possède une instance de
	/// CurrenciesManager qui va prendre en charge la gestion des devises dans
	/// ce context d'execution.
	/// Le context parent d'un context peut aussi posséder une instance de CurrenciesManager
	/// mais le context-fils ne pourra se référer à l'instance de CurrenciesManager de son père que 
	/// si ce dernier a déjé été utilisé, car dans ce cas ils sont sur la même base.
	/// Sinon, ils sont chacun sur leur base : en utilisant des mauvais context d'appels, 
	/// il est donc possible d'avoir deux instances de CurrenciesManager différentes pour 
	/// deux context d'exec différents.
	/// </summary>
	public interface UbiCurrenciesManager
	{
		/// <summary>
		/// The currency that ConvertedTo presumably converts through.
		/// </summary>
		UbiCurrency PivotCurrency{get;}
	
		UbiCurrency GetCurrencyByIsoCode(string isoCode);

		/// <summary>
		/// The date selects which conversion rate applies.
		/// </summary>
		UbiAmount ConvertedTo(UbiAmount amount, UbiCurrency currency, UbiDate date);

		/// <summary>
		/// Return the UbiCurrency of a UbiTransactable.
		/// </summary>
		/// <param name="instance">UbiTransactable instance.</param>
		/// <returns>An instance of UbiCurrency.</returns>
		UbiCurrency GetCurrency(UbiTransactable instance);

	}

	/// <summary>
	/// Objet m&#233;tier qui porte les donn&#233;es du r&#233;f&#233;rentiel devise du SAF.Cette entit&#233; est consid&#233;r&#233;e comme tant en lecture seule.
	/// Elle n'est pas prise en charge par l'Snapshot Isolation (Create-Snapshot-Restore-Delete).
	/// <br><b>Exemple:</b></br>
	/// <code>
	/// UbiCurrenciesManager cm = objectBuilder.CurrencyManager;// where objectBuilder is an instance of UbiObjectBuilder
	/// UbiCurrency c = cm.GetCurrencyByIsoCode("FFR");
	/// UbiDecimal dec = new UbiDecimal("14.30");
	/// UbiAmount a = new UbiAmount(dec,c);
	/// </code>
	/// </summary>
	public interface UbiCurrency:UbiScriptable
	{
		string IsoCode{get;}
		string Name{get;}
		string Symbol{get;}
		int DecimalPrecision{get;}
		/// <summary>
		/// The same rate is offered both as decimal and as double.
		/// </summary>
		decimal ConversionRate{get;}
		double DoubleConversionRate{get;}

		/// <summary>
		/// The manager that owns this currency, giving access to related conversions.
		/// </summary>
		UbiCurrenciesManager CurrenciesManager{get;}

	}
}
