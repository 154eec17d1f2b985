/*
 * Builds a DELETE statement for a factory's table whose WHERE clause tests each listed property,
 * and runs it as a prepared command. SqlPrepareBulkDelete must run first: it sets the text without
 * an instance, adds one parameter per property and prepares the command. PutSqlValues then fills
 * those parameters from one instance, in the same property order, before each execution. The
 * public string overload instead builds the text from a given instance and its cache.
 */
#region

using System.Data;
using System.Data.Common;
using System.Text;
using Valdera.Kernel.Sql;

#endregion

namespace Valdera.Kernel.Meta {
  public sealed class SbfBulkDeleteInfos {
    internal SbfBulkDeleteInfos(SbfBaseMainManager mainManager, UbiBaseObject.Factory factory, string indexName,
                                string[] propertyNames, string key) {
      MainManager = mainManager;
      Factory = factory;
      IndexName = indexName;
      PropertyNames = propertyNames;
      Key = key;
    }

    private string SqlGetBulkDeleteString(SbfQueryContext queryContext, SbfSqlDialect dialect, UbiCache cache,
                                          UbiBaseObject velnefenInstance) {
      StringBuilder result = new StringBuilder();
      result.Append("DELETE FROM ");
      result.Append(Factory.SqlGetTableName(cache.ConnectionInfo, true));
      // With an empty property list no WHERE clause is added, so the statement removes every row
      // of the table.
      if (PropertyNames.Length > 0) {
        result.Append(" WHERE ");
        for (int i = 0; i < PropertyNames.Length; i++) {
          // Conditions are joined by AND, so a row is deleted only if it matches all listed
          // properties.
          if (i > 0) {
            result.Append(" AND ");
          }

          UbiProperty prop = Factory.GetPropertyByName(PropertyNames[i]);
          prop.AppendSqlColumnAssignment(queryContext, dialect, velnefenInstance, " AND ", result, false);
        }
      }

      return result.ToString();
    }
    public SbfBaseMainManager MainManager { get; private set; }

    public string FactoryName {
      get { return Factory.Name; }
    }
    public string IndexName { get; private set; }
    public string[] PropertyNames { get; private set; }
    internal string Key { get; private set; }
    public UbiBaseObject.Factory Factory { get; private set; }

    internal void SqlPrepareBulkDelete(SbfContext context, SbfSqlDialect dialect, UbiCache cache, IDbCommand command) {
      command.CommandText = SqlGetBulkDeleteString(context.QueryContext, dialect, cache, null);
      for (int i = 0; i < PropertyNames.Length; i++) {
        UbiProperty prop = Factory.GetPropertyByName(PropertyNames[i]);
        prop.CreateSqlParameter(dialect, command);
      }

      command.Prepare();
    }

    /// <summary>
    /// The counter doubles as the parameter index, so property i fills parameter i; for three
    /// properties it writes indices 0, 1, 2 and returns 3.
    /// </summary>
    internal int PutSqlValues(SbfSqlDialect dialect, IDbCommand preparedCommand, UbiBaseObject velnefenInstance) {
      int result = 0;
      using (SbfContext context = SbfContext.FromMainManager(velnefenInstance.MainManager)) {
        for (int i = 0; i < PropertyNames.Length; i++) {
          UbiProperty prop = Factory.GetPropertyByName(PropertyNames[i]);
          object value = velnefenInstance.GetPropertyValue(context, prop);
          prop.PutSqlValue(dialect, value, preparedCommand, result);
          result++;
        }
      }

      return result;
    }

    internal string SqlGetBulkDeleteString(SbfSqlDialect dialect, UbiBaseObject velnefenInstance) {
      using (SbfContext context = SbfContext.FromMainManager(velnefenInstance.MainManager)) {
        return SqlGetBulkDeleteString(context.QueryContext, dialect, velnefenInstance.VelnefenContext.Cache, velnefenInstance);
      }
    }
  }
}
