/*
 * Logging sink taking an event name and detail text at three severities, plus whole exceptions.
 */
namespace Sage.Shared.MetaModel
{
  using System;

  public interface IMetaLogger
  {
    void LogInfo (string evt, string detail);

    void LogWarning (string evt, string detail);

    void LogError (string evt, string detail);

    void LogException (Exception ex);
  }
}
