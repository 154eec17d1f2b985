/*
 * Seeds the DADSU reference lists for a new company. It loads the technical specification tables
 * for the current specification version, then creates or updates change-of-situation reasons and
 * absence reasons through the declaration manager, all inside one transaction. Both passes look
 * each code up by its key before creating it, so running them again refreshes labels instead of
 * adding duplicates. Errors from the commit are gathered in their own container and then copied
 * into the caller's.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    static class InitialisationDADSU
    {
        internal static void NouvelleSociete(TypeApplication application, IPaieMainManager paieMainManager, UbiErrorContainer errorContainer)
        {
            // The specification has to be read before any of the Get…Table calls below, since
            // those calls read their tables from it.
            DADSUCahierTechnique dadsuCahierTechnique = new DADSUCahierTechnique(DADSUVersion.CurrentCahierVersion);
            dadsuCahierTechnique.LectureXMLs(null, MessageDADSU_Cahier.Aucun);

            // Both passes run in the same scope, so the change-of-situation and absence records
            // are committed together by the single Commit call.
            using (UbiTransactionScope uts = new UbiTransactionScope(paieMainManager))
            {
                CreerMotifsChangementSituationDADSU(dadsuCahierTechnique, paieMainManager, errorContainer);
				CreerMotifsAbsenceDADSU(dadsuCahierTechnique, paieMainManager, errorContainer);

                // The commit reports into a fresh container that is then merged into the caller's,
                // so errors that were already in the caller's container are kept.
                UbiErrorContainer transactionErrorContainer = new UbiErrorContainer();
                uts.Commit(transactionErrorContainer, true);
                errorContainer.CopyFrom(transactionErrorContainer);
            }
        }

        private static void CreerMotifsChangementSituationDADSU(DADSUCahierTechnique dadsuCahierTechnique, IPaieMainManager paieMainManager, UbiErrorContainer errorContainer)
        {
            IDeclarationDADSUManager declarationDADSUManager = paieMainManager.DeclarationDADSUManager;

            //Création si nécessaire des MotifChangementSituationDADSU
            SxxTable tableMotifsChangementSituationDebutPeriode = dadsuCahierTechnique.GetTableMotifsChangementSituationDebutPeriode();
            SxxTable tableMotifsChangementSituationFinPeriode = dadsuCahierTechnique.GetTableMotifsChangementSituationFinPeriode();
            // Each specification reason can carry a start code, an end code or both, and each code
            // is looked up in its own table. Codes that are empty or not found in their table are
            // dropped. If both are found, two records are made with prefixed labels, for example
            // "[Début] " plus the start label and "[Fin] " plus the end label. If only one is
            // found, its label is used unprefixed.
            foreach (SxxMotif motif in dadsuCahierTechnique.ListeMotifs)
            {
                SxxLigneTable ligneMotifChangementSituationDebutPeriode = null;
                SxxLigneTable ligneMotifChangementSituationFinPeriode = null;
                if (!string.IsNullOrEmpty(motif.CodeDebut))
                {
                    ligneMotifChangementSituationDebutPeriode = tableMotifsChangementSituationDebutPeriode.FindCode(motif.CodeDebut);
                }
                if (!string.IsNullOrEmpty(motif.CodeFin))
                {
                    ligneMotifChangementSituationFinPeriode = tableMotifsChangementSituationFinPeriode.FindCode(motif.CodeFin);
                }

                if (ligneMotifChangementSituationDebutPeriode != null && ligneMotifChangementSituationFinPeriode != null)
                {
                    // The start-of-period record always gets a null default interruption flag,
                    // while the end-of-period record takes the reason's default.
                    CreerMotifChangementSituationDADSU(declarationDADSUManager, ligneMotifChangementSituationDebutPeriode.Code, "[Début] "     + ligneMotifChangementSituationDebutPeriode.Libelle, null);
                    CreerMotifChangementSituationDADSU(declarationDADSUManager, ligneMotifChangementSituationFinPeriode.Code,   "[Fin] "       + ligneMotifChangementSituationFinPeriode.Libelle,   motif.AvecInterruptionDefaut);
                }
                else if (ligneMotifChangementSituationDebutPeriode != null)
                {
                    CreerMotifChangementSituationDADSU(declarationDADSUManager, ligneMotifChangementSituationDebutPeriode.Code, ligneMotifChangementSituationDebutPeriode.Libelle, null);
                }
                else if (ligneMotifChangementSituationFinPeriode != null)
                {
                    CreerMotifChangementSituationDADSU(declarationDADSUManager, ligneMotifChangementSituationFinPeriode.Code, ligneMotifChangementSituationFinPeriode.Libelle, motif.AvecInterruptionDefaut);
                }
            }
        }

        /// <summary>
        /// Upsert keyed on the code: an existing record keeps its identity, but Libelle and
        /// AvecInterruptionDefaut are overwritten on every call, including with null. An empty code
        /// creates nothing.
        /// </summary>
        private static void CreerMotifChangementSituationDADSU(IDeclarationDADSUManager declarationDADSUManager, string code, string libelle, bool? avecInterruptionDefaut)
        {
            if (string.IsNullOrEmpty(code))
            {
                return;
            }

            IMotifChangementSituationDADSU motifChangementSituationDADSU = declarationDADSUManager.GetMotifChangementSituationDADSUBySK(code);
            if (motifChangementSituationDADSU == null)
            {
                motifChangementSituationDADSU = declarationDADSUManager.CreateMotifChangementSituationDADSU();
                motifChangementSituationDADSU.Code = code;
            }

            motifChangementSituationDADSU.Libelle = libelle;
            motifChangementSituationDADSU.AvecInterruptionDefaut = avecInterruptionDefaut;
        }

		/// <summary>
		/// Crée les motifs d'absence D.A.D.S.-U.
		/// </summary>
		private static void CreerMotifsAbsenceDADSU(DADSUCahierTechnique dadsuCahierTechnique, IPaieMainManager paieMainManager, UbiErrorContainer errorContainer)
		{
			// dico des motifs d'absences pour la D.A.D.S.-U. : Table S21.G00.64
			IDeclarationDADSUManager declarationDADSUManager = paieMainManager.DeclarationDADSUManager;
			SxxTable tableMotifsPeriodeParticuliaire = dadsuCahierTechnique.GetTableMotifsPeriodeParticuliaire();
			// When the specification has no such table, absence reasons are skipped without
			// recording an error.
			if (tableMotifsPeriodeParticuliaire == null)
				return;

			foreach (SxxLigneTable motif in tableMotifsPeriodeParticuliaire.Valeurs)
			{
				// This follows the same upsert rule as change-of-situation reasons, except that an
				// empty code is not filtered out here.
				IMotifAbsenceDADSU motifAbsenceDADSU = declarationDADSUManager.GetMotifAbsenceDADSUBySK(motif.Code);
				if (motifAbsenceDADSU == null)
				{
					motifAbsenceDADSU = declarationDADSUManager.CreateMotifAbsenceDADSU();
					motifAbsenceDADSU.Code = motif.Code;
				}

				motifAbsenceDADSU.Libelle = motif.Libelle;
			}
		}
    }
}
