/*
 * Shared import logic for an external contract that belongs either to an establishment or to an
 * employee, chosen by whether the runtime helper is an EtablissementContratImportHelperBis. A
 * contract is keyed by its parent, by the caisse resolved from IDCaisse and by IDContrat. It is
 * found or created, filled with declaration settings, and then its events, banks and versement
 * settings are transferred in that order. Banks and versement settings are each followed by a
 * Purge call that receives the existing collection and the items this import produced. The static
 * Purge here excludes from DSN and DADSU declaration every contract the import did not process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal abstract partial class ContratExterneImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// The sub-element lists and EvenementsTraites start empty; EvenementsTraites is cleared
        /// again at each TransfertSousObjets call.
        /// </summary>
        public ContratExterneImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique) : base(elementsParent, mainManager, dadsuCahierTechnique)
        {
            _elementsEvenement = new List<ElementsImport>();
            _elementsBanque = new List<ElementsImport>();
            elementsParametrageVersement = new List<ElementsImport>();
            EvenementsTraites = new List<IContratExterneEvenement>();
        }

        protected string IDCaisse
        {
            get { return FindValueAsString("IDCaisse"); }
        }

        protected string IDContrat
        {
            get { return FindValueAsString("IDContrat"); }
        }

        private string _siren
        {
            get { return FindValueAsString("SIREN"); }
        }

        private string _nic
        {
            get { return FindValueAsString("NIC"); }
        }

        protected string CodeEtablissementDeclarant
        {
            get { return FindValueAsString("CodeEtablissementDeclarant"); }
        }

        /// <summary>
        /// Decided by the concrete subclass rather than by imported data; whenever it is false, the
        /// parent is treated as an employee.
        /// </summary>
        private bool _estContratEtablissement
        {
            get { return this is EtablissementContratImportHelperBis; }
        }
        /// <summary>
        /// Only the caisse must resolve; IDContrat is not checked, and an unresolved caisse rejects
        /// the contract.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager) != null;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IContratExterne contrat = null;
            if (_estContratEtablissement)
            {
                // The parent's InstanceId becomes the establishment or employee link, so parent
                // must be the establishment or employee being imported.
                contrat = MainManager.LienPaieExterneManager.CreateEtablissementContratExterne();
                (contrat as IEtablissementContratExterne).IdEtablissement = parent.InstanceId;
            }
            else
            {
                contrat = MainManager.LienPaieExterneManager.CreateSalarieContratExterne();
                (contrat as ISalarieContratExterne).IdSalarie = parent.InstanceId;
            }
            // Repeats the lookup that VerifiePrimaryKey checked; .Value throws if IDCaisse does
            // not resolve.
            contrat.IdCaisseExterne = ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager).Value;
            contrat.IDContrat = IDContrat;
            return contrat;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Returns null when the caisse code does not resolve; otherwise the lookup uses the
            // same three-part key that creation assigns: parent, caisse and IDContrat.
            Guid? idCaisse = ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager);
            if (idCaisse.HasValue)
            {
                if (_estContratEtablissement)
                    return MainManager.LienPaieExterneManager.GetEtablissementContratExterneBySK(parent.InstanceId, idCaisse.Value, IDContrat);
                else
                    return MainManager.LienPaieExterneManager.GetSalarieContratExterneBySK(parent.InstanceId, idCaisse.Value, IDContrat);
            }   
            return null;
        }

        protected override void RemplitPaieObject()
        {
            IContratExterne contrat = (IContratExterne)Transactable;
            contrat.Intitule =  SetString("Intitule", contrat.Intitule);
            contrat.NumeroRattachement = SetString("NumeroRattachement", contrat.NumeroRattachement);
            contrat.CodeDestinataire = SetString("CodeDestinataire", contrat.CodeDestinataire);
            contrat.CodeDelegataireGestion = SetString("CodeDelegataireGestion", contrat.CodeDelegataireGestion);
            SetSIRET(_siren, _nic, contrat);
            contrat.ModePaiement = (ModePaiementDUCSEnum)SetEnum("TypePaiement", contrat.ModePaiement);
            // DeclareDADSU gets true as its fallback, unlike DeclareDSN below, which falls back on
            // the contract's current flag.
            contrat.NePasDeclarerDADSU = !SetBool("DeclareDADSU", true);
            contrat.NePasDeclarerDSN = !SetBool("DeclareDSN", !contrat.NePasDeclarerDSN);
            contrat.CodeCaisseMSA = SetString("CodeCaisseMSA", contrat.CodeCaisseMSA);
            contrat.CodeCaisseCIBTP = SetString("CodeCaisseCIBTP", contrat.CodeCaisseCIBTP);
            contrat.DateDebutValidite = SetDate("DateDebutValidite", contrat.DateDebutValidite);
            contrat.DateFinValidite = SetDate("DateFinValidite", contrat.DateFinValidite);
            contrat.DecalagePaie = (DecalagePaieCaisseEnum)SetEnum("AutoriseDecalagePaie", contrat.DecalagePaie);
            // Assigned straight from the establishment lookup, without the current value as
            // fallback, so the declaring establishment follows the imported code on every import.
            contrat.IdEtablissementDeclarant = ImportHelper.GetPKEtablissement(CodeEtablissementDeclarant, MainManager);
            contrat.NumeroAffiliation = SetString("NumeroAffiliation", contrat.NumeroAffiliation);
        }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            // A bare Valeurs element is wrapped in a synthetic Historique with null DateEvenement
            // and CodeEvenement and the Valeurs as its only child, so it goes through the same
            // event helper as a real Historique.
            if (elements.Name == "Valeurs")
            {
                ElementsImport historique = new ElementsImport("Historique", elements);
                historique.Valeurs.Add("DateEvenement", null);
                historique.Valeurs.Add("CodeEvenement", null);
                historique.Elements.Add(elements);
                _elementsEvenement.Add(historique);
            }
            else if (elements.Name == "Historique")
            {
                _elementsEvenement.Add(elements);
            }
            else if (elements.Name == "Banque")
            {
                _elementsBanque.Add(elements);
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
            // Cleared first so the list holds only the events produced by this transfer; events
            // whose transfer leaves Transactable null are left out.
            EvenementsTraites.Clear();
            foreach (ElementsImport element in _elementsEvenement)
            {
                ContratExterneEvenementImportHelperBis importHelper = new ContratExterneEvenementImportHelperBis(element, MainManager, DadsuCahierTechnique);
                importHelper.TransfertPaie(Transactable);
                if (importHelper.Transactable != null)
                    EvenementsTraites.Add(importHelper.Transactable as IContratExterneEvenement);
            }

            List<IContratExterneBanque> banquesTraitees = new List<IContratExterneBanque>();
            // Starts at -1 and is pre-incremented, so banks receive positions 0, 1, 2 in import
            // order, together with the contract's existing bank collection.
            int indice = -1;
            var ContratExterneBanques = (Transactable as IContratExterne).ContratExterneBanques;
            foreach (ElementsImport nodeBanque in _elementsBanque)
            {
                ContratExterneBanqueImportHelperBis importHelper = new ContratExterneBanqueImportHelperBis(nodeBanque, MainManager, DadsuCahierTechnique, ++indice, ContratExterneBanques);
                importHelper.TransfertPaie(Transactable);
                if (importHelper.Transactable != null)
                    banquesTraitees.Add(importHelper.Transactable as IContratExterneBanque);
            }
            // Runs after every bank is transferred, so it receives the full list of banks this
            // import produced.
            ContratExterneBanqueImportHelperBis.Purge(ContratExterneBanques, banquesTraitees);
            List<IContratExterneParametrageVersement> ContratExterneParametrageVersementsAGarder = new List<IContratExterneParametrageVersement>();
            var ContratExterneParametrageVersements = ((Transactable as IContratExterne).ContratExterneParametrageVersements);
            foreach (ElementsImport elementOuvrante in elementsParametrageVersement)
            {
                foreach (ElementsImport element in elementOuvrante.Elements)
                {
                    ContratExterneVersementImportHelperBis importHelper = new ContratExterneVersementImportHelperBis(element, MainManager);
                    importHelper.TransfertPaie(Transactable);
                    if (importHelper.Transactable != null)
                    {
                        ContratExterneParametrageVersementsAGarder.Add(importHelper.Transactable as IContratExterneParametrageVersement);
                    }
                }
            }
            ContratExterneVersementImportHelperBis.Purge(ContratExterneParametrageVersements, ContratExterneParametrageVersementsAGarder);
        }

        /// <summary>
        /// Contracts in contratsTous whose InstanceId appears nowhere in contratsTraites are not
        /// deleted; instead both NePasDeclarerDSN and NePasDeclarerDADSU are set on them, and
        /// processed contracts are left untouched. For example, with contracts A, B and C and
        /// processed A and C, only B is flagged. Each contract scans the whole processed list.
        /// </summary>
        internal static void Purge(List<IContratExterne> contratsTous, List<IContratExterne> contratsTraites)
        {
            foreach (IContratExterne contrat in contratsTous)
            {
                if (contratsTraites.Where(contratTraite => contratTraite.InstanceId == contrat.InstanceId).Count() == 0)
                {
                    contrat.NePasDeclarerDSN = true;
                    contrat.NePasDeclarerDADSU = true;
                }
            }
        }
    }
}
