using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Schema;
using Valdera.Kernel.System;
using Valdera.Kernel.System.Security;
using Valdera.Kernel.System.Transactions;
using Valdera.Kernel.System.Translation;
using Valdera.Kernel.System.Versioning;
using Valdera.Kernel.Transactions;
using UbiBaseModels = Ubiquis.Model.UbiBase;
using Valdera.Security.Model;
namespace AlteTra.Model.DeclarationDADSU
{
  using AlteTra.Model.Main;
  using AlteTra.Model.CommonRepartition;
  using AlteTra.Model.DeclarationDADSU;
  using AlteTra.Model.DeclarationDADSU.DAC;
  using AlteTra.Model.DeclarationDADSU.DAE;
  using AlteTra.Model.DeclarationDADSU.DAR;
  using XRapport = AlteTra.Model.XML.Rapport;
  using AlteTra.Model.XML;
  using AlteTra.Model.Declarations;
  using AlteTra.CalculsDADSU;
  /// <summary>
  /// Localized texts for the declaration model; every class here returns the shared base resource
  /// manager, so this subclass adds nothing of its own and exists only to give the strings a sealed
  /// concrete type.
  /// </summary>
  public sealed class DeclarationDADSUStrings : DeclarationDADSUBaseStrings
  {
    /// <summary>
    /// Nothing to initialize beyond the base strings.
    /// </summary>
    public DeclarationDADSUStrings() : base()
    {}
  }
}
