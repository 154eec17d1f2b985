/*
 * Imports an external caisse identified by IDCaisse. It looks the caisse up by that code, or
 * creates it and records its instance id in ImportHelper.ListePKCaissesExternesByID, then fills
 * its identity and declaration settings. It then transfers an optional address and the versement
 * settings nested under ParametrageVersements elements. Finally, the caisse's settings collection
 * and the settings this import produced are handed to CaisseVersementImportHelperBis.Purge.
 */
using System.Collections.Generic;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class CaisseImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Holds ParametrageVersements container elements; their child elements are the individual
        /// versement settings.
        /// </summary>
        private List<ElementsImport> elementsParametrageVersement;

        public CaisseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager) : base(elementsParent, mainManager)
        {
            elementsParametrageVersement = new List<ElementsImport>();
        }

        private string _idCaisse
        {
            get { return FindValueAsString("IDCaisse"); }
        }

        private string _siren
        {
            get { return FindValueAsString("SIREN"); }
        }

        private string _nic
        {
            get { return FindValueAsString("NIC"); }
        }

        /// <summary>
        /// Reports 1 when EstSousObjet captured an Adresse element and 0 otherwise.
        /// </summary>
        public int GetAdresseCount()
        {
            return _adresse != null ? 1 : 0;
        }

        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_idCaisse);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ICaisseExterne caisse = MainManager.LienPaieExterneManager.CreateCaisseExterne();
            caisse.Code = _idCaisse;
            // Records the new instance id under the same IDCaisse that VerifiePrimaryKey required
            // to be non-empty.
            ImportHelper.ListePKCaissesExternesByID.Add(_idCaisse, caisse.InstanceId);
            return caisse;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            return MainManager.LienPaieExterneManager.GetCaisseExterneBySK(_idCaisse);
        }

        protected override void RemplitPaieObject()
        {
            ICaisseExterne caisse = (ICaisseExterne) Transactable;
            caisse.TypeOrganisme          = (TypeOrganismeEnum) SetEnum("TypeOrganisme", caisse.TypeOrganisme);
            caisse.RaisonSociale          = SetString("RaisonSociale", caisse.RaisonSociale);
            // SIREN and NIC are read separately and combined on the caisse by SetSIRET.
            SetSIRET(_siren, _nic, caisse);
            caisse.CodeDestinataire       = SetString("CodeDestinataire", caisse.CodeDestinataire);
            caisse.CodeDelegataireGestion = SetString("CodeDelegataireGestion", caisse.CodeDelegataireGestion);
            caisse.EstGroupe              = SetBool("EstGroupe", caisse.EstGroupe);
            // The import field says whether to declare while the model stores whether not to, so
            // the current flag is inverted before it is passed as fallback and the result is
            // inverted back; DeclareDSN on the next line works the same way.
            caisse.NePasDeclarerDADSU     = !SetBool("DeclareDADSU", !caisse.NePasDeclarerDADSU);
            caisse.NePasDeclarerDSN       = !SetBool("DeclareDSN", !caisse.NePasDeclarerDSN);
            caisse.CodeCaisseMSA          = SetString("CodeCaisseMSA", caisse.CodeCaisseMSA);
            caisse.CodeCaisseCIBTP        = SetString("CodeCaisseCIBTP", caisse.CodeCaisseCIBTP);
            caisse.DecalagePaie           = (DecalagePaieCaisseEnum) SetEnum("AutoriseDecalagePaie", caisse.DecalagePaie);
        }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            if (elements.Name == "Adresse")
            {
                // Only one address is kept: a later Adresse element replaces an earlier one.
                _adresse = elements;
            }
            else if (elements.Name == "ParametrageVersements")
            {
                elementsParametrageVersement.Add(elements);
            }
            else
            {
                return false;
            }
            return true;
        }

        protected override void TransfertSousObjets()
        {
            if (_adresse != null)
            {
                using (CaisseAdresseImportHelperBis importHelper = new CaisseAdresseImportHelperBis(_adresse, MainManager))
                    importHelper.TransfertPaie(Transactable);
            }
            List<ICaisseExterneParametrageVersement> caisseExterneParametrageVersementsAGarder = new List<ICaisseExterneParametrageVersement>();
            // The caisse's settings collection is captured so that Purge can compare it with the
            // list of settings produced below.
            var caisseExterneParametrageVersements = ((ICaisseExterne)Transactable).CaisseExterneParametrageVersements;
            foreach (ElementsImport elementOuvrante in elementsParametrageVersement)
            {
                // Each container contributes its child elements; a child whose transfer leaves
                // Transactable null is not added to the list to keep.
                foreach (ElementsImport element in elementOuvrante.Elements)
                {
                    CaisseVersementImportHelperBis importHelper = new CaisseVersementImportHelperBis(element, MainManager);
                    importHelper.TransfertPaie(Transactable);
                    if (importHelper.Transactable != null)
                    {
                        caisseExterneParametrageVersementsAGarder.Add(importHelper.Transactable as ICaisseExterneParametrageVersement);
                    }
                }
            }
            CaisseVersementImportHelperBis.Purge(caisseExterneParametrageVersements, caisseExterneParametrageVersementsAGarder);
        }
    }
}
