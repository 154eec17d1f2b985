using Sage.Common.Tools.Log;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Meta
{
  /// <summary>
  /// This class represents a unique access to the aggregate model.
  /// </summary>
  /// <remark>
  /// It allows to work in a single context dedicated to a connexion between application and database
  /// </remark>
  public class SbfAzureContext
  {
    private readonly SbfFatalException _fatalException = null;
    private UbiBaseObject _rootObject;

    /// <summary>
    /// Captures given connection to database
    /// </summary>
    /// <param name="world">root class</param>
    /// <param name="cnxInfo">Information about connection</param>
    public SbfAzureContext(UbiBaseWorld world, SbfSqlConnectionInfo cnxInfo)
    {
      World = world;
      ConnectionInfo = cnxInfo;
    }

    /// <summary>
    /// Gets the root object
    /// </summary>
    public UbiBaseObject RootObject
    {
      get
      {
        // Once a fatal exception is recorded, every later access throws it again instead of
        // handing out the root object.
        if (_fatalException != null)
          throw _fatalException;

        // The root object is built on first access only; later reads return the same instance for
        // this connection.
        if (_rootObject == null)
        {
          _rootObject = (UbiBaseObject)World.RootFactory.NewInstance();
          // Init must run before InitMainManager so the root is bound to this context first; the
          // root factory must produce an SbfBaseMainManager, otherwise the cast throws.
          _rootObject.Init( this );
          ((SbfBaseMainManager)_rootObject).InitMainManager();
        }
        return _rootObject;
      }
      internal set { _rootObject = value; }
    }

    /// <summary>
    /// Gets the connection informations
    /// </summary>
    public SbfSqlConnectionInfo ConnectionInfo { get; }

    /// <summary>
    /// Gets the Worldobject
    /// </summary>
    public UbiBaseWorld World { get; }
  }
}
