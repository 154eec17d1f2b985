using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante SalariePosteHistorique.
    /// </summary>
    public sealed class CstSalariePosteHistorique : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Récupération du modèle associé à SalariePosteHistorique.
        /// </summary>
        internal static SalariePosteHistoriqueModel EntiteModel => PaquetModel?.SalariePosteHistoriqueModel;

        /// <summary>
        /// Gets le nom de l'instance SalariePosteHistorique.
        /// </summary>
        public static string InstanceName {
            // This returns null until PaquetModel is loaded, like the other constant classes.
            get { return EntiteModel?.Name; }
        }

        /// <summary>
        /// Gets la propriété IdObjetPaie de SalariePosteHistorique.
        /// </summary>
        public static string IdObjetPaie {
            get { return EntiteModel?.IdObjetPaieProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété NomPropriete de SalariePosteHistorique.
        /// </summary>
        public static string NomPropriete {
            // NomPropriete holds the technical name of the position property whose change this
            // history row records.
            get { return EntiteModel?.NomProprieteProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété DateFinValidite de SalariePosteHistorique.
        /// </summary>
        public static string DateFinValidite {
            get { return EntiteModel?.DateFinValiditeProperty.Name; }
        }
        #endregion // Propriétés de la classe

        #region Méthodes de la classe

        /// <summary>
        /// Générer le script de type nomPropriete=nomPropriete à partir de nomPropriete comme paramètre.
        /// Obligatoirement entre guillemets.
        /// </summary>
        /// <param name="nomPropriete">Nom technique de la propriété à comparer.</param>
        /// <returns>Ensemble de clause script trouvé correspondant au critère, <code>null</code> sinon.</returns>
        public static string ScriptEgalNomPropriete(string nomPropriete) {
            // The value is compared as a string literal, which is why the summary asks for quotes;
            // the quoting itself happens in ScriptEgalString.
            return CstClasse.ScriptEgalString(NomPropriete, nomPropriete);
        }

        /// <summary>
        /// Générer le script de type IdObjetPaie égale id et nomPropriete égale nomPropriete.
        /// </summary>
        /// <param name="id">Id de l'objet métier</param>
        /// <param name="nomPropriete">Nom technique de la propriété à comparer.</param>
        /// <returns>Ensemble de clause script trouvé correspondant au critère, <code>null</code> sinon.</returns>
        public static string ScriptEgalIdObjetPaieEtNomPropriete(Guid id, string nomPropriete) {
            // The two conditions are joined with Et, so a row must match both the object Id and
            // the property name.
            return CstClasse.ScriptConcatene(CstClasse.ScriptEgalGuid(IdObjetPaie, id), Et, ScriptEgalNomPropriete(nomPropriete));
        }

        /// <summary>
        /// Générer le script de type nomPropriete=nomPropriete et une date de fin de validité comprise entre pour une période donnée.
        /// Obligatoirement entre guillemets.
        /// </summary>
        /// <param name="nomPropriete">Nom technique de la propriété à comparer.</param>
        /// <param name="periodeDebut">Date début période de recherche</param>
        /// <param name="periodeFin">Date fin période de recherche</param>
        /// <returns>Ensemble de clause script trouvé correspondant au critère, <code>null</code> sinon.</returns>
        public static string ScriptEgalNomProprieteDansPeriode(string nomPropriete, UbiDate periodeDebut, UbiDate periodeFin) {
            // The period applies to DateFinValidite, so this selects history rows whose validity
            // ended within the period, not rows that started in it.
            return CstClasse.ScriptConcatene(ScriptEgalNomPropriete(nomPropriete),
                                             Et,
                                             CstClasse.ScriptBetweenDates(DateFinValidite, periodeDebut, periodeFin));
        }
        #endregion // Méthodes de la classe

    } // CstSalariePosteHistorique

} // AlteTra.Model.Salaries
