/*
 * Covers SQL dialect helpers and the job progress tracker. It checks how bytes and an XML document
 * are bound to parameters. The FROM clause builders of UbiSqlDialect and SbfSqlDialect are not
 * public, so they are reached by reflection. UbiProgressThread is taken through a completed run
 * and then a restart under the same id.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Xml;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Threading;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class SavedValuesAndJobTests
    {
        /// <summary>
        /// A subclass of UbiOracleDialect built with a test name; its inherited PutBytes and
        /// PutXmlDocument are checked below.
        /// </summary>
        private sealed class PayrollDialect : UbiOracleDialect
        {
            public PayrollDialect() : base("payroll-test") { }
        }

        [Fact]
        public void BytesAndXmlAreBoundAsTheyAre()
        {
            byte[] payslip = { 0x25, 0x50, 0x44, 0x46 };
            var bytesParameter = new SqlParameter();
            new PayrollDialect().PutBytes(payslip, bytesParameter);
            // Assert.Equal compares arrays element by element, so this checks that the bytes are
            // the same, not that the array is the same object.
            Assert.Equal(payslip, bytesParameter.Value);

            var document = new XmlDocument();
            document.LoadXml("<etablissement>l'atelier</etablissement>");
            var xmlParameter = new SqlParameter();
            // Both the SQL Server dialect and the Oracle-derived one must bind the element's
            // markup as a string, with the apostrophe left as it is.
            SbfSqlServerDialect.Instance.PutXmlDocument(document, xmlParameter);
            Assert.Equal("<etablissement>l'atelier</etablissement>", xmlParameter.Value);
            new PayrollDialect().PutXmlDocument(document, xmlParameter);
            Assert.Equal("<etablissement>l'atelier</etablissement>", xmlParameter.Value);
        }

        [Fact]
        public void AFromClauseOverSubTablesTakesTheNoLockHintWhenNoLockIsWanted()
        {
            var tables = new[] { "Salarie", "Contrat" };
            // GetSqlFromClause is non-public and overloaded, so the parameter types select the
            // (string[], bool) overload.
            MethodInfo ubi = typeof(UbiSqlDialect).GetMethod("GetSqlFromClause", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string[]), typeof(bool) }, null);
            // Passing false adds the (nolock) hint; passing true leaves it out.
            Assert.Contains("(nolock)", (string)ubi.Invoke(UbiSqlServerDialect.Instance, new object[] { tables, false }));
            Assert.DoesNotContain("nolock", (string)ubi.Invoke(UbiSqlServerDialect.Instance, new object[] { tables, true }));

            // The Sbf overload has an extra leading bool; here that first flag, not the last one,
            // switches the with(nolock) hint.
            MethodInfo sbf = typeof(SbfSqlDialect).GetMethod("GetSqlFromClause", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool), typeof(string[]), typeof(bool) }, null);
            Assert.Contains("with(nolock)", (string)sbf.Invoke(SbfSqlServerDialect.Instance, new object[] { false, tables, false }));
            Assert.DoesNotContain("nolock", (string)sbf.Invoke(SbfSqlServerDialect.Instance, new object[] { true, tables, false }));
        }

        [Fact]
        public void TheNoLockHintOfAFromClauseFollowsEachSubTable()
        {
            var tables = new[] { "Salarie", "Contrat" };
            MethodInfo ubi = typeof(UbiSqlDialect).GetMethod("GetSqlFromClause", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string[]), typeof(bool) }, null);
            // Each table gets the alias sql_ plus its name and its own hint, separated by commas;
            // the Ubi form starts with FROM and writes the hint bare, while the Sbf form has no
            // FROM and writes with(nolock).
            Assert.Equal("FROM [Salarie] sql_Salarie (nolock), [Contrat] sql_Contrat (nolock)", ubi.Invoke(UbiSqlServerDialect.Instance, new object[] { tables, false }));

            MethodInfo sbf = typeof(SbfSqlDialect).GetMethod("GetSqlFromClause", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool), typeof(string[]), typeof(bool) }, null);
            Assert.Equal("[Salarie] sql_Salarie with(nolock), [Contrat] sql_Contrat with(nolock)", sbf.Invoke(SbfSqlServerDialect.Instance, new object[] { false, tables, false }));
        }

        [Fact]
        public void ARestartedJobProgressesThroughItsId()
        {
            // A unique name and a random id from 700000 to 799999 (Next(100000) gives 0 to 99999)
            // keep this job apart from other jobs in the process.
            string name = "bulletins-" + Guid.NewGuid();
            long id = 700000 + new Random().Next(100000);
            Assert.True(UbiProgressThread.StartWorking(name, id, -1, true, 0));
            UbiProgressThread.UpdateProgressStatus(id, UbiProgressThreadStatus.JobStatusEnum.Completed);
            // Once the status is Completed, the JSON state ends with percentage:100.
            Assert.EndsWith("percentage:100}", UbiProgressThread.GetProgressStatus(id).GetJsonState());

            // Starting again under the same name and id must succeed after completion, and the job
            // can then be found by name as well as by id.
            Assert.True(UbiProgressThread.StartWorking(name, id, -1, true, 0));
            // One step of four is done, which Percentage reports as the fraction 1/4 = 0.25.
            UbiProgressThread.UpdateProgressStatus(id, 1, 4, false);
            Assert.Equal(0.25, UbiProgressThread.GetProgressStatus(name).Percentage);
        }
    }
}
