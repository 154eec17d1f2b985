/*
 * Runs meta-model writes inside one kernel transaction scope, opened at construction on the
 * identity manager's main manager. CreateInstance adds new objects to the scope's builder. Commit
 * and Execute both commit the scope with the same flag and differ only in reporting: Commit logs
 * every error by severity and throws when the commit fails, while Execute returns a result holding
 * each error and the highest severity. Dispose releases the scope.
 */
using System;
using Sage.Shared.Core;
using Sage.Shared.MetaModel;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
  internal class UbiAisTransaction : IMetaTransaction, IDisposable
  {
    private readonly UbiSharedMeta _metaModel;
    private readonly UbiTransactionScope _scope;

    internal UbiAisTransaction(UbiSharedMeta metaModel)
    {
        _metaModel = metaModel;
        _scope = new UbiTransactionScope(_metaModel.IdentityManager.UbiMainManager);
    }

    #region Implementation of IMetaTransaction

    public IMetaInstance CreateInstance(IMetaEntityDomain entity)
    {
      // The entity must be a UbiAisEntityDomain; adding the new object to the builder makes it
      // part of the next commit.
      var established = _scope.Builder.CreateObject(((UbiAisEntityDomain)entity).Interface);
      _scope.Builder.Add(established);
      return new UbiAisInstance(established);
    }

    private void Log(UbiError error)
    {
      // Messages read "property: message", with the object appended in parentheses when there is
      // one.
      var message = error.Property + ": " + error.Message;
      if (error.Object != null)
      {
        message += " (" + error.Object + ")";
      }
      if (error.Severity == UbiError.SeverityEnum.Information)
      {
        _metaModel.Logger.LogInfo("SubmitInfo", message);
      }
      else if (error.Severity == UbiError.SeverityEnum.Warning)
      {
        _metaModel.Logger.LogWarning("SubmitWarning", message);
      }
      else if (error.Severity == UbiError.SeverityEnum.Error)
      {
        _metaModel.Logger.LogError("SubmitError", message);
      }
      else
      {
        // A severity outside the three known ones is still logged, as an error.
        _metaModel.Logger.LogError("SubmitUnknownError", message);
      }
    }

    public void Commit()
    {
      var errorContainer = new UbiErrorContainer();
      // The primary object is read before committing; a failed commit clears it, so here it only
      // records success or failure.
      var result = _scope.Builder.PrimaryObject;
      if (!_scope.Commit(errorContainer, true))
      {
        result = null;
      }

      foreach (UbiError error in errorContainer.Errors)
      {
        Log(error);
      }

      if (result == null)
      {
        // The throw comes after every error is logged; on a successful commit, warnings and
        // information are logged without throwing.
        throw new UbiException(errorContainer.GlobalMessage);
      }
    }

    private static MetaSeverity MapSeverity(UbiError.SeverityEnum severity)
    {
      if (severity == UbiError.SeverityEnum.None) return MetaSeverity.None;
      if (severity == UbiError.SeverityEnum.Information) return MetaSeverity.Information;
      if (severity == UbiError.SeverityEnum.Warning) return MetaSeverity.Warning;
      if (severity == UbiError.SeverityEnum.Error) return MetaSeverity.Error;
      // Any severity without a meta-model counterpart throws instead of being mapped silently.
      throw new UbiException("bad severity: " + severity);
    }

    public MetaServiceResult Execute()
    {
      var errorContainer = new UbiErrorContainer();
      var result = _scope.Builder.PrimaryObject;
      if (!_scope.Commit(errorContainer, true))
      {
        result = null;
      }
      MetaServiceResult retVal = new MetaServiceResult();
      // Identity is null when the commit failed.
      retVal.Identity = result == null ? null : result.IdentityValue;
      retVal.Details = new MetaServiceResultDetail[errorContainer.Errors.Count];
      var finalSeverity = UbiError.SeverityEnum.None;
      for (int i = 0; i < errorContainer.Errors.Count; ++i)
      {
        UbiError ubiError = (UbiError)errorContainer.Errors[i];
        MetaServiceResultDetail detail = new MetaServiceResultDetail();
        detail.Severity = MapSeverity(ubiError.Severity);
        detail.Path = ubiError.Property;
        detail.Message = ubiError.Message;
   
        if (finalSeverity.I < ubiError.Severity.I)
        {
          finalSeverity = ubiError.Severity;
        }

        retVal.Details[i] = detail;
      }

      // Execute reports failure through Severity and a null Identity instead of throwing.
      retVal.Severity = MapSeverity(finalSeverity);
      retVal.Message = errorContainer.GlobalMessage;
      return retVal;
    }

    #endregion

    public void Dispose()
    {
      _scope.Dispose();
    }
  }
}
