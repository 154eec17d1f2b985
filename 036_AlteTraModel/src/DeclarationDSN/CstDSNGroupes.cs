/*
 * Collects one small static class per DSN model: groups, headings, reports, payment settings and
 * establishment contributions. Each class reads table and column names from its model within
 * PaquetModel at every access. Because every getter goes through ?., all names are null until
 * PaquetModel is set. Some classes also build filter scripts with the CstDeclarationDSN helpers,
 * joining conditions with ScriptConcatene and Et. CstCodeNature stands apart: plain string codes
 * with no model behind them.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Noms des colonnes des groupes, rubriques et signalements des DSN, et filtres construits dessus.
    /// </summary>
    public class CstDSNGroupe : CstDeclarationDSN
    {
        /// <summary>
        /// Read at every access; null whenever PaquetModel is null.
        /// </summary>
        private static DSNGroupeModel EntiteModel { get { return PaquetModel?.DSNGroupeModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string IdGroupeParent { get { return EntiteModel?.IdGroupeParentProperty.Name; } }

        public static string Numero { get { return EntiteModel?.NumeroProperty.Name; } }

        public static string Cle { get { return EntiteModel?.CleProperty.Name; } }

        /// <summary>
        /// Builds a string equality on the Numero column.
        /// </summary>
        public static string ScriptEgalNumero(string numero)
        {
            return ScriptEgalString(Numero, numero);
        }
    }

    /// <summary>
    /// Names of DSNGroupeDeclarationModel, including its IdDSN column.
    /// </summary>
    public class CstDSNGroupeDeclaration : CstDeclarationDSN
    {
        private static DSNGroupeDeclarationModel EntiteModel { get { return PaquetModel?.DSNGroupeDeclarationModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string IdDSN { get { return EntiteModel?.IdDSNProperty.Name; } }
    }

    /// <summary>
    /// Names of DSNGroupeEnvoiModel; same shape as the declaration group.
    /// </summary>
    public class CstDSNGroupeEnvoi : CstDeclarationDSN
    {
        private static DSNGroupeEnvoiModel EntiteModel { get { return PaquetModel?.DSNGroupeEnvoiModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string IdDSN { get { return EntiteModel?.IdDSNProperty.Name; } }
    }

    /// <summary>
    /// Only the instance name of DSNGroupeEtablissementModel is exposed.
    /// </summary>
    public class CstDSNGroupeEtablissement : CstDeclarationDSN
    {
        private static DSNGroupeEtablissementModel EntiteModel { get { return PaquetModel?.DSNGroupeEtablissementModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }
    }

    /// <summary>
    /// Besides the column names, gives the physical table name, for code that needs the table
    /// itself.
    /// </summary>
    public class CstDSNGroupeSalarie : CstDeclarationDSN
    {
        private static DSNGroupeSalarieModel EntiteModel { get { return PaquetModel?.DSNGroupeSalarieModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string TableName { get { return EntiteModel?.TableName; } }

        public static string IdDSN { get { return EntiteModel?.IdDSNProperty.Name; } }

        public static string IdSalarieDADSU { get { return EntiteModel?.IdSalarieDADSUProperty.Name; } }

        public static string CodeSalarie { get { return EntiteModel?.CodeSalarieProperty.Name; } }

        public static string Cle { get { return EntiteModel?.CleProperty.Name; } }

        public static string FinPeriode { get { return EntiteModel?.FinPeriodeProperty.Name; } }
    }

    /// <summary>
    /// Names of the contract-of-work group, with its Ordre and date columns.
    /// </summary>
    public class CstDSNGroupeSalarieContratTravail : CstDeclarationDSN
    {
        private static DSNGroupeSalarieContratTravailModel EntiteModel { get { return PaquetModel?.DSNGroupeSalarieContratTravailModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string IdDSNGroupeSalarie { get { return EntiteModel?.IdDSNGroupeSalarieProperty.Name; } }

        public static string Cle { get { return EntiteModel?.CleProperty.Name; } }

        public static string Ordre { get { return EntiteModel?.OrdreProperty.Name; } }

        public static string DateDebut { get { return EntiteModel?.DateDebutProperty.Name; } }

        public static string DateFinPrevisionnelle { get { return EntiteModel?.DateFinPrevisionnelleProperty.Name; } }
    }

    /// <summary>
    /// Les groupes contrat de travail vus par l'objet de paie qu'ils déclarent.
    /// </summary>
    public class CstDSNGroupeSalarieContrat : CstDeclarationDSN
    {
        /// <summary>
        /// Reads the same model as CstDSNGroupeSalarieContratTravail, so InstanceName is identical;
        /// it only adds the IdObjetPaie column.
        /// </summary>
        private static DSNGroupeSalarieContratTravailModel EntiteModel { get { return PaquetModel?.DSNGroupeSalarieContratTravailModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string IdObjetPaie { get { return EntiteModel?.IdObjetPaieProperty.Name; } }
    }

    /// <summary>
    /// Names of the absence group, with the column of its contract group and its dates.
    /// </summary>
    public class CstDSNGroupeSalarieAbsence : CstDeclarationDSN
    {
        private static DSNGroupeSalarieAbsenceModel EntiteModel { get { return PaquetModel?.DSNGroupeSalarieAbsenceModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string IdDSNGroupeSalarieContratTravail { get { return EntiteModel?.IdDSNGroupeSalarieContratTravailProperty.Name; } }

        public static string Cle { get { return EntiteModel?.CleProperty.Name; } }

        public static string Ordre { get { return EntiteModel?.OrdreProperty.Name; } }

        public static string DateDebut { get { return EntiteModel?.DateDebutProperty.Name; } }

        public static string DateFin { get { return EntiteModel?.DateFinProperty.Name; } }
    }

    public class CstDSNRubrique : CstDeclarationDSN
    {
        private static DSNRubriqueModel EntiteModel { get { return PaquetModel?.DSNRubriqueModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        public static string IdGroupeParent { get { return EntiteModel?.IdGroupeParentProperty.Name; } }

        /// <summary>
        /// Private here, unlike CstDSNGroupe.Numero, so callers reach it only through
        /// ScriptEgalNumero.
        /// </summary>
        private static string Numero { get { return EntiteModel?.NumeroProperty.Name; } }

        public static string ScriptEgalNumero(string numero)
        {
            return ScriptEgalString(Numero, numero);
        }
    }

    public class CstAssociationDSNGroupeDeclarationDSNGroupeSalarie : CstDeclarationDSN
    {
        /// <summary>
        /// The model itself is public here, as for the report classes below, while most classes
        /// keep it private.
        /// </summary>
        public static AssociationDSNGroupeDeclarationDSNGroupeSalarieModel EntiteModel { get { return PaquetModel?.AssociationDSNGroupeDeclarationDSNGroupeSalarieModel; } }

        public static string TableName { get { return EntiteModel?.TableName; } }

        /// <summary>
        /// The association's column that points to the salarie group; TableName gives its table.
        /// </summary>
        public static string IdDSNGroupeSalarie { get { return EntiteModel?.IdDSNGroupeSalarieProperty.Name; } }
    }

    /// <summary>
    /// Colonne commune aux signalements (arrêt, fin de contrat, chômage, amorçage) : l'événement du salarié signalé.
    /// </summary>
    public class CstDSNSignalementAncetre : CstDeclarationDSN
    {
        /// <summary>
        /// No instance name is exposed here, only the shared event column.
        /// </summary>
        private static DSNSignalementAncetreModel EntiteModel { get { return PaquetModel?.DSNSignalementAncetreModel; } }

        public static string IdSalarieEvenementDSN { get { return EntiteModel?.IdSalarieEvenementDSNProperty.Name; } }
    }

    public class CstDSNArretTravail : CstDeclarationDSN
    {
        /// <summary>
        /// The report classes expose the model itself along with its instance name.
        /// </summary>
        public static DSNArretTravailModel EntiteModel { get { return PaquetModel?.DSNArretTravailModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }
    }

    public class CstDSNFinContrat : CstDeclarationDSN
    {
        public static DSNFinContratModel EntiteModel { get { return PaquetModel?.DSNFinContratModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }
    }

    public class CstDSNChomageSansRupture : CstDeclarationDSN
    {
        public static DSNChomageSansRuptureModel EntiteModel { get { return PaquetModel?.DSNChomageSansRuptureModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }
    }

    public class CstDSNAmorcageDonneesVariables : CstDeclarationDSN
    {
        public static DSNAmorcageDonneesVariablesModel EntiteModel { get { return PaquetModel?.DSNAmorcageDonneesVariablesModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }
    }

    public class CstCalculDSN : CstDeclarationDSN
    {
        /// <summary>
        /// Only the model is exposed; no names are derived from it.
        /// </summary>
        public static CalculDSNModel EntiteModel { get { return PaquetModel?.CalculDSNModel; } }
    }

    public class CstAutreBanqueIndemniteMaladie : CstDeclarationDSN
    {
        private static AutreBanqueIndemniteMaladieModel EntiteModel { get { return PaquetModel?.AutreBanqueIndemniteMaladieModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }
    }

    public class CstAutreContactDeclareCRM : CstDeclarationDSN
    {
        private static AutreContactDeclareCRMModel EntiteModel { get { return PaquetModel?.AutreContactDeclareCRMModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }
    }

    /// <summary>
    /// Actions gratuites déclarées pour un salarié ; IdSalarieActionDSN est l'identifiant de l'action.
    /// </summary>
    public class CstSalarieActionDSN : CstDeclarationDSN
    {
        private static SalarieActionsDSNModel EntiteModel { get { return PaquetModel?.SalarieActionsDSNModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>
        /// The model's instance id column, not a separate reference column.
        /// </summary>
        public static string IdSalarieActionDSN { get { return EntiteModel?.InstanceIdProperty.Name; } }
    }

    public class CstParametrageVersement : CstDeclarationDSN
    {
        private static ParametrageVersementModel EntiteModel { get { return PaquetModel?.ParametrageVersementModel; } }

        /// <summary>
        /// Private, so the only use is through ScriptEgalCodePopulation.
        /// </summary>
        private static string CodePopulation { get { return EntiteModel?.CodePopulationProperty.Name; } }

        public static string ScriptEgalCodePopulation(string codePopulation)
        {
            return ScriptEgalString(CodePopulation, codePopulation);
        }
    }

    public class CstContratExterneParametrageVersement : CstDeclarationDSN
    {
        private static ContratExterneParametrageVersementModel EntiteModel { get { return PaquetModel?.ContratExterneParametrageVersementModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>
        /// Column of the external contract that the payment setting belongs to.
        /// </summary>
        public static string IdContratExterne { get { return EntiteModel?.IdContratExterneProperty.Name; } }
    }

    public class CstCaisseExterneParametrageVersement : CstDeclarationDSN
    {
        private static CaisseExterneParametrageVersementModel EntiteModel { get { return PaquetModel?.CaisseExterneParametrageVersementModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        /// <summary>
        /// Column of the external fund that the payment setting belongs to.
        /// </summary>
        public static string IdCaisseExterne { get { return EntiteModel?.IdCaisseExterneProperty.Name; } }
    }

    public class CstCotisationEtablissementDSN : CstDeclarationDSN
    {
        private static CotisationEtablissementDSNModel EntiteModel { get { return PaquetModel?.CotisationEtablissementDSNModel; } }

        public static string InstanceName { get { return EntiteModel?.Name; } }

        private static string IdEtablissement { get { return EntiteModel?.IdEtablissementProperty.Name; } }

        private static string DateDeDeclaration { get { return EntiteModel?.DateDeDeclarationProperty.Name; } }

        private static string NumeroFraction { get { return EntiteModel?.NumeroFractionProperty.Name; } }

        /// <summary>
        /// Private, like the other columns here, so these filters are built only through
        /// ScriptPourDeclaration.
        /// </summary>
        private static string Regime { get { return EntiteModel?.RegimeProperty.Name; } }

        /// <summary>
        /// Cotisations d'un établissement, d'une date de déclaration et d'une fraction ; hors champ
        /// total, seules celles du régime demandé.
        /// </summary>
        public static string ScriptPourDeclaration(Guid idEtablissement, UbiDate dateDeclaration, ChampDeclarationDSN champDeclaration, RegimeDeclarationDSN regime, int fraction)
        {
            // Establishment, declaration date and fraction number are always joined with Et.
            string script = ScriptConcatene(ScriptEgalGuid(IdEtablissement, idEtablissement), Et, ScriptEgalDate(DateDeDeclaration, dateDeclaration), Et, ScriptEgalInt32(NumeroFraction, fraction));
            // With ChampDeclarationDSN.Totale the three conditions are returned as is; any other
            // scope adds a fourth one on Regime, with the regime as a short.
            return champDeclaration == ChampDeclarationDSN.Totale ? script : ScriptConcatene(script, Et, ScriptEgalEnum(Regime, (short)regime));
        }
    }

    /// <summary>
    /// Codes de nature de rémunération (S21.G00.51.011) que les calculs testent.
    /// </summary>
    public static class CstCodeNature
    {
        /// <summary>
        /// Kept as text with their leading zeros, so "001" and "1" are different codes.
        /// </summary>
        public const string C001_Salaire_Traitement_Et_AutresElementsBrut = "001";
        public const string C03_Salaire_NetFiscal = "03";
    }
}
