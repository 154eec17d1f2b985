/*
 * Keeps a fixed copy of one OPS payment line from a DSN declaration. The constructor reads every
 * property of an IVersementOpsDSN once and stores it in a get-only property of the same name. The
 * object can then be held and read later without going back to the source interface.
 */
using Valdera.Kernel.DateTime;using Valdera.Kernel.Meta;using AlteTra.Model.Dossier;using AlteTra.Model.Main;using AlteTra.Model.PlanPaie;using AlteTra.Model.Salaries;
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	public class VersementOpsDsnSansCache
	{
		public string CodeCotisation { get; }
		public string CodeDelegataireGestion { get; }
		public string CodePopulation { get; }
		public UbiDate DateCreation { get; }
		public UbiDate DateDeclarationCotisation { get; }
		public UbiDate DateDsnOrigine { get; }
		public UbiDate DateEcheancePaiement { get; }
		public UbiDate DateModification { get; }
		public UbiDate DebutPeriodeRattachement { get; }
		public UbiDate FinPeriodeRattachement { get; }
		public System.Guid? IdCotisationEtablissementDSN { get; }
		public System.Guid? IdDSNGroupeAncetreOrigine { get; }
		public System.Guid IdDsnOrigine { get; }
		public System.Guid IdEtablissementOrigine { get; }
		public System.Guid IdEtablissementPayeur { get; }
		/// <summary>
		/// IdOps is a string, unlike the Guid identifiers around it, and is copied without any
		/// parsing.
		/// </summary>
		public string IdOps { get; }
		public System.Guid? IdSalarie { get; }
		public System.Guid InstanceId { get; }
		/// <summary>
		/// The amount is taken exactly as the source gives it, with no rounding or sign change.
		/// </summary>
		public decimal Montant { get; }
		public PeriodiciteEnum Periodicite { get; }
		public TypeOrganismeEnum TypeOrganisme { get; }
		public string TypePopulation { get; }
		/// <summary>
		/// Copies all 22 values one to one, with no conversion or checks. A null argument throws
		/// NullReferenceException on the first property read. Nullable identifiers such as
		/// IdSalarie or IdCotisationEtablissementDSN stay null when the source has none.
		/// </summary>
		public VersementOpsDsnSansCache(IVersementOpsDSN versementOpsDsn)
		{
			CodeCotisation = versementOpsDsn.CodeCotisation;
			CodeDelegataireGestion = versementOpsDsn.CodeDelegataireGestion;
			CodePopulation = versementOpsDsn.CodePopulation;
			DateCreation = versementOpsDsn.DateCreation;
			DateDeclarationCotisation = versementOpsDsn.DateDeclarationCotisation;
			DateDsnOrigine = versementOpsDsn.DateDsnOrigine;
			DateEcheancePaiement = versementOpsDsn.DateEcheancePaiement;
			DateModification = versementOpsDsn.DateModification;
			DebutPeriodeRattachement = versementOpsDsn.DebutPeriodeRattachement;
			FinPeriodeRattachement = versementOpsDsn.FinPeriodeRattachement;
			IdCotisationEtablissementDSN = versementOpsDsn.IdCotisationEtablissementDSN;
			IdDSNGroupeAncetreOrigine = versementOpsDsn.IdDSNGroupeAncetreOrigine;
			IdDsnOrigine = versementOpsDsn.IdDsnOrigine;
			IdEtablissementOrigine = versementOpsDsn.IdEtablissementOrigine;
			IdEtablissementPayeur = versementOpsDsn.IdEtablissementPayeur;
			IdOps = versementOpsDsn.IdOps;
			IdSalarie = versementOpsDsn.IdSalarie;
			InstanceId = versementOpsDsn.InstanceId;
			Montant = versementOpsDsn.Montant;
			Periodicite = versementOpsDsn.Periodicite;
			TypeOrganisme = versementOpsDsn.TypeOrganisme;
			TypePopulation = versementOpsDsn.TypePopulation;
		}
	}
}
