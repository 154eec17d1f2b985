/*
 * Fills the header of a journal control listing from an entry generation. The period start and end
 * come from the generation, and the dossier title comes from the company's main establishment.
 */
namespace AlteTra.Model.Comptabilite
{
	using AlteTra.Model.Comptabilite.Editions;
	using AlteTra.Model.Dossier;
	using AlteTra.Model.Main;

	/// <summary>
	/// HelperObject de la classe GenerationEcriture
	/// </summary>
	public sealed class GenerationEcritureHelperObject : PaieHelperObject
	{
		#region Public
		#region Constructeurs
		/// <summary>
		/// [Constructeur] Constructeur par défaut de la classe.
		/// </summary>
		/// <param name="generationEcriture">la génération</param>
		public GenerationEcritureHelperObject(IGenerationEcriture generationEcriture) : base(generationEcriture)
		{ }
		#endregion

		#region Propriétés
		/// <summary>
		/// La génération d'écritures
		/// </summary>
		public IGenerationEcriture GenerationEcriture
		{
			get { return ((IGenerationEcriture)this.Transactable); }
		}
		#endregion

		#region Méthodes
		public void InitialiseEdition(IListeJournalControle editionEnteteJournal)
		{
			IEtablissement etablissement = this.GenerationEcriture.MainManager.DossierManager.Societe.EtablissementPrincipal;
			
			editionEnteteJournal.DebutPeriode = this.GenerationEcriture.DateDebut;
			editionEnteteJournal.FinPeriode = this.GenerationEcriture.DateFin;
			// Without a main establishment, IntituleDossier is left unchanged while both period
			// dates are still written.
			if (etablissement != null)
			{
				editionEnteteJournal.IntituleDossier = etablissement.RaisonSociale;
			}
		}
		#endregion
		#endregion
	}
}
