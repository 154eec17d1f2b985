/*
 * Measures elapsed time between checkpoints with a list of UTC timestamps whose first entry, taken
 * in the constructor, is the starting point. Each AddStep call appends a timestamp. Step n is the
 * gap between entries n and n+1, so StepsCount is one less than the list length. For entries at 0,
 * 40 and 100 ms there are two steps, of 40 and 60 ms, and the whole duration is 100 ms.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics
{
    public sealed class SbfDateTimeStack
    {
        readonly List<System.DateTime> _dateTimes = new List<System.DateTime>();

        public SbfDateTimeStack()
        {
            AddStep();
        }

        public void AddStep()
        {
            _dateTimes.Add(System.DateTime.UtcNow);
        }

        public double LastStepDurationInMillis
        {
            // Before any AddStep call StepsCount is 0, so this asks for step -1 and the assertion
            // in GetStepDuration rejects it.
            get { return GetStepDuration(StepsCount - 1); }
        }
        
        public double WholeDurationInMillis
        {
            get
            {
                UbiCore.Assert(_dateTimes.Count > 0);
                // This is the last entry minus the first. With no steps both indexes are 0 and the
                // result is 0.
                return GetDurationInMillis(StepsCount, 0);
            }
        }

        /// First step is initial point
        public int StepsCount
        {
            get
            {
                return _dateTimes.Count - 1;
            }
        }

        public double this[int stepNumber]
        {
            get
            {
                return GetStepDuration(stepNumber);
            }
        }

        public double GetStepDuration(int stepNumber)
        {
            var count = _dateTimes.Count;
            UbiCore.Assert(0 < count);
            UbiCore.Assert(stepNumber >= 0);
            UbiCore.Assert(stepNumber < StepsCount);
            return GetDurationInMillis(stepNumber + 1, stepNumber);
        }

        /// <summary>
        /// fromIdx is the later entry and toIdx the earlier one, so the result is positive for
        /// increasing timestamps.
        /// </summary>
        double GetDurationInMillis(int fromIdx, int toIdx)
        {
            var result = (_dateTimes[fromIdx] - _dateTimes[toIdx]).TotalMilliseconds;
            return result;
        }

        public System.DateTime StartTime
        {
            get
            {
                return _dateTimes[0];
            }
        }
    }
}
