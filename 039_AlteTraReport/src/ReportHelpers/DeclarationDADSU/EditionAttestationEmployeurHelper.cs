/*
 * Produces the employer attestation as a PDF byte array. It wraps a single
 * AEDForEditionAEDControle, built from the DADS-U manager alone, in an EditionAEDControle report,
 * then prints that report through the main manager. The edition always receives a one-element
 * list.
 */
using System.Collections.Generic;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Main;
using AlteTra.Model;
using AlteTra.Report;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public  class EditionAttestationEmployeurHelper
    {
        #region Public Methods

        /// <summary>
        /// Impression de l'attestation de l'employeur 
        /// </summary>
        /// <param name="infosLogicielPaie">Les informations sur le logiciel paie</param>
        /// <param name="mainManager">l'objet manager</param>
        /// <param name="dadsuPaieManager">Le manager DADSU</param>
        /// <param name="messageDadsu">enum du messages Dadsu</param>
        /// <param name="ficheAEDControle">fiche en cours</param>
        /// <returns></returns>
        public static byte[] ImprimeAttestationEmployeur(InfosLogicielPaie infosLogicielPaie, IPaieMainManager mainManager, DADSUPaieManager dadsuPaieManager,
                                                    MessageDADSU messageDadsu, IFicheAEDControle ficheAEDControle)
        {
            // The edition constructor takes a list, so the single entry built below is wrapped in
            // one.
            List<AEDForEditionAEDControle> listAEDForEdition = new List<AEDForEditionAEDControle>();

            AEDForEditionAEDControle aedForEdition = new AEDForEditionAEDControle(null, dadsuPaieManager);
            listAEDForEdition.Add(aedForEdition);

            EditionAEDControle editionAttestationEmployeur = new EditionAEDControle(0, null, true, "Attestation Employeur", mainManager,
                                                                   listAEDForEdition, infosLogicielPaie);

           // PrintToPdf receives the same main manager given to the constructor, and its byte
           // array is returned unchanged to the caller.
           return editionAttestationEmployeur.PrintToPdf(mainManager);
        }

        #endregion Public Methods
    }
}
