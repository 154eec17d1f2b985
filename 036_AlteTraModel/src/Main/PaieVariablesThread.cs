using System;
using System.Text;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Script;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Valeurs propres au thread en cours pendant un traitement de paie : type de traitement, date
	/// d'effet et mise à jour du plan de paie en cours, contexte de calcul du bulletin.
	/// </summary>
	public static class PaieVariablesThread
	{
		[ThreadStatic] private static UbiDate _dateEffetEnCours;
		[ThreadStatic] private static IMiseAJourPlanPaie _miseAJourPlanPaieEnCours;
		[ThreadStatic] private static IMiseAJourPlanPaie _miseAJourPlanPaieEnCoursSansDecalage;
		[ThreadStatic] private static bool _contextPlanPaieActif;

		/// <summary>
		/// Type du traitement en cours sur le thread (Normal tant que rien n'est fixé).
		/// </summary>
		[ThreadStatic] public static TypeTraitementEnum TypeTraitement;
		[ThreadStatic] public static bool SansDecalageDePaie;
		[ThreadStatic] public static bool PremiereCotisationBulletin;
		[ThreadStatic] public static StringBuilder SbFichierTracesBulletin;
		[ThreadStatic] public static BulletinEvaluationContext ContextCalculBulletin;

		[ThreadStatic] public static UbiList<IProfil> ChercheProfilsLiesBulletin;
		[ThreadStatic] public static UbiList<IProfil> ChercheProfilsLiesSalarie;
		[ThreadStatic] public static UbiList<IProfil> ChercheProfilsLiesEtablissement;
		[ThreadStatic] public static UbiList<IProfil> ChercheProfilsLiesStatutConventionnel;
		[ThreadStatic] public static Guid IdBulletinProfil;
		[ThreadStatic] public static Guid IdSalariePosteProfil;
		[ThreadStatic] public static Guid IdEtablissementProfil;
		[ThreadStatic] public static Guid IdStatutConventionnelProfil;

		public static bool ContextPlanPaieActif
		{
			get { return _contextPlanPaieActif; }
		}

		public static void ActiveContextPlanPaie(bool actif)
		{
			_contextPlanPaieActif = actif;
		}

		/// <summary>
		/// Fixe la date d'effet du thread ; null revient au début du mois de paie.
		/// </summary>
		public static void SetDateEffetEnCours(UbiDate dateEffet)
		{
			_dateEffetEnCours = dateEffet;
		}

		public static UbiDate GetDateEffetEnCours(IPaieMainManager mainManager)
		{
			return _dateEffetEnCours ?? PaieOutils.DebutMoisPaie(mainManager);
		}

		/// <summary>
		/// Fixe la mise à jour du plan de paie du thread ; null revient à celle de la date d'effet.
		/// </summary>
		public static void SetMiseAJourPlanPaieEnCours(IMiseAJourPlanPaie miseAJour)
		{
			_miseAJourPlanPaieEnCours = miseAJour;
		}

		public static IMiseAJourPlanPaie GetMiseAJourPlanPaieEnCours(IPaieMainManager mainManager)
		{
			return _miseAJourPlanPaieEnCours ?? mainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(GetDateEffetEnCours(mainManager));
		}

		public static void SetMiseAJourPlanPaieEnCoursSansDecalage(IMiseAJourPlanPaie miseAJour)
		{
			_miseAJourPlanPaieEnCoursSansDecalage = miseAJour;
		}

		public static IMiseAJourPlanPaie GetMiseAJourPlanPaieEnCoursSansDecalage(IPaieMainManager mainManager)
		{
			return _miseAJourPlanPaieEnCoursSansDecalage ?? mainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(PaieOutils.DebutMoisPaie(mainManager));
		}

		/// <summary>
		/// Oublie les objets du dossier retenus par le thread (mises à jour, profils liés).
		/// </summary>
		public static void InvalidateCache(IPaieMainManager mainManager)
		{
			_miseAJourPlanPaieEnCours = null;
			_miseAJourPlanPaieEnCoursSansDecalage = null;
			ChercheProfilsLiesBulletin = ChercheProfilsLiesSalarie = ChercheProfilsLiesEtablissement = ChercheProfilsLiesStatutConventionnel = null;
		}
	}
}
