using System;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// Represents an accounting, an entry point to all the data to manage
    /// </summary>
    public interface IAccounting
    {
        /// <summary>
        /// Check if a period exists
        /// </summary>
        /// <param name="startDate">Start date of the period</param>
        /// <param name="endDate">End date of the period</param>
        /// <returns>True if the period exists, false otherwise</returns>
        bool PeriodExists(DateTime startDate, DateTime endDate);
        
        /// <summary>
        /// Create a new period
        /// </summary>
        /// <param name="startDate">Start date of the period</param>
        /// <param name="endDate">End date of the period</param>
        /// <returns>Period</returns>
        IAccountingPeriod CreatePeriod(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Create a new period
        /// </summary>
        /// <param name="startDate">Start date of the period</param>
        /// <param name="endDate">End date of the period</param>
        /// <param name="id">Guid of the period</param>
        /// <returns>Period</returns>
        IAccountingPeriod CreatePeriod(DateTime startDate, DateTime endDate, Guid id);

        /// <summary>
        /// Gets the the accounting period containing the specified date
        /// </summary>
        /// <param name="date">Date</param>
        /// <returns>Period</returns>
        IAccountingPeriod PeriodAt(DateTime date);
    }
}
