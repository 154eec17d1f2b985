/*
 * Builds an EditionControleMontantsDADSU report edition from a LocalReport and a set of print
 * options. One static method forwards every option unchanged, so any data loading, filtering or
 * cancellation is handled by the edition it creates.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public class EditionControleMontantsDADSUHelper
    {
        /// <summary>
        /// Forwards all 27 arguments to the EditionControleMontantsDADSU constructor in the order
        /// they are declared. Because so many are adjacent bools, swapping two of them here or in
        /// the constructor still compiles but prints different sections. The method adds no
        /// validation and no defaults.
        /// </summary>
        public static EditionControleMontantsDADSU SetLocalReport(byte asyncProgress,
                LocalReport localReport,
                bool dejaBloque,
                string titre,
                IPaieMainManager mainManager,
                DADSUPaieManager dadsuPaieManager,
                IDADSU dadsu,
                MessageDADSU message,
                InfosLogicielPaie infosLogicielPaie,
                bool baseSS,
                bool baseImpots,
                bool exonerationURSSAF,
                bool reductionFillonCICE,
                bool exonHeuresSupp,
                bool heures,
                bool IRC,
                bool IPrevoyance,
                bool BTP,
                string codeSalarieDebut,
                string codeSalarieFin,
                bool honoraires,
                string nicEtablissementDebut,
                string nicEtablissementFin,
                bool cumulEtablissents,
                bool imprimerZeros,
                bool imprimerNumerosRubrique,
                EditionDADSUHelper.TypeExport typeExport)
        {
            // The returned object is the edition itself, created from the arguments as given.
            return new EditionControleMontantsDADSU(asyncProgress,
                localReport,
                dejaBloque,
                titre,
                mainManager,
                dadsuPaieManager,
                dadsu,
                message,
                infosLogicielPaie,
                baseSS,
                baseImpots,
                exonerationURSSAF,
                reductionFillonCICE,
                exonHeuresSupp,
                heures,
                IRC,
                IPrevoyance,
                BTP,
                codeSalarieDebut,
                codeSalarieFin,
                honoraires,
                nicEtablissementDebut,
                nicEtablissementFin,
                cumulEtablissents,
                imprimerZeros,
                imprimerNumerosRubrique,
                typeExport
                );
        }
    }
}
