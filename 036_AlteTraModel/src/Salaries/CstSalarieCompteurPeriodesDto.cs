using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante SalarieCompteurPeriodesDto.
    /// </summary>
    public sealed class CstSalarieCompteurPeriodesDto : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Gets la propriété IdCompteur de SalarieCompteurPeriodesDto.
        /// </summary>
        public static string IdCompteur => PaquetModel?.SalarieCompteurPeriodesDtoModel.IdCompteurProperty.Name;
		/// <summary>
		/// Récupération de la propriété CodeCompteur de la classe SalarieCompteurPeriodesDtoModel.
		/// </summary>
        public static string CodeCompteur => PaquetModel?.SalarieCompteurPeriodesDtoModel.CodeCompteurProperty.Name;

        #endregion // Propriétés de la classe

        #region Méthodes de la classe
        /// <summary>
		/// Scripteur sur la propriété IdCompteur avec comparaison sur égalité de la classe <code>SalarieCompteurPeriodesDto</code>.
		/// </summary>
		/// <param name="id">Valeur à comparer.</param>
		/// <returns>Le script d'égalité écrit.</returns>
		public static string ScriptEgalIdCompteur(Guid id) {
			// There is no null guard on the model itself, so if PaquetModel is set but
			// SalarieCompteurPeriodesDtoModel is null, this throws instead of returning null.
			return CstClasse.ScriptEgalGuid(IdCompteur, id);
		}
		/// <summary>
		/// Scripteur sur la propriété CodeCompteur avec comparaison sur égalité de la classe <code>SalarieCompteurPeriodesDto</code>.
		/// </summary>
		/// <param name="code">Valeur à comparer.</param>
		/// <returns>Le script d'égalité écrit.</returns>
		public static string ScriptEgalCodeCompteur(string code) {
			// The code is passed through as given; any quoting or escaping is left to
			// CstClasse.ScriptEgalString.
			return CstClasse.ScriptEgalString(CodeCompteur, code);
		}

        #endregion // Méthodes de la classe

    } // CstSalarieCompteurPeriodesDto

} // AlteTra.Model.Salaries
