/*
 * Counts added, updated, deleted and rejected items, with a text detail field for each. Only the
 * counts take part in the emptiness checks, summing and resetting.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class UpdateCounters
    {
        public int AddedCount { get; set; }

        public int UpdatedCount { get; set; }

        public int DeletedCount { get; set; }

        public int RejectedCount { get; set; }

        public string AddedDetails { get; set; }

        public string UpdatedDetails { get; set; }

        public string DeletedDetails { get; set; }

        public string RejectedDetails { get; set; }

        public bool IsEmpty()
        {
            return AddedCount == 0 && UpdatedCount == 0 && DeletedCount == 0 && RejectedCount == 0;
        }

        public bool AreSomeDatas()
        {
            // The reverse of IsEmpty for non-negative counts; with a negative count both methods
            // can return false.
            if (RejectedCount > 0 || AddedCount > 0 || DeletedCount > 0 || UpdatedCount > 0)
            {
                return true;
            }

            return false;
        }

        public void AddCounters(UpdateCounters counters)
        {
            // A null argument changes nothing. Otherwise counts add field by field, so 2 added
            // plus 3 added gives 5, and the detail strings stay untouched.
            if (counters != null)
            {
                AddedCount += counters.AddedCount;
                UpdatedCount += counters.UpdatedCount;
                DeletedCount += counters.DeletedCount;
                RejectedCount += counters.RejectedCount;
            }
        }

        /// <summary>
        /// Sets the counts to zero, not null, and keeps the detail strings.
        /// </summary>
        public void SetCountersToNull()
        {
            AddedCount = 0;
            UpdatedCount = 0;
            DeletedCount = 0;
            RejectedCount = 0;
        }
    }
}
