using System .Resources;
using AlteTra.Model.Dossier;
using Valdera.Kernel;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Declarations
{
  public abstract partial class CalculDonneeModel
  {

    /// <summary>
    /// Gets the resources manager for this class (To get a specific resource
    /// string by its key)
    /// </summary>
    /// <returns>The resource manager for this class hierarchy.</returns>
    public override System.Resources.ResourceManager GetResourceManager()
    {
      // This class shares its resource manager with the site-level model, so a key added here must
      // not collide with the keys that model reads.
      return DeclarationsBaseStrings.ResourceManager;
    }
  }
}
