/*
 * Imports one work-place record for a DSN employment contract from import elements into the
 * payroll model. CreatePaieObject builds a new record under a generated code unique among existing
 * work places and links it to the parent contract, while TrouvePaieObject returns the one the
 * contract already holds. RemplitPaieObject copies the company name, SIREN/NIC and APE code. An
 * "Adresse" child element claimed by EstSousObjet is later passed to a dedicated address helper,
 * with this record as the parent.
 */
using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Helper d'import/export pour la classe <see cref="ISalarieContratTravailDSNLieuTravail"/>
    /// </summary>
    internal partial class SalarieContratTravailDSNLieuTravailImportHelperBis : DonneeImportHelperBis
    {
        #region Fields
        /// <summary>
        /// Last "Adresse" element claimed by EstSousObjet; a later one replaces it, and null means
        /// there is no address to transfer.
        /// </summary>
        private ElementsImport _adresse;
        /// <summary>
        /// Starting suffix for the generated code; _getCodeLieuTravail increments its own copy, so
        /// this value never changes.
        /// </summary>
        private int _indiceContrat;
        /// <summary>
        /// Re-read from the import elements on every access, not cached.
        /// </summary>
        private string _siren { get => FindValueAsString("SIREN"); }
        private string _nic { get => FindValueAsString("NIC"); }
        #endregion

        #region Constructeur
        /// <summary>Construteur logique</summary>
        public SalarieContratTravailDSNLieuTravailImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, int indiceContrat) : base(elementsParent, mainManager)
        {
            _indiceContrat = indiceContrat;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Retourne le nombre d'adresse max contenu dans le fichier.
        /// </summary>
        public int GetAdresseCount()
        {
            // Only one address element is ever retained, so the count is 0 or 1.
            if (this._adresse == null)
                return 0;
            return 1;
        }
        #endregion

        #region Surcharges "dures"
        /// <summary>Vérifie la clé primaire de l'objet.</summary>
        protected override bool VerifiePrimaryKey()
        {
            // No key check is made; every element is accepted.
            return true;
        }

        /// <summary>
        /// Builds "code_index" and asks the DSN manager whether a work place already uses it,
        /// raising the index until none does. Example: code "S01", index 1, "S01_1" exists and
        /// "S01_2" does not, so the result is "S01_2". A null employee code formats as an empty
        /// string, giving "_1".
        /// </summary>
        private string _getCodeLieuTravail(string codeSalarie, int indiceContrat)
        {
            bool codeLieuTrouve = false;
            while (!codeLieuTrouve)
            {
                string codeCheck = string.Format("{0}_{1}", codeSalarie, indiceContrat.ToString());
                Valdera.Kernel.Collections.UbiList<ISalarieContratTravailDSNLieuTravail> salarieContratTravailDSNLieuTravailVerif = MainManager.DeclarationDSNManager.GetSalarieContratTravailDSNLieuTravails(CstLieuTravailSalarieContratTravailDSN.ScriptEgalCode(codeCheck), null, null);
                // A null result counts as free because a null Count does not compare greater than
                // 0.
                if (salarieContratTravailDSNLieuTravailVerif?.Count > 0)
                {
                    indiceContrat++;
                }
                else
                {
                    codeLieuTrouve = true;
                }
            }
            // Rebuilt from the final index, so it matches the last code probed.
            return string.Format("{0}_{1}", codeSalarie, indiceContrat.ToString());
        }

        /// <summary>Crée la classe héritant de <see cref="IPaieTransactable" />.</summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ISalarieContratTravailDSN parentSalarieContratTravailDSN = parent as ISalarieContratTravailDSN;
            string codeLieuTravail = _getCodeLieuTravail(parentSalarieContratTravailDSN?.SalarieDADSU?.CodeSalarie, _indiceContrat);
            ISalarieContratTravailDSNLieuTravail newEntity = MainManager.DeclarationDSNManager.CreateSalarieContratTravailDSNLieuTravail();
            newEntity.Code = codeLieuTravail;
            // The contract refers to its work place through the new entity's instance id.
            parentSalarieContratTravailDSN.IdLieuTravail = newEntity.InstanceId;
            return newEntity;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ISalarieContratTravailDSN parentSalarieContratTravailDSN = parent as ISalarieContratTravailDSN;
            // Returns the work place already attached to the contract.
            return parentSalarieContratTravailDSN.SalarieContratTravailDSNLieuTravail;
        }

        /// <summary>Remplit la classe héritant de <see cref="IPaieTransactable" /> avec les valeurs de
        /// <c>Transactable</c>.</summary>
        protected override void RemplitPaieObject()
        {
            ISalarieContratTravailDSNLieuTravail trueObj = (ISalarieContratTravailDSNLieuTravail)Transactable;

            trueObj.RaisonSociale = SetString("RaisonSociale", trueObj.RaisonSociale);

            // Three cases: both values empty clears everything, both lengths valid sets Siren and
            // Nic and clears the stored copies, and anything else keeps the raw values only in the
            // stored fields and clears Siret.
            if (string.IsNullOrEmpty(_siren) && string.IsNullOrEmpty(_nic))
            {
                trueObj.Siret = null;
                trueObj.SirenStocke = null;
                trueObj.NicStocke = null;
            }
            // Le modèle impose la sequence dans cet ordre(affectation du siren/nic puis affectation de sirenstocké -> sirene = null)
            // Inverser provoquerait un souci avec l'interface (càc s'appui sur sirenstocke !=null) et avec les imports d'adresse (siret == null)
            else if (PaieOutils.IsSirenLengthValid(_siren) && PaieOutils.IsNicLengthValid(_nic))
            {
                trueObj.Siren = SetString("SIREN", trueObj.Siren);
                trueObj.Nic = SetString("NIC", trueObj.Nic);
                trueObj.SirenStocke = null;
                trueObj.NicStocke = null;
            }
            else
            {
                // Values with invalid lengths are kept here rather than in Siren/Nic.
                trueObj.SirenStocke = SetString("SIREN", trueObj.SirenStocke);
                trueObj.NicStocke = SetString("NIC", trueObj.NicStocke);
                trueObj.Siret = null;
            }
            trueObj.IdAPE = SetApe("CodeAPE", trueObj.Ape, true);
        }

        /// <summary>
        /// Insert un élément dans la liste des sous-objets de type <see cref="SalarieContratTravailDSNLieuTravailAdresseImportHelperBis"/>
        /// </summary>
        protected override bool EstSousObjet(ElementsImport elements)
        {
            // Only an element named "Adresse" is claimed as a sub-object; any other name returns
            // false.
            if (elements.Name == "Adresse")
                _adresse = elements;
            else
                return false;

            return true;
        }

        /// <summary>Transfert les sous-objets.</summary>
        protected override void TransfertSousObjets()
        {
            if (_adresse != null)
            {
                // The helper receives this record as its parent and is disposed once the transfer
                // returns.
                using (SalarieContratTravailDSNLieuTravailAdresseImportHelperBis helper = new SalarieContratTravailDSNLieuTravailAdresseImportHelperBis(_adresse, this.MainManager))
                {
                    helper.TransfertPaie(Transactable);
                }
            }
        }
        #endregion
    }
}
