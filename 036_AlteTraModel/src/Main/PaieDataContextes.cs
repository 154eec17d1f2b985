using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Sage.Common.Tools.Configuration;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Gère les données en mémoire pour exécution des traitements en base de données.
	/// </summary>
	public static class PaieDataContextes
	{
		/// <summary>
		/// Read once at type initialisation; when it is false every call to GetPaieDataContexte
		/// returns null, and callers must handle that.
		/// </summary>
		private static readonly bool _active = SctConfiguration.GetBooleanValue("Paie.ContextGlobal.Active", true);

		/// <summary>
		/// Ajoute un nouveau contexte Paie.
		/// </summary>
		/// <param name="paieMainManager">MainManager de la societe en cours</param>
		private static void SetPaieDataContexte(IPaieMainManager paieMainManager)
		{
			// Called only from inside GetPaieDataContexte after the key was found to be absent, so
			// Add does not hit a duplicate key.
			lock(dataContexte.SyncRoot)
			{
				dataContexte.Add(paieMainManager.DisplayName, new PaieDataContexte());
			}
		}

		/// <summary>
		/// Shares its sync root with the named user lock "_lockDataContexte".
		/// </summary>
		private static readonly UbiHashtable dataContexte = new UbiHashtable(SbfLocker.GetSyncRoot("_lockDataContexte"));

		/// <summary>
		/// Retourne le contexte Paie.
		/// </summary>
		/// <param name="paieMainManager">MainManager de la societe en cours</param>
		/// <returns>Le contexte Paie.</returns>
		public static PaieDataContexte GetPaieDataContexte(IPaieMainManager paieMainManager)
		{
			if(!_active) return null;

			// The user lock makes the check and the create happen as one step, so one context is
			// made per company DisplayName.
			using(SbfLocker.CreateUserLock("_lockDataContexte"))
			{
				if(dataContexte[paieMainManager.DisplayName] != null)
				{
					return (PaieDataContexte)dataContexte[paieMainManager.DisplayName];
				}
				else
				{
					SetPaieDataContexte(paieMainManager);
					// The recursive call now finds the entry and returns it; this relies on the
					// lock being reentrant.
					return GetPaieDataContexte(paieMainManager);
				}
			}
		}

		/// <summary>
		/// Invalide les données en mémoire pour la société en cours seulement (Evite que le verrou "_lockDataContexte" soit garde bien longtemps).
		/// </summary>
		/// <param name="paieMainManager">parametres Paie.</param>
		public static void InvalidatePaieDataContext(IPaieMainManager paieMainManager)
		{
		    // Runs without the user lock, so a concurrent GetPaieDataContexte can recreate the
		    // entry right after it is removed.
		    var displayName = paieMainManager.DisplayName;
		    if(dataContexte.ContainsKey(displayName))
		    {
                dataContexte.Remove(displayName);
		    }
		}

		/// <summary>
		/// Invalide les données en mémoire.
		/// </summary>
		public static void InvalideAllPaieDataContexte()
		{
            // Drops every company's context; each one is rebuilt empty on its next access.
            dataContexte.Clear();
		}
	}
}
