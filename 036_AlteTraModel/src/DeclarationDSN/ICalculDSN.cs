using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Schema;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// CalculDSN.
    /// </summary>
    [Table(CalculDonneeTables.DSN_CALCUL_TABLE_NAME)]
    public interface ICalculDSN : ICalculDonnee
    {
        #region Méthodes

        #region Utilisation de l'IdentifiantDSN en paramètre

        /// <summary>
        /// Renvoit la valeur de la donnée pour un salarié, un établissement et pour l'identifiant DSN spécifié.
        /// </summary>
        /// <param name="salarie">Le salarié.</param>
        /// <param name="salariePoste">Le poste du salarié.</param>
        /// <param name="dateDebut">La date de début du calcul sur les bulletins.</param>
        /// <param name="dateFin">La date de fin du calcul sur les bulletins.</param>
        /// <param name="codesNatureUnite">Le code nature de l'unité.</param>
        /// <param name="idContrat">L'identifiant du contrat.</param>
        /// <param name="bulletinsRubriques">Les bulletins rubriques à utiliser pour le calcul.</param>
        /// <param name="bulletinsVariables">Les bulletins variables à utiliser pour le calcul.</param>
        /// <param name="periodeRegularisation">Période de Régularisation</param>
        /// <param name="parametres">Paramètres de filtrage des lignes de calcul.</param>
        /// <returns>Valeur.</returns>
        decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat,
            ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, ParametresLignesCalcul parametres);

        /// <summary>
        /// Renvoit la valeur de la donnée pour un salarié, un établissement et pour l'identifiant DSN spécifié.
        /// </summary>
        /// <param name="salarie">Le salarié.</param>
        /// <param name="salariePoste">Le poste du salarié.</param>
        /// <param name="dateDebut">La date de début du calcul sur les bulletins.</param>
        /// <param name="dateFin">La date de fin du calcul sur les bulletins.</param>
        /// <param name="codesNatureUnite">Le code nature de l'unité.</param>
        /// <param name="idContrat">L'identifiant du contrat.</param>
        /// <param name="bulletinsCouvrentPeriode">Indique si les bulletins utilisés pour le calcul couvrent ou non les dates de début et de fin.</param>
        /// <param name="bulletinsRubriques">Les bulletins rubriques à utiliser pour le calcul.</param>
        /// <param name="bulletinsVariables">Les bulletins variables à utiliser pour le calcul.</param>
        /// <param name="periodeRegularisation">Période de Régularisation</param>
        /// <param name="parametres">Paramètres de filtrage des lignes de calcul.</param>
        /// <returns>Valeur.</returns>
        decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat,
            bool bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, ParametresLignesCalcul parametres);

        /// <summary>
        /// Renvoit la valeur de la donnée pour un salarié, un établissement et pour l'identifiant DSN spécifié.
        /// </summary>
        /// <param name="salarie">Le salarié.</param>
        /// <param name="salariePoste">Le poste du salarié.</param>
        /// <param name="dateDebut">La date de début du calcul sur les bulletins.</param>
        /// <param name="dateFin">La date de fin du calcul sur les bulletins.</param>
        /// <param name="codesNatureUnite">Le code nature de l'unité.</param>
        /// <param name="idContrat">L'identifiant du contrat.</param>
        /// <param name="codeRubriquePaie">Code rubrique paie.</param>
        /// <param name="bulletinsCouvrentPeriode">Indique si les bulletins utilisés pour le calcul couvrent ou non les dates de début et de fin.</param>
        /// <param name="bulletinsRubriques">Les bulletins rubriques à utiliser pour le calcul.</param>
        /// <param name="bulletinsVariables">Les bulletins variables à utiliser pour le calcul.</param>
        /// <param name="periodeRegularisation">Période de Régularisation</param>
        /// <param name="parametres">Paramètres de filtrage des lignes de calcul.</param>
        /// <returns>Valeur.</returns>
        decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebutPeriodeDSN, UbiDate dateFinPeriodeDSN, string codeCotisation, string idContrat, string codeRubriqueDSN,
            bool queIntegralite, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, UbiDate dateReference, ParametresLignesCalcul parametresCalcul);

        /// <summary>
        /// Renvoit la valeur de la donnée pour un salarié, un établissement et pour l'identifiant DSN spécifié.
        /// </summary>
        /// <param name="salarie">Le salarié.</param>
        /// <param name="salariePoste">Le poste du salarié.</param>
        /// <param name="dateDebut">La date de début du calcul sur les bulletins.</param>
        /// <param name="dateFin">La date de fin du calcul sur les bulletins.</param>
        /// <param name="codesNatureUnite">Le code nature de l'unité.</param>
        /// <param name="codeNatureParent">Code nature parent.</param>
        /// <param name="idContrat">L'identifiant du contrat.</param>
        /// <param name="bulletinsCouvrentPeriode">Indique si les bulletins utilisés pour le calcul couvrent ou non les dates de début et de fin.</param>
        /// <param name="bulletinsRubriques">Les bulletins rubriques à utiliser pour le calcul.</param>
        /// <param name="bulletinsVariables">Les bulletins variables à utiliser pour le calcul.</param>
        /// <param name="filtres">Filtres</param>
        /// <param name="garderValeurZero"></param>
        /// <param name="periodeRegularisation">Période de Régularisation</param>
        /// <param name="parametres">Paramètres de filtrage des lignes de calcul.</param>
        /// <returns>Valeur.</returns>
        decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent,
            string idContrat, bool bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation, ref bool garderValeurZero, ParametresLignesCalcul parametres);

        /// <summary>
        /// Renvoit la valeur de la donnée pour un salarié, un établissement et pour l'identifiant DSN spécifié.
        /// </summary>
        /// <param name="salarie">Le salarié.</param>
        /// <param name="salariePoste">Le poste du salarié.</param>
        /// <param name="dateDebut">La date de début du calcul sur les bulletins.</param>
        /// <param name="dateFin">La date de fin du calcul sur les bulletins.</param>
        /// <param name="codesNatureUnite">Le code nature de l'unité.</param>
        /// <param name="codeNatureParent">Code nature parent.</param>
        /// <param name="idContrat">L'identifiant du contrat.</param>
        /// <param name="codeRubriquePaie">Code rubrique paie.</param>
        /// <param name="bulletinsCouvrentPeriode">Indique si les bulletins utilisés pour le calcul couvrent ou non les dates de début et de fin.</param>
        /// <param name="bulletinsRubriques">Les bulletins rubriques à utiliser pour le calcul.</param>
        /// <param name="bulletinsVariables">Les bulletins variables à utiliser pour le calcul.</param>
        /// <param name="filtres">Filtres</param>
        /// <param name="garderValeurZero"></param>
        /// <param name="periodeRegularisation">Période de Régularisation</param>
        /// <param name="parametres">Paramètres de filtrage des lignes de calcul.</param>
        /// <returns>Valeur.</returns>
        decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent,
            string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ListeBulletinsRubriques bulletinsRubriques, ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation, ref bool garderValeurZero, ParametresLignesCalcul parametres);

        #endregion
        #endregion
    }
}
