using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Declarations.Pages;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Main;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
	/// <summary>
	/// Page de suivi des rapports CICE
	/// </summary>
	internal class CICESuiviDeclarations : Ancetre_SuiviDeclarations
	{
		#region Methodes surchargees Declarations.AncetreSuiviDeclarations
		protected override void SetGrilleFactory(PaieGrille grille)
		{
			// Registers the CICE entity so that the grid's proxies can resolve rows of this model.
			grille.FactoriesRegisteredForProxies.Add(PaieModel.Instance.DeclarationCICEModel.CICEModel);
		}
		#endregion

		#region Constructeurs
		public CICESuiviDeclarations() : this(null)
		{
		}

		public CICESuiviDeclarations(PaieForm owner)
			: base(owner)
		{
			// Liste de déclarations
			ListeDeclarations.DataSourceType = typeof(ICICE);
			// A report is opened from the list (CICERapport), it is neither modified in place nor
			// sent.
			BtModifierMenu.Visible = false;
			BtEnvoyer.Visible = false;
			Text = @"Suivi des rapports CICE";
		}
		#endregion

		#region Methodes surcharges

		protected override bool AffichagePeriode
		{
			get { return false; }
		}

		protected override object GetDataSource(DeclarationsHelper.FiltreEnum filtre)
		{
			return CurrentPaieMainManager.DeclarationCICEManager.GetAllCICEs();
		}

		protected override object GetDeclaration(Guid idDeclaration)
		{
			return CurrentPaieMainManager.DeclarationCICEManager.GetCICEByPK(idDeclaration);
		}

		protected override void CreerDeclaration()
		{
			Guid? idDeclarationAActualiser = null;
			try
			{
				DesactiveRefresh();
				idDeclarationAActualiser = CICECreation.AfficheModale(-1, this);
			}
			finally
			{
				ActiveRefresh(true, idDeclarationAActualiser);
			}
		}

		#endregion

		#region Méthodes abstraites d'implémentation des grilles
		protected override void ColonnesAffichees(PaieGrille grille)
		{
			grille.ColumnAdd("Titre", "Titre", 250, true);
			grille.ColumnAdd("Exercice", "Exercice", 80, true);
			grille.ColumnAdd("LibelleDernierMoisRealise", "Dernier mois réalisé", 150, true);
			grille.ColumnAdd("LibelleMoisReferenceProjection", "Mois de référence de la projection", 200, true);
			// Not shown: the base page puts the reports never opened in bold through it.
			grille.ColumnAdd("Initialisee", "Initialisé", null, false);
		}

		protected override List<DefinitionGroupe> GetListeGroupes(PaieGrille grille)
		{
			GridEXGroup groupeExercice = new GridEXGroup(grille.RootTable.Columns["Exercice"], Janus.Windows.GridEX.SortOrder.Descending);
			groupeExercice.GroupPrefix = @"";
			groupeExercice.HeaderCaption = @"Exercice";
			return new List<DefinitionGroupe>
			{
				new DefinitionGroupe(@"Tous les rapports CICE", groupeExercice)
			};
		}
		#endregion
	}
}
