/*
 * Summarizes the outcome of an accounting data import held in a CloudConnectorResults and lets the
 * user choose what to open next. The constructor picks a warning or check-mark picture and a
 * headline from the rejection state. It then appends counter lines for accounts, trading accounts,
 * entries and rejected batches to one multi-line label. Each category header is written once,
 * guarded by a flag, and every count line is tab-indented beneath it. When either button closes
 * the window, the chosen next step is left in CloudConnectorOpenFormAfter; closing any other way
 * leaves None.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Resources;

namespace CalneLia.Kernel.Gui.Forms.Accounting
{
	public class CloudConnectorInjectForm : WWindow
	{
		private Container components = null;

		private Button cmdAccessAccounting;

		private Button cmdAccessSupervisor;

		private Label labelThanksToConsult;

		private Label labelResumeIntegration;

		private PictureBox pictoResultBox;

		private Label labelCounters;

		private Panel panelPictoResultBox;

		/// <summary>
		/// Resource lookup over ResCloudConn, the source of the headline and counter texts except
		/// the rejected-batch line and the designer defaults.
		/// </summary>
		private System.Resources.ResourceManager CloudConnResource { get; }

		private CloudConnectorResults CloudConnectorResults { get; }

		/// <summary>
		/// These two flags record that a category header has already been written, so several count
		/// lines can share a single header.
		/// </summary>
		private bool IsDisplayedTermeComptes { get; set; }

		private bool IsDisplayedTermeJournaux { get; set; }

		/// <summary>
		/// The caller reads this after the window closes to learn which screen to open; it stays
		/// None unless a button closed the form.
		/// </summary>
		public CloudConnectorOpenForm CloudConnectorOpenFormAfter { get; set; }

		public CloudConnectorInjectForm(CloudConnectorResults cloudConnectorResults, string title)
		{
			this.InitializeComponent();
			this.CloudConnResource = new System.Resources.ResourceManager(typeof(ResCloudConn));
			this.CloudConnectorOpenFormAfter = CloudConnectorOpenForm.OpenSupervisor;
			this.CloudConnectorOpenFormAfter = CloudConnectorOpenForm.None;
			this.CloudConnectorResults = cloudConnectorResults;
			this.IsDisplayedTermeComptes = false;
			this.IsDisplayedTermeJournaux = false;
			this.labelCounters.Visible = true;
			this.pictoResultBox.Dock = DockStyle.Fill;
			// The warning layout is used when anything was rejected or nothing was imported: the
			// supervisor button gets focus and the blue highlight. Otherwise the accounting button
			// does.
			if (this.CloudConnectorResults.AreSomeDatasRejected() || this.CloudConnectorResults.NoDatas())
			{
				this.pictoResultBox.Image = CoalaImage.GetResourceFromName("warn");
				// Only the warning branch composes its headline; the success case uses a single
				// resource string.
				this.labelResumeIntegration.Text = this.FormatStringResumeIntegration();
				base.ActiveControl = this.cmdAccessSupervisor;
				this.cmdAccessSupervisor.BackColor = Color.RoyalBlue;
				this.cmdAccessSupervisor.ForeColor = Color.WhiteSmoke;
				this.cmdAccessAccounting.BackColor = Color.WhiteSmoke;
			}
			else
			{
				this.pictoResultBox.Image = CoalaImage.GetResourceFromName("checkmark");
				this.labelResumeIntegration.Text = this.CloudConnResource.GetString("ResumeIntegrationOK");
				base.ActiveControl = this.cmdAccessAccounting;
				this.cmdAccessSupervisor.BackColor = Color.WhiteSmoke;
				this.cmdAccessAccounting.BackColor = Color.RoyalBlue;
				this.cmdAccessAccounting.ForeColor = Color.WhiteSmoke;
			}
			this.pictoResultBox.SizeMode = PictureBoxSizeMode.CenterImage;
			// The order of these calls fixes the order of sections in labelCounters: accounts and
			// trading accounts under the accounts header, then entries, then rejected batches.
			this.DisplayNumbersInLabelsAccounts();
			this.DisplayNumbersInLabelsTradingAccounts();
			this.DisplayNumbersInLabelsEntries();
			this.DisplayNumberRejectedBatch();
			this.Text = title;
		}

		/// <summary>
		/// Lines are joined with a newline only after the first, so the label never starts with a
		/// blank line. addOneMoreNewLine inserts one extra blank line and addTab indents by two
		/// tabs. Example: text "A", then ("B", true, true), gives "A", a blank line, then two tabs
		/// and "B".
		/// </summary>
		private void AddTextToLabelCounters(string text, bool addTab, bool addOneMoreNewLine)
		{
			if (this.labelCounters.Text.Length > 0)
			{
				this.labelCounters.Text += Environment.NewLine;
				if (addOneMoreNewLine)
				{
					this.labelCounters.Text += Environment.NewLine;
				}
			}
			if (addTab)
			{
				this.labelCounters.Text = this.labelCounters.Text + "\t\t" + text;
				return;
			}
			this.labelCounters.Text += text;
		}

		private void DisplayTermeComptes()
		{
			if (!this.IsDisplayedTermeComptes)
			{
				this.AddTextToLabelCounters(this.CloudConnResource.GetString("termeComptes"), false, false);
				this.IsDisplayedTermeComptes = true;
			}
		}

		private void DisplayTermeJournaux()
		{
			if (!this.IsDisplayedTermeJournaux)
			{
				// The journals header is set off from the accounts section by a blank line. When
				// it is the first text in the label it gets none, since AddTextToLabelCounters
				// adds no leading newline to empty text.
				this.AddTextToLabelCounters(this.CloudConnResource.GetString("termeJournaux"), false, true);
				this.IsDisplayedTermeJournaux = true;
			}
		}

		/// <summary>
		/// All four account setters behave the same: each writes the accounts header if needed,
		/// then appends the message indented.
		/// </summary>
		private void SetTextLabelAccountsAdded(string mess)
		{
			this.DisplayTermeComptes();
			this.AddTextToLabelCounters(mess, true, false);
		}

		private void SetTextLabelAccountsNoAdded(string mess)
		{
			this.DisplayTermeComptes();
			this.AddTextToLabelCounters(mess, true, false);
		}

		private void SetTextLabelAccountsDeleted(string mess)
		{
			this.DisplayTermeComptes();
			this.AddTextToLabelCounters(mess, true, false);
		}

		private void SetTextLabelAccountsModified(string mess)
		{
			this.DisplayTermeComptes();
			this.AddTextToLabelCounters(mess, true, false);
		}

		private void DisplayNumberRejectedBatch()
		{
			if (this.CloudConnectorResults.NumberOfPeriodsRejected() > 0)
			{
				// Built from a literal rather than the resource manager; it is set off by a blank
				// line and has no header of its own.
				string mess = "Nombre de lots rejetés (période clôturée) : " + this.CloudConnectorResults.NumberOfPeriodsRejected().ToString();
				this.AddTextToLabelCounters(mess, true, true);
			}
		}

		private void DisplayNumbersInLabelsAccounts()
		{
			// For added, rejected, deleted and updated, a count of 1 picks the singular resource
			// string, and a count above 1 picks the plural format with the count inserted. A count
			// of 0 adds nothing.
			if (this.CloudConnectorResults.AreSomeDatasAccounts())
			{
				if (this.CloudConnectorResults.AccountsCounter.AddedCount == 1)
				{
					this.SetTextLabelAccountsAdded(this.CloudConnResource.GetString("UnCompteCree"));
				}
				else if (this.CloudConnectorResults.AccountsCounter.AddedCount > 1)
				{
					this.SetTextLabelAccountsAdded(string.Format(this.CloudConnResource.GetString("DesComptesCrees"), this.CloudConnectorResults.AccountsCounter.AddedCount));
				}
				if (this.CloudConnectorResults.NumberOfAccountsRejected() == 1)
				{
					this.SetTextLabelAccountsNoAdded(this.CloudConnResource.GetString("UnCompteRejete"));
				}
				else if (this.CloudConnectorResults.NumberOfAccountsRejected() > 1)
				{
					this.SetTextLabelAccountsNoAdded(string.Format(this.CloudConnResource.GetString("DesComptesRejetes"), this.CloudConnectorResults.NumberOfAccountsRejected()));
				}
				if (this.CloudConnectorResults.AccountsCounter.DeletedCount == 1)
				{
					this.SetTextLabelAccountsDeleted(this.CloudConnResource.GetString("UnCompteSupprime"));
				}
				else if (this.CloudConnectorResults.AccountsCounter.DeletedCount > 1)
				{
					this.SetTextLabelAccountsDeleted(string.Format(this.CloudConnResource.GetString("DesComptesSupprimes"), this.CloudConnectorResults.AccountsCounter.DeletedCount));
				}
				if (this.CloudConnectorResults.AccountsCounter.UpdatedCount == 1)
				{
					this.SetTextLabelAccountsModified(this.CloudConnResource.GetString("UnCompteModifie"));
					// This return only ends the method early; the updated count is the last check,
					// so no output is skipped.
					return;
				}
				if (this.CloudConnectorResults.AccountsCounter.UpdatedCount > 1)
				{
					this.SetTextLabelAccountsModified(string.Format(this.CloudConnResource.GetString("DesComptesModifies"), this.CloudConnectorResults.AccountsCounter.UpdatedCount));
				}
			}
		}

		private void DisplayNumbersInLabelsTradingAccounts()
		{
			// Trading-account lines go under the same accounts header as plain accounts because
			// they use the account setters.
			if (this.CloudConnectorResults.AreSomeDatasTradingAccounts())
			{
				if (this.CloudConnectorResults.TradingAccountsCounter.AddedCount == 1)
				{
					this.SetTextLabelAccountsAdded(this.CloudConnResource.GetString("UnCompteDeTiersCree"));
				}
				else if (this.CloudConnectorResults.TradingAccountsCounter.AddedCount > 1)
				{
					this.SetTextLabelAccountsAdded(string.Format(this.CloudConnResource.GetString("DesComptesDeTiersCrees"), this.CloudConnectorResults.TradingAccountsCounter.AddedCount));
				}
				if (this.CloudConnectorResults.NumberOfTradingAccountsRejected() == 1)
				{
					this.SetTextLabelAccountsNoAdded(this.CloudConnResource.GetString("UnCompteDeTiersRejete"));
				}
				else if (this.CloudConnectorResults.NumberOfTradingAccountsRejected() > 1)
				{
					this.SetTextLabelAccountsNoAdded(string.Format(this.CloudConnResource.GetString("DesComptesDeTiersRejetes"), this.CloudConnectorResults.NumberOfTradingAccountsRejected()));
				}
				if (this.CloudConnectorResults.TradingAccountsCounter.DeletedCount == 1)
				{
					this.SetTextLabelAccountsDeleted(this.CloudConnResource.GetString("UnCompteDeTiersSupprime"));
				}
				else if (this.CloudConnectorResults.TradingAccountsCounter.DeletedCount > 1)
				{
					this.SetTextLabelAccountsDeleted(string.Format(this.CloudConnResource.GetString("DesComptesDeTiersSupprimes"), this.CloudConnectorResults.TradingAccountsCounter.DeletedCount));
				}
				if (this.CloudConnectorResults.TradingAccountsCounter.UpdatedCount == 1)
				{
					this.SetTextLabelAccountsModified(this.CloudConnResource.GetString("UnCompteDeTiersModifie"));
					return;
				}
				if (this.CloudConnectorResults.TradingAccountsCounter.UpdatedCount > 1)
				{
					this.SetTextLabelAccountsModified(string.Format(this.CloudConnResource.GetString("DesComptesDeTiersModifies"), this.CloudConnectorResults.TradingAccountsCounter.UpdatedCount));
				}
			}
		}

		private void SetTextLabelEntriesAdded(string mess)
		{
			this.DisplayTermeJournaux();
			this.AddTextToLabelCounters(mess, true, false);
		}

		private void SetTextLabelEntriesNoAdded(string mess)
		{
			this.DisplayTermeJournaux();
			this.AddTextToLabelCounters(mess, true, false);
		}

		private void SetTextLabelEntriesDeleted(string mess)
		{
			this.DisplayTermeJournaux();
			this.AddTextToLabelCounters(mess, true, false);
		}

		private void SetTextLabelEntriesModified(string mess)
		{
			this.DisplayTermeJournaux();
			this.AddTextToLabelCounters(mess, true, false);
		}

		/// <summary>
		/// Same singular and plural scheme as the account methods, placed under the journals
		/// header.
		/// </summary>
		private void DisplayNumbersInLabelsEntries()
		{
			if (this.CloudConnectorResults.AreSomeDatasEntries())
			{
				if (this.CloudConnectorResults.EntriesCounter.AddedCount == 1)
				{
					this.SetTextLabelEntriesAdded(this.CloudConnResource.GetString("UneLigneCreee"));
				}
				else if (this.CloudConnectorResults.EntriesCounter.AddedCount > 1)
				{
					this.SetTextLabelEntriesAdded(string.Format(this.CloudConnResource.GetString("DesLignesCreees"), this.CloudConnectorResults.EntriesCounter.AddedCount));
				}
				if (this.CloudConnectorResults.NumberOfEntriesRejected() == 1)
				{
					this.SetTextLabelEntriesNoAdded(this.CloudConnResource.GetString("UneLigneRejetee"));
				}
				else if (this.CloudConnectorResults.NumberOfEntriesRejected() > 1)
				{
					this.SetTextLabelEntriesNoAdded(string.Format(this.CloudConnResource.GetString("DesLignesRejetees"), this.CloudConnectorResults.NumberOfEntriesRejected()));
				}
				if (this.CloudConnectorResults.EntriesCounter.DeletedCount == 1)
				{
					this.SetTextLabelEntriesDeleted(this.CloudConnResource.GetString("UneLigneSupprimee"));
				}
				else if (this.CloudConnectorResults.EntriesCounter.DeletedCount > 1)
				{
					this.SetTextLabelEntriesDeleted(string.Format(this.CloudConnResource.GetString("DesLignesSupprimees"), this.CloudConnectorResults.EntriesCounter.DeletedCount));
				}
				if (this.CloudConnectorResults.EntriesCounter.UpdatedCount == 1)
				{
					this.SetTextLabelEntriesModified(this.CloudConnResource.GetString("UneLigneModifiee"));
					return;
				}
				if (this.CloudConnectorResults.EntriesCounter.UpdatedCount > 1)
				{
					this.SetTextLabelEntriesModified(string.Format(this.CloudConnResource.GetString("DesLignesModifiees"), this.CloudConnectorResults.EntriesCounter.UpdatedCount));
				}
			}
		}

		/// <summary>
		/// Builds a shared prefix plus the first matching case, checked in this order: trading
		/// accounts and entries both rejected, no data, trading accounts plural or single, then
		/// entries plural or single. Example: 0 trading accounts and 3 entries rejected give the
		/// prefix, a space and the plural lines phrase followed by its verb.
		/// </summary>
		private string FormatStringResumeIntegration()
		{
			string text = string.Empty;
			string arg = " ";
			text = text + this.CloudConnResource.GetString("DesLotsOntEteTraites") + arg;
			if (this.CloudConnectorResults.AreDatasTradingAccountsAndEntriesRejected())
			{
				text = text + this.CloudConnResource.GetString("DesLignesEtDesComptes") + arg + this.CloudConnResource.GetString("OntEteRejetes");
			}
			else if (this.CloudConnectorResults.NoDatas())
			{
				// The no-data case replaces the prefix instead of extending it, so this headline
				// stands alone.
				text = this.CloudConnResource.GetString("AucuneDonnee");
			}
			else if (this.CloudConnectorResults.NumberOfTradingAccountsRejected() > 1)
			{
				text = text + this.CloudConnResource.GetString("DesComptes") + arg + this.CloudConnResource.GetString("OntEteRejetes");
			}
			else if (this.CloudConnectorResults.NumberOfTradingAccountsRejected() == 1)
			{
				text = text + this.CloudConnResource.GetString("UnCompte") + arg + this.CloudConnResource.GetString("AEteRejete");
			}
			else if (this.CloudConnectorResults.NumberOfEntriesRejected() > 1)
			{
				text = text + this.CloudConnResource.GetString("DesLignes") + arg + this.CloudConnResource.GetString("OntEteRejetees");
			}
			else if (this.CloudConnectorResults.NumberOfEntriesRejected() == 1)
			{
				text = text + this.CloudConnResource.GetString("UneLigne") + arg + this.CloudConnResource.GetString("AEteRejetee");
			}
			return text;
		}

		private void CmdAccessAccounting_click(object sender, EventArgs e)
		{
			// The choice is recorded before Close, so it is already set when the caller reads it
			// after the window has closed.
			this.CloudConnectorOpenFormAfter = CloudConnectorOpenForm.OpenAccountingPeriod;
			base.Close();
		}

		private void CmdAccessSupervisor_Click(object sender, EventArgs e)
		{
			this.CloudConnectorOpenFormAfter = CloudConnectorOpenForm.OpenSupervisor;
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null here because InitializeComponent never assigns it, so in
			// practice only the base dispose does work.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout with fixed positions in a 411 by 321 client area; layout is suspended
		/// while controls are added, and the picture box fills a small panel at the top left. The
		/// constructor may overwrite the texts set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdAccessAccounting = new Button();
			this.labelThanksToConsult = new Label();
			this.cmdAccessSupervisor = new Button();
			this.labelResumeIntegration = new Label();
			this.pictoResultBox = new PictureBox();
			this.labelCounters = new Label();
			this.panelPictoResultBox = new Panel();
			((ISupportInitialize)this.pictoResultBox).BeginInit();
			this.panelPictoResultBox.SuspendLayout();
			base.SuspendLayout();
			this.cmdAccessAccounting.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.cmdAccessAccounting.Location = new Point(25, 277);
			this.cmdAccessAccounting.Name = "cmdAccessAccounting";
			this.cmdAccessAccounting.Size = new Size(169, 32);
			this.cmdAccessAccounting.TabIndex = 1;
			this.cmdAccessAccounting.Text = "Accéder à la comptabilité";
			this.cmdAccessAccounting.Click += this.CmdAccessAccounting_click;
			this.labelThanksToConsult.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.labelThanksToConsult.Location = new Point(27, 253);
			this.labelThanksToConsult.Name = "labelThanksToConsult";
			this.labelThanksToConsult.Size = new Size(362, 24);
			this.labelThanksToConsult.TabIndex = 2;
			this.labelThanksToConsult.Text = "Merci de consulter le superviseur des lots importés pour plus de détails.";
			this.cmdAccessSupervisor.Font = new Font("Microsoft Sans Serif", 8.25f);
			this.cmdAccessSupervisor.Location = new Point(215, 277);
			this.cmdAccessSupervisor.Name = "cmdAccessSupervisor";
			this.cmdAccessSupervisor.Size = new Size(169, 32);
			this.cmdAccessSupervisor.TabIndex = 3;
			this.cmdAccessSupervisor.Text = "Accéder au superviseur";
			this.cmdAccessSupervisor.Click += this.CmdAccessSupervisor_Click;
			this.labelResumeIntegration.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelResumeIntegration.Location = new Point(70, 21);
			this.labelResumeIntegration.Name = "labelResumeIntegration";
			this.labelResumeIntegration.Size = new Size(345, 44);
			this.labelResumeIntegration.TabIndex = 4;
			this.labelResumeIntegration.Text = "Des lots ont été traités. Des lignes et/ou des comptes ont été rejetés";
			this.pictoResultBox.Dock = DockStyle.Fill;
			this.pictoResultBox.Location = new Point(0, 0);
			this.pictoResultBox.Name = "pictoResultBox";
			this.pictoResultBox.Size = new Size(67, 51);
			this.pictoResultBox.TabIndex = 6;
			this.pictoResultBox.TabStop = false;
			this.labelCounters.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelCounters.Location = new Point(12, 60);
			this.labelCounters.Name = "labelCounters";
			this.labelCounters.Size = new Size(390, 180);
			this.labelCounters.TabIndex = 7;
			this.panelPictoResultBox.Controls.Add(this.pictoResultBox);
			this.panelPictoResultBox.Location = new Point(2, 6);
			this.panelPictoResultBox.Name = "panelPictoResultBox";
			this.panelPictoResultBox.Size = new Size(67, 51);
			this.panelPictoResultBox.TabIndex = 13;
			this.AutoScaleBaseSize = new Size(5, 13);
			base.ClientSize = new Size(411, 321);
			base.Controls.Add(this.cmdAccessSupervisor);
			base.Controls.Add(this.cmdAccessAccounting);
			base.Controls.Add(this.panelPictoResultBox);
			base.Controls.Add(this.labelCounters);
			base.Controls.Add(this.labelResumeIntegration);
			base.Controls.Add(this.labelThanksToConsult);
			base.Name = "CloudConnectorInjectForm";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Connecteur GE";
			((ISupportInitialize)this.pictoResultBox).EndInit();
			this.panelPictoResultBox.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
