using System;
using System.Collections.Generic;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.BLInterfaces;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using Valdera.Kernel.Core;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal abstract class ContratExterneImportHelperBis : DonneeImportHelperBis
    {
        protected string IDCaisse
        {
            get { return FindValueAsString("IDCaisse"); }
        }

        protected string IDContrat
        {
            get { return FindValueAsString("IDContrat"); }
        }

        /// <summary>
        /// Event entries gathered by EstSousObjet and processed in TransfertSousObjets.
        /// </summary>
        List<ElementsImport> _elementsEvenement = new List<ElementsImport>();

        /// <summary>
        /// Events handled during the last transfer, read by Purge to know what to keep.
        /// </summary>
        public List<IContratExterneEvenement> EvenementsTraites = new List<IContratExterneEvenement>();

        public ContratExterneImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique)
            : base(elementsParent, mainManager, dadsuCahierTechnique)
        {
        }

        /// <summary>
        /// The kind of owner (establishment or employee) comes from the runtime subclass.
        /// </summary>
        private bool _estContratEtablissement
        {
            get { return this is EtablissementContratImportHelperBis; }
        }

        /// <summary>
        /// A contract is valid only when its fund code resolves to a known fund.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager).HasValue;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IContratExterne contratExterne= null;

            if (_estContratEtablissement)
            {
                contratExterne = MainManager.LienPaieExterneManager.CreateEtablissementContratExterne();
                (contratExterne as IEtablissementContratExterne).IdEtablissement = parent.InstanceId;
            }
            else
            {
                contratExterne = MainManager.LienPaieExterneManager.CreateSalarieContratExterne();
                (contratExterne as ISalarieContratExterne).IdSalarie = parent.InstanceId;
            }

            contratExterne.IdCaisseExterne = (Guid)ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager);
            contratExterne.IDContrat = IDContrat;

            return contratExterne;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            Guid? idCaisse = ImportHelper.GetPKCaisseExterne(IDCaisse, MainManager);
            if (idCaisse.HasValue)
            {
                if (_estContratEtablissement)
                {
                    return MainManager.LienPaieExterneManager.GetEtablissementContratExterneBySK(parent.InstanceId, idCaisse.Value, IDContrat);
                }
                else
                {
                    return MainManager.LienPaieExterneManager.GetSalarieContratExterneBySK(parent.InstanceId, idCaisse.Value, IDContrat);
                }
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            IContratExterne contrat = (IContratExterne)Transactable;
            contrat.NumeroRattachement = this.SetString("NumeroRattachement", contrat.NumeroRattachement);
            contrat.CodeDestinataire = this.SetString("CodeDestinataire", contrat.CodeDestinataire);
            contrat.CodeDelegataireGestion = this.SetString("CodeDelegataireGestion", contrat.CodeDelegataireGestion);
        }

        /// <summary>
        /// A bare "Valeurs" block is wrapped in a new "Historique" entry whose event date and code
        /// are null, so it is handled like a regular history entry.
        /// </summary>
        protected override bool EstSousObjet(ElementsImport elements)
        {
            if(elements.Name == "Valeurs")
            {
                ElementsImport elementsEvenements = new ElementsImport("Historique", elements);
                elementsEvenements.Valeurs.Add("DateEvenement", null);
                elementsEvenements.Valeurs.Add("CodeEvenement", null);
                elementsEvenements.Elements.Add(elements);
                _elementsEvenement.Add(elementsEvenements);
                return true;
            }

            if(elements.Name == "Historique")
            {
                _elementsEvenement.Add(elements);
                return true;
            }
            return false;
        }

        protected override void TransfertSousObjets()
        {
            // Cleared first so the list only holds events from this contract's transfer.
            EvenementsTraites.Clear();

            foreach (ElementsImport elements in _elementsEvenement)
            {
                ContratExterneEvenementImportHelperBis evenementHelper = new ContratExterneEvenementImportHelperBis(elements, MainManager, DadsuCahierTechnique);
                evenementHelper.TransfertPaie(Transactable);
                // Events whose helper produced no object are not recorded, so Purge may delete
                // their match.
                if(evenementHelper.Transactable != null)
                {
                    EvenementsTraites.Add(evenementHelper.Transactable as IContratExterneEvenement);
                }
            }
        }
    }

    internal class SalarieContratImportHelperBis : ContratExterneImportHelperBis
    {
        public SalarieContratImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique)
			: base(elementsParent, mainManager, dadsuCahierTechnique)
		{
		}

        /// <summary>
        /// For each employee contract, events dated within debut..fin and not handled are deleted.
        /// The contract itself is deleted when not handled, whatever its dates.
        /// </summary>
        internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie, 
            List<ISalarieContratExterne> contratsExternesTraites, 
            List<IContratExterneEvenement> contratsExternesEvenementsTraites)
        {
            foreach (ISalarieContratExterne contratExterne in salarie.SalarieContratExternes)
            {
                foreach (IContratExterneEvenement evenement in contratExterne.ContratExterneEvenements)
                {
                    if (evenement.Date != null && (evenement.Date >= debut) && (evenement.Date <= fin))
                    {
                        if (!contratsExternesEvenementsTraites.Exists(item => item.InstanceId == evenement.InstanceId))
                        {
                            evenement.Delete();
                        }
                    }
                }

                if (!contratsExternesTraites.Exists(item => item.InstanceId == contratExterne.InstanceId))
                {
                    contratExterne.Delete();
                }
            }
        }
    }
}
