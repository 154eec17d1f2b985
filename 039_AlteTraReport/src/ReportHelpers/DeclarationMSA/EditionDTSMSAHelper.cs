/*
 * Builds a DTS/MSA declaration edition from a list of declarations, section flags and ranges of
 * employee codes and establishment NICs. It either hands the edition object back to the caller or
 * renders it straight to PDF bytes. Both entry points pass the same arguments, in the same order,
 * to the EditionFicheDTSMSA constructor. The asyncProgress value is also the key GetReport uses to
 * ask the shared progress tracker whether the run was cancelled.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Report.ReportHelpers.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationMSA
{
    public class EditionDTSMSAHelper
    {

        /// <summary>
        /// Returns the edition without disposing it, so the caller owns it and must dispose it once
        /// done.
        /// </summary>
        public static EditionFicheDTSMSA SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, List<AlteTra.Model.DeclarationMSA.DeclarationDtsMsa> declarations, InfosLogicielPaie infosLogicielPaie, bool activites, bool suspensions, bool elementsContrat, bool elementsContratComplementaires, bool remunerations, bool remunerationsHS, bool facteursPenibilite, bool assiettesEntreprise, string codeSalarieDebut, string codeSalarieFin, string nicEtablissementDebut, string nicEtablissementFin, IPaieMainManager mainManager)
        {
            var edition = new EditionFicheDTSMSA(asyncProgress, localReport, dejaBloque, titre, declarations, infosLogicielPaie, activites, suspensions, elementsContrat, elementsContratComplementaires, remunerations, remunerationsHS, facteursPenibilite, assiettesEntreprise, codeSalarieDebut, codeSalarieFin, nicEtablissementDebut, nicEtablissementFin, mainManager);
            return edition;
        }
        

        


        
        /// <summary>
        /// Returns the PDF bytes, or null if cancellation is detected before or after printing; the
        /// using block disposes the edition on every path.
        /// </summary>
        public static byte[] GetReport(Byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, List<DeclarationDtsMsa> declarations, IMSA msa, InfosLogicielPaie infosLogicielPaie, bool datesActivite, bool suspensionContrat, bool elementsContrat, bool elementsContratComplementaire, bool remunerations, bool remunerationsHS, bool facteursPenibilite, bool assiettesEntreprise, string codeSalarieDebut, string codeSalarieFin, string nicEtablissementDebut, string nicEtablissementFin, IPaieMainManager mainManager)
        {

            using (var edition = new EditionFicheDTSMSA(asyncProgress, localReport, dejaBloque, titre, declarations, infosLogicielPaie, datesActivite, suspensionContrat, elementsContrat, elementsContratComplementaire, remunerations, remunerationsHS, facteursPenibilite, assiettesEntreprise, codeSalarieDebut, codeSalarieFin, nicEtablissementDebut, nicEtablissementFin, mainManager))
            {
                // An edition already marked cancelled once built skips PDF rendering and yields
                // null.
                if (!edition.Cancelled)
                {
                    var res = edition.PrintToPdf();
                    // Cancellation is checked only after PrintToPdf returns, so bytes produced
                    // after the user cancelled are thrown away and null is returned.
                    if (!AffichageProgression.Progression_GetCancelled(asyncProgress))
                        return res;
                    else
                        return null;
                }
                else
                    return null;
            }
        }
    }
}
