using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
	/// <summary>
	/// Objet généré pour la fiche de type "Edition/Entête"
	/// </summary>
	internal class PaieErreursPage : PaieFicheModale
	{
		private IContainer components;
		private PaieTextBox _tbErreurs;

		private PaieErreursPage()
			: this(null, null, null, null)
		{
		}

		public PaieErreursPage(PaieForm owner)
			: this(null, null, owner, null)
		{
		}

		public PaieErreursPage(string titre, string message, PaieForm owner, string titreDialogue = null)
			: base(TypeFiche.OKImprimer, owner)
		{
			InitializeComponent();

			Titre = titre;
			_tbErreurs.Text = message;

			if(String.IsNullOrEmpty(titreDialogue))
			Title = "Attention !";
		else
			Title = titreDialogue;
		}

		public override string GetTextToPrint()
		{
			// A PaieValidationSummary may hold its text in ErrorMessage and leave the box empty;
			// printing then uses that message.
			if (string.IsNullOrEmpty(_tbErreurs.Text) && this is PaieValidationSummary)
				return (this as PaieValidationSummary).ErrorMessage;
			return _tbErreurs.Text;
		}

		private static bool _show(string titre, UbiErrorContainer errorContainer, UbiError.SeverityEnum[] severities,
			PaieForm owner, bool modal, string titreDialogue = null)
		{
			// True only when Error is among the requested severities; warnings or information
			// alone never make the result blocking.
			bool retour = false;
			// on vérifie qu'il n'y a si OK qu'il n'y a pas d'erreur dans la liste des severités.
			foreach (UbiError.SeverityEnum severity in severities)
				if (severity == UbiError.SeverityEnum.Error)
				{
					retour = true;
					break;
				}

			string message = GetMessageFromErrorContainer(errorContainer, severities);

			// Nothing matching means no window is shown and the result is false, even if Error was
			// requested.
			if (string.IsNullOrEmpty(message))
				return false;

			PaieErreursPage form = new PaieErreursPage(titre, message, owner, titreDialogue);
			// Non-modal display returns at once, so the result rests on the container, not on what
			// the user does in the window.
			if (modal)
				form.ShowDialog();
			else
				form.Show();

			// Requires a real Error in the container: asking for Error and Warning with only
			// warnings present shows the window but returns false.
			return retour && errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0;
		}

		public static string GetMessageFromErrorContainer(UbiErrorContainer errorContainer, UbiError.SeverityEnum[] severities)
		{
			// Null is returned both for a null container and for zero matching entries; callers
			// treat null and empty alike.
			if (errorContainer == null) return null;
			int count = 0;
			// on compte le nombre d'erreurs pour chaque severité de la liste recherchée.
			foreach (UbiError.SeverityEnum severity in severities)
				count += errorContainer.GetErrorCount(severity);
			// Example: severities {Error, Warning} with 0 errors and 2 warnings gives count 2, so
			// the loop below runs.
			if (count == 0)
				return null;

			StringBuilder sb = new StringBuilder();

			foreach (UbiError err in errorContainer.Errors)
			{
				// on vérifie si l'erreur correspond à une des severité de la liste recherchée.
				bool severityFinded = false;
				foreach (UbiError.SeverityEnum severity in severities)
					if (err.Severity == severity)
					{
						severityFinded = true;
						break;
					}

				// si c'est le cas on l'inclus dans le message.
				if (severityFinded)
				{
					// DetailedMessage wins when present; each entry takes exactly one line, in
					// container order.
					if (!string.IsNullOrEmpty(err.DetailedMessage))
						sb.AppendLine(err.DetailedMessage);
					else
						sb.AppendLine(err.Message);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Gestion standard des erreurs rencontrées/récupérées en grille/popup.
		/// </summary>
		/// <param name="titre"></param>
		/// <param name="errorContainer"></param>
		/// <param name="owner"></param>
		/// <returns>true si erreur bloquante, false sinon (non bloquante ou pas d'erreur)</returns>
		public static bool ShowErrors(string titre, UbiErrorContainer errorContainer, PaieForm owner)
		{
			return Show(titre, errorContainer, new[] { UbiError.SeverityEnum.Error }, owner);
		}

		/// <summary>
		/// Gestion standard des erreurs et avertissements rencontrés/récupérés en grille/popup.
		/// </summary>
		/// <param name="titre"></param>
		/// <param name="errorContainer"></param>
		/// <param name="owner"></param>
		/// <returns>true si erreur bloquante, false sinon (non bloquante ou pas d'erreur)</returns>
		public static bool ShowErrorsAndWarnings(string titre, UbiErrorContainer errorContainer, PaieForm owner)
		{
			return Show(titre, errorContainer, new[] { UbiError.SeverityEnum.Error, UbiError.SeverityEnum.Warning }, owner);
		}

		/// <summary>
		/// Gestion standard des informations en popup.
		/// </summary>
		/// <param name="titre"></param>
		/// <param name="errorContainer"></param>
		/// <param name="owner"></param>
		/// <returns>true si erreur bloquante, false sinon (non bloquante ou pas d'erreur)</returns>
		public static bool ShowInformations(string titre, bool modal, UbiErrorContainer errorContainer, PaieForm owner, string caption)
		{
			// Only the modal path passes the caption as the window title; the non-modal path keeps
			// "Attention !".
			if (modal)
				return ShowModal(titre, errorContainer, new[] { UbiError.SeverityEnum.Information }, owner, caption);
			else
				return Show(titre, errorContainer, new[] { UbiError.SeverityEnum.Information }, owner);
		}

		/// <summary>
		/// Gestion standard des erreurs et avertissements rencontrés/récupérés en grille/popup.
		/// </summary>
		/// <param name="titre"></param>
		/// <param name="errorContainer"></param>
		/// <param name="severities"></param>
		/// <param name="owner"></param>
		/// <returns>true si erreur bloquante, false sinon (non bloquante ou pas d'erreur)</returns>
		public static bool Show(string titre, UbiErrorContainer errorContainer, UbiError.SeverityEnum[] severities, PaieForm owner)
		{
			return _show(titre, errorContainer, severities, owner, false);
		}

		/// <summary>
		/// Gestion standard des erreurs rencontrées/récupérées en grille/popup.
		/// </summary>
		/// <param name="titre"></param>
		/// <param name="errorContainer"></param>
		/// <param name="owner"></param>
		/// <returns>true si erreur bloquante, false sinon (non bloquante ou pas d'erreur)</returns>
		public static bool ShowErrorsModal(string titre, UbiErrorContainer errorContainer, PaieForm owner)
		{
			return ShowModal(titre, errorContainer, new[] { UbiError.SeverityEnum.Error }, owner);
		}

		/// <summary>
		/// Gestion standard des erreurs rencontrées/récupérées en grille/popup.
		/// </summary>
		/// <param name="titre"></param>
		/// <param name="errorContainer"></param>
		/// <param name="owner"></param>
		/// <returns>true si erreur bloquante, false sinon (non bloquante ou pas d'erreur)</returns>
		public static bool ShowErrorsAndWarningsModal(string titre, UbiErrorContainer errorContainer, PaieForm owner)
		{
			return ShowModal(titre, errorContainer, new[] { UbiError.SeverityEnum.Error, UbiError.SeverityEnum.Warning }, owner);
		}

		/// <summary>
		/// Gestion standard des erreurs et avertissements rencontrés/récupérés en grille/popup.
		/// </summary>
		/// <param name="titre"></param>
		/// <param name="errorContainer"></param>
		/// <param name="severities"></param>
		/// <param name="owner"></param>
		/// <returns>true si erreur bloquante, false sinon (non bloquante ou pas d'erreur)</returns>
		public static bool ShowModal(string titre, UbiErrorContainer errorContainer, UbiError.SeverityEnum[] severities, PaieForm owner, string titreDialogue = null)
		{
			return _show(titre, errorContainer, severities, owner, true, titreDialogue);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			_tbErreurs = new PaieTextBox();
			PnFicheContainer.SuspendLayout();
			((ISupportInitialize)BindingSource).BeginInit();
			PnContenu.SuspendLayout();
			PnActions.SuspendLayout();
			SuspendLayout();
			// 
			// PnFicheContainer
			// 
			PnFicheContainer.Controls.Add(_tbErreurs);
			// 
			// BtOK
			// 
			BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// _tbErreurs
			// 
			_tbErreurs.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyMemo;
			_tbErreurs.Dock = DockStyle.Fill;
			_tbErreurs.Font = new Font("Tahoma", 9F);
			_tbErreurs.ForeColor = Color.FromArgb(116, 116, 116);
			_tbErreurs.Location = new Point(1, 1);
			_tbErreurs.Name = "_tbErreurs";
			_tbErreurs.Size = new Size(651, 22);
			_tbErreurs.TabIndex = 0;
			_tbErreurs.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// PaieErreursPage
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(674, 289);
			Name = "PaieErreursPage";
			Text = "PaieErreursPage";
			PnFicheContainer.ResumeLayout(false);
			PnFicheContainer.PerformLayout();
			((ISupportInitialize)BindingSource).EndInit();
			PnContenu.ResumeLayout(false);
			PnActions.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
