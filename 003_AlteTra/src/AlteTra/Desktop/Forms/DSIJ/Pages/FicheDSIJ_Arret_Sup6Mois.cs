/*
 * Displays a work stoppage's details and rights-study figures, bound to the employee context of
 * the current salary attestation. LoadDataSources binds the main source to that context and chains
 * the stoppage link to its ArretDeTravail member, which feeds the stoppage-type combo and
 * last-worked-day date.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Winforms;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
	internal partial class FicheDSIJ_Arret_Sup6Mois : DSIJFicheControl
	{
		#region Eléments de base d'un UserControl
		#region Constructor standard sans paramètre

		///<summary>
		///Construit un UserControl contenant une fiche.
		///</summary>
		public FicheDSIJ_Arret_Sup6Mois()
		{
			InitializeComponent();
			this._cbTypeArret.AfterLoad += new System.EventHandler(this._cbTypeArret_AfterLoad);
		}
		#endregion
		#endregion Eléments de base d'un user control

		public override string Titre
		{
			get
			{
				return "Arrêt";
			}
		}

		public override void LoadDataSources()
		{
			this.BindingSource.DataSource = DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie;
			// Must run after the main source is set, since the link takes its data from that
			// source's current object.
			this._linkArret.SetDataMember(this.BindingSource, "ArretDeTravail");
		}

		private void _cbTypeArret_AfterLoad(object sender, System.EventArgs e)
		{
			// Disabled once its values are loaded, so the stoppage type is shown but cannot be
			// changed here.
			this._cbTypeArret.Enabled = false;
		}

		private void _btDetailSalaires_Click(object sender, System.EventArgs e)
		{
			// Passes a fixed 1900-to-2100 range rather than dates taken from the stoppage.
			DSIJDetailSalaires jSPFrmDetailSalaires = new DSIJDetailSalaires(this.DSIJPaieManager.AttestationDeSalaireManager.Salarie, new UbiDate(1900, 1, 1), new UbiDate(2100, 1, 1), this.PaieParentForm);
			jSPFrmDetailSalaires.ShowDialog();
		}

	}
}
