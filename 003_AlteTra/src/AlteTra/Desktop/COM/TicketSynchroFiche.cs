/*
 * A modal OK/Cancel dialog and the static routine that uses it to connect a payroll folder to its
 * social-declarations folder. TicketSynchronisation wraps _doTicketSynchro, which opens the folder
 * database through AppelsCOMHelper and handles two cases. If no manager comes back, the folder is
 * created through _creationDossier, either silently or after the dialog's answer. Otherwise the
 * stored synchronisation record gets the new date through _setDateSynchronisation. The caller's
 * paieMainManager is replaced along the way, and GuidErreur marks every failure or refusal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sage.Edi.Declarations.Data;
using AlteTra.CalculsDADSU;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Properties;
using AlteTra.HelperSystem.Model;
using AlteTra.LienDirect;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
using AlteTra.Orchestra.Velnefen;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Desktop.COM
{
	/// <summary>
	/// The constructor sets the message and radio choices from TypeSynchroEnum, and ReponseSynchro
	/// reads the user's pick once the dialog has closed.
	/// </summary>
	internal class TicketSynchroFiche : PaieFicheModale
	{
		/// <summary>
		/// Situations the dialog can present; each one sets its own message and set of choices.
		/// </summary>
		public enum TypeSynchroEnum
		{
			Initialisation, DossierNonTrouve, PaiePlusRecente, DeclaratifPlusRecent,
		};

		/// <summary>
		/// Answer read by the caller: create the folder, continue despite the desynchronisation, or
		/// go back to payroll.
		/// </summary>
		public enum ReponseSynchroEnum
		{
			Synchro_Creation, Synchro_Forcer, Synchro_RetourPaie
		};

		/// <summary>
		/// Id passed when no folder exists yet; _doTicketSynchro treats it as a first launch, and
		/// _setDateSynchronisation never stores it but generates a new Guid instead.
		/// </summary>
		public static Guid GuidInitialisation = Guid.Empty;
		/// <summary>
		/// Like GuidInitialisation, this id is replaced by a new Guid when a synchronisation record
		/// is created.
		/// </summary>
		public static Guid GuidReferencement = new Guid("11111111-1111-1111-1111-111111111111");
		/// <summary>
		/// Returned by the synchronisation methods on any failure or refusal.
		/// </summary>
		public static Guid GuidErreur = Guid.Empty;

		/// <summary>
		/// Fixed at construction; drives both the displayed text and the mapping in ReponseSynchro.
		/// </summary>
		private readonly TypeSynchroEnum _typeSynchro;

		private IContainer components;
		private PaiePanelNew _pnContenu;
		private PaieLabelNew _lbMessage;
		private PaieRadioButton _rbChoix2;
		private PaieRadioButton _rbChoix1;

		/// <summary>
		/// Parameterless form for the designer; chains to Initialisation with no owner.
		/// </summary>
		private TicketSynchroFiche() : this(null, TypeSynchroEnum.Initialisation)
		{
		}

		/// <summary>
		/// Any result other than OK, such as Cancel or closing the window, yields
		/// Synchro_RetourPaie. Example: DossierNonTrouve, OK with choice 1 checked gives
		/// Synchro_Creation, while choice 2 gives Synchro_RetourPaie.
		/// </summary>
		public ReponseSynchroEnum ReponseSynchro
		{
			get
			{
				if (DialogResult == DialogResult.OK)
				{
					switch (_typeSynchro)
					{
						// Initialisation hides both radio buttons, so OK alone means creation.
						case TypeSynchroEnum.Initialisation:
							return ReponseSynchroEnum.Synchro_Creation;
						case TypeSynchroEnum.DossierNonTrouve:
							if (_rbChoix1.Checked)
								return ReponseSynchroEnum.Synchro_Creation;
							return ReponseSynchroEnum.Synchro_RetourPaie;
						case TypeSynchroEnum.DeclaratifPlusRecent:
						case TypeSynchroEnum.PaiePlusRecente:
							if (_rbChoix1.Checked)
								return ReponseSynchroEnum.Synchro_Forcer;
							return ReponseSynchroEnum.Synchro_RetourPaie;
					}
				}
				return ReponseSynchroEnum.Synchro_RetourPaie;
			}
		}

		/// <summary>
		/// InitializeComponent must run first because the switch below writes to the controls it
		/// creates.
		/// </summary>
		public TicketSynchroFiche(PaieForm owner, TypeSynchroEnum typeSynchro) : base(TypeFiche.OKAnnuler, owner)
		{
			InitializeComponent();

			_typeSynchro = typeSynchro;
			// Replaces the designer title set in InitializeComponent.
			Text = "Synchronisation";
			Titre = "";
			switch (_typeSynchro)
			{
				case TypeSynchroEnum.Initialisation:
					_lbMessage.Text = "Le dossier des déclarations sociales n'existe pas encore. Voulez-vous le créer ?";
					_rbChoix1.Visible = false;
					_rbChoix2.Visible = false;
					break;

				case TypeSynchroEnum.DossierNonTrouve:

					_lbMessage.Text = "Impossible de trouver le dossier des déclarations sociales correspondant à votre dossier de paie. Voulez-vous :";
					_rbChoix1.Visible = true;
					_rbChoix1.Text = "Créer un nouveau dossier";
					_rbChoix2.Visible = true;
					_rbChoix2.Text = "Retourner en paie";
					// Preselects the return to payroll, so pressing OK without changing anything
					// neither creates nor forces.
					_rbChoix2.Checked = true;
					break;

				case TypeSynchroEnum.PaiePlusRecente:
				case TypeSynchroEnum.DeclaratifPlusRecent:
					// Both cases share this message; only the comparison differs, with
					// DeclaratifPlusRecent saying newer and PaiePlusRecente saying older.
					_lbMessage.Text = "Le dossier des déclarations sociales n'est pas synchrone avec le dossier de paie. Les données liées aux déclarations sont " +
									   (typeSynchro == TypeSynchroEnum.DeclaratifPlusRecent ? "plus récentes" : "plus anciennes") + " que les données de paie. Voulez-vous :";
					_rbChoix1.Visible = true;
					_rbChoix1.Text = "Continuer malgré la désynchronisation";
					_rbChoix2.Visible = true;
					_rbChoix2.Text = "Retourner en paie";
					_rbChoix2.Checked = true;
					break;
			}
		}

		/// <summary>
		/// Stamps the last synchronisation date inside a transaction on the given manager, creating
		/// the record when infosSynchro is null. Returns the stored IdDossierPaie, or GuidErreur
		/// when the commit reports an Error-severity error; lower severities do not count.
		/// </summary>
		private static Guid _setDateSynchronisation(IPaieMainManager paieMainManager, IInfosSynchronisation infosSynchro, Guid idDossier, DateTime? dateAppel)
		{
			using (UbiTransactionScope tr = new UbiTransactionScope(paieMainManager))
			{
				if (infosSynchro == null)
				{
					infosSynchro = paieMainManager.LienPaieExterneManager.CreateInfosSynchronisation();
					// Example: idDossier equal to GuidReferencement stores a freshly generated
					// Guid; any other id is kept as is.
					infosSynchro.IdDossierPaie = (idDossier == GuidInitialisation || idDossier == GuidReferencement) ? Guid.NewGuid() : idDossier;
				}
				infosSynchro.DateDerniereSynchro = UbiTimestamp.FromNullableDateTime(dateAppel, true);
				UbiErrorContainer errors = new UbiErrorContainer();
				tr.Commit(errors, true);
				if (errors.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
					return infosSynchro.IdDossierPaie;
				else
					return GuidErreur;
			}
		}

		/// <summary>
		/// Runs the server-side folder creation without a progress display. When a company id comes
		/// back, it opens that company's base and stamps the date there; a null id gives
		/// GuidErreur.
		/// </summary>
		private static Guid _doCreationDossier(string titre, PaieForm owner, Guid idDossier, string nomDossier, string cheminDossier, DateTime? dateAppel)
		{
			UbiErrorContainer errors;
			Guid? idsoc;
			ResultatAsync.CreationDossier_GetResultat(PaieAppelsAsynchronesHelper.Orchestra.CreationDossier_Serveur_SansProgression(titre, owner, nomDossier, cheminDossier), out errors, out idsoc);
			if (idsoc != null)
				return _setDateSynchronisation(PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetBaseSociete(idsoc.Value).PaieMainManager, null, idDossier, dateAppel);
			else
				return GuidErreur;
		}

		/// <summary>
		/// Creates the folder, then overwrites the caller's paieMainManager with a manager opened
		/// for the returned id. The title shown depends on IsDsOnline.
		/// </summary>
		private static Guid _creationDossier(PaieForm owner, Guid idDossier, string nomDossierDemande, string cheminDossierReel, DateTime? dateAppel, ref IPaieMainManager paieMainManager)
		{
			Guid nouvelId = _doCreationDossier(HelperSystemConfig.IsDsOnline ? "Préparation du dossier." : "Création du dossier."
				, owner, idDossier, nomDossierDemande, cheminDossierReel, dateAppel);
			string nomBase = InitialisationDossier.GetNomBase(nomDossierDemande);
			bool erreurAdmin;
			StatutConnexion statutConnexion;
			// erreurAdmin and statutConnexion are not used after this call.
			paieMainManager = AppelsCOMHelper.GetPaieMainManager(nouvelId, nomBase, cheminDossierReel, false, out erreurAdmin, out statutConnexion);
			return nouvelId;
		}

		/// <summary>
		/// The server name is derived from cheminDossierDemande. A base connection error returns
		/// GuidErreur at once. A null manager leads to creation or the dialog; otherwise the
		/// existing record is updated.
		/// </summary>
		private static Guid _doTicketSynchro(PaieForm owner, Guid idSynchro, string nomDossierDemande, string cheminDossierDemande,
								  DateTime? dateDerniereSyncro, DateTime? dateAppel, ref IPaieMainManager paieMainManager, out bool changerId)
		{
			bool isDsOnline = HelperSystemConfig.IsDsOnline;
			string nomBase = InitialisationDossier.GetNomBase(nomDossierDemande);
			string nomServeurDossier = PaieDesktopManager.GetNomServeurDossier(cheminDossierDemande);
			PaieDesktopManager.PaieLogConnexion("Vrai ticket synchro " + nomServeurDossier + @"\" + nomBase);
			StatutConnexion statutConnexion;
			paieMainManager = AppelsCOMHelper.GetPaieMainManager(idSynchro, nomBase, nomServeurDossier, true, out changerId, out statutConnexion);

			if (statutConnexion == StatutConnexion.ErrorConnexionBase)
				return GuidErreur;

			PaieDesktopManager.PaieLogConnexion(string.Format("Vrai ticket synchro manager null {0}", paieMainManager == null));

			if (idSynchro == GuidInitialisation)
				dateDerniereSyncro = dateAppel;

			// The folder database was not found, so the caller is told to change its id whatever
			// GetPaieMainManager reported.
			if (paieMainManager == null)
			{
				changerId = true;

				PaieDesktopManager.PaieLogConnexion("Vrai ticket synchro 1");
				// For the Agirh brand or PE options, a first launch creates the folder without
				// asking. Other ids still fall through to the dialog.
				if (PaieSettings.Marque == TypeMarque.Agirh
					|| PaieSettings.EstMarqueOptions_PE)
				{
					// Pas de message au lancement
					if (idSynchro == GuidInitialisation) // init AGIRH
						return _creationDossier(owner, idSynchro, nomDossierDemande, nomServeurDossier, dateAppel, ref paieMainManager);
				}
				PaieDesktopManager.PaieLogConnexion("Vrai ticket synchro 2");
				TicketSynchroFiche f = null;
				if (idSynchro == GuidInitialisation)
					f = new TicketSynchroFiche(owner, TypeSynchroEnum.Initialisation);
				else
					f = new TicketSynchroFiche(owner, TypeSynchroEnum.DossierNonTrouve);

				// In DS online mode the short-circuit skips ShowDialog entirely and creation
				// proceeds directly.
				if (isDsOnline || f.ShowDialog() == DialogResult.OK)
				{
					if (isDsOnline || f.ReponseSynchro == ReponseSynchroEnum.Synchro_Creation)
						return _creationDossier(owner, idSynchro, nomDossierDemande, nomServeurDossier, dateAppel, ref paieMainManager);
					else
					{
						PaieDesktopManager.PaieLogConnexion("Vrai ticket synchro 3");
						return GuidErreur;
					}
				}
				else
				{
					PaieDesktopManager.PaieLogConnexion("Vrai ticket synchro 4");
					return GuidErreur;
				}
			}

			PaieDesktopManager.PaieLogConnexion("Vrai ticket synchro 5");
			DateTime? dateSyncheDossier = null;

			// The folder exists; its record may still be null, in which case
			// _setDateSynchronisation creates one.
			IInfosSynchronisation infosSynchro = paieMainManager.LienPaieExterneManager.InfosSynchronisation;
			PaieDesktopManager.PaieLogConnexion("Vrai ticket synchro 6");
			if (infosSynchro != null)
			{
				if (infosSynchro.DateDerniereSynchro != null)
					dateSyncheDossier = infosSynchro.DateDerniereSynchro.ToDateTime(true);
				PaieDesktopManager.PaieLogConnexion(string.Format("Vrai ticket synchro 7, stockee = {0}", dateSyncheDossier));
			}

			PaieDesktopManager.PaieLogConnexion("Vrai ticket synchro 8");
			return _setDateSynchronisation(paieMainManager, infosSynchro, idSynchro, dateAppel);
		}

		/// <summary>
		/// Any exception from the synchronisation, such as an unreachable folder, is logged and
		/// shown in a message box. The method then returns GuidErreur with changerId false.
		/// </summary>
		public static Guid TicketSynchronisation(PaieForm owner, Guid idSynchro, string nomDossier, string cheminDossier,
			DateTime? dateDerniereSynchro, DateTime? dateAppel, ref IPaieMainManager paieMainManager, out bool changerId)
		{
			try
			{
				return _doTicketSynchro(owner, idSynchro, nomDossier, cheminDossier, dateDerniereSynchro,
					dateAppel, ref paieMainManager, out changerId);
			}
			catch (Exception e) // On peut avoir une exception levée si le dossier n'est pas accessible en vérifiant s'il existe
			{
				PaieDesktopManager.PaieLogConnexion("TicketSynchronisation, e=" + e.Message);
				UbiLog.Exception(new UbiException(e, "TicketSynchronisation"));
				string msg = null;
				// Joins up to three levels of exception messages. For "relay can't connect", the
				// outer text is dropped and only the two inner messages are shown.
				if (e.InnerException != null)
				{
					if (e.Message == "relay can't connect" && e.InnerException.InnerException != null)
						msg = e.InnerException.Message + "\r\n" + e.InnerException.InnerException.Message;
					else if (e.InnerException.InnerException != null)
						msg = e.Message + " :\r\n" + e.InnerException.Message + "\r\n" + e.InnerException.InnerException.Message;
					else
						msg = e.Message + " :\r\n" + e.InnerException.Message;
				}
				else
					msg = e.Message;
				MessageBox.Show(msg, "Erreur en vérification de dossier");
				// The out parameter must be assigned on this path because the exception may come
				// before _doTicketSynchro sets it.
				changerId = false;
				return GuidErreur;
			}
		}

		/// <summary>
		/// Releases the designer components container before the base form's own disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three controls dock to the top of _pnContenu; their locations put the message first,
		/// then choice 1, then choice 2.
		/// </summary>
		private void InitializeComponent()
		{
			_pnContenu = new PaiePanelNew();
			_rbChoix2 = new PaieRadioButton();
			_rbChoix1 = new PaieRadioButton();
			_lbMessage = new PaieLabelNew();
			PnFicheContainer.SuspendLayout();
			((ISupportInitialize)BindingSource).BeginInit();
			PnContenu.SuspendLayout();
			PnActions.SuspendLayout();
			_pnContenu.SuspendLayout();
			SuspendLayout();
			// 
			// PnFicheContainer
			// 
			PnFicheContainer.Controls.Add(_pnContenu);
			PnFicheContainer.Size = new Size(341, 177);
			// 
			// BtOK
			// 
			BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			PnContenu.Size = new Size(361, 177);
			// 
			// PnActions
			// 
			PnActions.Location = new Point(0, 177);
			PnActions.Size = new Size(361, 50);
			// 
			// _pnContenu
			// 
			_pnContenu.Controls.Add(_rbChoix2);
			_pnContenu.Controls.Add(_rbChoix1);
			_pnContenu.Controls.Add(_lbMessage);
			_pnContenu.Location = new Point(17, 6);
			_pnContenu.Name = "_pnContenu";
			_pnContenu.Size = new Size(316, 167);
			_pnContenu.TabIndex = 0;
			// 
			// _rbChoix2
			// 
			_rbChoix2.AutoSize = true;
			_rbChoix2.Dock = DockStyle.Top;
			_rbChoix2.Font = new Font("Tahoma", 9F);
			_rbChoix2.ForeColor = Color.FromArgb(77, 77, 77);
			_rbChoix2.Location = new Point(0, 89);
			_rbChoix2.Name = "_rbChoix2";
			_rbChoix2.Padding = new Padding(30, 5, 0, 0);
			_rbChoix2.Size = new Size(316, 23);
			_rbChoix2.TabIndex = 6;
			_rbChoix2.Text = "Choix 2";
			_rbChoix2.UseVisualStyleBackColor = true;
			// 
			// _rbChoix1
			// 
			_rbChoix1.AutoSize = true;
			_rbChoix1.Dock = DockStyle.Top;
			_rbChoix1.Font = new Font("Tahoma", 9F);
			_rbChoix1.ForeColor = Color.FromArgb(77, 77, 77);
			_rbChoix1.Location = new Point(0, 66);
			_rbChoix1.Name = "_rbChoix1";
			_rbChoix1.Padding = new Padding(30, 5, 0, 0);
			_rbChoix1.Size = new Size(316, 23);
			_rbChoix1.TabIndex = 5;
			_rbChoix1.Text = "Choix 1";
			_rbChoix1.UseVisualStyleBackColor = true;
			// 
			// _lbMessage
			// 
			_lbMessage.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbMessage.Dock = DockStyle.Top;
			_lbMessage.Font = new Font("Tahoma", 9F);
			_lbMessage.ForeColor = Color.FromArgb(77, 77, 77);
			_lbMessage.Location = new Point(0, 0);
			_lbMessage.Name = "_lbMessage";
			_lbMessage.Size = new Size(316, 66);
			_lbMessage.TabIndex = 8;
			_lbMessage.Text = "Message";
			_lbMessage.TextAlign = ContentAlignment.BottomLeft;
			// 
			// TicketSynchroFiche
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(361, 287);
			Name = "TicketSynchroFiche";
			Text = "TycketSynchro";
			PnFicheContainer.ResumeLayout(false);
			((ISupportInitialize)BindingSource).EndInit();
			PnContenu.ResumeLayout(false);
			PnActions.ResumeLayout(false);
			_pnContenu.ResumeLayout(false);
			_pnContenu.PerformLayout();
			ResumeLayout(false);
		}
	}
}
