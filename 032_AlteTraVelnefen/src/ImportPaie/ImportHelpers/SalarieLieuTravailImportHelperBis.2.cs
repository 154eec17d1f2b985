using AlteTra.Velnefen.Dossier;
using AlteTra.Model.Const;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
using AlteTra.Model.Main.PaieLock;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using Valdera.Kernel.App;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Common;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Imports the employee's workplace: company name, SIREN and NIC, plus an optional nested
    /// address.
    /// </summary>
    class SalarieLieuTravailImportHelperBis : DonneeImportHelperBis
    {
        private ElementsImport _adresse;

        private string _siren
        {
            get
            {
                return FindValueAsString("SIREN");
            }
        }

        private string _nic
        {
            get
            {
                return FindValueAsString("NIC");
            }
        }

        public SalarieLieuTravailImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// Returns 1 when an address element was captured and 0 otherwise.
        /// </summary>
        public int GetAdresseCount()
        {
            int nbAdresses = 0;
            if (_adresse != null)
            {
                nbAdresses++;
            }
            return nbAdresses;
        }

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        /// <summary>
        /// A new workplace takes the employee's code and is linked to the position immediately, so
        /// TrouvePaieObject finds it on later imports.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            ISalariePoste salariePoste = salarie.SalariePoste;
            ILieuTravail lieuTravail = MainManager.DossierManager.CreateLieuTravail();
            lieuTravail.Code = salarie.Code;
            salariePoste.IdLieuTravail = lieuTravail.InstanceId;
            return lieuTravail;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            ISalariePoste salariePoste = salarie.SalariePoste;
            return salariePoste.LieuTravail;
        }

        protected override void RemplitPaieObject()
        {
            ILieuTravail lieuTravail = (ILieuTravail)Transactable;
            lieuTravail.RaisonSociale = SetString("RaisonSociale", lieuTravail.RaisonSociale);
            // Only identifiers of valid length go to Siren and Nic; any others are kept in the
            // stored fields so the values are not lost.
            if (PaieOutils.IsSirenLengthValid(_siren) && PaieOutils.IsNicLengthValid(_nic))
            {
                lieuTravail.Siren = SetString("SIREN", lieuTravail.Siren);
                lieuTravail.Nic = SetString("NIC", lieuTravail.Nic);
            }
            else
            {
                lieuTravail.SirenStocke = SetString("SIREN", lieuTravail.SirenStocke);
                lieuTravail.NicStocke = SetString("NIC", lieuTravail.NicStocke);
            }
        }

        /// <summary>
        /// Keeps only the last "Adresse" element; any other nested element is left to the base
        /// class.
        /// </summary>
        protected override bool EstSousObjet(ElementsImport elements)
        {
            if (elements.Name == "Adresse")
            {
                _adresse = elements;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The address is transferred after the workplace, because it is attached to the
        /// workplace's InstanceId.
        /// </summary>
        protected override void TransfertSousObjets()
        {
            if (_adresse != null)
            {
                using (SalarieLieuTravailAdresseImportHelperBis helper = new SalarieLieuTravailAdresseImportHelperBis(_adresse, MainManager))
                {
                    helper.TransfertPaie(Transactable);
                }
            }
        }
    }

    class SalarieLieuTravailAdresseImportHelperBis : AdresseImportHelperBis
    {
        public SalarieLieuTravailAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        /// <summary>
        /// The address is owned by the workplace through IdTiers.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ITiersAdresse adresse = MainManager.OutilsManager.CreateTiersAdresse();
            adresse.IdTiers = parent.InstanceId;
            return adresse;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ILieuTravail LieuTravail = parent as ILieuTravail;
            if (LieuTravail != null)
            {
                return LieuTravail.Adresse;
            }
            return null;
        }
    }
}
