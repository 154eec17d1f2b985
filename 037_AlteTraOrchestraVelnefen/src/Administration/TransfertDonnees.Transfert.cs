/*
 * Copies payroll reference data from a source database manager into a destination one, or extracts
 * it into a byte stream or an XML document, by running a fixed sequence of per-entity transfer
 * steps inside a transaction on the destination. Execute stores the requested transfer type,
 * calling application and start date on the instance and then hands that same instance to every
 * step, so those fields are the state the steps share. When the caller is Ubitrans, only a subset
 * of the steps runs. Exporte and ExporteXml first create the output target in a field and then
 * call Execute with the source manager as both ends. If rubrics were renumbered, a renumbering
 * shift runs in the first transaction and again in a second one after the commit.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.Main;
using AlteTra.Model.Script;
using AlteTra.Model.PlanPaie;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace AlteTra.Orchestra.Velnefen.Administration
{
	/// <summary>
	/// Classe qui permet de transferer les donnees entre bdd de reference et bdd dossier.
	/// </summary>
	internal static partial class TransfertDonnees
	{
        /// <summary>
        /// Flags enum with one bit per action, so the values can be combined and tested separately;
        /// for example Insert | Update is 0x03, and Insert | Update | Delete is 0x07.
        /// </summary>
        [Flags]
        private enum TypeActionTransfert
        {
            Insert = 0x01,
            Update = 0x02,
            Delete = 0x04
        }

        /// <summary>
        /// Choices for how a duplicate is handled. No explicit values are given, so Rename, Delete
        /// and Ignore are 0, 1 and 2.
        /// </summary>
        private enum TypeActionDoublon
        {
            Rename,
            Delete,
            Ignore
        }


		#region Classe Transfert

		internal partial class Transfert
		{
			#region Execute

			/// <summary>
			/// Methode de lancement de transfert.
			/// </summary>
			/// <param name="application">application appelante</param>
			/// <param name="managerSource">manager branche vers la bdd source</param>
			/// <param name="managerDestination">manager branche vers la bdd destination</param>
			/// <param name="typeTransfert">type transfert</param>
			/// <param name="errorContainer">container d'erreurs</param>
            /// <param name="DateDepart">Date de départ pour les extracts incrémentaux (pour Ubitrans)</param>
			internal void Execute(
				TypeApplication application,
				IPaieMainManager managerSource,
				IPaieMainManager managerDestination,
				TypeTransfert typeTransfert,
				UbiErrorContainer errorContainer,
				UbiDate DateDepart)
			{
				// Resets the flag at the start of each run, so a value left by an earlier call on
				// this instance does not carry over.
				this.Refaire = false;

				// These three fields are read through the instance that every step below receives,
				// so they must be set before the transaction opens.
				this.TypeTransfertDemande = typeTransfert;
				this.ApplicationAppelante = application;
				this.DateExtraction = DateDepart;

				//Récupère les infos nécessaires à la gestion du décalage
				//afin de le faire en fin de transfert
				bool rubriquesRenumerotees = false;
				// -1 means no renumbering happened. The value is replaced only when the rubric
				// step runs, which never happens for Ubitrans.
				long premierNumeroRubriqueRenum = -1;

				#region Transfert Données
				// The direct cast needs the destination to be a UbiMainManager at run time,
				// otherwise it throws before any step runs. For extractions the destination is the
				// source manager.
				using (UbiTransactionScope ts = new UbiTransactionScope((UbiMainManager)managerDestination))
				{
					// The steps run in the order written, and later steps come after the ones they
					// appear to depend on: themes and groups before variables, rubrics before
					// their versions and associations, cumuls before the links between cumuls and
					// rubrics. Any new step should be placed with that order in mind.
					if (application != TypeApplication.Ubitrans)
						new TransfertMiseAJourPlanPaie().Transfert(this, managerSource, managerDestination, errorContainer);
					// The company step is one of the steps that also runs for Ubitrans, with no
					// application check.
					new TransfertSociete().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertModuleScript().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertThemeVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertGroupeVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationThemeGroupe().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					//Nouvelles variables versions
					if (application != TypeApplication.Ubitrans) new TransfertVariableVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationGroupeVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertTranche().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertTrancheVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertCompteur().Transfert(this, managerSource, managerDestination, errorContainer);

					//Nouveaux compteurs versions
					if (application != TypeApplication.Ubitrans) new TransfertCompteurVersion().Transfert(this, managerSource, managerDestination, errorContainer);

					if (application != TypeApplication.Ubitrans) new TransfertAssociationGroupeCompteur().Transfert(this, managerSource, managerDestination, errorContainer);

					if (application != TypeApplication.Ubitrans)
					{
						// The rubric step is kept in a local so its results can be read once
						// Transfert returns, which the single-line calls around it do not allow.
						TransfertRubrique transfertRubrique = new TransfertRubrique();

						transfertRubrique.Transfert(this, managerSource, managerDestination, errorContainer);

						rubriquesRenumerotees = transfertRubrique.RubriquesRenumerotees;
						// The renumbering start is the highest number reported by the step plus
						// one; for example a NumeroMax of 4999 gives 5000. It is passed by ref to
						// _decaleRubriques, so the same variable reaches the second call later on.
						premierNumeroRubriqueRenum = transfertRubrique.NumeroMax + 1;
					}
					

					if (application != TypeApplication.Ubitrans) new TransfertRubriqueVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertSuffixeRubriqueDUCS().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationGroupeRubrique().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertProfilModele().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertCumul().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCumulSousCumul().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCumulSousCumulVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCumulRubrique().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCumulRubriqueVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertCumulVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCumulVariableSousCumulVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCumulVariableSousCumulVariableVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCumulVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCumulVariableVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationGroupeCumul().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertGrille().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertGrilleVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertGrilleTranche().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertGrilleTrancheLigne().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertGrilleResultat().Transfert(this, managerSource, managerDestination, errorContainer);
					// From here on, the reference tables (countries, DUCS organisation groups,
					// organisations, APE codes, contracts, holidays, regions, statuses) run for
					// every application, including Ubitrans.
					new TransfertPays().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertGroupeOrganismesDUCS().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertOrganisme().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertAPE().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertContrat().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertMotifRuptureContrat().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertJourFerie().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertRegion().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertStatutConventionnel().Transfert(this, managerSource, managerDestination, errorContainer);
					// The link between statuses and rubrics is skipped for Ubitrans, like every
					// other rubric-related step, even though the statuses before it are
					// transferred.
					if (application != TypeApplication.Ubitrans) new TransfertAssociationStatutRubrique().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertGroupeConvention().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertConventionCollective().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertAssociationConventionStatut().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertContratParticulier().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertSituationFamiliale().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertEmploi().Transfert(this, managerSource, managerDestination, errorContainer);
					new TransfertNatureEvenement().Transfert(this, managerSource, managerDestination, errorContainer);
					// Accounting data (general accounts, journals, entry schemas, documents,
					// entries and their links to rubrics and cumuls) is transferred only when the
					// caller is not Ubitrans.
					if (application != TypeApplication.Ubitrans) new TransfertCompteGeneral().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertJournal().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertSchemaEcritures().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertPiece().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertEcriture().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationEcritureRub().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationEcritureCumul().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationProfilSousProfil().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationProfilSousProfilVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationProfilRubrique().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationProfilRubVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationProfilVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationProfilVariableVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertElementProfilRubrique().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertElementProfilRubVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertElementProfilVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertElementProfilVariableVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertElementProfilCompteur().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertElementProfilCompteurVersion().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertParametrageProfilRubrique().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertParametrageProfilVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertModeleSaisieGrille().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertModeleSaisieGrilleLigne().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertControleParametrable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertFormatCodeDUCS().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertSuffixeFormatCodeDUCS().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertCodeDUCS().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationOrganismeRubrique().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertOrganismeDUCS().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertCalculDADSU().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCalculDonneeRubrique().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCalculDonneeCumul().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCalculDonneeVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCalculDonneeCumulVariable().Transfert(this, managerSource, managerDestination, errorContainer);
					if (application != TypeApplication.Ubitrans) new TransfertAssociationCalculDonneeSousCalculDonnee().Transfert(this, managerSource, managerDestination, errorContainer);


					// Script generation and the in-transaction shift run only after every step has
					// written its rows, so they work on the destination's final state before the
					// commit.
					if (application != TypeApplication.Ubitrans)
					{
						// Each call passes true and regenerates one family of scripts on the
						// destination: variables, grids, cumuls, cumul variables and then
						// counters. Rubrics are not part of this list.
						managerDestination.PlanPaieManager.GenerationScriptVariables(true);
						managerDestination.PlanPaieManager.GenerationScriptGrilles(true);
						managerDestination.PlanPaieManager.GenerationScriptCumuls(true);
						managerDestination.PlanPaieManager.GenerationScriptCumulsVariables(true);
						managerDestination.PlanPaieManager.GenerationScriptCompteurs(true);

						// First renumbering shift, inside the main transaction. The value of
						// premierNumeroRubriqueRenum after this call is what the second call below
						// receives.
						if (rubriquesRenumerotees == true)
							_decaleRubriques(ref premierNumeroRubriqueRenum, managerDestination);
					}

					//transfert des versions du plan de paie.
					if (managerSource != null
						&& managerSource.IsBaseDeReference())
					{
						// The company version is copied only when the source is the reference
						// database. A null source skips the copy instead of raising an error here.
						managerDestination.DossierManager.Societe.Version = managerSource.DossierManager.Societe.Version;
					}

					// A new container collects only the commit errors, so the count below is not
					// affected by errors the steps already added to the caller's container.
					UbiErrorContainer ec = new UbiErrorContainer();
					ts.Commit(ec, true);

					// Commit errors are added to the caller's container. When there are any,
					// Refaire is forced back to false, whatever value the steps left in it.
					errorContainer.CopyFrom(ec);
					if (ec.ErrorCount > 0)
						this.Refaire = false;
				}
				#endregion

				#region Décalage de 1 des rubriques renumérotées

				// This test uses the local flag, not the outcome of the first commit, so the
				// second shift still runs when that commit reported errors.
				if (rubriquesRenumerotees == true)
				{
					// A separate transaction on the same destination manager, opened after the
					// first one has been committed and disposed.
					using (UbiTransactionScope ts = new UbiTransactionScope((UbiMainManager)managerDestination))
					{
						// Second call to _decaleRubriques with the same ref variable. Its commit
						// errors are handled below in the same way as those of the first
						// transaction.
						_decaleRubriques(ref premierNumeroRubriqueRenum, managerDestination);

						UbiErrorContainer ec = new UbiErrorContainer();
						ts.Commit(ec, true);

						errorContainer.CopyFrom(ec);
						if (ec.ErrorCount > 0)
							this.Refaire = false;
					}
				}
				#endregion
			}


			#endregion

			/// <summary>
			/// Extraction des données en bytes
			/// </summary>
			/// <param name="application"> application appelante</param>
			/// <param name="managerSource"> manager dossier</param>
			/// <param name="errorContainer"> container erreur</param>
            /// <param name="DateDepart">Date de départ pour les extracts incrémentaux (pour Ubitrans)</param>
			/// <returns>fichier d'extraction</returns>
            internal Byte[] Exporte(TypeApplication application, IPaieMainManager managerSource, UbiErrorContainer errorContainer, UbiDate DateDepart)
            {
                // The stream and its writer are stored in fields before Execute runs, so they can
                // be reached through the instance that each step receives.
                this.fichierExtract = new MemoryStream();
                // Text is encoded as ISO-8859-1, one byte per character. Characters outside that
                // set cannot be written as themselves.
                this.swExtract = new StreamWriter(this.fichierExtract, Encoding.GetEncoding("ISO-8859-1"));

                // Source and destination are the same manager, and the type is Extraction. Execute
                // still opens its transaction, regenerates scripts and commits on that manager.
                Execute(application, managerSource, managerSource, TypeTransfert.Extraction, errorContainer, DateDepart);

                // Flush pushes the writer's buffered text into the stream. Close then also closes
                // the MemoryStream, but ToArray still returns its contents after that.
                this.swExtract.Flush();
                this.swExtract.Close();
                // The returned array is a copy of the stream's contents. Errors are reported
                // through errorContainer, not through the return value, so a run with errors can
                // still return bytes.
                return this.fichierExtract.ToArray();
            }

			/// <summary>
			/// Extraction des données dans un fichier Xml
			/// </summary>
			/// <param name="application"> application appelante</param>
			/// <param name="managerSource"> manager dossier </param>
			/// <param name="errorContainer">container d'erreurs</param>
            /// <param name="DateDepart">Date de départ pour les extracts incrémentaux (pour Ubitrans)</param>
			/// <returns>XmlDocument</returns>
            internal XmlDocument ExporteXml(TypeApplication application, IPaieMainManager managerSource, UbiErrorContainer errorContainer, UbiDate DateDepart)
            {
                // A new document is created on each call, so a second export does not add to the
                // previous one.
                this.xmlExtract = new XmlDocument();
                // The root element is named "Extraction". It is appended before Execute, so the
                // document already has a root when the steps run.
                XmlElement xmlRoot = this.xmlExtract.CreateElement("Extraction");
                this.xmlExtract.AppendChild(xmlRoot);

                // As in Exporte, the source manager is passed as both ends with the type
                // Extraction. Errors go to errorContainer, and the document is returned even when
                // errors occurred.
                Execute(application, managerSource, managerSource, TypeTransfert.Extraction, errorContainer, DateDepart);

                return this.xmlExtract;
            }
		}



		#endregion
	}
}
