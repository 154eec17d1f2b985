/*
 * Buffers log4net events in memory and writes them to a SQL Server database in batches from a
 * background thread. The first Append calls Initialize, which checks the settings and starts a
 * BufferFlusherThread that calls FlushBufferIfNeeded every Period milliseconds. Domain unload,
 * unhandled exceptions and the static FlushBuffers also trigger a flush. A flush takes the
 * buffered events under _syncLock, first replays batches that failed earlier, then turns each
 * event into SQL text with CreateSqlCommand and runs them in batches of at most BatchSize
 * statements. After one batch fails, it and every later batch in that flush are queued in
 * _pendingSqlBatchCommands for the next flush.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text;

using log4net.Appender;
using log4net.Core;
using log4net.Layout;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Diagnostics;

namespace Valdera.Kernel.Core.Log4Net
{
  public class SbfAdoNetAppender : AppenderSkeleton
  {
    /// <summary>
    /// Null until the first Append runs Initialize, and FlushBufferIfNeeded treats null as nothing
    /// to flush; guarded by _syncLock.
    /// </summary>
    private List<LoggingEvent> _bufferedLoggingEvents;
    /// <summary>
    /// Opened when ConnectionString is assigned; TryToExecuteBatchSqlCommand reopens it whenever it
    /// is not open.
    /// </summary>
    private IDbConnection _connection;
    /// <summary>
    /// Used to turn every parameter value into a SQL literal in CreateSqlCommand.
    /// </summary>
    private readonly SbfSqlDialect _dialect = SbfSqlServerDialect.Instance;
    private readonly List<Parameter> _parameters = new();

    /// <summary>
    /// Guards the buffer between Append on logging threads and the flusher.
    /// </summary>
    private readonly object _syncLock = new();
    /// <summary>
    /// Batches not yet written, kept in order and replayed at the start of the next flush before
    /// new events; locked on the list itself.
    /// </summary>
    private readonly List<string> _pendingSqlBatchCommands = new();

    /// <summary>
    /// Hooks process-level events so buffered logs get written before the domain goes away, and
    /// registers a weak reference so FlushBuffers can reach this instance without keeping it alive.
    /// </summary>
    public SbfAdoNetAppender()
    {
      // Crash handling, must be posted by CrashHandler.SbfCrashLogger
      AppDomain.CurrentDomain.DomainUnload += OnDomainUnload;
      AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

      _allAppenders.Add(new WeakReference(this));
    }

    /// <summary>
    /// Appenders whose target was collected are skipped, and appenders that never received an event
    /// return at once from FlushBufferIfNeeded.
    /// </summary>
    public static void FlushBuffers()
    {
      foreach (var weakReference in _allAppenders)
      {
        if (weakReference.IsAlive)
        {
          var appender = (SbfAdoNetAppender)weakReference.Target;
          // Target can still be collected between IsAlive and this read, hence the
          // null-conditional call.
          appender?.FlushBufferIfNeeded();
        }
      }
    }

    private void AddParameter(Parameter parameter)
    {
      _parameters.Add(parameter);
    }

    /// <summary>
    /// Write-only: assigning it creates and opens the connection at once, so an unreachable
    /// database throws from the setter.
    /// </summary>
    private string ConnectionString
    {
      set
      {
        _connection = new System.Data.SqlClient.SqlConnection(value);
        _connection.Open();
      }
    }

    private string CommandText { get; set; }

    /// <summary>
    /// Flush interval in milliseconds; Initialize rejects 0.
    /// </summary>
    private int Period { get; set; } = 10000;

    /// <summary>
    /// Maximum number of statements JoinAndExecuteSqlCommands joins into one batch.
    /// </summary>
    private int BatchSize { get; set; } = 100;

    /// <summary>
    /// Only buffers, so no SQL runs on the logging thread. Initialize runs inside the lock, so only
    /// one flusher thread is started, and if it throws the buffer stays null and the next Append
    /// repeats the checks.
    /// </summary>
    protected override void Append(LoggingEvent loggingEvent)
    {
      lock (_syncLock)
      {
        if (_bufferedLoggingEvents == null)
        {
          Initialize();
        }

        _bufferedLoggingEvents.Add(loggingEvent);
      }
    }

    #region " Event handlers "

    private void OnDomainUnload(object sender, EventArgs e)
    {
      FlushBufferIfNeeded();
    }

    private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      FlushBufferIfNeeded();
    }

    #endregion

    private void FlushBufferIfNeeded()
    {
      // The field only changes from null to a list, so reading it without the lock is enough to
      // skip appenders that were never initialized.
      if (_bufferedLoggingEvents == null)
      {
        return;
      }

      List<LoggingEvent> oldLoggingEvents;
      int count;
      SbfDateTimeStack stack;
      lock (_syncLock)
      {
        count = _bufferedLoggingEvents.Count;
        if (count == 0)
        {
          return;
        }

        stack = new SbfDateTimeStack();

        // Copying then clearing lets the SQL work run outside _syncLock, so new events can keep
        // arriving during a slow write.
        oldLoggingEvents = new List<LoggingEvent>(_bufferedLoggingEvents);
        _bufferedLoggingEvents.Clear();
      }

      // Shared by the replay and the new batches: after the first failure every remaining batch is
      // queued without touching the database, which keeps their order.
      var error = false;
      lock (_pendingSqlBatchCommands)
      {
        if (_pendingSqlBatchCommands.Count > 0)
        {
          // Copied and cleared before replaying because ExecuteBatchSqlCommand re-adds failed
          // batches to this same list; the lock is re-entrant for this thread, so those adds don't
          // block.
          var pendingSqlBatchCommands = new List<string>(_pendingSqlBatchCommands);
          _pendingSqlBatchCommands.Clear();

          foreach (var pendingSqlBatchCommand in pendingSqlBatchCommands)
          {
            ExecuteBatchSqlCommand(ref error, pendingSqlBatchCommand);
          }
        }
      }

      var sqlCommands2 = new List<string>();

      foreach (var oldLoggingEvent in oldLoggingEvents)
      {
        sqlCommands2.Add(CreateSqlCommand(oldLoggingEvent));
      }

      JoinAndExecuteSqlCommands(ref error, sqlCommands2);

      stack.AddStep();
    }

    /// <summary>
    /// Throwing leaves _bufferedLoggingEvents null, so no flusher thread starts until the
    /// configuration is complete.
    /// </summary>
    private void Initialize()
    {
      if (Period == 0)
      {
        throw new UbiException("'Period' attribute is missing in the configuration file");
      }

      if (_connection == null)
      {
        throw new UbiException("'ConnectionString' attribute is missing in the configuration file");
      }

      if (string.IsNullOrEmpty(CommandText))
      {
        throw new UbiException("'CommandText' attribute is missing in the configuration file");
      }

      if (_parameters.Count == 0)
      {
        throw new UbiException("'Parameter' attributes are missing in the configuration file");
      }

      _bufferedLoggingEvents = new List<LoggingEvent>();

      var flusherThread = new BufferFlusherThread(this);
      flusherThread.Start();

      UbiLog.Info("LOGS", $"SbfAdoNetAppender({Name}) is ready to receive logs, period = " + Period + " ms");
    }

    private void EmergencyLog(string message, EventLogEntryType eventLogEntryType)
    {
      EventLog.WriteEntry($"SbfAdoNetAppender({Name})", message, eventLogEntryType);
    }

    /// <summary>
    /// Replaces the first occurrence of each parameter name in CommandText with that event's value
    /// as a SQL literal. Parameters whose name does not appear are skipped, and a name used twice
    /// is only replaced the first time.
    /// </summary>
    private string CreateSqlCommand(LoggingEvent loggingEvent)
    {
      string sqlCommand = CommandText;
      var replacements = new List<(int Index, int Length, string Value)>();
      foreach (var parameter in _parameters)
      {
        var index = CommandText.IndexOf(parameter.Name);
        if (index != -1)
        {
          string value;
          var v = parameter.Layout.Format(loggingEvent);
          var vAsString = v as string;
          // A string should be managed as a C# string and not an sql string !!
          if (vAsString != null)
          {
            // MaxLength 0 means no truncation; with MaxLength 5 the value "connection lost"
            // becomes "conne" before it is formatted.
            if (parameter.MaxLength != 0)
            {
              var length = Math.Min(vAsString.Length, parameter.MaxLength);
              v = vAsString.Substring(0, length);
            }

            // String values always go through the default string domain, whatever SqlDomain the
            // parameter has.
            value = UbiString.DefaultDomain.FormatSqlValue(_dialect, v);
          }
          else
          {
            value = parameter.SqlDomain.FormatSqlValue(_dialect, v);
          }

          replacements.Add((index, parameter.Name.Length, value));
        }
      }
      // Replacing from the highest index down keeps the lower indexes valid: with @a at 10 and @b
      // at 20, replacing @b first leaves position 10 unchanged even if the value is longer than
      // the name.
      replacements.Sort((a, b) => b.Index.CompareTo(a.Index));
      foreach (var replacement in replacements)
      {
        sqlCommand = sqlCommand.Substring(0, replacement.Index) + replacement.Value + sqlCommand.Substring(replacement.Index + replacement.Length);
      }
      return sqlCommand;
    }

    /// <summary>
    /// Joins statements with ';' into batches of at most BatchSize; with BatchSize 100 and 250
    /// statements it runs batches of 100, 100 and 50. An empty list runs nothing.
    /// </summary>
    private void JoinAndExecuteSqlCommands(ref bool error, List<string> sqlCommands)
    {
      var sqlCommand = new StringBuilder();
      var count = 0;
      foreach (var command in sqlCommands)
      {
        // limit the number of logs per batch command
        if (count >= BatchSize)
        {
          ExecuteBatchSqlCommand(ref error, sqlCommand.ToString());
          sqlCommand.Clear();
          count = 0;
        }

        if (count > 0)
        {
          sqlCommand.Append(';');
        }

        sqlCommand.Append(command);
        count++;
      }

      if (count > 0)
      {
        ExecuteBatchSqlCommand(ref error, sqlCommand.ToString());
      }
    }

    /// <summary>
    /// Once error is set for this flush, later batches are queued without trying the database; the
    /// batch that fails sets error and is queued as well.
    /// </summary>
    private void ExecuteBatchSqlCommand(ref bool error, string batchSqlCommand)
    {
      if (error)
      {
        lock (_pendingSqlBatchCommands)
        {
          _pendingSqlBatchCommands.Add(batchSqlCommand);
        }
        return;
      }

      if (!TryToExecuteBatchSqlCommand(batchSqlCommand))
      {
        error = true;
        lock (_pendingSqlBatchCommands)
        {
          _pendingSqlBatchCommands.Add(batchSqlCommand);
        }
      }
    }

    /// <summary>
    /// Reopens a closed connection, then runs the whole batch in one transaction so a failing
    /// statement rolls back the batch and it can be replayed as a unit. Errors go to the Windows
    /// event log rather than through log4net, and the method returns false.
    /// </summary>
    private bool TryToExecuteBatchSqlCommand(string batchSqlCommand)
    {
      if (_connection.State != ConnectionState.Open)
      {
        try
        {
          _connection.Open();
          EmergencyLog("Successfully reconnected to database", EventLogEntryType.Information);
        }
        catch (Exception e)
        {
          EmergencyLog("Error while reconnecting to database " + e, EventLogEntryType.Error);
          return false;
        }
      }

      IDbTransaction transaction = null;
      try
      {
        transaction = _connection.BeginTransaction();
        var command = _connection.CreateCommand();
        command.Transaction = transaction;
        command.CommandType = CommandType.Text;
        command.CommandText = batchSqlCommand;
        command.ExecuteNonQuery();

        transaction.Commit();
        return true;
      }
      catch (Exception e)
      {
        if (transaction != null)
        {
          try
          {
            // A failing rollback is swallowed so the original error is still logged and false
            // returned.
            transaction.Rollback();
          }
          catch
          {
            // it seems that rollback can failed ... don't know about it !!
          }
        }

        EmergencyLog("Error while flushing buffers : " + e, EventLogEntryType.Error);
        return false;
      }
    }

    #region " Internal classes "

    /// <summary>
    /// Describes one placeholder in CommandText: Name is searched for literally, Layout renders the
    /// event's value, and SqlDomain, looked up from the Domain name, formats non-string values.
    /// </summary>
    private class Parameter
    {
      internal string Name { get; set; }

      internal IRawLayout Layout { get; set; }

      internal UbiDomain SqlDomain { get; private set; }

      private string Domain
      {
        set => SqlDomain = UbiDomain.Find(value);
      }

      internal int MaxLength { get; private set; } = 0;

      public override string ToString()
      {
        return Name;
      }
    }

    /// <summary>
    /// Sleeps Period milliseconds, then flushes, until a stop is requested; one is started per
    /// appender by Initialize.
    /// </summary>
    private class BufferFlusherThread : UbiThread
    {
      private readonly SbfAdoNetAppender _appender;

      internal BufferFlusherThread(SbfAdoNetAppender appender) : base("SbfAdoNetAppender(" + appender.Name + ").BufferFlusherThread (Period = " + appender.Period + " ms)")
      {
        _appender = appender;
      }

      public override void Run()
      {
        while (!IsStopRequested)
        {
          Sleep(_appender.Period);
          _appender.FlushBufferIfNeeded();
        }
      }
    }

    #endregion

    #region " Static members "

    /// <summary>
    /// Shared by all instances: the constructor adds to it and FlushBuffers reads it.
    /// </summary>
    private static readonly List<WeakReference> _allAppenders = new();

    #endregion
  }
}
