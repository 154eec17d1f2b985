/*
 * Imports an establishment variable row into the DADSU rubric store of that establishment. A row
 * only matters when its Nom appears in one of four association tables (DADSU, DSN establishment,
 * DSN company, MSA) or in the DADSU fixed-data list. For any other name the create, find and fill
 * steps do nothing. Lookup is by name and end-of-validity date within the establishment's
 * EtablissementDADSU. Creation builds that DADSU record first when it is absent and then a rubric
 * tied to it. Filling copies the Valeur column onto the rubric.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class EtablissementVariableImportHelperBis : DonneeImportHelperBis
    {
        private string _nom
        {
            get { return FindValueAsString("Nom"); }
        }

        private UbiDate _dateChangement
        {
            get { return FindValueAsDate("DateChangement"); }
        }

        /// <summary>
        /// The DateFinValidite cell wins; otherwise the end is the day before DateChangement, so a
        /// change on day N gives N-1; otherwise null. Here a null end date does not block the row,
        /// since only the name is checked.
        /// </summary>
        private UbiDate _dateFinValidite
        {
            get
            {
                UbiDate d = FindValueAsDate("DateFinValidite");
                if (d != null)
                {
                    return d;
                }

                if (_dateChangement != null)
                {
                    return _dateChangement.AddDays(-1);
                }

                return null;
            }
        }

        /// <summary>
        /// True when the name is a value, not a key, of any of the four association tables, or an
        /// item of ListeDonneesFixes. It is evaluated afresh on each access, re-reading the Nom
        /// cell every time.
        /// </summary>
        private bool _estRubriqueDADSU
        {
            get
            {
                string nom = _nom;
                return RubriqueDonneeEntreprise.AssociationsRubriqueVariable.ContainsValue(nom)
                    || DSNRubriqueDonneeEtablissement.AssociationsRubriqueVariable.ContainsValue(nom)
                    || DSNRubriqueDonneeEntreprise.AssociationsRubriqueVariable.ContainsValue(nom)
                    || MSAPaieHelper.AssociationsValeurMSAVariableEtablissement.ContainsValue(nom)
                    || RubriqueDonneeEtablissement.ListeDonneesFixes.Exists(item => item == nom);
            }
        }

        public EtablissementVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// Only the name is required; the end date may be null and is then used as such in lookup
        /// and creation.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_nom);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            IEtablissement etablissement = parent as IEtablissement;

            // Names outside the DADSU lists return null here, so no object is built for them.
            if (_estRubriqueDADSU)
            {
                IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;
                // A newly created EtablissementDADSU is linked through IdEtablissement, and its
                // InstanceId is used at once to attach the rubric.
                if (etablissementDADSU == null)
                {
                    etablissementDADSU = MainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
                    etablissementDADSU.IdEtablissement = etablissement.InstanceId;
                }

                IEtablissementDADSURubrique etablissementDADSURubrique = MainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
                etablissementDADSURubrique.IdEtablissementDADSU = etablissementDADSU.InstanceId;
                etablissementDADSURubrique.Numero = _nom;
                etablissementDADSURubrique.DateFinValidite = _dateFinValidite;
                return etablissementDADSURubrique;
            }

            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            IEtablissement etablissement = parent as IEtablissement;

            if (etablissement != null && _estRubriqueDADSU)
            {
                IEtablissementDADSU etablissementDADSU = etablissement.EtablissementDADSU;

                if (etablissementDADSU != null)
                {
                    // Matches on rubric number and end date; when the establishment has no DADSU
                    // record yet, the method falls through to null.
                    return etablissementDADSU.GetFromEtablissementDADSURubriques(_nom, _dateFinValidite);
                }
            }

            return null;
        }

        protected override void RemplitPaieObject()
        {
            if (_estRubriqueDADSU)
            {
                // The cast assumes Transactable is a DADSU rubric; any other type throws
                // InvalidCastException.
                IEtablissementDADSURubrique etablissementDADSURubrique = (IEtablissementDADSURubrique)Transactable;
                etablissementDADSURubrique.Valeur = SetString("Valeur", etablissementDADSURubrique.Valeur);
            }
        }
    }
}
