using System;
using System.Collections;
using System.Xml;

using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Outils.AuditTrail;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using SBM = AlteTra.Velnefen.Main; //NO INJECT

    /// <summary>
    /// Static entry points for moving, extracting and preparing payroll-plan data between company
    /// databases.
    /// </summary>
    public static class TransfertDonnees
    {
        [ThreadStatic] // Pour etre thread-safe
        private static TypeTraitementEnum _oldTypeTraitement;

        [ThreadStatic] // Pour etre thread-safe
        internal static DateTime _dateDebut;   //Date de dernière mise à jour depuis laquelle il faut faire le transfert pour maj

        /// <summary>
        /// Permet de changer la valeur pour éviter d'avoir des doublons en se servant du paieObject
        /// </summary>
        /// <param name="paieObject"> Contient l'objet IPaieTransactable concerné</param>
        /// <param name="oldValue">Contient la valeur de l'info concernée par le changement</param>
        internal static string ChangeValeurDoublon(IPaieTransactable paieObject, string oldValue)
        {
            // Expert and CustomerService objects keep their old value and only gain a type suffix,
            // so the source value stays readable.
            if (paieObject.FlagSage == FlagSageEnum.Expert)
            {
                return oldValue + SBM.PlanPaieHelper.SUFFIX_EXPERT;
            }
            if (paieObject.FlagSage == FlagSageEnum.Utilisateur)
            {
                return oldValue + SBM.PlanPaieHelper.SUFFIX_CUSTOMERSERVICE;
            }
            // All other objects get a timestamp-based value from AddPrefixeDoublon.
            return AddPrefixeDoublon(oldValue, paieObject.IsFlagSage);
        }

        /// <summary>
        /// Permet de générer un préfix pour éviter d'avoir des doublons
        /// </summary>
        /// <param name="oldValue">contient l'ancienne valeur</param>
        /// <param name="sage">Renseigne si l'objet est sage</param>
        internal static string AddPrefixeDoublon(string oldValue, bool sage)
        {
           // The value below has millisecond resolution, so waiting 1 ms keeps two calls in a row
           // from returning the same value.
           System.Threading.Thread.Sleep(new TimeSpan(0, 0, 0, 0, 1));
            // The result depends only on the current time, as "D" followed by year, month, day,
            // 12-hour hour, minutes, seconds and milliseconds.
            return string.Format("D{0:yMMddhhmmssfff}", DateTime.Now);
        }

        private static void LogError(string errorMesg, TypeTransfert typeTransfert, Guid? idBaseSource, UbiDate dateDepart)
        {
            UbiLog.Error("TransfertDonnees.PlanPaie", $"Error: {errorMesg} typeTransfert={typeTransfert} idBaseSource={idBaseSource} dateDepart={dateDepart}");
        }

        private static void LogError(Exception ex, TypeTransfert typeTransfert, Guid? idBaseSource, UbiDate dateDepart)
        {
            UbiLog.Error("TransfertDonnees.PlanPaie", $"Error: {ex.Message} typeTransfert={typeTransfert} idBaseSource={idBaseSource} dateDepart={dateDepart} Stack:{ex.StackTrace}");
        }

        /// <summary>
        /// Checks run before any state changes: each failure adds an error, logs it and returns
        /// without touching the destination.
        /// </summary>
        internal static void PlanPaie(TypeApplication typeApplication, Guid? idBaseSource, Guid idBaseDestination, TypeTransfert typeTransfert, IPaieOrchestraMainManager mainManager, UbiErrorContainer errorContainer, string origine, UbiDate dateDepart, Hashtable choixEntite)
        {
            AuditTrailService.Instance.SetContext(AuditTrailContextType.PayslipModelReplication);
            // With no source id there is no source manager, and only the destination is checked
            // here.
            if (idBaseSource.HasValue)
            {
                // Transferring a base onto itself is refused.
                if (idBaseSource.Value.Equals(idBaseDestination))
                {
                    var s = "La base de destination ne doit pas être la base d'origine.";
                    errorContainer.AddError(s);
                    LogError(s, typeTransfert, idBaseSource, dateDepart);
                    return;
                }
            }

            var mainManagerSource = idBaseSource.HasValue ? mainManager.GetPaieMainManager(idBaseSource.Value) : null;
            var mainManagerDest = mainManager.GetPaieMainManager(idBaseDestination);
            // The reference base may never be overwritten by a transfer.
            if (mainManagerDest.IsBaseDeReference())
            {
                string s = "La base de destination ne doit pas être la base de référence.";
                errorContainer.AddError(s);
                LogError(s, typeTransfert, idBaseSource, dateDepart);
                return;
            }
            var baseSocieteDest = ((SBM.PaieMainManagerObject)mainManagerDest).PaieOrchestraBaseSociete;
            if (baseSocieteDest.IsDeleted)
            {
                string s = "La base de destination est à l'état 'supprimée'.";
                errorContainer.AddError(s);
                LogError(s, typeTransfert, idBaseSource, dateDepart);
                return;
            }
            // A destination on the new payslip model refuses a plan coming from the reference
            // base.
            if (mainManagerDest.UseNewPayslipModel && mainManagerSource != null && mainManagerSource.IsBaseDeReference())
            {
                string s = "La base de destination est en plan de paie V2.";
                errorContainer.AddError(s);
                LogError(s, typeTransfert, idBaseSource, dateDepart);
                return;
            }

            // Paired with LeaveProcessTransfertPlanPaie in the finally block, so the monitor is
            // balanced even when the transfer throws.
            PaiePerfMonitor.EnterProcessTransfertPlanPaie();

            try
            {
                // Saved here and restored in finally, so the thread-wide processing mode returns
                // to its prior value after success or failure.
                _oldTypeTraitement = PaieVariablesThread.TypeTraitement;
                using (new PaieLogUtilisation(mainManagerDest, null, string.Empty, "TransfertDossier", string.Empty, origine))
                {
                    // The mode stays set for both the first pass and every duplicate pass below.
                    PaieVariablesThread.TypeTraitement = TypeTraitementEnum.PlanPaie;       // On passe en mode "Plan de paie"

                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null); // On valide que les || dans code-source, et <() dans les variables ne soit pas susceptibles de retomber sur la maj en cours
                    PaieVariablesThread.SetDateEffetEnCours(null);         // Idem pour les vairables PTS et PPV
                    var unitTransfert = new Transfert(typeApplication, mainManagerSource, mainManagerDest, errorContainer);
                    using (PaieLogTemps.NewInstance("TranfertPlanPaie", "Transfert"))
                    {
                        // The first pass may detect duplicates and set Refaire; the loop below
                        // repeats the transfer until no pass asks for another.
                        unitTransfert.Execute(typeTransfert, dateDepart, choixEntite);
                    }
                    // This loop has no cap: it ends only when Execute clears Refaire.
                    while (unitTransfert.Refaire)
                    {
                        using (PaieLogTemps.NewInstance("TranfertPlanPaie", "Transfert doublons"))
                        {
                            unitTransfert.Execute(typeTransfert, dateDepart, choixEntite);
                        }
                    }

                    // Si import sans erreur : vérification finale des formules et scripts.
                    if (typeTransfert == TypeTransfert.PlanPaie_database && errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
                    {
                        // Verification runs only for a database transfer that so far has no
                        // error-level entries.
                        try
                        {
                            using (PaieLogTemps.NewInstance("TranfertPlanPaie", "Verification"))
                            {
                                mainManagerDest.PlanPaieManager.VerificationFormulesEtScripts();
                            }
                        }
                        catch (UbiException ex)
                        {
                            LogError(ex, typeTransfert, idBaseSource, dateDepart);
                            // Only error-level entries from the verification are copied, framed by
                            // start and end information lines so they stand apart in the report.
                            if (ex.ErrorContainer != null && ex.ErrorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
                            {
                                errorContainer.AddInformation(null, string.Empty, "--------------------------------------------");
                                errorContainer.AddInformation(null, string.Empty, "Début - Vérification des formules et scripts");
                                errorContainer.AddInformation(null, string.Empty, "--------------------------------------------");
                                foreach (UbiError error in ex.ErrorContainer.Errors)
                                {
                                    if (error.Severity == UbiError.SeverityEnum.Error)
                                        errorContainer.Add(error);
                                }

                                errorContainer.AddInformation(null, string.Empty, "------------------------------------------");
                                errorContainer.AddInformation(null, string.Empty, "Fin - Vérification des formules et scripts");
                                errorContainer.AddInformation(null, string.Empty, "------------------------------------------");
                            }
                        }
                    }
                    // This line is also added when verification errors were copied above.
                    errorContainer.AddInformation(null, string.Empty, "Transfer PlanPaie finished successfully.");
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the transfer context and rethrown unchanged to the
                // caller.
                LogError("Transfer PlanPaie failed: " + ex.Message, typeTransfert, idBaseSource, dateDepart);
                throw;
            }
            finally 
            {
                // Restores the mode saved before the transfer.
                PaieVariablesThread.TypeTraitement = _oldTypeTraitement;              // On remet le mode initial
                // Must stay in finally to match EnterProcessTransfertPlanPaie.
                PaiePerfMonitor.LeaveProcessTransfertPlanPaie();
            }

            // Invalide le cache de la base de destination
            ((SbfBaseMainManager)mainManagerDest).Cache.TryToInvalidate();
        }

        /// <summary>
        /// Exports the source plan as bytes; the thread's update and effective-date markers are
        /// cleared first, as in PlanPaie.
        /// </summary>
        internal static byte[] ExtractPlanPaie(TypeApplication typeApplication, Guid idBaseSource, Guid idBaseDestination, TypeTransfert typeTransfert, IPaieOrchestraMainManager mainManager, UbiErrorContainer errorContainer, UbiDate DateDepart)
        {
            var mainManagerSource = mainManager.GetPaieMainManager(idBaseSource);
            var mainManagerDest = mainManager.GetPaieMainManager(idBaseSource);

            PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null); // On valide que les || dans code-source, et <() dans les variables ne soit pas susceptibles de retomber sur la maj en cours
            PaieVariablesThread.SetDateEffetEnCours(null);         // Idem pour les vairables PTS et PPV
            var unitTransfert = new Transfert(typeApplication, mainManagerSource, errorContainer);
            using (PaieLogTemps.NewInstance("TranfertPlanPaie", "Extraction"))
            {
                return unitTransfert.Exporte(DateDepart);
            }
        }

        /// <summary>
        /// Same preparation as ExtractPlanPaie, with XML output.
        /// </summary>
        internal static XmlDocument ExtractXmlPlanPaie(TypeApplication typeApplication, Guid idBaseSource, Guid idBaseDestination, TypeTransfert typeTransfert, IPaieOrchestraMainManager mainManager, UbiErrorContainer errorContainer, UbiDate DateDepart)
        {
            var mainManagerSource = mainManager.GetPaieMainManager(idBaseSource);
            var mainManagerDest = mainManager.GetPaieMainManager(idBaseSource);

            PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null); // On valide que les || dans code-source, et <() dans les variables ne soit pas susceptibles de retomber sur la maj en cours
            PaieVariablesThread.SetDateEffetEnCours(null);         // Idem pour les vairables PTS et PPV

            var unitTransfert = new Transfert(typeApplication, mainManagerSource, errorContainer);
            using (PaieLogTemps.NewInstance("TranfertPlanPaie", "Extraction"))
            {
                return unitTransfert.ExporteXml(DateDepart);
            }
        }

        /// <summary>
        /// The common profile is added first; the later collections add only profiles not already
        /// present, so no profile is listed twice.
        /// </summary>
        internal static UbiList<IProfil> GetListeProfils(IPaieMainManager mainManager)
        {
            UbiList<IProfil> profils = PaieUbiList.PlanPaie.NewProfilCollection();
            profils.Add(mainManager.PlanPaieManager.ProfilCommun);
            profils.AddIfNewFromCollection(mainManager.PlanPaieManager.GetAllProfilsModeles());
            // Ajout des profiles convention collective PPD pour effacement des Compteurs/Constantes/Evenements
            // qui seraient enleves a l'issu d'une association PPD 
            profils.AddIfNewFromCollection(mainManager.InfosGlobalesManager.GetAllConventionsCollectivesProfils());
            // Ajout des profiles statut conventionnelle pour effacement des Compteurs/Constantes/Evenements
            // qui seraient enleves a l'issu d'une association statut
            profils.AddIfNewFromCollection(mainManager.InfosGlobalesManager.GetAllStatutConventionnelProfils());
            // Ajout des profiles region pour effacement des Compteurs/Constantes/Evenements
            // qui seraient enleves a l'issu d'une association region
            profils.AddIfNewFromCollection(mainManager.InfosGlobalesManager.GetAllRegionsProfils());
            return profils;
        }

        /// <summary>
        /// Adds delta to every rubrique order, then flips the sign of delta. With delta 1000 an
        /// order of 5 becomes 1005, and a second call with the same variable brings it back to 5.
        /// </summary>
        internal static void DecaleRubriques(ref long delta, IPaieMainManager mainManager)
        {
            // Décalage temporaire des rubriques pour éviter d'avoir des doublons
            foreach (var rubrique in mainManager.PlanPaieManager.GetAllRubriques())
            {
                rubrique.Ordre = rubrique.Ordre + delta;
            }
            delta = delta * -1;
        }

    }
}
