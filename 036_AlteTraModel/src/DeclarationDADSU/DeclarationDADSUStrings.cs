/*
 * Sealed string class for the DADSU declarations that adds nothing to DeclarationDADSUBaseStrings
 * except a public parameterless constructor that calls the base one.
 */
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
namespace AlteTra.Model.DeclarationDADSU
{
  using AlteTra.Model.Main;
  using AlteTra.Model.DeclarationDADSU;
  using AlteTra.Model.Declarations;
  using AlteTra.CalculsDADSU;
  public sealed class DeclarationDADSUStrings : DeclarationDADSUBaseStrings
  {
    public DeclarationDADSUStrings() : base()
    {}
  }
}
