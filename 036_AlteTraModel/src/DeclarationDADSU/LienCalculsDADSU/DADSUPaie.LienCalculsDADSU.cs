using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Exception=System.Exception;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
	#region DADSUPaie

	public partial class DADSUPaie : DADSUPaie_Old
	{
		#region Recalcul des montants

		/// <summary>
		/// Pré-recalcul des montants d'un groupe :
		/// ce qui fait que l'on initialise le groupe racine
		/// </summary>
		/// <param name="rubriqueGroupe">Groupe</param>
		/// <param name="debutPeriodeAsUbiDate">Début de période</param>
		/// <param name="finPeriodeAsUbiDate">Fin de période</param>
		/// <remarks>
		/// "S30.G01.00" : Groupe racine salarié
		/// "S40.G01.00" : Groupe racine établissement
		/// "S80.G01.00" : Groupe racine établissement versant des honoraires
		/// </remarks>
		private void _initRecalculMontantsGroupe(RubriqueGroupePaie rubriqueGroupe, UbiDate debutPeriodeAsUbiDate, UbiDate finPeriodeAsUbiDate)
		{
			// Groupe racine salarié
			if (rubriqueGroupe.Numero == "S30.G01.00")
			{
				// Loads the employee, then the post, the DADS-U record and the post history, in
				// that order, because each call takes the result of the one before it.
				this._salarieEnCours = PaieQueriesHelper.GetSalarie(rubriqueGroupe.IdObjetPaie.Value, MainManager);
				this._salariePosteEnCours = PaieQueriesHelper.GetSalariePoste(this._salarieEnCours, MainManager);
				this._salarieDADSUEnCours = PaieQueriesHelper.GetSalarieDADSU(this._salarieEnCours, MainManager);
				this.HistoriquesSalariePosteEnCours = PaieQueriesHelper.GetSalariePosteHistoriques(this._salariePosteEnCours, MainManager);

				// In the ControleDADSUEmployeurPAR message the employee is initialised without
				// period bounds, so both dates are passed as null.
				if (this.MessageInitial != MessageDADSU_Cahier.ControleDADSUEmployeurPAR)
					this.InitSalarieEnCours(this._salarieEnCours, this._salariePosteEnCours, this._salarieDADSUEnCours, debutPeriodeAsUbiDate, finPeriodeAsUbiDate);
				else
					this.InitSalarieEnCours(this._salarieEnCours, this._salariePosteEnCours, this._salarieDADSUEnCours, null, null);

				// The establishment is resolved from the post history at the end of the period, so
				// a post change within the period uses the establishment that holds at its end.
				this._salarieEtablissementEnCours = DADSUPaieHelper.GetEtablissementSalarie(this, this._salariePosteEnCours, this.HistoriquesSalariePosteEnCours, finPeriodeAsUbiDate);
			}

			// Groupe racine établissement
			if (rubriqueGroupe.Numero == "S40.G01.00")
			{
				// In ControleDADSUEmployeurPAR the establishment set by the S30.G01.00 group is
				// kept rather than resolved again here.
				if (this.MessageInitial != MessageDADSU_Cahier.ControleDADSUEmployeurPAR)
					this._salarieEtablissementEnCours = DADSUPaieHelper.GetEtablissementSalarie(this, this._salariePosteEnCours, this.HistoriquesSalariePosteEnCours, finPeriodeAsUbiDate);

				// The NIC is resolved per S40.G01.00 instance, and the release step uses it to
				// pick which establishment receives the cumulated sums.
				this._salarieNicEtablissementDansDeclarationEnCours = DADSUPaieHelper.GetNicEtablissementDansDeclarationSalarie(this, rubriqueGroupe.InstanceId, this._salarieEtablissementEnCours, MainManager);
			}

			// Groupe racine établissement versant des honoraires
			if (rubriqueGroupe.Numero == "S80.G01.00")
			{
				// IdObjetPaie must have a value for the three root groups, or .Value throws
				// InvalidOperationException.
				this._etablissementEnCours = MainManager.DossierManager.GetEtablissementByPK(rubriqueGroupe.IdObjetPaie.Value);
			}
		}

		/// <summary>
		/// Post-recalcul des montants d'un groupe :
		/// ce qui fait que l'on libère le groupe racine
		/// </summary>
		/// <param name="rubriqueGroupe">Groupe</param>
		/// <param name="debutPeriodeAsUbiDate">Début de période</param>
		/// <param name="finPeriodeAsUbiDate">Fin de période</param>
		/// <remarks>
		/// "S30.G01.00" : Groupe racine salarié
		/// "S40.G01.00" : Groupe racine établissement
		/// "S80.G01.00" : Groupe racine établissement versant des honoraires
		/// </remarks>
		private void _libereRecalculMontantsGroupe(RubriqueGroupePaie rubriqueGroupe, UbiDate debutPeriodeAsUbiDate, UbiDate finPeriodeAsUbiDate)
		{
			// Groupe racine salarié
			if (rubriqueGroupe.Numero == "S30.G01.00")
			{
				// Every employee field is cleared when the S30.G01.00 group ends, so the next root
				// group cannot read state left over from the previous employee.
				this._salarieEnCours = null;
				this._salariePosteEnCours = null;
				this._salarieDADSUEnCours = null;
				this._salarieEtablissementEnCours = null;
				this._salarieNicEtablissementDansDeclarationEnCours = null;
				this.HistoriquesSalariePosteEnCours = null;
				this.LibereSalarieEnCours();
			}

			// Groupe racine établissement
			if (rubriqueGroupe.Numero == "S40.G01.00")
			{
				#region DADS 2020 - Recalcul des montants des déclarations en contexte GTA
				// The sums must be cumulated here, after the children have been recalculated and
				// before the establishment and NIC are cleared below, since both calls read them.
				IDADSUSalariePeriodeActivite periodeActivite = PaieQueriesHelper.GetDADSUSalariePeriodeActivite(rubriqueGroupe.IdObjetPaie.Value, MainManager);

				//on cumule les sommes pour le salarie en contexte paie uniquement
				DADSUPaieHelper.CumuleSommes(this, this._salarieEnCours, this._salariePosteEnCours, this.CalculsSalarieDADSU, this.SommesSalarieEnCours, debutPeriodeAsUbiDate, finPeriodeAsUbiDate, periodeActivite.DateDebutFiscal, periodeActivite.DateFinFiscal);

				// on cumule la somme dans l'établissement (pour regénération entre S40.G05.00 et S70.G05.00)
				DADSUPaieHelper.CumuleSommes(this, this._salarieEnCours, this._salariePosteEnCours, this.CalculsEtablissementDADSU, this.GetSommesEtablissement(this._salarieNicEtablissementDansDeclarationEnCours), debutPeriodeAsUbiDate, finPeriodeAsUbiDate, periodeActivite.DateDebutFiscal, periodeActivite.DateFinFiscal);
				#endregion

				// Mirrors the init step: in ControleDADSUEmployeurPAR the establishment stays set,
				// because S40.G01.00 did not set it there.
				if (this.MessageInitial != MessageDADSU_Cahier.ControleDADSUEmployeurPAR)
					this._salarieEtablissementEnCours = null;

				this._salarieNicEtablissementDansDeclarationEnCours = null;
			}

			// Groupe racine établissement versant des honoraires
			if (rubriqueGroupe.Numero == "S80.G01.00")
			{
				// Clears the fee-paying establishment so the next S80.G01.00 group starts from its
				// own.
				this._etablissementEnCours = null;
			}
		}

		/// <summary>
		/// (Re)calcul des rubriques du groupe
		/// </summary>
		/// <param name="rubriqueGroupe">Groupe à (re)calculer</param>
		/// <param name="debutPeriodeAsUbiDate">Début de période</param>
		/// <param name="finPeriodeAsUbiDate">Fin de période</param>
		private void _boucleRecalculMontantsGroupe(RubriqueGroupePaie rubriqueGroupe, UbiDate debutPeriodeAsUbiDate, UbiDate finPeriodeAsUbiDate)
		{
			// On recalcule les rubriques du groupe
			foreach (RubriqueBase enfant in rubriqueGroupe.EnfantsDuplicationOuSauvegarde)
			{
				// Data fields are not computed here; only those with a DADS-U calculation are
				// forced to reload, and all other fields are skipped.
				RubriqueDonneePaie rubriqueDonneePaie = enfant as RubriqueDonneePaie;
				if (rubriqueDonneePaie != null)
				{
					var calculDADSU = GetCalculDADSUByRubrique(rubriqueDonneePaie);
					if (calculDADSU != null)
						rubriqueDonneePaie.ForceReload();
					continue;
				}
				// A child that is not a data field is treated as a group and recursed into, so
				// init and release also run for nested roots such as S40.G01.00.
				RubriqueGroupePaie rubriqueGroupePaie = enfant as RubriqueGroupePaie;
				this._recalculMontantsGroupe(rubriqueGroupePaie);
			}
		}

		/// <summary>
		/// (Re)calcul des rubriques d'un groupe racine (S30.G01.00 ou S80.G01.00)
		/// mais aussi de tous ses groupes enfants (récursif via _boucleRecalculMontantsGroupe)
		/// </summary>
		/// <param name="rubriqueGroupe">Groupe à (re)calculer</param>
		private void _recalculMontantsGroupe(RubriqueGroupePaie rubriqueGroupe)
		{
			// A null DebutPeriode or FinPeriode is converted to a UbiDate through
			// FromNullableDateTime and passed on as it is.
			UbiDate debutPeriodeAsUbiDate = UbiDate.FromNullableDateTime(rubriqueGroupe.DebutPeriode);
			UbiDate finPeriodeAsUbiDate = UbiDate.FromNullableDateTime(rubriqueGroupe.FinPeriode);
			// Init, loop and release must run in this order, since the loop reads the current
			// employee and establishment that init sets and release clears.
			this._initRecalculMontantsGroupe(rubriqueGroupe, debutPeriodeAsUbiDate, finPeriodeAsUbiDate);

			this._boucleRecalculMontantsGroupe(rubriqueGroupe, debutPeriodeAsUbiDate, finPeriodeAsUbiDate);

			this._libereRecalculMontantsGroupe(rubriqueGroupe, debutPeriodeAsUbiDate, finPeriodeAsUbiDate);
		}

		/// <summary>
		/// (Re)calcul des rubriques d'un groupe racine (S30.G01.00 ou S80.G01.00)
		/// mais aussi de tous ses groupes enfants (récursif via _boucleRecalculMontantsGroupe)
		/// </summary>
		/// <param name="groupeCached">Groupe cached de la bdd</param>
		/// <param name="groupe">Groupe à (re)calculer</param>
		/// <param name="errorContainer">Container d'erreurs</param>
		/// <param name="args">Arguments LectureCallBack</param>
		private void _recalculMontantsGroupeRacine(DADSUGroupeCached groupeCached, RubriqueGroupe groupe, UbiErrorContainer errorContainer, ref LectureCallBackArgs args)
		{
			// on traite que les groupes racine
			if (groupe.Numero != "S30.G01.00" && groupe.Numero != "S80.G01.00")
				return;

			// on travaille en mode "transaction" : ce qui fait plus d'écriture mais moins de risque de verrouillage
			// parce qu'en mode "cursor", on laisse le curseur dans la fonction _lecture qui elle-même est appelée dans
			// des méthodes de cette classe qui elles-mêmes font des appels à MainManager.XXX pour faire des updates sans
			// utiliser la this._manager (alors que c'est la transaction qui possède le this._manager)
			using (UbiTransactionScope tx = new UbiTransactionScope(MainManager))
			{
				// Only S30.G01.00 and S80.G01.00 reach this point; each root group is recalculated
				// and saved in a transaction of its own.
				var rubriqueGroupePaie = groupe as RubriqueGroupePaie;
				this._recalculMontantsGroupe(rubriqueGroupePaie);

				// on sauvegarde le résultat
				this._sauveRubriqueGroupeRacine(groupeCached, rubriqueGroupePaie, rubriqueGroupePaie.Source, false);

				// The save goes through the transaction and is committed only when the scope
				// reaches this line.
				tx.Commit(errorContainer);
			}
		}

		/// <summary>
		/// Recalcul des montants
		/// </summary>
		/// <param name="marque">Marque de la déclaration</param>
		/// <param name="errorContainer">Container d'erreurs</param>
		public void RecalculMontants(string marque, ref UbiErrorContainer errorContainer, Byte asyncProgress)
		{
			try
			{
				// The finally block resets the progress display and turns validations back on,
				// even after an early return or an exception.
				this.SetProgression(asyncProgress);
				this.DoValidations = false;

				// Declarations stored with an internal version below 2 are migrated first; if the
				// migration fails, nothing is recalculated.
				if(this.DADSUStockee.VersionInterne < 2)
				{
					if (!this._migrationSuppressionHierarchie(marque, errorContainer))
						return;
				}

				LectureCallBackArgs args = new LectureCallBackArgs();
				// The reading calls _recalculMontantsGroupeRacine for each group, and that
				// callback ignores every group that is not a root.
				this._lecture(_actionLecture.RecalculMontants, this._recalculMontantsGroupeRacine, errorContainer, true, ref args);
			}
			finally
			{
				this.ResetProgression();
				this.DoValidations = true;
			}
		}
		#endregion

		#region Types imbriqués

		/// <summary>
		/// Arguments de base des callbacks de lecture.
		/// </summary>
		public class LectureCallBackArgs
		{
		}

		/// <summary>
		/// Arguments de génération du flux.
		/// </summary>
		private class GenereFluxArgs : LectureCallBackArgs
		{
			/// <summary>
			/// Holds the line count and the buffer of the generated flow.
			/// </summary>
			public int NbLignesPourEnvoi;
			public readonly StringBuilder SbFlux = new StringBuilder();
		}

		/// <summary>
		/// Arguments de suivi de la progression des contrôles.
		/// </summary>
		private class _progressionControlesArgs : DADSUBase.ControlesCallBackArgs
		{
			private readonly int _nbSalaries;
			private int _nbSalariesTraites;
			private readonly int _nbEtablissements;
			private int _nbEtablissementsTraites;
			private readonly int _nbHonoraires;
			private int _nbHonorairesTraites;
			private readonly int _nbTotal;
			private int _nbTotalTraites;

			public _progressionControlesArgs(DADSUPaie dadsuPaie)
			{
				// The totals are counted once when the object is built; groups handled later do
				// not change them.
				this._nbSalaries = dadsuPaie.GetAllSalaries().Count;
				this._nbHonoraires = dadsuPaie.GetAllEtablissementsVersantHonoraires().Count;
				this._nbEtablissements = dadsuPaie.GetAllEtablissements().Count;
				this._nbTotal = this._nbSalaries + this._nbEtablissements + this._nbHonoraires;
			}

			/// <summary>
			/// Only S30.G01.00, S70.G05.00 and S80.G01.00 count as progress steps, one each for
			/// employees, establishments and fee-paying establishments; any other group returns
			/// false straight away.
			/// </summary>
			public bool AfficheProgressionAndStop(RubriqueGroupe groupe, DADSUPaie dadsuPaie)
			{
				string message;
				if (groupe.Numero == "S30.G01.00")
				{
					this._nbSalariesTraites++;
					message = String.Format("Salarié {0}/{1} ...", this._nbSalariesTraites, this._nbSalaries);
				}
				else if (groupe.Numero == "S70.G05.00")
				{
					this._nbEtablissementsTraites++;
					message = String.Format("Etablissement {0}/{1} ...", this._nbEtablissementsTraites, this._nbEtablissements);
				}
				else if (groupe.Numero == "S80.G01.00")
				{
					this._nbHonorairesTraites++;
					message = String.Format("Honoraire {0}/{1} ...", this._nbHonorairesTraites, this._nbHonoraires);
				}
				else
				{
					return false;
				}

				this._nbTotalTraites++;
				// The percentage counts items already finished, so it is 0 on the first item; with
				// 4 items it gives 0, 25, 50, 75. A total of zero is never reached, because the
				// counter rises only when an item exists.
				int pourcentage = (this._nbTotalTraites - 1) * 100 / this._nbTotal;
				return dadsuPaie._afficheProgressionAndStop(message, pourcentage);
			}
		}

		/// <summary>
		/// Arguments de l'annule et remplace d'un groupe racine.
		/// </summary>
		private class _annuleRemplaceGroupeRacineArgs : LectureCallBackArgs
		{
			/// <summary>
			/// Holds the copied declaration and the old-to-new Guid maps used while cancelling and
			/// replacing a root group.
			/// </summary>
			public IDADSU DADSUCopie;
			public Dictionary<Guid, Guid> CorrespondancesIdDADSUObjets;
			public Dictionary<Guid, Guid> CorrespondancesIdDADSUGroupes;
			public readonly Dictionary<Guid, Guid> CorrespondancesIdDADSUParents = new Dictionary<Guid, Guid>();
		}

		/// <summary>
		/// Callback appelé lors de la lecture des groupes.
		/// </summary>
		public delegate void LectureCallback<T>(DADSUGroupeCached groupeCached, RubriqueGroupe groupe, UbiErrorContainer errorContainer, ref T args) where T : LectureCallBackArgs;

		/// <summary>
		/// Scope of a refresh: the whole declaration, only the employees, or only a recalculation
		/// of the totals.
		/// </summary>
		private enum _actionActualisation
		{
			Totale,
			Salaries,
			RecalculCumul
		}

		/// <summary>
		/// Tells the shared _lecture pass which processing to run.
		/// </summary>
		private enum _actionLecture
		{
			Affichage,
			Actualisation,
			Controle,
			Envoi,
			Edition,
			AnnuleRemplace,
			RecalculMontants
		}

		#endregion
	}

	#endregion
}
