namespace AlteTra.Model.PlanPaie
{
  using AlteTra.Model.Common;
  using AlteTra.Model.Comptabilite;
  using AlteTra.Model.Declarations;
  using AlteTra.Model.Main;
  using AlteTra.Shared.Paie.Dto;

  using Ubiquis.Business.Expressions;
  using Ubiquis.Data.Query;
  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Configuration.Sql;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.Csv;
  using Valdera.Kernel.DateTime;
  using Valdera.Kernel.Meta;
  using Valdera.Kernel.Methods;
  using Valdera.Kernel.Methods.IO.Csv;
  using Valdera.Kernel.Methods.IO.Excel;
  using Valdera.Kernel.Schema;
  using Valdera.Kernel.Schema.Common;
  using Valdera.Kernel.Sql;
  using Valdera.Security.Model;
  using Valdera.Security.Model.Security;

  using SEM = AlteTra.Model.PlanPaie.Editions;
}
