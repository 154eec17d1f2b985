/*
 * Checks several core helpers in isolation, none of them touching a database.
 * NumberToTextConverter writes amounts in French words, and ToODataFilter turns LINQ predicates
 * over the nested Folder class into OData filter strings. An accounting integration report is
 * checked for the status it derives from its counters, and invoicing business errors for their
 * messages. HttpEdiClient posts a file to a local HttpListener, whose captured multipart body must
 * match the boundary its header declares.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing;
using CalneLia.Core.Converter;
using CalneLia.Core.Net.Http;
using CalneLia.Core.OData;
using Xunit;

namespace CalneLia.Core.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Folder gives the predicates a string, an int and a bool property to translate.
        /// </summary>
        private class Folder
        {
            public string Name { get; set; }
            public int Year { get; set; }
            public bool Archived { get; set; }
        }

        [Fact]
        public void AmountIsWrittenInFrenchWords()
        {
            var converter = new NumberToTextConverter(2);

            string text = converter.DoubleToText(1280.5, "EUR", "euro", null, EnumTypeNumberConverter.Money,
                null, true, true, true);

            // 1280.5 gives fifty centimes, and both euro and cent take the plural.
            Assert.Equal("Mille deux cent quatre-vingts euros et cinquante centimes", text);
        }

        [Fact]
        public void RoundMillionsSeventyOneAndRoundedCentsAreWrittenInFrenchWords()
        {
            var converter = new NumberToTextConverter(2);

            // The checks cover "cent" followed by "mille", plural millions, and "et" in 71.
            Assert.Equal("Un million cinq cent mille", converter.DoubleToText(1500000, null, null, null, EnumTypeNumberConverter.Integer, null, false, false, false));
            Assert.Equal("Dix millions", converter.DoubleToText(10000000, null, null, null, EnumTypeNumberConverter.Integer, null, false, false, false));
            Assert.Equal("Soixante et onze", converter.DoubleToText(71, null, null, null, EnumTypeNumberConverter.Integer, null, false, false, false));
            // 1.999 rounds to 2.00 at two decimals, so no centimes part is written.
            Assert.Equal("Deux euros", converter.DoubleToText(1.999, "EUR", "euro", null, EnumTypeNumberConverter.Money, null, true, true, true));
        }

        [Fact]
        public void PredicateIsTranslatedToODataFilter()
        {
            // && binds tighter than ||, so the and-group is nested inside the or; the apostrophe
            // in the literal is doubled and the negated bool becomes "eq false".
            Expression<Func<Folder, bool>> predicate = f => f.Name.StartsWith("O'N") && f.Year >= 2024 || !f.Archived;

            Assert.Equal("((startswith(Name,'O''N') and Year ge 2024) or Archived eq false)", predicate.ToODataFilter());
        }

        [Fact]
        public void CapturedVariableIsTranslatedToItsValue()
        {
            string name = "Dupont";
            // The captured variable is translated to its value as a quoted literal, not to its
            // name.
            Expression<Func<Folder, bool>> predicate = f => f.Name == name;

            Assert.Equal("Name eq 'Dupont'", predicate.ToODataFilter());
        }

        [Fact]
        public void OrInsideAndKeepsItsParentheses()
        {
            // The or-group inside the and keeps its own parentheses, and a bare bool member
            // becomes "eq true".
            Expression<Func<Folder, bool>> predicate = f => f.Year >= 2024 && (f.Archived || f.Name == "Dupont");

            Assert.Equal("(Year ge 2024 and (Archived eq true or Name eq 'Dupont'))", predicate.ToODataFilter());
        }

        [Fact]
        public void AccountingSyncWhoseOnlyWorkWasRejectedAccountsIsRejected()
        {
            // With the period found and the only counted work being two rejected accounts, the
            // derived status is Rejected.
            var report = new AccountingBusinessIntegrationReport { PeriodReport = { PeriodFound = true } };
            report.AccountReport.Counters.RejectedCount = 2;

            Assert.Equal(IntegrationStatus.Rejected, report.Status);
        }

        [Fact]
        public void TollAndQuantityInvoicingErrorsKeepTheirOwnMessages()
        {
            // Each exception's message is exactly the name of its enum value.
            Assert.Equal("AssociatedTollLinesMustBeAlone", new InvoicingBusinessRuleException(InvoicingBusinessError.AssociatedTollLinesMustBeAlone).Message);
            Assert.Equal("QuantityMustBeAssociatedToElapsedTime", new InvoicingBusinessRuleException(InvoicingBusinessError.QuantityMustBeAssociatedToElapsedTime).Message);
        }

        [Fact]
        public void EdiServiceCallSendsTheMultipartBodyItsHeaderDeclares()
        {
            // Port 0 lets the system choose a free port, which is read and then released so
            // HttpListener can bind it.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            string input = Path.GetTempFileName(), output = Path.GetTempFileName();
            File.WriteAllText(input, "<requete/>");
            string contentType = null, body = null;
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                // The server answers a single request on a worker task, recording its content type
                // and body before closing the response.
                var serving = Task.Run(() =>
                {
                    var context = server.GetContext();
                    contentType = context.Request.ContentType;
                    body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.Close();
                });
                Assert.Equal(HttpResultStatus.Success, new HttpEdiClient().CallService(url + "index.asp", "edi", "depot", input, output, null).Status);
                // Waiting on the server task ensures both captured values are set before they are
                // read.
                serving.Wait();
            }

            // The body must open with "--" and the boundary and close with the boundary between
            // "--" marks, as the multipart format requires.
            string boundary = new System.Net.Mime.ContentType(contentType).Boundary;
            Assert.StartsWith("--" + boundary, body);
            Assert.EndsWith("--" + boundary + "--", body);
        }
    }
}
