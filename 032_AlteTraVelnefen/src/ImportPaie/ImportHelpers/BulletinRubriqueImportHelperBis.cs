using Valdera.Kernel.Contracts;
using Valdera.Kernel.Core;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import d'une rubrique d'un objet <see cref="IPaieTransactable"/>
    /// </summary>
    internal class BulletinRubriqueImportHelperBis : DonneeImportHelperBis
    {
        private string _codeRubrique
        {
            get
            {
                return FindValueAsString("CodeRubrique");
            }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BulletinRubriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            ////Rien à faire en plus
        }

        /// <summary>
        /// Contrôle l'existence de la clé obligatoire
        /// </summary>
        /// <returns></returns>
        protected override bool VerifiePrimaryKey()
        {
            // A line is imported only when its code resolves to an existing payroll item. That is
            // what lets CreatePaieObject read .Value without a check.
            return ImportHelper.GetPKRubrique(_codeRubrique, MainManager).HasValue;
        }

        /// <summary>
        /// Créé l'objet de Paie
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            var rubriqueExist = ImportHelper.GetPKRubrique(_codeRubrique, MainManager);
            var bulletinRubrique = MainManager.BulletinsManager.CreateBulletinRubrique();

            bulletinRubrique.IdBulletin = ((IUbiInstanceIdHolder)parent).InstanceId;
            // Not null because VerifiePrimaryKey accepted the same code.
            bulletinRubrique.IdRubrique = rubriqueExist.Value;
            // The code must be present in the order table; the stored value is cast to long.
            bulletinRubrique.Ordre = (long)ImportHelper.ListeOrdreRubriquesByCode[_codeRubrique];

            return bulletinRubrique;
        }

        /// <summary>
        /// Pas de correspondance directe à déclancher pour cet objet
        /// Mais si l'objet n'existe pas en base on le crée
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            // Always null, so each imported line is created as a new payslip line.
            return null;
        }

        /// <summary>
        /// Rempli l'objet
        /// </summary>
        protected override void RemplitPaieObject()
        {
            var bulletinRubrique = (IBulletinRubrique)Transactable;

            // Direction comes from the table for this code, never from the import.
            bulletinRubrique.Sens = (SensEnum)ImportHelper.ListeSensRubriquesByCode[_codeRubrique];
            bulletinRubrique.Nombre = SetNullableDecimal("Nombre", bulletinRubrique.Nombre);
            bulletinRubrique.Base = SetDecimal("Base", bulletinRubrique.Base);
            bulletinRubrique.TauxSalarial = SetDecimal("TauxSalarial", bulletinRubrique.TauxSalarial);
            // Rates outside ±99999 are stored as 0 rather than kept. For example, 120000 becomes
            // 0, while 99999 is kept as is.
            if (bulletinRubrique.TauxSalarial > 99999 || bulletinRubrique.TauxSalarial < -99999)
            {
                bulletinRubrique.TauxSalarial = 0;
            }
            bulletinRubrique.TauxPatronal = SetDecimal("TauxPatronal", bulletinRubrique.TauxPatronal);
            if (bulletinRubrique.TauxPatronal > 99999 || bulletinRubrique.TauxPatronal < -99999)
            {
                bulletinRubrique.TauxPatronal = 0;
            }
            bulletinRubrique.ValeurSalariale = SetDecimal("ValeurSalariale", bulletinRubrique.ValeurSalariale);
            bulletinRubrique.ValeurPatronale = SetDecimal("ValeurPatronale", bulletinRubrique.ValeurPatronale);
            //'DADSU V1.1
            bulletinRubrique.DS_Assiette = SetNullableDecimal("Assiette", bulletinRubrique.DS_Assiette);
            bulletinRubrique.IDContratDADSU = SetString("IDContrat", bulletinRubrique.IDContratDADSU);
            bulletinRubrique.IdCaisseDADSU = SetCaisseExterne("IDCaisse", bulletinRubrique.IdCaisseDADSU);
            bulletinRubrique.DateDebutRattachement = SetDate("DateDebutPeriodeRattachement", bulletinRubrique.DateDebutRattachement);
            bulletinRubrique.DateFinRattachement = SetDate("DateFinPeriodeRattachement", bulletinRubrique.DateFinRattachement);
            // DADSU V2
            bulletinRubrique.DS_Periodicite = (PeriodiciteEnum)SetEnum("Periodicite", bulletinRubrique.DS_Periodicite);
            bulletinRubrique.DS_Versement = (VersementEnum)SetEnum("Echu", bulletinRubrique.DS_Versement);

            // "DeclareDSN" is the inverse of NePasDeclarer, so the current value is negated on the
            // way in and the result negated back. DeclareDSN true gives NePasDeclarer false.
            bulletinRubrique.NePasDeclarer = !SetBool("DeclareDSN", !bulletinRubrique.NePasDeclarer);
        }

        /// <summary>
        /// Verifie si un élément xml est un sous-objet de l'objet courant.
        /// </summary>
        /// <param name="elements"></param>
        /// <returns></returns>
        protected override bool EstSousObjet(ElementsImport elements)
        {
            // Only "InfosUrssaf" counts as a sub-element. It is kept for TransfertSousObjets, and
            // every other element returns false.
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

        /// <summary>
        /// Importe le sous-objet de l'objet courant.
        /// </summary>
        /// <remarks>
        /// La classe <see cref="RubriqueInfosUrssafImportHelperBis"/>, rattaché à l'élément "InfosUrssaf" 
        /// ajoutera le CodeInseeCommune attachée à l'élément <see cref="IBulletinRubrique"/> 
        /// ou bien il l'affectera à None.
        /// </remarks>
        protected override void TransfertSousObjets()
        {
            var bulletinRubrique = Transactable as IBulletinRubrique;

            //objet InfosUrssaf
            if (_infosUrssaf != null)
            {
                // The INSEE code is read before the URSSAF helper imports its own data onto this
                // same line.
                bulletinRubrique.DS_CodeInseeCommune = SetString("CodeINSEE", bulletinRubrique.DS_CodeInseeCommune);
                var helperUrssaf = new RubriqueInfosUrssafImportHelperBis(_infosUrssaf, MainManager);
                helperUrssaf.TransfertPaie(Transactable);
            }
            else
            {
                // Without InfosUrssaf the CTP code is cleared. The INSEE code ends null unless the
                // import supplies "CodeINSEE".
                bulletinRubrique.DS_CodeCtp = null;
                bulletinRubrique.DS_CodeInseeCommune = null; // Si null dans le fichier d'import
                bulletinRubrique.DS_CodeInseeCommune = SetString("CodeINSEE", null ); // sinon on prend code INSSE rupture
                //suppression des SuffixeRubriqueDUCS obsolètes
                if (bulletinRubrique.SuffixeBulletinRubriqueDUCS != null)
                {
                    ((UbiTransactable)bulletinRubrique.SuffixeBulletinRubriqueDUCS).Delete();
                    // Cleared after deletion so the line no longer points at a deleted suffix.
                    bulletinRubrique.SuffixeBulletinRubriqueDUCS = null;
                }
            }
        }

        /// <summary>
        /// Objet InfosURSSAF
        /// </summary>
        private ElementsImport _infosUrssaf;
    }
}
