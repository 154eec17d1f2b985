/*
 * Drives the sending page of a DSIJ declaration, with every action going through the shared
 * DSIJPaieManager. LoadDataSources wraps the stored declaration in a binding object, binds the
 * attachment grid to its DSIJPiecesJointes member and fills the emitter, employer and stoppage
 * summaries. The attachment buttons and the grid's delete column add or remove files through the
 * manager and then refresh the bindings. The check, paper attestation and send actions all depend
 * on the attestation's form type and on the errors the manager reports. The two test buttons write
 * the generated XML to disk, and the TEDI one also builds a zip and an HTML rendering.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;

using AlteTra.Velnefen;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DSIJ.Editions;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.LienDirect;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.DeclarationDSIJ.Calculs.Tools;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDSIJ;

using Valdera.Kernel.Core;
using Valdera.Kernel.IO;

using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
	/// <summary>
	/// Page de la fiche DSIJ gérant : 
	/// - l'envoi de la déclaration
	/// </summary>
	internal partial class FicheDSIJ_Envoi : DSIJFicheControl
	{

		#region TITRE
		public override string Titre
		{
			get { return "Envoi"; }
		}
		#endregion

		#region FicheDSIJ_Envoi (constructeur de formulaire)
		/// <summary>
		/// Constructeur du controleur de formulaire FicheDSIJ_Envoi
		/// </summary>
		public FicheDSIJ_Envoi()
		{
			// InitializeComponent has to run first, because every line below configures controls
			// it creates.
			InitializeComponent();

			#region initialisation des composantes

			_btControl.Image = CstImages.ImgPuce;
			_btControl.ImageSize = CstImages.ImgPuce.Size;

			// PJ
			_btAttestationPapier.Image = CstImages.ImgPuce;
			_btAttestationPapier.ImageSize = CstImages.ImgPuce.Size;
			_grillePiecesJointes.CustomStyle = PaieGrille.PaieStyle.ReadOnlyList;
			_grillePiecesJointes.EmptyGridInfo = "Aucune pièce jointe.";
			// Cacher le titre des colonnes dans la grille des pièces jointes
			_grillePiecesJointes.ColumnHeaders = InheritableBoolean.False;

			// Ajout de la colonne de suppression
			_grillePiecesJointes.AvantSupprimerLignes = e => DeletingRecordDelegate(_grillePiecesJointes, e);
			// Rows in the delete column go through the AvantSupprimerLignes hook set just above,
			// so the attachment is also removed from the manager.
			_grillePiecesJointes.AddDeleteColumn(true);
	
			// coordonnées
			_coordonneesEmetteur.TypeCoordonnees = "Emetteur";
			// After coordinates are submitted, the attestation's emitter is read again and the whole
			// summary is recalculated, not just that block.
			_coordonneesEmetteur.AfterSubmit = new FicheCoordonnees_Visu.AfterSubmitDelegate(_apresModificationCoordonnees);
			_coordonneesEmetteur.CustomStyle = FicheCoordonnees_Visu.PaieStyle.Transparent;
			_coordonneesEmployeur.TypeCoordonnees = "Employeur";
			// The employer card uses the same callback as the emitter card, so editing either card
			// reloads the emitter.
			_coordonneesEmployeur.AfterSubmit = new FicheCoordonnees_Visu.AfterSubmitDelegate(_apresModificationCoordonnees);
			_coordonneesEmployeur.CustomStyle = FicheCoordonnees_Visu.PaieStyle.Transparent;

			// Lorsque la coordonnées est affichée, il faut mettre à jour les infos dessus
			AfterDesignPage = _afficheCoordonnees;

			#endregion
		}

		#endregion

		#region _apresModificationCoordonnees
		/// <summary>
		/// Reloads the emitter through the attestation manager and then redraws every summary from
		/// that fresh state.
		/// </summary>
		private void _apresModificationCoordonnees()
		{
			// The emitter may be the employer's establishment: either card can change its contact.
			DSIJPaieManager.AttestationDeSalaireManager.ChargerEmetteur();
			_afficheCoordonnees();
		}
		#endregion

		#region _afficheCoordonnees
		/// <summary>
		/// While the declaration is EnCours, the cards show live data from the attestation manager;
		/// once it has any other status, they show the DSIJEmetteur and DSIJEmployeur snapshots
		/// stored on the declaration.
		/// </summary>
		private void _afficheCoordonnees()
		{
			// La page a besoin du manager pour s'afficher
			if (DSIJPaieManager == null)
				return;

			// Les infos affichées sur cette page nécessite le manager car elles sont calculées.
			// -> Résumé au niveau "Emetteur" et au niveau "Employeur"
			IPaieTransactable emetteur;
			IPaieTransactable employeur;
			if (DSIJPaieManager.DSIJStockee.Statut == StatutDSIJ.EnCours)
			{
				emetteur = DSIJPaieManager.AttestationDeSalaireManager.Emetteur;
				// The emitter is shown with the Etablissement layout only when it is an
				// establishment; any other transactable is shown as a third party.
				if (emetteur is IEtablissement)
					FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, emetteur);
				else
					FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Tiers, emetteur);

				employeur = DSIJPaieManager.AttestationDeSalaireManager.Employeur;
				// The employer card always uses the Etablissement layout, whatever the emitter is.
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmployeur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, employeur);
			}
			else
			{
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.DSIJEmetteur, DSIJPaieManager.DSIJStockee.DSIJEmetteur);
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmployeur, IFicheCoordonnees_Helper.AffichageEnum.DSIJEmployeur, DSIJPaieManager.DSIJStockee.DSIJEmployeur);
			}

			// -> Résumé de la section 0 = arrêt et cause
			StringBuilder sbArretSalarie = new StringBuilder();
			// Builds two lines, the employee's first and family name and then the label of the
			// stoppage type, which replace the designer's placeholder text in the left label.
			sbArretSalarie.AppendLine(DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Pphysique.Nom.Prenom + " " + DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Pphysique.Nom.Famille);
			sbArretSalarie.AppendLine(PaieUbiquisHelper.GetLabelFromEnum(DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.UI_TypeArret));
			_lbArretResumeGauche.Text = sbArretSalarie.ToString();

			StringBuilder sbArretMaladie = new StringBuilder();
			_lbArretResumeDroit.Text = sbArretMaladie.ToString();
		}
		#endregion

		#region LoadDataSources
		/// <summary>
		/// The attachment link binds to the DSIJPiecesJointes member of BindingSource, so it is set
		/// only after BindingSource has received its data object.
		/// </summary>
		public override void LoadDataSources()
		{
			DSIJBindingObject obj = new DSIJBindingObject();
			obj.SetBusinessObject(DSIJPaieManager.DSIJStockee);
			base.BindingSource.DataSource = obj;

			_linkPieceJointe.SetDataMember(BindingSource, "DSIJPiecesJointes");

			_afficheCoordonnees();

		}
		#endregion

		#region _btAjouterPJ_Click
		private void _btAjouterPJ_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog yields an empty name, and then nothing is added.
			string fileName = FileDialogHelper.GetOpenFileNameMultipleExtensions(PaieParentForm, "Pièces jointes", DSIJDirectHelper.GetExtensions(), null);
			if (!string.IsNullOrEmpty(fileName))
			{
				// Editing starts before the manager changes the declaration; afterwards the
				// bindings are reset so the grid picks up the new entry.
				BindingSource.Edit();
				// Only the bare file name is kept with the attachment, together with the whole
				// file content read into memory.
				DSIJPaieManager.AjouterPJ(Path.GetFileName(fileName), File.ReadAllBytes(fileName));
				BindingSource.ResetBindings(false);
			}
		}
		#endregion

		#region _grillePiecesJointes_LinkClicked
		private void _grillePiecesJointes_LinkClicked(object sender, ColumnActionEventArgs e)
		{
			// Only data records open a file; group or header rows are ignored.
			if (_grillePiecesJointes.CurrentRow != null && _grillePiecesJointes.CurrentRow.RowType == RowType.Record)
			{
				DSIJPieceJointeBindingObject dsijPieceJointe = (DSIJPieceJointeBindingObject)_grillePiecesJointes.CurrentRow.DataRow;
				if (dsijPieceJointe != null && dsijPieceJointe.Fichier != null)
					EditionHelper.Afficher(dsijPieceJointe.Fichier, dsijPieceJointe.NomFichier);
			}
		}
		#endregion

		#region DeletingRecordDelegate
		/// <summary>
		/// Uses the grid's current row rather than the event arguments, so the row to delete must
		/// be the current one when the hook fires.
		/// </summary>
		internal void DeletingRecordDelegate(object sender, PaieRowActionCancelEventArgs e)
		{
			if (_grillePiecesJointes.CurrentRow != null && _grillePiecesJointes.CurrentRow.RowType == RowType.Record)
			{
				DSIJPieceJointeBindingObject dsijPieceJointe = (DSIJPieceJointeBindingObject)_grillePiecesJointes.CurrentRow.DataRow;
				DSIJPaieManager.SupprimePJ(dsijPieceJointe.DSIJPieceJointeInstance);
			}
		}
		#endregion

		#region _btControl_Click
		private void _btControl_Click(object sender, System.EventArgs e)
		{
			UbiErrorContainer errors = new UbiErrorContainer();

			// VerifierFlux fills the error container; when it fails, the errors and warnings are
			// shown and the success message is skipped.
			if (!DSIJPaieManager.VerifierFlux(errors))
			{
				PaieErreursPage.ShowErrorsAndWarnings("Contrôle de la déclaration", errors, PaieParentForm);
				return;
			}

			MessageBox.Show("Pas d'erreurs");
		}
		#endregion

		#region _btAttestationPapier_Click
		private void _btAttestationPapier_Click(object sender, System.EventArgs e)
		{
			// On affiche les attestations selon le type de formulaire
			switch (DSIJPaieManager.AttestationDeSalaireManager.TypeFormulaire)
			{
				// - MALADIE
				case TypeFormulaireDSIJ.Maladie: 
					new EditionDSIJ(PaieParentForm, DSIJPaieManager, EditionDSIJ.TypeAttestationDSIJ.AttestionSalaireS3201).ShowDialog();
					break;
				// - ACCIDENT DU TRAVAIL
				case TypeFormulaireDSIJ.AT:
					new EditionDSIJ(PaieParentForm, DSIJPaieManager, EditionDSIJ.TypeAttestationDSIJ.AttestionSalaireS6202).ShowDialog();
					break;
				// - MATERNITE
				case TypeFormulaireDSIJ.InterruptionSup6Mois:
					new EditionDSIJ(PaieParentForm, DSIJPaieManager, EditionDSIJ.TypeAttestationDSIJ.AttestionSalaireS3202).ShowDialog();
					break;
			}
		}

		#endregion

		#region _btEditionFlux_Click
		private void _btEditionFlux_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region _envoyerDirect
		/// <summary>
		/// The generator receives !test, so a normal send passes true. A true result from
		/// ShowErrorsAndWarnings stops the process before anything is handed to LienDirect with the
		/// attachments and the declaration period.
		/// </summary>
		private void _envoyerDirect(bool test)
		{
			// On obtient le doc
			UbiErrorContainer errors = new UbiErrorContainer();
            DSIJPaieManager manager = DSIJPaieManager;

            string xmlTexte = CurrentPaieMainManager.DeclarationDSIJManager.EnvoyerDSIJ(ref manager, !test, ref errors);
			if (PaieErreursPage.ShowErrorsAndWarnings("Génération de la déclaration", errors, PaieParentForm))
				return;

			// On l'envoie grâce à LienDirect
            PaieDirectHelper.EnvoiDSIJDirect(PaieParentForm, xmlTexte, DSIJPaieManager.PiecesJointes, DSIJPaieManager.DSIJStockee.DateDebut, DSIJPaieManager.DSIJStockee.DateFin, test);
		}
		#endregion

		#region uiContextMenuEnvoi_CommandClick
		/// <summary>
		/// The keys match the UICommand keys declared in the designer; _btEnvoi is tied to
		/// EnvoiNormal, and the drop-down offers both modes.
		/// </summary>
		private void uiContextMenuEnvoi_CommandClick(object sender, CommandEventArgs e)
		{
			if (e.Command.Key == "EnvoiNormal")
				_envoyerDirect(false);
			
			if (e.Command.Key == "EnvoiTest")
				_envoyerDirect(true);
		}
		#endregion

		#region _btEnvoyerTEDI_Test_Click
		/// <summary>
		/// Fonction de test de development permettant
		/// de recuperer le fichier zip pour son envoi par TEDI
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _btEnvoyerTEDI_Test_Click(object sender, System.EventArgs e)
		{
			// The working folder sits next to the chosen zip and takes its name without the
			// extension; for example C:\out\envoi.zip uses the folder C:\out\envoi, and that
			// folder's content is what gets zipped.
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Fichier zip (*.zip)|*.zip";
			dialog.RestoreDirectory = true;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				string repertoireSansExtension = Path.GetFileNameWithoutExtension(dialog.FileName);
				string repertoireParent = Path.GetDirectoryName(dialog.FileName);
				string repertoire = repertoireParent + @"\" + repertoireSansExtension;
				if (!Directory.Exists(repertoire))
					Directory.CreateDirectory(repertoire);
				// An old result.html is removed before zipping, so it does not end up in the
				// archive; the new one is written into the folder only after the zip exists.
				File.Delete(repertoire + @"\result.html");

				// A return on errors inside the using block still disposes the writer, and the
				// process then stops before any zip is made.
				using (DSIJXmlWriter xmlWritter = new DSIJXmlWriter(repertoire + @"\DSI-TESTTEDI.xml"))
				{
					UbiErrorContainer errors = new UbiErrorContainer();
					XmlDocument doc = DSIJPaieManager.EnvoyerXml(false, errors);
					if (PaieErreursPage.ShowErrorsAndWarnings("Envoi de la déclaration", errors, PaieParentForm))
						return;

					doc.WriteTo(xmlWritter);
					xmlWritter.Close();
				}

				//<copie du fichier EDS-TESTTEDI.xml
				string CheminTEDIPath = null;
				// Template EDS files and XSLT sheets are looked up in a TEDI subfolder, under
				// PrivateBinPath when it is set and otherwise under BaseDirectory.
				if (AppDomain.CurrentDomain.SetupInformation.PrivateBinPath != null)
					CheminTEDIPath = AppDomain.CurrentDomain.SetupInformation.PrivateBinPath + @"\TEDI\";
				else
					CheminTEDIPath = AppDomain.CurrentDomain.BaseDirectory + @"\TEDI\";

				string sourceEDSXmlFileName = null;
				switch (DSIJPaieManager.AttestationDeSalaireManager.TypeFormulaire)
				{
					case TypeFormulaireDSIJ.Maladie:
						sourceEDSXmlFileName = "EDS-TESTTEDI-MAL.xml";
						break;
					case TypeFormulaireDSIJ.AT:
						sourceEDSXmlFileName = "EDS-TESTTEDI-AT.xml";
						break;
					case TypeFormulaireDSIJ.InterruptionSup6Mois:
						sourceEDSXmlFileName = "EDS-TESTTEDI-SUP6.xml";
						break;
				}
				// The form-specific template is copied under the fixed name EDS-TESTTEDI.xml,
				// overwriting any earlier copy.
				UbiFile.Copy(CheminTEDIPath + @"\" + sourceEDSXmlFileName, repertoire + @"\EDS-TESTTEDI.xml", true);

				//<creation du fichier zip
				UbiIO.CreateZipFile(repertoire, dialog.FileName);

				//<génération du fichier html
				//<application du fichier xslt correspondant
				string fileName = null;
				// Each form type has its own style sheet for rendering the generated
				// DSI-TESTTEDI.xml as HTML.
				switch (DSIJPaieManager.AttestationDeSalaireManager.TypeFormulaire)
				{
					case TypeFormulaireDSIJ.Maladie:
						fileName = "style_s3201n_v4_4.xslt";
						break;
					case TypeFormulaireDSIJ.AT:
						fileName = "style_s6202h_v4_5.xslt";
						break;
					case TypeFormulaireDSIJ.InterruptionSup6Mois:
						fileName = "style_s3202d_v4_3.xslt";
						break;
				}

				// initialisations des variables
				XPathDocument myXPathDoc = new XPathDocument(repertoire + @"\DSI-TESTTEDI.xml");
				XslCompiledTransform xslt = new XslCompiledTransform();

				xslt.Load(CheminTEDIPath + @"\" + fileName);
				// The HTML is written in ISO-8859-1 encoding, and the writer is closed explicitly
				// once the transform has finished.
				XmlTextWriter xmlWriterResult = new XmlTextWriter(repertoire + @"\result.html", Encoding.GetEncoding("ISO-8859-1"));

				// transformation XML vers HTML
				xslt.Transform(myXPathDoc, null, xmlWriterResult);
				xmlWriterResult.Close();
			}
		}
		#endregion

		#region _btEnvoyerXml_Test_Click
		private void _btEnvoyerXml_Test_Click(object sender, System.EventArgs e)
		{
			// Writes the same generated XML as the TEDI test, but straight to the chosen path,
			// with no zip or HTML.
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Fichier xml (*.xml)|*.xml";
			dialog.RestoreDirectory = true;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				using (DSIJXmlWriter xmlWritter = new DSIJXmlWriter(dialog.FileName))
				{
					UbiErrorContainer errors = new UbiErrorContainer();
					XmlDocument doc = DSIJPaieManager.EnvoyerXml(false, errors);
					if (PaieErreursPage.ShowErrorsAndWarnings("Envoi de la déclaration", errors, PaieParentForm))
						return;

					doc.WriteTo(xmlWritter);
					xmlWritter.Close();

				}
			}
		}
		#endregion
	}
}
