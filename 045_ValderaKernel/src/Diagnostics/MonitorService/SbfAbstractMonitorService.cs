/*
 * Base class for named monitors that hold statistics items and time code sections into them. Items
 * are kept twice: in a list that fixes the order for reset, averaging and reporting, and in a
 * dictionary keyed by display name for lookup. A caller takes a token from StartMonitorSection,
 * runs the work, then passes the token to EndMonitorSection. That call adds the elapsed
 * milliseconds and a count to the item. Subclasses decide through IsEnabled whether any timing
 * happens.
 */
using Sage.Common.Tools.Services;
using System;
using System.Collections.Generic;

namespace Valdera.Kernel.Diagnostics.MonitorService
{
    public abstract class SbfAbstractMonitorService : ISbfMonitor, ISctService
    {
        protected SbfAbstractMonitorService(string monitorName)
        {
            ServiceName = monitorName;
        }

        protected void RegisterStatisticsItem(SbfStatisticsItem statisticsItem)
        {
            // A second item with the same display name is appended to the list but replaces the
            // first in the dictionary. Lookup by name then finds only the later item, while reset
            // and average still touch both.
            _statisticsItems.Add(statisticsItem);
            _statisticsItemsDic[statisticsItem.DisplayName] = statisticsItem;
            statisticsItem.Monitor = this;
        }

        /// <summary>
        /// Works like RegisterStatisticsItem but builds the item itself from the name.
        /// </summary>
        public SbfStatisticsItem AddStatisticsItem(string displayName)
        {
            var ret = new SbfStatisticsItem(displayName);
            _statisticsItems.Add(ret);
            _statisticsItemsDic[ret.DisplayName] = ret;
            ret.Monitor = this;
            return ret;
        }

        public SbfStatisticsItem GetStatisticsItemByName(string name)
        {
            if (_statisticsItemsDic.ContainsKey(name))
            {
                return _statisticsItemsDic[name];
            }
            return null;
        }

        public string ServiceName { get; }

        public string MonitorDisplayName { get { return ServiceName; } }

        public IEnumerable<SbfStatisticsItem> StatisticsItems => _statisticsItems;

        public void ResetAllStatisticsItems()
        {
            foreach (var statisticsItem in _statisticsItems)
            {
                statisticsItem.Reset();
            }
        }

        public void Average(int numberOfSample)
        {
            foreach (var statisticsItem in _statisticsItems)
            {
                statisticsItem.Average(numberOfSample);
            }
        }


        private readonly List<SbfStatisticsItem> _statisticsItems = new List<SbfStatisticsItem>();
        private readonly Dictionary<string, SbfStatisticsItem> _statisticsItemsDic = new Dictionary<string, SbfStatisticsItem>();

        protected abstract bool IsEnabled { get; }

        /// <summary>
        /// Returns null when disabled, and both End methods treat a null token as nothing to
        /// record.
        /// </summary>
        public SbfMonitorCk StartMonitorSection()
        {
            if (!IsEnabled)
                return null;
            return new SbfMonitorCk();
        }

        public void EndMonitorSection(SbfMonitorCk ck, SbfStatisticsItem item, int count)
        {
            if (ck == null)
                return;
            if (!IsEnabled)
                return;
            item.AddStep(count, (System.DateTime.Now - ck.Start).TotalMilliseconds);
        }

        public void EndMonitorSection(SbfMonitorCk ck, string statisticsItemName, int count)
        {
            if (ck == null)
                return;
            if (!IsEnabled)
                return;
            var item = GetStatisticsItemByName(statisticsItemName);
            if (item==null)
                return;
            item.AddStep(count, (System.DateTime.Now - ck.Start).TotalMilliseconds);
        }
    }
}
