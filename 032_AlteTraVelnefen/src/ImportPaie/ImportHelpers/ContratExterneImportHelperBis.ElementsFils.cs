/*
 * Declares, on the abstract external-contract import helper, lists of import elements kept for
 * bank data, payment settings and events, plus a public list of external-contract events already
 * handled. The derived employee-contract helper adds nothing in this part.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using Valdera.Kernel.Core;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal abstract partial class ContratExterneImportHelperBis : DonneeImportHelperBis
    {
        private List<ElementsImport> _elementsBanque;
        private List<ElementsImport> elementsParametrageVersement;


        List<ElementsImport> _elementsEvenement = new List<ElementsImport>();

        public List<IContratExterneEvenement> EvenementsTraites = new List<IContratExterneEvenement>();
    }

    internal partial class SalarieContratImportHelperBis : ContratExterneImportHelperBis
    {
    }
}
