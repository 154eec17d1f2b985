using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDSIJ;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Declarations;

namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
	internal class DSIJDetailSalaires : DetailSalaires
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Parameterless constructor passes nulls for employee, period and owner, so the base form
		/// has no data to show from it.
		/// </summary>
		private DSIJDetailSalaires()
			: this(null, null, null, null)
		{
		}

		public DSIJDetailSalaires(ISalarie salarie, UbiDate debut, UbiDate fin, PaieForm owner)
			: base(salarie, debut, fin, owner, typeof(ElementCalculDonnee))
		{
			InitializeComponent();
		}

		/// <summary>
		/// Data is loaded here rather than in the constructor because the base load must set up the
		/// employee, period and binding source first.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Pay items and variables from every DSIJ calculation go into one list, in calculation
			// order; duplicates across calculations are kept.
			List<ElementCalculDonnee> colleged = new List<ElementCalculDonnee>();

			//Récupère les rubriques et les variables récupérée..
			foreach (ICalculDSIJ calcul in CurrentPaieMainManager.DeclarationDSIJManager.GetAllCalculDSIJs())
			{
				colleged.AddRange(calcul.GetListeElementsCalculesRubriques(SalariePoste, Debut, Fin, null, null));
				colleged.AddRange(calcul.GetListeElementsCalculesVariables(SalariePoste, Debut, Fin, null));
			}

			// Assigned once after collection so the grid binds a single time; an empty list yields
			// an empty grid.
			BindingSource.DataSource = colleged;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par Windows Form Designer

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "DSIJDetailSalaires";
		}


		#endregion
	}
}
