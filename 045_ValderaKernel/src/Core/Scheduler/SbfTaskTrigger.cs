namespace Valdera.Kernel.Core.Scheduler
{
   using System;
   using System.Collections.Generic;

   using Quartz;

   /// <summary>
   /// A task scheduler, on top of Quartz.
   /// </summary>
   public sealed class SbfTaskTrigger
   {
      /// <summary>
      /// The Quartz builder methods return the same builder; reassigning it keeps the code correct
      /// either way.
      /// </summary>
      private TriggerBuilder _triggerBuilder;
      private DailyTimeIntervalScheduleBuilder _dailyTimeIntervalScheduleBuilder;
      private JobDataMap _jobDataMap;
      private bool _allowConcurrentExecution;

      public enum DayOfWeekEnum
      {
         Sunday = 0,
         Monday = 1,
         Tuesday = 2,
         Wednesday = 3,
         Thursday = 4,
         Friday = 5,
         Saturday = 6
      }
      
      #region Internals

      /// <summary>
      /// Key used to store the AllowConcurrency bool.
      /// </summary>
      internal const string KEY_ConcurrentExecution = "SYSTEM_ConcurrentExecution";

      /// <summary>
      /// Trigger internal builder.
      /// </summary>
      public TriggerBuilder Trigger => _triggerBuilder;

      /// <summary>
      /// Constructs a new trigger setup description.
      /// </summary>
      internal SbfTaskTrigger()
      {
         _triggerBuilder = TriggerBuilder.Create();
         // A new GUID serves as the default id; callers can replace it through TaskId before
         // registration.
         TaskId = SbfGuidFactory.NewGuid().ToString();
      }

      public static SbfTaskTrigger Create()
      {
         return new SbfTaskTrigger();
      }

      /// <summary>
      /// Build the final trigger from this setup.
      /// </summary>
      /// <returns>A built Quartz trigger.</returns>
      internal ITrigger Build()
      {
         // Identity is applied at build time, so a TaskId changed after setup still takes effect.
         _triggerBuilder = _triggerBuilder.WithIdentity(TaskId);
         ITrigger tr = _triggerBuilder.Build();
         // Written after building so the listener always finds the flag, defaulting to exclusive.
         tr.JobDataMap[KEY_ConcurrentExecution] = _allowConcurrentExecution;
         return tr;
      }
      #endregion

      public string TaskId
      {
         get; set;
      }

      public void AllowConcurrentExecution()
      {
         _allowConcurrentExecution = true;
      }

      /// <summary>
      /// Set the trigger priority.
      /// </summary>
      /// <param name="priority">The desired priority.</param>
      public void SetPriority(int priority)
      {
         _triggerBuilder.WithPriority(priority);
      }

      /// <summary>
      /// States the first execution date will be now.
      /// </summary>
      public void StartNow()
      {
         _triggerBuilder = _triggerBuilder.StartNow();
      }

      /// <summary>
      /// Set the daily start time, in UTC.
      /// </summary>
      /// <param name="startTimeUTC">The start time, in UTC.</param>
      public void SetDailyUtcStartTime(DateTime startTimeUTC)
      {
         // Only the hour, minute and second are used; the date part and Kind are ignored, so a
         // value like 2:30:15 starts the window at 02:30:15.
         ApplyToDailyBuilder(x => x.StartingDailyAt(TimeOfDay.HourMinuteAndSecondOfDay(startTimeUTC.Hour, startTimeUTC.Minute, startTimeUTC.Second)));
      }

      /// <summary>
      /// Set the end daily time, in UTC.
      /// </summary>
      /// <param name="endTimeUTC">The end time, in UTC.</param>
      public void SetDailyUtcEndTime(DateTime endTimeUTC)
      {
         ApplyToDailyBuilder(x => x.EndingDailyAt(TimeOfDay.HourMinuteAndSecondOfDay(endTimeUTC.Hour, endTimeUTC.Minute, endTimeUTC.Second)));
      }

      /// <summary>
      /// Set the start date, in UTC.
      /// When the start date occurs, the trigger actually becomes alive.
      /// </summary>
      /// <param name="startDateUTC">Start date, in UTC.</param>
      public void SetUtcStartDate(DateTime startDateUTC)
      {
         _triggerBuilder = _triggerBuilder.StartAt(startDateUTC);
      }

      /// <summary>
      /// Set the end date, in UTC.
      /// When the end date occurs, the trigger ceases to be alive.
      /// </summary>
      /// <param name="endDateUTC">End date, in UTC.</param>
      public void SetUtcEndDate(DateTime endDateUTC)
      {
         _triggerBuilder = _triggerBuilder.EndAt(endDateUTC);
      }

      /// <summary>
      /// Task will be scheduled every day.
      /// </summary>
      public void OnEveryDay()
      {
         ApplyToDailyBuilder(x => x.OnEveryDay());
      }

      /// <summary>
      /// Task will be scheduled on Monday, Thuesday, Wednesday, Thursday and Friday.
      /// </summary>
      public void OnMondayThroughFriday()
      {
         ApplyToDailyBuilder(x => x.OnMondayThroughFriday());
      }

      /// <summary>
      /// Task will be scheduled on Saturday and Sunday.
      /// </summary>
      public void OnSaturdayAndSunday()
      {
         ApplyToDailyBuilder(x => x.OnSaturdayAndSunday());
      }

      /// <summary>
      /// Task will be scheduled on given week days.
      /// </summary>
      /// <param name="daysOfWeek">Week days.</param>
      public void OnDaysOfTheWeek(params DayOfWeekEnum[] daysOfWeek)
      {
         List<DayOfWeek> days = new List<DayOfWeek>();
         foreach (var day in daysOfWeek)
         {
            // The enum values 0 to 6 match System.DayOfWeek from Sunday through Saturday, so a
            // direct cast is used.
            days.Add((DayOfWeek)day);
         }
         // The array is built eagerly, so later changes to the caller's array have no effect.
         ApplyToDailyBuilder(x => x.OnDaysOfTheWeek(days.ToArray()));
      }

      /// <summary>
      /// Set the repeat count.
      /// </summary>
      /// <param name="repeatCount">Repeat count value.</param>
      public void SetRepeatCount(int repeatCount)
      {
         ApplyToDailyBuilder(x => x.WithRepeatCount(repeatCount));
      }

      /// <summary>
      /// Set interval duration, in seconds.
      /// Applies to next and previous settings.
      /// </summary>
      /// <param name="seconds">Interval duration, in seconds.</param>
      public void SetIntervalInSeconds(int seconds)
      {
         ApplyToDailyBuilder(x => x.WithIntervalInSeconds(seconds));
      }

      /// <summary>
      /// Set interval duration, in minutes.
      /// Applies to next and previous settings.
      /// </summary>
      /// <param name="minutes">Interval duration, in minutes.</param>
      public void SetIntervalInMinutes(int minutes)
      {
         ApplyToDailyBuilder(x => x.WithIntervalInMinutes(minutes));
      }

      /// <summary>
      /// Set interval duration, in hours.
      /// Applies to next and previous settings.
      /// </summary>
      /// <param name="hours">Interval duration, in hours.</param>
      public void SetIntervalInHours(int hours)
      {
         ApplyToDailyBuilder(x => x.WithIntervalInHours(hours));
      }

      /// <summary>
      /// Fill a data in task scheduling.
      /// </summary>
      /// <param name="key">Data key.</param>
      /// <param name="value">Data value.</param>
      public void SetData(string key, object value)
      {
         if (_jobDataMap == null)
         {
            _jobDataMap = new JobDataMap();
            // The map is attached once by reference; later writes reach the trigger without being
            // attached again.
            _triggerBuilder.UsingJobData(_jobDataMap);
         }
         _jobDataMap[key] = value;
      }

      /// <summary>
      /// Retrieve a data in task scheduling, given its key.
      /// </summary>
      /// <param name="key">Data key.</param>
      /// <returns>Data value.</returns>
      public object GetData(string key)
      {
         if (_jobDataMap == null)
         {
            return null;
         }
         else
         {
            // Reading a missing key from JobDataMap goes through a dictionary indexer, which
            // throws for an absent key instead of returning null.
            return _jobDataMap[key];
         }
      }

      /// <summary>
      /// Apply a given action on the daily time interval schedule builder.
      /// </summary>
      /// <param name="actionToApply">The action to perform.</param>
      private void ApplyToDailyBuilder(Action<DailyTimeIntervalScheduleBuilder> actionToApply)
      {
         // The daily schedule is created and attached lazily, so a trigger with no daily setting
         // keeps Quartz's default schedule.
         if (_dailyTimeIntervalScheduleBuilder == null)
         {
            _dailyTimeIntervalScheduleBuilder = DailyTimeIntervalScheduleBuilder.Create();
            _triggerBuilder = _triggerBuilder.WithSchedule(_dailyTimeIntervalScheduleBuilder);
         }
         actionToApply(_dailyTimeIntervalScheduleBuilder);
      }
   }
}
