namespace AlteTra.Model.DeclarationDSN
{
    using AlteTra.Model.Outils;

    /// <summary>
    /// Signalement d'arrêt de travail (table DSNArretTravail).
    /// </summary>
    public interface IDSNArretTravail : IDSNSignalementAncetre, IDSNAncetre
    {
    }

    /// <summary>
    /// Signalement de chômage sans rupture de contrat (table DSNChomageSansRupture).
    /// </summary>
    public interface IDSNChomageSansRupture : IDSNSignalementAncetre, IDSNAncetre
    {
    }

    /// <summary>
    /// Signalement d'amorçage des données variables (table DSNAmorcageDonneesVariables).
    /// </summary>
    public interface IDSNAmorcageDonneesVariables : IDSNSignalementAncetre, IDSNAncetre
    {
    }

    /// <summary>
    /// Groupe de déclaration d'une DSN mensuelle.
    /// </summary>
    public interface IDSNGroupeMensuelle : IDSNGroupeDeclaration
    {
    }

    /// <summary>
    /// Groupe de déclaration d'un signalement de fin de contrat.
    /// </summary>
    public interface IDSNGroupeFinContrat : IDSNGroupeDeclaration
    {
    }

    /// <summary>
    /// Groupe de déclaration d'un signalement d'arrêt de travail.
    /// </summary>
    public interface IDSNGroupeArretTravail : IDSNGroupeDeclaration
    {
    }

    /// <summary>
    /// Groupe de déclaration d'un signalement de chômage sans rupture.
    /// </summary>
    public interface IDSNGroupeChomageSansRupture : IDSNGroupeDeclaration
    {
    }

    /// <summary>
    /// Groupe de déclaration d'un signalement d'amorçage des données variables.
    /// </summary>
    public interface IDSNGroupeAmorcageDonnees : IDSNGroupeDeclaration
    {
    }

    /// <summary>
    /// Autre banque déclarée en DSN (table AutreBanqueDSN).
    /// </summary>
    public interface IAutreBanqueDSN : IBanque
    {
    }

    /// <summary>
    /// Autre banque des indemnités maladie (table AutreBanqueIndemniteMaladie).
    /// </summary>
    public interface IAutreBanqueIndemniteMaladie : IBanque
    {
    }
}
