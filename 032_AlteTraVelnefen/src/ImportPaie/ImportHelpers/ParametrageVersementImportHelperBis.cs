/*
 * Fills a payment settings object (IParametrageVersement) from the import values. Text fields
 * become empty strings when absent, while the period, flags, day and month become null. The period
 * arrives as a DADSU value and is converted before it is stored. A paying establishment code is
 * handed to the derived class, and when it is missing the existing link is cleared. Derived
 * helpers must implement AddEtablissementPayeur.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import du paramétrage de versement d'un objet <see cref="IPaieTransactable"/>
    /// </summary>
    /// <remarks>
    /// Il s'agit d'une classe "non concrète" car elle est sous typée par CaisseImportHelper
    /// </remarks>
    internal abstract partial class ParametrageVersementImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Called from RemplitPaieObject only with a non-empty establishment code, so
        /// implementations never receive null or "".
        /// </summary>
        protected abstract void AddEtablissementPayeur(string codeEtablissementPayeur);

        /// <summary>
        /// Import keys shared with derived helpers so they read the same values this class fills
        /// from.
        /// </summary>
        protected const string CodePopulationKey = "CodePopulation";
        protected const string TypePopulationKey = "TypePopulation";
        protected const string PeriodiciteKey = "Periodicite";
        protected const string MoisPaiementKey = "MoisPaiement";
        protected const string JourPaiementKey = "JourPaiement";
        protected const string DetailMensuelKey = "DetailMensuel";
        protected const string DetailEtablissementsKey = "DetailEtablissements";
        protected const string CodeEtablissementPayeurKey = "CodeEtablissementPayeur";

        protected string CodePopulation
        {
            // A missing code becomes "", so callers never see null.
            get { return FindValueAsString(CodePopulationKey) ?? string.Empty; }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        protected ParametrageVersementImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            ////Rien à faire en plus
        }

        /// <summary>
        /// Rempli l'objet
        /// </summary>
        protected override void RemplitPaieObject()
        {
            var caisseParamVersement = (IParametrageVersement)Transactable;

            string val;
            SetValueAsString(CodePopulationKey, out val);
            // Both a missing and an empty value store "", which keeps CodePopulation non-null.
            caisseParamVersement.CodePopulation = !string.IsNullOrEmpty(val) ? val : string.Empty;
            SetValueAsString(TypePopulationKey, out val);
            caisseParamVersement.TypePopulation = !string.IsNullOrEmpty(val) ? val : string.Empty;
            // The period is only converted when an enum value exists under the key. The value read
            // is cast to PeriodiciteDADSU and then mapped by DADSUEnumToPeriodiciteEnum; otherwise
            // Periodicite is set to null.
            caisseParamVersement.Periodicite = FindValueAsEnum(PeriodiciteKey).HasValue
                ? DADSUEnumToPeriodiciteEnum((PeriodiciteDADSU)SetEnum(PeriodiciteKey, default(PeriodiciteEnum)))
                : null;
            bool bVal;
            // When SetValueAsBool reports no value, the flag is overwritten with null rather than
            // keeping its previous value.
            caisseParamVersement.DetailEtablissements = SetValueAsBool(DetailEtablissementsKey, out bVal) ? bVal : null;
            caisseParamVersement.DetailMensuel = SetValueAsBool(DetailMensuelKey, out bVal) ? bVal : null;
            //'DADSU v2
            val = SetString(CodeEtablissementPayeurKey, string.Empty);
            if (!string.IsNullOrEmpty(val))
            {
                AddEtablissementPayeur(val);
            }
            else
            {
                // With no paying establishment in the import, any earlier link is removed.
                caisseParamVersement.IdEtablissementPayeur = null;
            }
            int? iVal;
            // A missing day gives null; otherwise the integer is converted to byte?.
            caisseParamVersement.JourPaiement = SetValueAsInt(JourPaiementKey, out iVal) ? (byte?)iVal : null;
            // As with the period, the month is null when no enum value is found under
            // MoisPaiement.
            caisseParamVersement.MoisPaiement = FindValueAsEnum(MoisPaiementKey) == null ? null : (MoisPaiementEnum?)SetEnum(MoisPaiementKey, default(MoisPaiementEnum));
        }
    }
}
