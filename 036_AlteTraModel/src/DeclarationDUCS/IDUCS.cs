namespace AlteTra.Model.DeclarationDUCS
{
	using System;
	using System.ComponentModel;

	using AlteTra.GenerationCOPLAT.Donnees;
	using AlteTra.Model.Dossier;
	using AlteTra.Model.Main;

	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;

	/// <summary>
	/// Interface d'accès à l'IDUCS.
	/// </summary>
	public interface IDUCS : IPaieTransactable
	{
		/// <summary>
		/// Début de la période.
		/// </summary>
		UbiDate DateDebut { get; set; }

		/// <summary>
		/// Fin de la période.
		/// </summary>
		UbiDate DateFin { get; set; }

		/// <summary>
		/// Fichier DUCS.
		/// </summary>
		byte[] FichierDeclaration { get; set; }

		/// <summary>
		/// Id de l'organisme.
		/// </summary>
		Nullable<Guid> IdOrganisme { get; set; }

		/// <summary>
		/// Id de l'établissement.
		/// </summary>
		Guid IdEtablissement { get; set; }

		/// <summary>
		/// Une société par organisme et date de cotisations.
		/// </summary>
		bool AvecRegroupement { get; set; }

		/// <summary>
		/// Fichier en mode test.
		/// </summary>
		bool ModeTest { get; set; }

		/// <summary>
		/// Déclaration de type TR.
		/// </summary>
		bool EstTR { get; set; }

		/// <summary>
		/// Pour télé déclaration.
		/// </summary>
		bool SalDeclEDI { get; set; }

		/// <summary>
		/// Date de paiement.
		/// </summary>
		UbiDate DatePaiement { get; set; }

		/// <summary>
		/// Id du groupe d'organismes.
		/// </summary>
		Nullable<Guid> IdGroupeOrganisme { get; set; }
		/// <summary>
		/// Organisme.
		/// </summary>
		[Browsable(false)] IOrganisme Organisme { get; set; }

		/// <summary>
		/// Etablissement.
		/// </summary>
		[Browsable(false)] IEtablissement Etablissement { get; set; }

		/// <summary>
		/// Groupe d'organisme.
		/// </summary>
		[Browsable(false)]
		IGroupeOrganismesDUCS GroupeOrganismesDUCS { get; set; }

		#region Méthodes

		/// <summary>
		/// Permet un envoi EDI.
		/// </summary>
		/// <param name="errorContainer">Résultat des vérifications.</param>
		void EnvoiEDI(ref UbiErrorContainer errorContainer);

		/// <summary>
		/// DUCS déclaration.
		/// </summary>
		DucsDeclaration DucsDeclaration { get; set; }

		#endregion
	}
}
