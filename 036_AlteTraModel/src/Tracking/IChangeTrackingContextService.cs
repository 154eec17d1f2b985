using Sage.Common.Tools.Services;
using AlteTra.Model.Main;
using System;

namespace AlteTra.Model.Tracking
{
	/// <summary>
	///     Permet de savoir si le changetracking (et changetrackingDetail) est activé pour le contexte courant. Les valeurs de ce service sont
	///     initialisées par les methodes ActiveChangeTracking* de <see cref="ChangeTrackingContextService" />.
	/// </summary>
	public interface IChangeTrackingContextService : ISctService
	{
		/// <summary>
		/// Callers check this before logging so that nothing is recorded when tracking is off for
		/// the current context.
		/// </summary>
		bool ChangeTrackingEnabled();

		string GetMainFactoryName();
		string GetScreenName();
		/// <summary>
		/// Nullable, because a context may have no main bound object.
		/// </summary>
		Guid? GetIdMainBindingObject();
		DataLinkLogInfoCollection DataLinkFields { get; }
	}
}
