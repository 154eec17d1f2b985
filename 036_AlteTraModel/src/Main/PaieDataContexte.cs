using System;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Gère les données en mémoires pour exécution des traitements en base de données.
	/// </summary>
	public class PaieDataContexte
	{
		/// <summary>
		/// Liste valeur composante variable réelle par variable
		/// </summary>
		private readonly UbiHashtable _listeComposanteVariableReelleByTheme = new UbiHashtable();

		/// <summary>
		/// Liste valeur composante rubrique réelle par variable
		/// </summary>
		private readonly UbiHashtable _listeComposanteRubriqueReelleByTheme = new UbiHashtable();

		/// <summary>
		/// Liste des statuts des salariés
		/// </summary>
		private readonly UbiHashtable _listeStatutsSalaries = new UbiHashtable();

		/// <summary>
		/// Application de la liste des variables réelles par variables
		/// </summary>
		/// <param name="theme">Theme des variables</param>
		/// <param name="composanteVariableReelleByTheme">Liste des composantes </param>
		public void SetComposanteVariableReelleByTheme(IThemeVariable theme, UbiList<ComposanteVariableReelle> composanteVariableReelleByTheme)
		{
			// The lock covers both writes and reads, so readers never see a half-updated table.
			lock(_listeComposanteVariableReelleByTheme.SyncRoot)
			{
				// A null theme is ignored rather than stored, so the Guid.Empty key is never
				// written by this method.
				if(theme != null)
				{
					// Replaces any list already stored for the theme, and a null list may be
					// stored.
					_listeComposanteVariableReelleByTheme[theme.InstanceId] = composanteVariableReelleByTheme;
				}
			}
		}

		/// <summary>
		/// Retourne la liste des variables à partir d'un thème
		/// </summary>
		/// <param name="theme">Thème initial</param>
		/// <returns>Liste des variables</returns>
		public UbiList<ComposanteVariableReelle> GetListeVariableReelleByTheme(IThemeVariable theme)
		{
			lock(_listeComposanteVariableReelleByTheme.SyncRoot)
			{
				// A null theme maps to Guid.Empty, which is never set by the setter, so the lookup
				// returns null instead of throwing.
				var themeId = theme == null ? Guid.Empty : theme.InstanceId;

				// Returns null when nothing has been stored for the theme, and returns the stored
				// list itself, not a copy.
				return (UbiList<ComposanteVariableReelle>)_listeComposanteVariableReelleByTheme[themeId];
			}
		}

		/// <summary>
		/// Application de la liste des rubriques réelles par rubriques
		/// </summary>
		/// <param name="theme">Theme des variables</param>
		/// <param name="composanteRubriqueReelleByTheme">Liste des composantes </param>
		public void SetComposanteRubriqueReelleByTheme(IThemeVariable theme, UbiList<ComposanteRubriqueReelle> composanteRubriqueReelleByTheme)
		{
			// Same rule as for variables: one lock per table, null themes ignored.
			lock(_listeComposanteRubriqueReelleByTheme.SyncRoot)
			{
				if(theme != null)
				{
					// Overwrites the previous list for the theme.
					_listeComposanteRubriqueReelleByTheme[theme.InstanceId] = composanteRubriqueReelleByTheme;
				}
			}
		}

		/// <summary>
		/// Retourne la liste des rubriques à partir d'un thème
		/// </summary>
		/// <param name="theme">Thème initial</param>
		/// <returns>Liste des variables</returns>
		public UbiList<ComposanteRubriqueReelle> GetListeRubriqueReelleByTheme(IThemeVariable theme)
		{
			lock(_listeComposanteRubriqueReelleByTheme.SyncRoot)
			{
				// A null theme gives Guid.Empty, which is never stored, so the result is null.
				var themeId = theme == null ? Guid.Empty : theme.InstanceId;

				// Returns null when the theme has no cached list.
				return (UbiList<ComposanteRubriqueReelle>)_listeComposanteRubriqueReelleByTheme[themeId];
			}
		}

	    /// <summary>
	    /// Application de la liste des statuts des salariés
	    /// </summary>
	    /// <param name="salarie">salarié initial</param>
	    /// <param name="statut">statut du salarié</param>
        /// <remarks>
        /// Story 4R37341 : IDF Cotisations mensuelles personnalisées par salarié
        /// Mise en mémoire du statut contractuel du salarié à utiliser pour le calcul des cotisations IDF personnalisées
        /// </remarks>
	    public void SetListeStatutsSalaries(ISalarie salarie, int? statut = null)
	    {
	        // The null check happens before taking the lock, so a null employee does no work at
	        // all.
	        if (salarie != null)
	        {
                lock (_listeStatutsSalaries.SyncRoot)
                {
                    // A null status is stored as an entry, so the getter cannot tell it apart from
                    // a missing one; both come back as null.
                    _listeStatutsSalaries[salarie.InstanceId] = statut;
                }
	        }
	    }

	    /// <summary>
	    /// Retourne le statut contractuel d'un salaré à partir du salarié initial
	    /// </summary>
	    /// <param name="salarie">Salarié initial</param>
	    /// <returns>Statut contractuel du salarié</returns>
        /// <remarks>
        /// Story 4R37341 : IDF Cotisations mensuelles personnalisées par salarié
        /// Consultation du statut contractuel du salarié à utiliser pour le calcul des cotisations IDF personnalisées
        /// </remarks>
	    public int? GetListeStatutsSalaries(ISalarie salarie)
	    {
            // A null employee returns null, the same as an employee with no stored status.
            if (salarie == null) return null;
            
	        lock (_listeStatutsSalaries.SyncRoot)
	        {
	            // The cast to int? works both for a missing key (null) and for a stored boxed int.
	            return (int?)_listeStatutsSalaries[salarie.InstanceId];
	        }
	    }
	}
}
