/*
 * Tracks which days of a date span are still available, with one bit per day in a UbiBitSet
 * indexed by whole days from the first day. The factory methods fix the span. The Remove methods
 * clear days from it, and the counting and AddDays methods read only the days that remain. Each
 * method turns dates into bit indexes through Index, so every date is measured from the same first
 * day.
 */
using System;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.DateTime
{
    public class UbiCalendar: ICloneable
    {
        readonly System.DateTime _firstDay;
        readonly System.DateTime _lastDay;
        /// <summary>
        /// Bit i stands for _firstDay plus i days, and each removal replaces this set with the
        /// result of Minus.
        /// </summary>
        UbiBitSet _map;

        /// <summary>
        /// delta decides whether the last day is inside the span. With a last day 9 days after the
        /// first, NewForRange passes 1 and gets bits 0 to 9, while NewBetween passes 0 and stops at
        /// bit 8.
        /// </summary>
        UbiCalendar(System.DateTime firstDay, System.DateTime lastDay, int delta)
        {
            _firstDay= firstDay;
            _lastDay= lastDay;
            _map = new UbiBitSet(0, Index(_lastDay) + delta);
        }

        public static UbiCalendar NewForRange(System.DateTime firstDay, System.DateTime lastDay)
        {
            return new UbiCalendar(firstDay, lastDay, 1);
        }

        public static UbiCalendar NewBetween(System.DateTime startDay, System.DateTime endDay)
        {
            return new UbiCalendar(startDay, endDay, 0);
        }

        public static UbiCalendar NewForYear(int year)
        {
            return new UbiCalendar(new System.DateTime(year, 1, 1), new System.DateTime(year + 1, 1, 1), 0);
        }

        public void RemoveRange(System.DateTime firstDay, System.DateTime lastDay)
        {
            // Both ends are cleared, because the day count has one added.
            UbiBitSet range = new UbiBitSet(Index(firstDay), (lastDay- firstDay).Days + 1);
            _map = _map.Minus(range);
        }

        public void RemoveBetween(System.DateTime startDay, System.DateTime endDay)
        {
            // The end day is excluded here, the same as in NewBetween and DaysBetween.
            UbiBitSet range = new UbiBitSet(Index(startDay), (endDay- startDay).Days);
            _map = _map.Minus(range);
        }

        public void RemoveDay(System.DateTime day)
        {
            UbiBitSet range = new UbiBitSet(Index(day));
            _map = _map.Minus(range);
        }

        public void RemoveDayOfWeek(System.DayOfWeek dayOfWeek)
        {
            // Counts the days from the calendar's first day to the first matching weekday: a
            // Monday start with Wednesday wanted gives (7+3-1)%7 = 2.
            int dayOfWeekOffset = (7 + (int)dayOfWeek - (int)_firstDay.DayOfWeek) % 7;
            // Sets the number of weekly steps. With bits 0 to 9 and offset 2, it is 1+(10-2)/7 =
            // 2, which clears bits 2 and 9.
            int range = 1 + (Index(_lastDay) + 1 - dayOfWeekOffset) / 7;
            int nRanges = range;
            for(int i= 0; i < nRanges; i++)
            {
                _map = _map.Minus(new UbiBitSet(dayOfWeekOffset + 7*i));
            }
        }
        
        public bool Contains(System.DateTime day)
        {
            return _map[Index(day)];
        }

        /// <summary>
        /// Clips both dates to the span and counts the remaining days, with both ends included; a
        /// range wholly outside the span gives 0.
        /// </summary>
        public int DaysInRange(System.DateTime firstDay, System.DateTime lastDay)
        {
            if (firstDay < _firstDay)
                firstDay = _firstDay;
            if(lastDay > _lastDay)
                lastDay = _lastDay;
            if(lastDay < firstDay)
                return 0;
            UbiBitSet range = new UbiBitSet(Index(firstDay), (lastDay- firstDay).Days + 1);
            return _map.Inter(range).GetBitCount(true);
        }

        /// <summary>
        /// Excludes endDay. An end past the span moves to the day after _lastDay, so the last day
        /// still counts.
        /// </summary>
        public int DaysBetween(System.DateTime startDay, System.DateTime endDay)
        {
            if (startDay < _firstDay)
                startDay = _firstDay;
            if(endDay > _lastDay)
                endDay = _lastDay.AddDays(1);
            if(endDay <= startDay)
                return 0;
            UbiBitSet range = new UbiBitSet(Index(startDay), (endDay- startDay).Days);
            return _map.Inter(range).GetBitCount(true);
        }

        /// <summary>
        /// Starts at the first wanted weekday on or after startDay and checks every seventh bit up
        /// to endIndex, exclusive.
        /// </summary>
        private int DaysOfWeekInRange(System.DayOfWeek dayOfWeek, System.DateTime startDay, int endIndex)
        {
            int dayOfWeekOffset = (7 + (int)dayOfWeek - (int)startDay.DayOfWeek) % 7;
            int startIndex = Index(startDay) + dayOfWeekOffset;
            int n = 0;
            for(int i= startIndex; i < endIndex; i+= 7)
            {
                if(_map[i])
                    n++;
            }
            return n;
        }

        public int DaysOfWeekInRange(System.DayOfWeek dayOfWeek, System.DateTime firstDay, System.DateTime lastDay)
        {
            return DaysOfWeekInRange(dayOfWeek, firstDay, Index(lastDay) + 1);
        }

        public int DaysOfWeekBetween(System.DayOfWeek dayOfWeek, System.DateTime startDay, System.DateTime endDay)
        {
            return DaysOfWeekInRange(dayOfWeek, startDay, Index(endDay));
        }

        /// <summary>
        /// Steps one day at a time, forward for positive days and backward for negative, and counts
        /// only days still in the map; the start day itself never counts. With weekends removed, a
        /// Friday start with days 1 passes Saturday and Sunday and returns Monday.
        /// </summary>
        public System.DateTime AddDays(System.DateTime firstDay, int days)
        {
            int index= Index(firstDay);
            int endIndex= Index(_lastDay);
            while(days > 0 && index <= endIndex)
            {
                index++;
                if(_map[index])
                    days--;
            }
            while(days < 0 && index >= 0)
            {
                index--;
                if(_map[index])
                    days++;
            }
            if(index < 0 || index > endIndex)
                throw new ApplicationException("AddDays moved beyond calendar limits");
            return _firstDay.AddDays(index);
        }

        private int Index(System.DateTime day)
        {
            // TimeSpan.Days keeps only whole days, so any part shorter than a day is dropped, and
            // dates before _firstDay give negative indexes.
            return (day- _firstDay).Days;
        }
        
        object ICloneable.Clone()
        {
            // MemberwiseClone copies fields shallowly, so the copy starts with the same _map
            // reference.
            return MemberwiseClone();
        }
        public UbiCalendar Copy()
        {
            return(UbiCalendar) MemberwiseClone();
        }
    }
}
