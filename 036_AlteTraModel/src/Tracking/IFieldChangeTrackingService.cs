/*
 * Writes change-tracking logs from one ChangeTrackingCreateParameter or a list of them, and reads
 * them back by screen name, object name and object Guid; every call takes the IPaieMainManager to
 * use.
 */
using Sage.Common.Tools.Services;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using System;
using System.Collections.Generic;

namespace AlteTra.Model.Tracking
{
	public interface IFieldChangeTrackingService : ISctService
	{
		void CreateLogTracking(IPaieMainManager mainManager, IList<ChangeTrackingCreateParameter> parameters);
		void CreateLogTracking(IPaieMainManager mainManager, ChangeTrackingCreateParameter parameter);
		IEnumerable<ILogTracking> GetLogsTrackingByScreenNameAndContext(IPaieMainManager mainManager, string screenName, string objet, Guid idObjet);
	}
}
