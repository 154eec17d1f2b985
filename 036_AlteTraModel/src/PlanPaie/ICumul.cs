namespace AlteTra.Model.PlanPaie
{
  using AlteTra.Model.Comptabilite;
  using AlteTra.Model.Declarations;
  using AlteTra.Model.Main;

  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.DateTime;
  using Valdera.Kernel.Meta;
  using Valdera.Kernel.Sql;
  using Valdera.Security.Model;

  using SEM = AlteTra.Model.PlanPaie.Editions;
}
