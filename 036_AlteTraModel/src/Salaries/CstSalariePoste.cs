using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante SalariePoste.
    /// </summary>
    public sealed class CstSalariePoste : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Récupération du modèle associé à SalariePoste.
        /// </summary>
        private static SalariePosteModel EntiteModel => PaquetModel?.SalariePosteModel;

        /// <summary>
        /// Gets le nom de l'instance SalariePoste.
        /// </summary>
        public static string InstanceName {
            // Every name in this class is looked up on each access instead of being cached, so the
            // names always track the model that is currently loaded.
            get { return EntiteModel?.Name; }
        }

        /// <summary>
        /// Gets la propriété DateEntree de SalariePoste.
        /// </summary>
        public static string DateEntree {
            get { return EntiteModel?.DateEntreeProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété IdEtablissement de SalariePoste.
        /// </summary>
        public static string IdEtablissement {
            get { return EntiteModel?.IdEtablissementProperty.Name; }
        }
        /// <summary>
        /// Gets la propriété CodeEtablissement de SalariePoste.
        /// </summary>
        public static string CodeEtablissement => EntiteModel?.CodeEtablissementProperty.Name;

        /// <summary>
        /// Gets la propriété IdEtablissementTauxAT de SalariePoste.
        /// </summary>
        public static string IdEtablissementTauxAT => EntiteModel?.IdEtablissementTauxATProperty.Name;

        /// <summary>
        /// Gets la propriété IdLieuTravail de SalariePoste.
        /// </summary>
        public static string IdLieuTravail => EntiteModel?.IdLieuTravailProperty.Name;

        /// <summary>
        /// Gets la propriété IdStatutConventionnel de SalariePoste.
        /// </summary>
        public static string IdStatutConventionnel => EntiteModel?.IdStatutConventionnelProperty.Name;

        /// <summary>
        /// Gets la propriété IdSalarie de SalariePoste.
        /// </summary>
        public static string IdSalarie => EntiteModel?.IdSalarieProperty.Name;

        /// <summary>
        /// Gets la propriété Emploi de SalariePoste.
        /// </summary>
        public static string Emploi => EntiteModel?.EmploiProperty.Name;

        /// <summary>
        /// Gets la propriété IdContrat de SalariePoste.
        /// </summary>
        public static string IdContrat => EntiteModel?.IdContratProperty.Name;

        /// <summary>
        /// Gets la propriété IdContratParticulier de SalariePoste.
        /// </summary>
        public static string IdContratParticulier => EntiteModel?.IdContratParticulierProperty.Name;

        /// <summary>
        /// Gets la propriété IdBulletinEnCours de SalariePoste.
        /// </summary>
        public static string IdBulletinEnCours => EntiteModel?.IdBulletinEnCoursProperty.Name;

        /// <summary>
        /// Gets la propriété DateFinContrat de SalariePoste.
        /// </summary>
        public static string DateFinContrat => EntiteModel?.DateFinContratProperty.Name;

        /// <summary>
        /// Gets la propriété DateSortie de SalariePoste.
        /// </summary>
        public static string DateSortie => EntiteModel?.DateSortieProperty.Name;

        /// <summary>
        /// Gets la propriété CodeMotifRupture de SalariePoste.
        /// </summary>
        public static string CodeMotifRupture => EntiteModel?.CodeMotifRuptureProperty.Name;

        /// <summary>
        /// Gets la propriété DSNDateDebutSommeil de SalariePoste.
        /// </summary>
        public static string DSNDateDebutSommeil => EntiteModel?.DSNDateDebutSommeilProperty.Name;

        /// <summary>
        /// Gets la propriété DSNDateFinSommeil de SalariePoste.
        /// </summary>
        public static string DSNDateFinSommeil => EntiteModel?.DSNDateFinSommeilProperty.Name;

        /// <summary>
        /// Gets la propriété EnSommeilMotif de SalariePoste.
        /// </summary>
        public static string EnSommeilMotif => EntiteModel?.EnSommeilMotifProperty.Name;

        /// <summary>
        /// Gets la propriété IdCategorie de SalariePoste.
        /// </summary>
        public static string IdCategorie => EntiteModel?.IdCategorieProperty.Name;

        /// <summary>
        /// Gets la propriété ApplicationCircuitDerogatoireProperty de SalariePoste.
        /// </summary>
        public static string ApplicationCircuitDerogatoireProperty => EntiteModel?.ApplicationCircuitDerogatoireProperty.Name;
        #endregion // Propriétés de la classe

        #region Méthodes de la classe

        /// <summary>
        /// Scripteur sur la propriété IdEtablissement avec comparaison sur égalité de la classe <code>SalariePoste</code>.
        /// </summary>
        /// <param name="id">Valeur à comparer.</param>
        /// <returns>Le script d'égalité écrit.</returns>
        public static string ScriptEgalIdEtablissement(Guid id) {
            // This compares on the establishment Id, not on CodeEtablissement.
            return CstClasse.ScriptEgalGuid(IdEtablissement, id);
        }

        /// <summary>
        /// Générer le script demandé pour la recherche des salariés entre une date.
        /// </summary>
        /// <param name="dateDebut">Première borne incluse de la recherche</param>
        /// <param name="dateFin">Deuxième borne incluse de la recherche</param>
        /// <returns>Ensemble de clause script trouvé correspondant au critère, <code>null</code> sinon.</returns>
        public static string ScriptSalarieEntreeDansPeriode(UbiDate dateDebut, UbiDate dateFin) {
            // Both bounds are inclusive. For example, dateDebut 01/03 and dateFin 31/03 match
            // entries on 01/03 and on 31/03, but not on 01/04.
            return CstClasse.ScriptConcatene(
                  CstClasse.ScriptSuperieurEgalDate(DateEntree, dateDebut),
                  Et, CstClasse.ScriptInferieurEgalDate(DateEntree, dateFin));
        }

        /// <summary>
        /// Générer le script demandé pour la recherche des salariés présent en période à la date donnée.
        /// Présent entre l'entrée et la fin de contrat ou sortie en date de référence à la date donnée.
        /// </summary>
        /// <param name="date">Date de référence à la période</param>
        /// <returns>Ensemble de clause script trouvé correspondant au critère, <code>null</code> sinon.</returns>
        public static string ScriptSalariePresent(UbiDate date) {
            // An employee is present when DateEntree <= date and, for each of DateSortie and
            // DateFinContrat, the value is null or strictly after date. For example, a contract
            // ending on the date itself is not counted as present.
            return CstClasse.ScriptConcatene(
                  CstClasse.ScriptInferieurEgalDate(DateEntree, date),
                  Et, CstClasse.ScriptConcatene(
                        CstClasse.ScriptConcatene(CstClasse.ScriptMembre(CstSalariePoste.DateSortie, Egal, "null"), Ou,
                                                  CstClasse.ScriptSuperieurDate(CstSalariePoste.DateSortie, date)),
                        Et, CstClasse.ScriptConcatene(CstClasse.ScriptMembre(CstSalariePoste.DateFinContrat, Egal, "null"),
                                                      Ou, CstClasse.ScriptSuperieurDate(CstSalariePoste.DateFinContrat, date))));
        }
        #endregion // Méthodes de la classe

        /// <summary>
        /// Gets la propriété NumeroContrat de SalariePoste.
        /// </summary>
        public static string NumeroContrat => EntiteModel?.NumeroContratProperty.Name;
    } // CstSalariePoste

} // AlteTra.Model.Salaries
