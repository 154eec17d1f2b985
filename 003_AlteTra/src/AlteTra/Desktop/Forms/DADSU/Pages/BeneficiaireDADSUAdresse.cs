/*
 * Address page for a beneficiary: designer bindings tie each field to an address object, and Init
 * swaps in the given beneficiary's address and loads the country combo.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools;

using AlteTra.Desktop.Forms;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal partial class BeneficiaireDADSUAdresse : PaieUserControl
	{
		BeneficiaireDADSUBindingObject _tiers;

		public BeneficiaireDADSUAdresse()
		{
			InitializeComponent();
		}

		internal void Init(BeneficiaireDADSUBindingObject tiers)
		{
			_tiers = tiers;

			// Replaces the design-time type with the live address instance, so Init must run
			// before the fields show real data.
			BindingSource.DataSource = tiers.Adresse;

			_CBListePays.Classe = PaieCBListe.ClasseType.Pays;
			_CBListePays.Load();
			
		}
	}
}
