using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Main;
using Valdera.Kernel.Threading;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.InfosGlobales;
using AlteTra.Velnefen.PlanPaie;
using Sage.Common.Tools.Configuration;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Le transfert est la façade du processus de transfert des données.
    /// Il est discriminé selon l'application par appel des classes filles spécialisées.
    /// Ces classes contiennent les actions liées à chaque type d'objet.
    /// Le TransfertContext contient les information divers sur le contexte du transfert et regroupe toutes les méthodes protected ou private
    /// pour éviter de les instancier à chaque fois que l'on les utilise.
    /// </summary>
    internal sealed class Transfert
    {
        /// <summary>
        /// Holds the source and target managers, the application type and the error container
        /// shared by every per-object transfer step; it is created once per instance by the
        /// constructors.
        /// </summary>
        private readonly TransfertContext _transfertContext;

        //--Instance Variables
        internal UbiDate DateExtraction;
        /// <summary>
        /// Buffer behind swExtract for a text extraction; only Exporte creates it, so it is null
        /// when Execute is called directly.
        /// </summary>
        internal MemoryStream fichierExtract;
        /// <summary>
        /// Reset to false at the start of each Execute and forced back to false whenever a commit
        /// reports errors.
        /// </summary>
        internal bool Refaire;
        internal StreamWriter swExtract;

        /// <summary>
        /// Records the kind of transfer asked for, so the step classes, which receive this
        /// instance, can tell an extraction from a copy.
        /// </summary>
        internal TypeTransfert TypeTransfertDemande;

        /// <summary>
        /// Root document for an XML extraction; only ExporteXml creates it, and it already holds
        /// the Extraction element before the steps run.
        /// </summary>
        internal XmlDocument xmlExtract;

        #region Constructeurs

        /// <summary>
        /// Construit un Transfert avec les paramètres suivants :
        /// a totalement fonctionnel en Extraction
        /// la MainManager envoyé en paramètres contient les informations de la société d'Origine
        /// </summary>
        /// <param name="typeApplication">Récence la version de CAP appelante</param>
        /// <param name="sourceMainManager">Ce MainManager doit être connecté à la base de donnée d'Origine</param>
        /// <param name="errorContainer"></param>
        internal Transfert(TypeApplication typeApplication, IPaieMainManager sourceMainManager,
            UbiErrorContainer errorContainer)
        {
            // Built with a source manager only, so this instance is set up for extraction.
            _transfertContext = new TransfertContext(typeApplication, sourceMainManager, errorContainer);
        }

        /// <summary>
        /// Construit un Transfert avec les paramètres suivants :
        /// a totalement fonctionnel en Transfert
        /// la MainManager envoyé en paramètres contient les informations de la société d'Origine
        ///
        /// </summary>
        /// <param name="typeApplication">Récence la version de CAP appelante</param>
        /// <param name="sourceMainManager">Ce MainManager doit être connecté à la base de donnée d'Origine</param>
        /// <param name="targetMainManager">Ce MainManager doit contenir les informations de la société cible</param>
        /// <param name="errorContainer"></param>
        internal Transfert(TypeApplication typeApplication, IPaieMainManager sourceMainManager,
            IPaieMainManager targetMainManager, UbiErrorContainer errorContainer)
        {
            // Built with both source and target managers, as Execute needs for a full copy.
            _transfertContext = new TransfertContext(typeApplication, sourceMainManager, targetMainManager,
                errorContainer);
        }

        #endregion

        /// <summary>
        /// Exposes the application type held by the context, which decides whether the payroll-only
        /// steps in Execute run.
        /// </summary>
        internal TypeApplication ApplicationAppelante
        {
            get { return _transfertContext.TypeApplication; }
        }

        /// <summary>
        /// (DADS)Update les informations sur les
        /// </summary>
        internal void UpdateSqlDirect()
        {
            // Copies master data straight from the source under the name MODELEWORK, instead of
            // running the object-by-object transfer.
            _transfertContext.TargetMainManager.CopyMasterDataFromSource("MODELEWORK");
        }

        /// <summary>
        /// Execute TOUS les script de transferts
        /// </summary>
        /// <param name="typeTransfert">Type du transfert à effectuer</param>
        /// <param name="DateDepart">Date de départ pour le multi-entité</param>
        /// <param name="choixEntite">Les entités sélectionné en cas de multi-entité sinon null</param>
        internal void Execute(TypeTransfert typeTransfert, UbiDate DateDepart, Hashtable choixEntite)
        {
            // When the NewCreationMode setting is on, the direct copy replaces the whole process:
            // no transaction is opened and no progress is reported.
            if (SctConfiguration.GetBooleanValue("NewCreationMode", false))
            {
                this.UpdateSqlDirect();
                return;
            }

            // These fields are reset on every call because one instance can run Execute more than
            // once.
            Refaire = false;
            TypeTransfertDemande = typeTransfert;
            DateExtraction = DateDepart;
            // Both values come from the pay item transfer step; -1 means no numbering limit is
            // known yet.
            bool renumeroteRub = false;
            long numeroMaxRal = -1;

            // Progress starts at 0 here and is moved through 0.86, 0.91, 0.95 and 0.99 to 1 at the
            // end of the method.
            UbiProgressThread.UpdateProgressStatus(0, "");

            // Début de la transaction
            using (var trans = new UbiTransactionScope(_transfertContext.TargetMainManager))
            {
                // Remplissage des tables de la société, du plan de paie,.....

                if (_transfertContext.IsPaie)
                {
                    //Si c'est le Transfert du modèle en cours d'utilisation donc on doit juste update ses dates
                    new TransfertMiseAJourPlanPaie(_transfertContext).Transfert(this);
                }


                // Dans tous les cas on transfert toujours la société
                new TransfertSociete(_transfertContext).Transfert(this);

                //On récupère les nouveax Paramètres de Société dans le transfert de société pour initialiser les paramètres du domaine
                _transfertContext.TargetMainManager.DossierManager.Societe.InitDomainParameters();

                // Runs after the company step and the domain parameter set-up, and before the
                // payroll and contract data.
                new TransfertPays(_transfertContext).Transfert(this);


                // The order of the steps below follows their dependencies: themes and groups
                // before variables, items before their versions, and every object before the
                // associations that point to it.
                if (_transfertContext.IsPaie)
                {
                    // Script modules are copied first among payroll data, before variables,
                    // accumulators and pay items.
                    new TransfertModuleScript(_transfertContext).Transfert(this);

                    new TransfertThemeVariable(_transfertContext).Transfert(this);
                    new TransfertGroupeVariable(_transfertContext).Transfert(this);
                    new TransfertAssociationThemeGroupe(_transfertContext).Transfert(this);
                    // Groups must be copied before variables, because the next steps link
                    // variables to groups.
                    new TransfertVariable(_transfertContext).Transfert(this);

                    // Transfert des versions de variables
                    new TransfertVariableVersion(_transfertContext).Transfert(this);

                    new TransfertAssociationGroupeVariable(_transfertContext).Transfert(this);
                    new TransfertTranche(_transfertContext).Transfert(this);
                    new TransfertTrancheVersion(_transfertContext).Transfert(this);
                    new TransfertCompteur(_transfertContext).Transfert(this);
                    new TransfertCompteurVersion(_transfertContext).Transfert(this);
                    new TransfertAssociationGroupeCompteur(_transfertContext).Transfert(this);
                    new TransfertRisque(_transfertContext).Transfert(this);
                    new TransfertRisqueVersion(_transfertContext).Transfert(this);
                    new TransfertSousRisque(_transfertContext).Transfert(this);
                    new TransfertSousRisqueVersion(_transfertContext).Transfert(this);
                    // Kept in a variable because its renumbering flag and highest number are read
                    // once the step has run.
                    var txrubs = new TransfertRubrique(_transfertContext);
                    txrubs.Transfert(this);

                    // If the pay items were renumbered, they are shifted again after script
                    // generation and once more after the main commit.
                    renumeroteRub = txrubs.RubriquesRenumerotees;
                    // The number after the highest one used is the starting point for the shift,
                    // for example NumeroMax 499 gives 500.
                    numeroMaxRal = txrubs.NumeroMax + 1;
                    new TransfertRubriqueVersion(_transfertContext).Transfert(this);
                    // These steps need the pay items already present in the target.
                    new TransfertSuffixeRubriqueDUCS(_transfertContext).Transfert(this);
                    new TransfertAssociationGroupeRubrique(_transfertContext).Transfert(this);
                    // Profile models come before cumulatives and, much later, before the profile
                    // association and element steps.
                    new TransfertProfilModele(_transfertContext).Transfert(this);
                    new TransfertCumul(_transfertContext).Transfert(this);
                    new TransfertAssociationCumulSousCumul(_transfertContext).Transfert(this);
                    new TransfertAssociationCumulSousCumulVersion(_transfertContext).Transfert(this);
                    new TransfertAssociationCumulRubrique(_transfertContext).Transfert(this);
                    new TransfertAssociationCumulRubriqueVersion(_transfertContext).Transfert(this);
                    // Variable cumulatives are copied after the pay item cumulatives and their
                    // versions, before their own sub-cumulative and variable links.
                    new TransfertCumulVariable(_transfertContext).Transfert(this);

                    new TransfertAssociationCumulVariableSousCumulVariable(_transfertContext).Transfert(this);
                    new TransfertAssociationCumulVariableSousCumulVariableVersion(_transfertContext).Transfert(this);
                    new TransfertAssociationCumulVariable(_transfertContext).Transfert(this);
                    new TransfertAssociationCumulVariableVersion(_transfertContext).Transfert(this);
                    new TransfertAssociationGroupeCumul(_transfertContext).Transfert(this);
                    // Grids are copied parent first: grid, version, range, range line, then
                    // result.
                    new TransfertGrille(_transfertContext).Transfert(this);
                    new TransfertGrilleVersion(_transfertContext).Transfert(this);
                    new TransfertGrilleTranche(_transfertContext).Transfert(this);
                    new TransfertGrilleTrancheLigne(_transfertContext).Transfert(this);

                    new TransfertGrilleResultat(_transfertContext).Transfert(this);
                }


                // From here on the steps run for every application type, not only payroll.
                new TransfertGroupeOrganismesDUCS(_transfertContext).Transfert(this);
                new TransfertOrganisme(_transfertContext).Transfert(this);
                new TransfertAPE(_transfertContext).Transfert(this);
                new TransfertCategorie(_transfertContext).Transfert(this);
                // Contracts come after organisations, activity codes and categories.
                new TransfertContrat(_transfertContext).Transfert(this);
                new TransfertMotifRuptureContrat(_transfertContext).Transfert(this);
                new TransfertJourFerie(_transfertContext).Transfert(this);
                new TransfertRegion(_transfertContext).Transfert(this);
                new TransfertContratParticulier(_transfertContext).Transfert(this);
                new TransfertSituationFamiliale(_transfertContext).Transfert(this);
                new TransfertEmploi(_transfertContext).Transfert(this);
                new TransfertNatureEvenement(_transfertContext).Transfert(this);
                // Collective agreement statuses must exist before they are linked to pay items and
                // agreements below.
                new TransfertStatutConventionnel(_transfertContext).Transfert(this);

                if (_transfertContext.IsPaie)
                {
                    // Links statuses to pay items, so it needs the pay items copied above.
                    new TransfertAssociationStatutRubrique(_transfertContext).Transfert(this);
                }

                // Convention groups come before conventions, and conventions before their link
                // with statuses.
                new TransfertGroupeConvention(_transfertContext).Transfert(this);
                new TransfertConventionCollective(_transfertContext).Transfert(this);
                new TransfertAssociationConventionStatut(_transfertContext).Transfert(this);

                if (_transfertContext.IsPaie)
                {
                    // General accounts must exist before the journals and accounting schemes
                    // below.
                    new TransfertCompteGeneral(_transfertContext).Transfert(this);
                }

                if (_transfertContext.IsPaie)
                {
                    // Journal, scheme, document and entry are copied in that order, and entries
                    // are then linked to pay items and cumulatives.
                    new TransfertJournal(_transfertContext).Transfert(this);
                    new TransfertSchemaEcritures(_transfertContext).Transfert(this);
                    new TransfertPiece(_transfertContext).Transfert(this);
                    new TransfertEcriture(_transfertContext).Transfert(this);
                    new TransfertAssociationEcritureRub(_transfertContext).Transfert(this);
                    new TransfertAssociationEcritureCumul(_transfertContext).Transfert(this);
                }

                if (_transfertContext.IsPaie)
                {
                    // Profiles link to pay items, variables and counters, so these steps come
                    // after all three are copied.
                    new TransfertAssociationProfilSousProfil(_transfertContext).Transfert(this);
                    new TransfertAssociationProfilSousProfilVersion(_transfertContext).Transfert(this);

                    new TransfertAssociationProfilRubrique(_transfertContext).Transfert(this);
                    new TransfertAssociationProfilRubVersion(_transfertContext).Transfert(this);

                    new TransfertAssociationProfilVariable(_transfertContext).Transfert(this);
                    new TransfertAssociationProfilVariableVersion(_transfertContext).Transfert(this);

                    new TransfertElementProfilRubrique(_transfertContext).Transfert(this);
                    new TransfertElementProfilRubVersion(_transfertContext).Transfert(this);

                    new TransfertElementProfilVariable(_transfertContext).Transfert(this);
                    new TransfertElementProfilVariableVersion(_transfertContext).Transfert(this);

                    new TransfertElementProfilCompteur(_transfertContext).Transfert(this);
                    new TransfertElementProfilCompteurVersion(_transfertContext).Transfert(this);

                    // Grid entry models come after the grids and profiles.
                    new TransfertModeleSaisieGrille(_transfertContext).Transfert(this);
                    new TransfertModeleSaisieGrilleLigne(_transfertContext).Transfert(this);
                    
                    // Last step of the profile block; it runs only for payroll.
                    new TransfertControleParametrable(_transfertContext).Transfert(this);
                }

                

                if (_transfertContext.IsPaie)
                {
                    // DUCS formats and suffixes come before the DUCS codes that use them.
                    new TransfertFormatCodeDUCS(_transfertContext).Transfert(this);
                    new TransfertSuffixeFormatCodeDUCS(_transfertContext).Transfert(this);
                    new TransfertCodeDUCS(_transfertContext).Transfert(this);
                    // The CodeDUCS change value, it must be processed before
                    new TransfertCodeDUCSChangementValeur(_transfertContext).Transfert(this);
                    // Runs right after the DUCS code value change step.
                    new TransfertCodeDUCSRetraiteChangementValeur(_transfertContext).Transfert(this);

                    // ne pas placer dans l'ordre alphabétique du dictionnaire
                    new TransfertAssociationOrganismeRubrique(_transfertContext).Transfert(this);

                    // Declaration calculations come before their links to pay items, cumulatives
                    // and variables, which point to them.
                    new TransfertCalculDADSU(_transfertContext).Transfert(this);
                    new TransfertCalculDSN(_transfertContext).Transfert(this);
                    new TransfertAssociationCalculDonneeRubrique(_transfertContext).Transfert(this);
                    new TransfertAssociationCalculDonneeCumul(_transfertContext).Transfert(this);
                    new TransfertAssociationCalculDonneeVariable(_transfertContext).Transfert(this);
                    new TransfertAssociationCalculDonneeCumulVariable(_transfertContext).Transfert(this);
                    // Last step of the declaration calculation links; script generation follows.
                    new TransfertAssociationCalculDonneeSousCalculDonnee(_transfertContext).Transfert(this);

                    // Scripts are built only after every variable, grid, cumulative and counter is
                    // in the target.
                    UbiProgressThread.UpdateProgressStatus(0.86, "GenerationScript");
                    using (PaieLogTemps.NewInstance("TranfertPlanPaie", "GenerationScript"))
                    {
                        // All five script generations run inside the same transaction as the copy.
                        _transfertContext.TargetMainManager.PlanPaieManager.GenerationScriptVariables(true);
                        _transfertContext.TargetMainManager.PlanPaieManager.GenerationScriptGrilles(true);
                        _transfertContext.TargetMainManager.PlanPaieManager.GenerationScriptCumuls(true);
                        _transfertContext.TargetMainManager.PlanPaieManager.GenerationScriptCumulsVariables(true);
                        _transfertContext.TargetMainManager.PlanPaieManager.GenerationScriptCompteurs(true);
                    }

                    // Renumbered pay items are first shifted inside the main transaction.
                    UbiProgressThread.UpdateProgressStatus(0.91, "DecaleRubrique");

                    // DecaleRubriqueInf50, DecaleRubriqueSup50 et les autres !
                    // numérotation manuelle des rubriques
                    using (PaieLogTemps.NewInstance("TranfertPlanPaie", "DecaleRubriques"))
                    {
                        // numeroMaxRal is passed by reference, so this call may change the value
                        // used by the second shift after the commit.
                        if (renumeroteRub) TransfertDonnees.DecaleRubriques(ref numeroMaxRal, _transfertContext.TargetMainManager);
                    }
                }


                // Only a reference database passes its company version on to the target. With no
                // source manager, this step is skipped.
                if (_transfertContext.SourceMainManager != null && _transfertContext.SourceMainManager.IsBaseDeReference())
                {
                    // On transfert la version de la société de la source dans la cible 
                    _transfertContext.TargetMainManager.DossierManager.Societe.Version =
                        _transfertContext.SourceMainManager.DossierManager.Societe.Version;
                }


                // The 0.95 commit progress is shown only for payroll.
                if (_transfertContext.IsPaie)
                {
                    UbiProgressThread.UpdateProgressStatus(0.95, "Commit");
                }

                // All steps above are committed together here.
                using (PaieLogTemps.NewInstance("TranfertPlanPaie", "COMMIT"))
                {
                    // A separate container collects the commit errors, so they can be counted
                    // before being copied into the shared container.
                    UbiErrorContainer errorContainerr = new UbiErrorContainer();
                    // If the commit fails, the second shift is cancelled so the pay items are not
                    // renumbered on an uncommitted copy.
                    var res = trans.Commit(errorContainerr, true);
                    if (!res)
                        renumeroteRub = false;
                    // Commit errors are always added to the caller's container, whether the commit
                    // worked or not.
                    _transfertContext.ErrorContainer.CopyFrom(errorContainerr);

                    if (errorContainerr.ErrorCount > 0)
                        Refaire = false;
                }
            }
            // The 0.99 shift progress is shown only for payroll.
            if (_transfertContext.IsPaie)
            {
                UbiProgressThread.UpdateProgressStatus(0.99, "DecaleRubrique");
            }

            // Runs outside the first transaction, so it only acts once the main commit has worked.
            using (PaieLogTemps.NewInstance("TranfertPlanPaie", "COMMIT RubriquesRenumerotees"))
            {
                if (renumeroteRub)
                {
                    // The second shift has its own transaction; if it fails, the copy already
                    // committed stays in place.
                    using (var trans = new UbiTransactionScope(_transfertContext.TargetMainManager))
                    {
                        // Starts from the numeroMaxRal value left by the first shift.
                        TransfertDonnees.DecaleRubriques(ref numeroMaxRal, _transfertContext.TargetMainManager);

                        // On termine les transactions démarrées
                        UbiErrorContainer errorContainerr = new UbiErrorContainer();
                        // The result of this commit is not checked; errors are reported only
                        // through the container.
                        trans.Commit(errorContainerr, true);
                        _transfertContext.ErrorContainer.CopyFrom(errorContainerr);

                        // As with the main commit, any error here clears Refaire.
                        if (errorContainerr.ErrorCount > 0)
                            Refaire = false;
                    }
                }
            }

            // Progress always ends at 1, even when a commit reported errors.
            UbiProgressThread.UpdateProgressStatus(1);
        }


        /// <summary>
        /// On vérifie si l'entité doit être transférée ou non
        /// </summary>
        /// <param name="choix">Les choix en hashtable</param>
        /// <param name="entite">L'entité à transférer</param>
        /// <returns>L'entité doit être transférée ou non</returns>
        private bool ValeurTransfertEntiteInHashtable(Hashtable choix, string entite)
        {
            // With no choice table, every entity is transferred.
            if (choix == null)
                return true;
            // An entity missing from the table is transferred. A listed one is transferred only
            // when its value reads as true; a value that does not parse as a boolean throws.
            return ((!choix.ContainsKey(entite)) || bool.Parse(choix[entite].ToString()));
        }


        /// <summary>
        /// Exporte les données de la source
        /// </summary>
        /// <param name="DateDepart"></param>
        /// <returns></returns>
        internal byte[] Exporte(UbiDate DateDepart)
        {
            // Execute writes through swExtract, so the buffer and writer must exist before it
            // runs.
            fichierExtract = new MemoryStream();
            // The extract is written as ISO-8859-1. Disposing the writer also closes
            // fichierExtract, which is why the bytes are taken inside the using.
            using (StreamWriter contrevalsw = swExtract = new StreamWriter(fichierExtract, Encoding.GetEncoding("ISO-8859-1")))
            {
                // Extraction runs without an entity choice, so every entity is included.
                Execute(TypeTransfert.Extraction, DateDepart, null);

                // The flush is needed before ToArray, otherwise buffered text would be missing
                // from the bytes.
                swExtract.Flush();

                return fichierExtract.ToArray();
            }
        }


        /// <summary>
        /// Exporte les données de la source
        /// </summary>
        /// <param name="DateDepart"></param>
        /// <returns></returns>
        internal XmlDocument ExporteXml(UbiDate DateDepart)
        {
            // Each call replaces the document, so results from earlier extractions are not carried
            // over.
            xmlExtract = new XmlDocument();

            // On génère l'entête du fichier : <Extraction>
            XmlElement b;
            // The steps add their elements under this root, so it must be in the document before
            // Execute runs.
            b = xmlExtract.CreateElement("Extraction");
            xmlExtract.AppendChild(b);

            // The XML is built in memory only; no file or stream is written here.
            Execute(TypeTransfert.Extraction, DateDepart, null);

            return xmlExtract;
        }
    }
}
