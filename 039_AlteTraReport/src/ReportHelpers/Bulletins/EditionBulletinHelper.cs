/*
 * Renders payslips to PDF bytes, either one at a time or merged for a whole set. Edition reuses a
 * stored PDF when the payslip is already printed. Otherwise it calculates the payslip if needed,
 * renders it through GetEditionPdf, and commits the stored bytes together with the printed flag in
 * one transaction. The batch methods filter a manager's payslips by the active employee filter,
 * confidentiality, type and optionally availability, then call Edition on each and concatenate the
 * results. KeyBulletin gives payslips an identity and an ordering by employee code, period and
 * number.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Threading;

namespace AlteTra.Report.ReportHelpers.Bulletins
{
    public static class EditionBulletinHelper
    {
        #region Méthodes

        /// <summary>
        /// Créé un fichier pdf d’impression de bulletin.
        /// </summary>
        /// <param name="bulletin">Objet bulletin à imprimer.</param>
        /// <returns>Flux d’octet.</returns>
        private static Byte[] GetEditionPdf(IBulletin bulletin)
        {
            // Enter and leave are paired through the finally block, so the monitor is left even
            // when rendering throws.
            PaiePerfMonitor.EnterProcessBulletinImpression();
            try
            {
                // Must be set before the EditionBulletin constructor runs, because its subreport
                // choice reads this static field.
                EditionBulletin.mainManager = bulletin.MainManager;

                var rapportBulletin = ListeRapports.Bulletin_CheminRapport;
                bool estStatutPasPhaseDeTestOuActif = bulletin.EstStatutPasPhaseDeTestOuActif();
                // The default layout is kept unless clarified printing is on or the status check
                // holds. The status check takes priority, and the company logo then decides
                // between the two Pas layouts; otherwise the plain clarified layout is used.
                if (EditionBulletin.mainManager.DossierManager.Societe.ImpressionBulletinClarifie
                    || estStatutPasPhaseDeTestOuActif)
                {
                    if (estStatutPasPhaseDeTestOuActif)
                    {
                        rapportBulletin = EditionBulletin.mainManager.DossierManager.Societe.Logo == null
                                          ? ListeRapports.BulletinClarifiePasReportPath
                                          : ListeRapports.BulletinClarifiePasLogoReportPath;
                    }
                    else
                    {
                        rapportBulletin = ListeRapports.BulletinClarifieReportPath;
                    }
                }

                var editionBulletin = new EditionBulletin(bulletin, rapportBulletin);
                return editionBulletin.PrintToPdf(bulletin);
            }
            finally
            {
                PaiePerfMonitor.LeaveProcessBulletinImpression();
            }
        }

        /// <summary>
        /// Gets the edition.
        /// </summary>
        /// <param name="bulletin">The bulletin.</param>
        /// <param name="origine">The origine.</param>
        public static Byte[] Edition(IBulletin bulletin,
                                     String origine)
        {
            // Returns null without rendering for a missing payslip or one whose employee is
            // anonymised; batch callers receive that null as well.
            if (bulletin == null || bulletin.SalariePoste.Salarie.EstAnonymise)
            {
                return null;
            }

            // A stored PDF is reused only if the payslip is flagged printed and the bytes are
            // non-empty; in that case it is returned unchanged.
            if (!bulletin.EstImprime() || bulletin.EditionPdf == null || bulletin.EditionPdf.Length == 0)
            {
                if (!bulletin.EstCalcule())
                {
                    bulletin.SalariePoste.Salarie.CalculeBulletin(bulletin, "Impression");
                }

                // The condition is tested again after the calculation, and rendering happens only
                // if the payslip is still not printed with a non-empty PDF.
                if (!bulletin.EstImprime() || bulletin.EditionPdf == null || bulletin.EditionPdf.Length == 0)
                {
                    // The log text records the size of any existing stored PDF; for example, a
                    // 0-byte array gives "Taille du bulletin 0". With no array, only the prefix is
                    // logged.
                    String comptageImpression = "Taille du bulletin ";
                    if (bulletin != null && bulletin.EditionPdf != null)
                    {
                        comptageImpression += bulletin.EditionPdf.Length.ToString();
                    }

                    // The usage log wraps the whole transaction, so it is disposed after the
                    // commit or after a failure.
                    using (new PaieLogUtilisation(bulletin.MainManager, bulletin, "", "ImpressionBulletin", comptageImpression, origine))
                    {
                        using (var trans = new UbiTransactionScope(bulletin.MainManager))
                        {
                            bulletin.EditionPdf = GetEditionPdf(bulletin);

                            bulletin.FlagueImprime();
                            // Commit is reached only after the PDF is stored and the payslip
                            // flagged; an exception during rendering skips it.
                            trans.Commit();
                        }
                    }
                }
            }
            return bulletin.EditionPdf;
        }

        /// <summary>
        /// Recalcule le bulletin et renvoie son édition sans valider la transaction.
        /// </summary>
        /// <param name="bulletin">The bulletin.</param>
        public static Byte[] RecalculEtEditionSansCommit(IBulletin bulletin)
        {
            if (bulletin == null)
            {
                return null;
            }
            // The scope is never committed, so the status change and the recalculation are not
            // validated. The PDF is neither stored on the payslip nor flagged as printed.
            using (new UbiTransactionScope(bulletin.MainManager))
            {
                    bulletin.StatutInterne = StatutBulletinEnum.Recalcule;
                    bulletin.SalariePoste.Salarie.CalculeBulletin(bulletin, "Impression");
                    return GetEditionPdf(bulletin);
            }
        }

        /// <summary>
        /// Imprimes the bulletins periode.
        /// </summary>
        /// <param name="mainManager">The main manager.</param>
        /// <param name="origine">The origine.</param>
        /// <param name="accesRestreint">if set to <c>true</c> [acces restreint].</param>
        public static Byte[] ImprimerBulletinsPeriode(IPaieMainManager mainManager,
                                                      String origine,
                                                      bool accesRestreint)
        {
            // Same as the four-argument overload with onlyAvailablePayslips false, so unavailable
            // payslips are included.
            return ImprimerBulletinsPeriode(mainManager, origine, accesRestreint, false);
        }

        public static Byte[] ImprimerBulletinsPeriode(IPaieMainManager mainManager,
                                                      String origine,
                                                      Boolean accesRestreint,
                                                      Boolean onlyAvailablePayslips)
        {
            // Stays null when no filter is active, and the loop reads null as every employee being
            // allowed.
            UbiList<ISalarie> listeSalaries = null;
            IFiltreSalaries filtreActif = mainManager.SalariesManager.GetFiltreSalariesActif();
            if (filtreActif != null && filtreActif.Actif)
            {
                listeSalaries = filtreActif.GetSalaries();
            }

            byte[] lConcatenate = null;
            byte[] concatDelimitation = null;

            var bulletins = new List<IBulletin>();

            // A payslip is kept only if the filter allows its employee, access passes the
            // confidentiality rule for accesRestreint, its type is Bulletin and, when
            // onlyAvailablePayslips is set, it is available.
            foreach (IBulletin bulletin in mainManager.BulletinsManager.GetBulletinsPeriodeEnCoursAvecOptionTri())
            {
                if (listeSalaries == null || listeSalaries.Contains(bulletin.SalariePoste.Salarie))
                {
                    if (PaieConfidentialiteHelper.AccesSalarieOk(bulletin.SalariePoste.Salarie, accesRestreint)
                        && bulletin.Type == TypeBulletinEnum.Bulletin)
                    {
                        if (!onlyAvailablePayslips || bulletin.IsAvailable())
                        {
                            bulletins.Add(bulletin);
                        }
                    }
                }
            }

            // Collecting the payslips first gives the total for the progress bar; n is the count
            // already processed when each update is sent.
            int n = 0;
            foreach (IBulletin bulletin in bulletins)
            {
                UbiProgressThread.UpdateProgressStatus(n, bulletins.Count, true);

                if (lConcatenate == null)
                {
                    lConcatenate = Edition(bulletin, origine);
                }
                else
                {
                    lConcatenate = PdfHelper.Concat(lConcatenate, Edition(bulletin, origine));
                }

                n++;
                // Every 50 payslips, the running batch is moved into concatDelimitation and
                // restarted. Example with 120 payslips: batches are moved after the 50th and
                // 100th, and the last 20 stay in lConcatenate and are appended after the loop.
                // With exactly 100, the batch is null at the end and concatDelimitation is
                // returned as it is.
                if (n % 50 == 0)
                {
                    concatDelimitation = PdfHelper.Concat(concatDelimitation, lConcatenate);
                    lConcatenate = null;
                }
            }
            if (lConcatenate != null)
            {
                lConcatenate = PdfHelper.Concat(concatDelimitation, lConcatenate);
            }
            else
            {
                lConcatenate = concatDelimitation;
            }
            // Null when no payslip passed the filters.
            return lConcatenate;
        }

        /// <summary>
        /// Same filtering, batching and result as ImprimerBulletinsPeriode, but the payslips come
        /// from the range between DebutPeriode and FinPeriode.
        /// </summary>
        public static Byte[] ImprimerBulletinsSurUnePeriode(IPaieMainManager mainManager, string origine, bool accesRestreint, bool onlyAvailablePayslips, UbiDate DebutPeriode, UbiDate FinPeriode)
        {
            UbiList<ISalarie> listeSalaries = null;
            IFiltreSalaries filtreActif = mainManager.SalariesManager.GetFiltreSalariesActif();
            if (filtreActif != null && filtreActif.Actif)
            {
                listeSalaries = filtreActif.GetSalaries();
            }

            byte[] lConcatenate = null;
            byte[] concatDelimitation = null;

            var bulletins = new List<IBulletin>();

            foreach (IBulletin bulletin in mainManager.BulletinsManager.GetBulletinsSurUnePeriodeAvecOptionTri(DebutPeriode , FinPeriode))
            {
                if (listeSalaries == null || listeSalaries.Contains(bulletin.SalariePoste.Salarie))
                {
                    if (PaieConfidentialiteHelper.AccesSalarieOk(bulletin.SalariePoste.Salarie, accesRestreint)
                        && bulletin.Type == TypeBulletinEnum.Bulletin)
                    {
                        if (!onlyAvailablePayslips || bulletin.IsAvailable())
                        {
                            bulletins.Add(bulletin);
                        }
                    }
                }
            }

            int n = 0;
            foreach (IBulletin bulletin in bulletins)
            {
                UbiProgressThread.UpdateProgressStatus(n, bulletins.Count, true);

                if (lConcatenate == null)
                {
                    lConcatenate = Edition(bulletin, origine);
                }
                else
                {
                    lConcatenate = PdfHelper.Concat(lConcatenate, Edition(bulletin, origine));
                }

                n++;
                if (n % 50 == 0)
                {
                    concatDelimitation = PdfHelper.Concat(concatDelimitation, lConcatenate);
                    lConcatenate = null;
                }
            }
            if (lConcatenate != null)
            {
                lConcatenate = PdfHelper.Concat(concatDelimitation, lConcatenate);
            }
            else
            {
                lConcatenate = concatDelimitation;
            }
            return lConcatenate;
        }

        #endregion

        /// <summary>
        /// Value key that identifies a payslip by employee code, period start, period end and
        /// number; Equals compares all four fields.
        /// </summary>
        public struct KeyBulletin : IEquatable<KeyBulletin>, IComparable<KeyBulletin>
        {
            public String CodeSalarie;
            public UbiDate DebutPeriode;
            public UbiDate FinPeriode;
            public int Numero;

            public KeyBulletin(IBulletin bulletin)
            {
                CodeSalarie = bulletin.SalariePoste.Salarie.Code;
                DebutPeriode = bulletin.DateDebut;
                FinPeriode = bulletin.DateFin;
                Numero = bulletin.Numero;
            }

            public bool Equals(KeyBulletin other)
            {
                return CodeSalarie == other.CodeSalarie &&
                       DebutPeriode == other.DebutPeriode &&
                       FinPeriode == other.FinPeriode &&
                       Numero == other.Numero;
            }

            /// <summary>
            /// Orders by employee code, then period start, then period end, then number, and the
            /// first differing field decides. Example: same employee and period with numbers 1 and
            /// 2 gives a negative result.
            /// </summary>
            public int CompareTo(KeyBulletin other)
            {
                if (CodeSalarie != other.CodeSalarie)
                {
                    return CodeSalarie.CompareTo(other.CodeSalarie);
                }
                if (DebutPeriode != other.DebutPeriode)
                {
                    return DebutPeriode.CompareTo(other.DebutPeriode);
                }
                if (FinPeriode != other.FinPeriode)
                {
                    return FinPeriode.CompareTo(other.FinPeriode);
                }
                if (Numero != other.Numero)
                {
                    return Numero.CompareTo(other.Numero);
                }
                return 0;
            }
        }
    }
}
