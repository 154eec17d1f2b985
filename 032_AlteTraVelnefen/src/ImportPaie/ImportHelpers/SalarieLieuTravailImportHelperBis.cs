/*
 * Finds or creates the work place of the employee's position and fills its company name, SIREN/NIC
 * and APE code. An "Adresse" sub-element is kept by EstSousObjet and later handed to
 * SalarieLieuTravailAdresseImportHelperBis, with the work place as the parent. EstSousObjet must
 * therefore have stored the element before TransfertSousObjets runs.
 */
using AlteTra.Velnefen.Dossier;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.Salaries;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Helper d'import pour la donnée SalariePosteLieuTravailT.
    /// </summary>
    internal partial class SalarieLieuTravailImportHelperBis : DonneeImportHelperBis
    {
        #region PropertiesAndMethods
        private string _siren
        {
            get { return FindValueAsString("SIREN"); }
        }

        private string _nic
        {
            get { return FindValueAsString("NIC"); }
        }
        #endregion

        /// <summary>
        /// Contructeur
        /// </summary>
        public SalarieLieuTravailImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// Returns 0 or 1: only one address element is kept, and a later one replaces an earlier
        /// one.
        /// </summary>
        public int GetAdresseCount()
        {
            return _adresse != null ? 1 : 0;
        }

        #region Methodes

        protected override bool VerifiePrimaryKey()
        {
            // pas de vérif à faire, il est possible d'importer un lieu de travail sans nom
            return true;
        }

        /// <summary>
        /// A new work place takes the employee's code and is linked to the position through
        /// IdLieuTravail, so TrouvePaieObject finds it on the next import.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            ISalariePoste poste = salarie.SalariePoste;
            ILieuTravail lieuTravail = MainManager.DossierManager.CreateLieuTravail();
            lieuTravail.Code = salarie.Code;
            poste.IdLieuTravail = lieuTravail.InstanceId;
            return lieuTravail;
        }

        /// <summary>
        /// The existing work place is read from the employee's position; a null result leads to
        /// creation.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ISalarie salarie = parent as ISalarie;
            ISalariePoste poste = salarie.SalariePoste;
            return poste.LieuTravail;
        }

        /// <summary>
        /// Ajoute des champs sur l'objet principal.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            // SIREN/NIC are handled in three cases. When both are empty, everything is cleared.
            // When both pass the length checks, they are set as Siren/Nic and the stored copies
            // are cleared. Otherwise the raw values go only to SirenStocke/NicStocke and Siret is
            // cleared.
            ILieuTravail lieu = (ILieuTravail)Transactable;
            lieu.RaisonSociale = SetString("RaisonSociale", lieu.RaisonSociale);
            // vérification siren et nic
            if (string.IsNullOrEmpty(_siren) && string.IsNullOrEmpty(_nic))
            {
                lieu.Siret = null;
                lieu.SirenStocke = null;
                lieu.NicStocke = null;
            }
            else if (PaieOutils.IsSirenLengthValid(_siren) && PaieOutils.IsNicLengthValid(_nic))
            {
                lieu.Siren = SetString("SIREN", lieu.Siren);
                lieu.Nic = SetString("NIC", lieu.Nic);
                lieu.SirenStocke = null;
                lieu.NicStocke = null;
            }
            else
            {
                lieu.SirenStocke = SetString("SIREN", lieu.SirenStocke);
                lieu.NicStocke = SetString("NIC", lieu.NicStocke);
                lieu.Siret = null;
            }
            // The APE code is converted to its id, with the current Ape as the fallback.
            lieu.IdAPE = SetApe("CodeAPE", lieu.Ape, true);
        }

        /// <summary>
        /// Only the "Adresse" element is claimed as a sub-object; any other name returns false.
        /// </summary>
        protected override bool EstSousObjet(ElementsImport elements)
        {
            if (elements.Name == "Adresse")
                _adresse = elements;
            else
                return false;
            return true;
        }

        /// <summary>
        /// Transfert des sous objets.
        /// </summary>
        protected override void TransfertSousObjets()
        {

            if (_adresse != null)
            {
                // The address helper receives the work place as parent, which its TrouvePaieObject
                // casts to ILieuTravail; the helper is disposed after the transfer.
                using (SalarieLieuTravailAdresseImportHelperBis helper = new SalarieLieuTravailAdresseImportHelperBis(_adresse, MainManager))
                    helper.TransfertPaie(this.Transactable);
            }
        }
        #endregion
    }
}
