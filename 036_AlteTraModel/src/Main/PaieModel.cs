/*
 * Declares the payroll world. The constructor names it "Paie", imports every payroll package by
 * namespace, sets two world switches and the metamodel version. A concrete subclass supplies the
 * SQL dialect and one manager model per package through abstract getters. Other code reaches the
 * world through the static Instance, which the concrete world assigns. MontantDomain and
 * TauxDomain are shared decimal domains created once, when the type is initialised.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// World of the payroll model: the manager models of every package of AlteTra.Model (twin of
    /// AlteTra.Orchestra.Model.Main.PaieOrchestraModel). The concrete world sets Instance.
    /// </summary>
    public abstract class PaieModel : UbiBaseWorld
    {
        /// <summary>
        /// Domains of the amounts and rates, to which values are rounded.
        /// </summary>
        public static readonly UbiDomain MontantDomain = Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), TauxDomain = Valdera.Kernel.Core.UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux");

        /// <summary>
        /// Registers the world under the name "Paie" with "1" as the second base argument.
        /// </summary>
        protected PaieModel() : base("Paie", "1")
        {
            // Packages are named by namespace string, so a renamed namespace must be renamed here
            // too. The list has 25 entries, one per package whose manager getter appears below.
            AddImportedPackage("AlteTra.Model.Main");
            AddImportedPackage("AlteTra.Model.ProcessusPlanPaie");
            AddImportedPackage("AlteTra.Model.RepriseCiel");
            AddImportedPackage("AlteTra.Model.EtatsDePaie");
            AddImportedPackage("AlteTra.Model.Paiements");
            AddImportedPackage("AlteTra.Model.DeclarationASSEDIC");
            AddImportedPackage("AlteTra.Model.Validations");
            AddImportedPackage("AlteTra.Model.DeclarationDUE");
            AddImportedPackage("AlteTra.Model.Comptabilite");
            AddImportedPackage("AlteTra.Model.Plannings");
            AddImportedPackage("AlteTra.Model.Outils");
            AddImportedPackage("AlteTra.Model.Declarations");
            AddImportedPackage("AlteTra.Model.DeclarationMSA");
            AddImportedPackage("AlteTra.Model.DeclarationCICE");
            AddImportedPackage("AlteTra.Model.DeclarationDUCS");
            AddImportedPackage("AlteTra.Model.LienPaieExterne");
            AddImportedPackage("AlteTra.Model.DeclarationDADSU");
            AddImportedPackage("AlteTra.Model.DeclarationDSN");
            AddImportedPackage("AlteTra.Model.DeclarationDSIJ");
            AddImportedPackage("AlteTra.Model.ImportPaie");
            AddImportedPackage("AlteTra.Model.PlanPaie");
            AddImportedPackage("AlteTra.Model.Bulletins");
            AddImportedPackage("AlteTra.Model.InfosGlobales");
            AddImportedPackage("AlteTra.Model.Dossier");
            // The five Editions managers and the DeclarationDADSU Edition manager below live in
            // sub-namespaces that have no entry of their own in this list.
            AddImportedPackage("AlteTra.Model.Salaries");

            // Both switches are set in the base world's constructor body, so they already hold
            // when a subclass constructor body runs.
            AutoCreateSubObjects = true;
            UseScopeMode = true;

            // The newest upgrade step the models know (ComplementOETHModel checks version 127).
            VelnefenMetaModelVersion = 127;
        }

        /// <summary>
        /// Only a subclass can assign this; it stays null until a concrete world sets it.
        /// </summary>
        static public PaieModel Instance { get; protected set; }

        /// <summary>
        /// SQL dialect of the company database.
        /// </summary>
        public abstract SbfSqlDialect DefaultDialect { get; protected set; }

        /// <summary>
        /// Each getter returns the manager model of one package. Because they are abstract, the
        /// concrete world chooses the instances and their lifetime; this class stores none.
        /// </summary>
        public abstract PaieMainManagerModel MainManagerModel { get; }

        public abstract AlteTra.Model.ProcessusPlanPaie.ProcessusPlanPaieManagerModel ProcessusPlanPaieModel { get; }

        /// <summary>
        /// Several packages share the class name EditionsManagerModel; only the namespace and the
        /// getter name tell them apart.
        /// </summary>
        public abstract AlteTra.Model.DeclarationDUCS.Editions.EditionsManagerModel DeclarationDUCSEditionsModel { get; }

        public abstract AlteTra.Model.RepriseCiel.RepriseCielManagerModel RepriseCielModel { get; }

        public abstract AlteTra.Model.EtatsDePaie.EtatsDePaieManagerModel EtatsDePaieModel { get; }

        public abstract AlteTra.Model.Paiements.PaiementsManagerModel PaiementsModel { get; }

        public abstract AlteTra.Model.DeclarationASSEDIC.DeclarationASSEDICManagerModel DeclarationASSEDICModel { get; }

        public abstract AlteTra.Model.Validations.ValidationsManagerModel ValidationsModel { get; }

        /// <summary>
        /// DeclarationDADSU's sub-namespace is Edition, singular, unlike the Editions
        /// sub-namespaces of the other packages.
        /// </summary>
        public abstract AlteTra.Model.DeclarationDADSU.Edition.EditionManagerModel DeclarationDADSUEditionModel { get; }

        public abstract AlteTra.Model.DeclarationDUE.DeclarationDUEManagerModel DeclarationDUEModel { get; }

        public abstract AlteTra.Model.Comptabilite.Editions.EditionsManagerModel ComptabiliteEditionsModel { get; }

        public abstract AlteTra.Model.Comptabilite.ComptabiliteManagerModel ComptabiliteModel { get; }

        /// <summary>
        /// Manager of the Plannings package, the namespace of CalendrierModel and
        /// CalendrierJourModel.
        /// </summary>
        public abstract AlteTra.Model.Plannings.PlanningsManagerModel PlanningsModel { get; }

        public abstract AlteTra.Model.Outils.OutilsManagerModel OutilsModel { get; }

        public abstract AlteTra.Model.Declarations.DeclarationsManagerModel DeclarationsModel { get; }

        public abstract AlteTra.Model.DeclarationMSA.DeclarationMSAManagerModel DeclarationMSAModel { get; }

        public abstract AlteTra.Model.DeclarationCICE.DeclarationCICEManagerModel DeclarationCICEModel { get; }

        public abstract AlteTra.Model.DeclarationDUCS.DeclarationDUCSManagerModel DeclarationDUCSModel { get; }

        public abstract AlteTra.Model.LienPaieExterne.LienPaieExterneManagerModel LienPaieExterneModel { get; }

        public abstract AlteTra.Model.DeclarationDADSU.DeclarationDADSUManagerModel DeclarationDADSUModel { get; }

        public abstract AlteTra.Model.DeclarationDSN.DeclarationDSNManagerModel DeclarationDSNModel { get; }

        public abstract AlteTra.Model.DeclarationDSIJ.DeclarationDSIJManagerModel DeclarationDSIJModel { get; }

        public abstract AlteTra.Model.ImportPaie.ImportPaieManagerModel ImportPaieModel { get; }

        public abstract AlteTra.Model.Salaries.Editions.EditionsManagerModel SalariesEditionsModel { get; }

        public abstract AlteTra.Model.PlanPaie.Editions.EditionsManagerModel PlanPaieEditionsModel { get; }

        public abstract AlteTra.Model.PlanPaie.PlanPaieManagerModel PlanPaieModel { get; }

        public abstract AlteTra.Model.Bulletins.BulletinsManagerModel BulletinsModel { get; }

        /// <summary>
        /// Manager of the InfosGlobales package, whose entity models (job, termination reason,
        /// conventional status and the profiles) all use InfosGlobalesBaseStrings.
        /// </summary>
        public abstract AlteTra.Model.InfosGlobales.InfosGlobalesManagerModel InfosGlobalesModel { get; }

        public abstract AlteTra.Model.Dossier.DossierManagerModel DossierModel { get; }

        public abstract AlteTra.Model.Salaries.SalariesManagerModel SalariesModel { get; }

        /// <summary>
        /// Any abstract getter added here must be implemented by every concrete world, as C#
        /// requires for abstract members.
        /// </summary>
        public abstract AlteTra.Model.Dossier.Editions.EditionsManagerModel DossierEditionsModel { get; }
    }
}
