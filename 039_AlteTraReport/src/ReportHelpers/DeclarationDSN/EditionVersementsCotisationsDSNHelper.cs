/*
 * Offers two static ways to build EditionVersementsCotisationsDSN. SetLocalReport binds it to a
 * given LocalReport with dejaBloque false. ImprimeVersementsCotisationsDSN wraps a single DSN id
 * in a list and returns the bytes produced by PrintToPdf.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EditionVersementsCotisationsDSNHelper
    {
        public static EditionVersementsCotisationsDSN SetLocalReport(byte asyncProgress,
            LocalReport localReport, string titre, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager,
            List<Guid> listeDSNs, ListeVersementsCumul versementsCumul, PaieOutils.InfosLogicielPaie infosLogicielPaie,
            ParametresVersements parametres)
        {
            // Arguments are reordered to match the constructor, and asyncProgress is forwarded as
            // given.
            return new EditionVersementsCotisationsDSN(asyncProgress, localReport, false, titre,
                parametres, dsnPaieManager, paieMainManager, listeDSNs, versementsCumul, infosLogicielPaie);
        }


        public static byte[] ImprimeVersementsCotisationsDSN(string titre, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager,
            Guid idDSN, ListeVersementsCumul versementsCumul, PaieOutils.InfosLogicielPaie infosLogicielPaie)
        {
            List<Guid> listeDSNs = new List<Guid>();
            listeDSNs.Add(idDSN);

            // Here no LocalReport and no ParametresVersements are passed, and asyncProgress is 0.
            var edition = new EditionVersementsCotisationsDSN(0, null, false, titre, null, dsnPaieManager, paieMainManager,
                listeDSNs, versementsCumul, infosLogicielPaie);
            return edition.PrintToPdf(paieMainManager);

        }

    }
}
