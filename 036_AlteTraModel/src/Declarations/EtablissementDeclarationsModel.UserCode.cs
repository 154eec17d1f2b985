using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Declarations
{
  public abstract partial class EtablissementDeclarationsModel
  {

    /// <summary>
    /// Gets the resources manager for this class (To get a specific resource
    /// string by its key)
    /// </summary>
    /// <returns>The resource manager for this class hierarchy.</returns>
    public override System.Resources.ResourceManager GetResourceManager()
    {
      // Both partial model classes return the same shared resource manager, so their resource keys
      // must not collide with any other class that reads the same resources.
      return DeclarationsBaseStrings.ResourceManager;
    }
  }
}
