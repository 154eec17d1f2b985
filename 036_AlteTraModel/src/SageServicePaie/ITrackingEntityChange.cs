/*
 * Declares a service that records change events for employees, employee posts, payroll periods,
 * payslips, bulletins and payroll folders. Callers can read back the recorded events and remove a
 * given set of them.
 */
using Sage.Common.Tools.Services;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;

namespace AlteTra.Model.SageServicePaie
{
	public interface ITrackingEntityChange : ISctService
	{
		void TrackEmployee(ISalarie salarie, EventTrackingType eventType);
		void TrackEmployee(ISalariePoste salariePoste, EventTrackingType eventType);
		void TrackPayrollPeriod(ISociete societe, EventTrackingType eventType);
		void PayrollPeriodSendBookEntries(ISociete societe, byte[] ecritures, DateTime moisPaieEnCours);
		void TrackPayslipVariablesEditStatus(ISociete societe);
		void TrackPayrollFolder(string codeBaseSociete, string correlationIdentifier, PayrollFolderStatus status);
		void TrackBulletin(IBulletin bulletin, EventTrackingType eventTrackingType);

		IEnumerable<RecordEvent> GetEvents();
		void RemoveEvents(IEnumerable<RecordEvent> eventsToRemove);
	}

	public enum PayrollFolderStatus
	{
		/// <summary>
		/// Values start at 1, so a default-initialized status (0) matches no named member.
		/// </summary>
		CreatedNotInitialized = 1,
		Initialized = 2,
		CreationFailed = 3
	}

	public enum EventTrackingType
	{
		Create,
		Update,
		Delete,
		/// <summary>
		/// The past-tense names are aliases: Modified and Updated equal Update, Inserted equals
		/// Create and Deleted equals Delete.
		/// </summary>
		Modified = Update,
		Inserted = Create,
		Updated = Update,
		Deleted = Delete,
	}
}
