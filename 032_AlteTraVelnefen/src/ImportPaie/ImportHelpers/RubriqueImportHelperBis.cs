/*
 * Imports one payroll rubrique, identified by its CodeRubrique, and records it in ImportHelper's
 * shared per-code tables. Those tables hold the primary key, the order and the sign by code. When
 * the rubrique is created, its order comes from the shared NumeroRubrique counter. The InfosUrssaf
 * child element is held back by EstSousObjet and imported in TransfertSousObjets. Without that
 * element, the rubrique's URSSAF data is purged.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal class RubriqueImportHelperBis : DonneeImportHelperBis
    {
        #region variables de classe

        private ElementsImport _infosUrssaf;

        #endregion

        #region Propriétés purement biz

        private string _codeRubrique
        { get { return FindValueAsString("CodeRubrique"); } }

        #endregion

        #region Constructeur
        
        public RubriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }
        #endregion

        #region Implémentation abstraites

        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_codeRubrique);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IRubrique rubrique = MainManager.PlanPaieManager.CreateRubrique();

            rubrique.Code = _codeRubrique;
            // Pre-increments the shared counter, so if NumeroRubrique is 4 the new rubrique gets
            // order 5 and the counter stays at 5; Dictionary.Add throws if the code was already
            // registered.
            rubrique.Ordre = ++ImportHelper.NumeroRubrique;
            ImportHelper.ListePKRubriquesByCode.Add(_codeRubrique, rubrique.InstanceId);      
            ImportHelper.ListeOrdreRubriquesByCode.Add(_codeRubrique, rubrique.Ordre);
            return rubrique;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Resolves the primary key by code through ImportHelper and returns null when there is
            // none.
            return ImportHelper.GetPKRubrique(_codeRubrique, MainManager) == null ? null : MainManager.PlanPaieManager.GetRubriqueByPK(ImportHelper.GetPKRubrique(_codeRubrique, MainManager).Value);
        }

        protected override void RemplitPaieObject()
        {
            IRubrique rubrique = (IRubrique)Transactable;
            rubrique.Libelle = SetString("LibelleRubrique", rubrique.Libelle);
            rubrique.TypeRubrique = (TypeRubriqueEnum)SetEnum("TypeRubrique", rubrique.TypeRubrique);
            rubrique.Sens = (SensEnum)SetEnum("SensRubrique", rubrique.Sens);
            rubrique.Periodicite = (PeriodiciteEnum)SetEnum("Periodicite", rubrique.Periodicite);
            rubrique.Versement = (VersementEnum)SetEnum("Echu", rubrique.Versement);

            // Records the imported sign per code, replacing any earlier value for the same code.
            if (ImportHelper.ListeSensRubriquesByCode[_codeRubrique] == null)
            {
                ImportHelper.ListeSensRubriquesByCode.Add(_codeRubrique, rubrique.Sens);
            }
            else
            {
                ImportHelper.ListeSensRubriquesByCode[_codeRubrique] = rubrique.Sens;
            }

            // A rubrique found with order 0 gets the next number from the shared counter.
            if (rubrique.Ordre == 0)
            {
                rubrique.Ordre = ++ImportHelper.NumeroRubrique;
            }
        }

        protected override bool EstSousObjet(ElementsImport elements)
        {
            if (elements.Name == "InfosUrssaf")
            {
                _infosUrssaf = elements;
            }
            else
            {
                return false;
            }
            return true;
        }

        protected override void TransfertSousObjets()
        {
            IRubrique rubrique = Transactable as IRubrique;

            // CodeINSEE is set in both branches; in the else branch it is set after the purge.
            if (_infosUrssaf != null)
            {
                rubrique.CodeInseeCommune = SetString("CodeINSEE", rubrique.CodeInseeCommune);
                RubriqueInfosUrssafImportHelperBis infosUrssafHelper = new RubriqueInfosUrssafImportHelperBis(_infosUrssaf, MainManager);
                infosUrssafHelper.TransfertPaie(Transactable);
            }
            else
            {
				// Purge des données URSSAF qui devraient être OBLIGATOIRES !
                RubriqueInfosUrssafImportHelperBis.Purge(Transactable);
                rubrique.CodeInseeCommune = SetString("CodeINSEE", rubrique.CodeInseeCommune);
            }
        }
        #endregion
    }
}
