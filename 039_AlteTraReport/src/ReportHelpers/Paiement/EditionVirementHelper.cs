/*
 * Renders salary transfer slips as PDF. For one issuer, it builds a single header row, renders the
 * slip and stores the bytes on the issuer inside a transaction. For a whole payment, it does this
 * for each issuer and concatenates the PDFs in enumeration order.
 */
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;

using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.Main;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Paiement
{
    public static class EditionVirementHelper
    {
        private static byte[] GetEditionPdf(
                                             List<EditionEntetePaiementBindingDto> listePaiementEmet,
                                             IPaiementEmetteur paiementEmetteur)
        {
            var printReport = new EditionBordereauVirementSalaire(listePaiementEmet, paiementEmetteur);

            // This overload adds the draft watermark when the dossier's company parameters are not
            // marked valid.
            return printReport.PrintToPdf(paiementEmetteur.MainManager);
        }

        public static byte[] Edition(
                                      IPaiementEmetteur paiementEmetteur,
                                      UbiErrorContainer errors)
        {
            var gridListPaiements = new List<EditionEntetePaiementBindingDto>();

            var editionEntetePaiement = PaieDtos.Paiements.NewEditionEntetePaiement(paiementEmetteur, 
                                                                                     paiementEmetteur.MainManager);
            // `InitialiseEdition` fills the header DTO and may record problems in `errors`.
            paiementEmetteur.InitialiseEdition(editionEntetePaiement, ref errors);

            var bindingDto = new EditionEntetePaiementBindingDto(editionEntetePaiement);

            gridListPaiements.Add(bindingDto);

            // The slip is stored inside a transaction. If rendering throws, the scope is disposed
            // without `Commit`.
            using (var ubiTransactionScope =
                new UbiTransactionScope(paiementEmetteur.MainManager))
            {
                paiementEmetteur.EditionBordereau = GetEditionPdf(gridListPaiements, paiementEmetteur);
                ubiTransactionScope.Commit();
            }

            // Returns the stored value as read back from the issuer, not the local render result.
            return paiementEmetteur.EditionBordereau;
        }

        public static byte[] EditionPaiements(
                                               IPaiement paiement,
                                               UbiErrorContainer errors)
        {
            if (paiement == null)
            {
                return null;
            }

            // Stays null when the payment has no issuers, which the caller then receives.
            byte[] retBytes = null;
            foreach (var pdEmet in paiement.PaiementsEmetteur)
            {
                Edition(pdEmet, errors);
                // For issuers A, B and C, the result grows as A, then A+B, then (A+B)+C.
                retBytes = retBytes != null ? PdfHelper.Concat(retBytes, pdEmet.EditionBordereau) : pdEmet.EditionBordereau;
            }

            return retBytes;
        }
    }
}
