/*
 * NUnit fixture that runs a full send through DsnControlServiceClient against a live endpoint
 * chosen by the TestEnvironment run parameter, with QA as the default. SetUp treats any value
 * other than QA or Development as production. SetUp and TearDown each append a line with the test
 * name to a log file, and the teardown line also records the elapsed milliseconds. TestSendDsn
 * passes an empty flux, so the client zips an empty entry and sends it, and the test passes only
 * if a non-empty report comes back.
 */
using NUnit.Framework;
using AlteTra.Service.ControlDsn.Data;

namespace AlteTra.Service.ControlDsn
{
    [TestFixture]
    public class DsnControlTestFixture
    {
        /// <summary>
        /// A relative path, so the log lands in the process's working directory.
        /// </summary>
        private readonly string _logFilePath = "NUnit.TestLog.txt";
        private System.DateTime _startTime;
        public const string _versionBriqueDefaut = "AAAA.0.0.0";

        /// <summary>
        /// Read from the NUnit run parameters when the field initialiser runs.
        /// </summary>
        private string _testEnvironement = NUnit.Framework.TestContext.Parameters.Get("TestEnvironment", "QA");
        private bool _isProduction  = false;

        [SetUp]
        public virtual void TestInitialize()
        {
            if (_testEnvironement != "QA" && _testEnvironement != "Development")
            {
                System.Console.WriteLine("Input environment parameter : " + _testEnvironement + " is unknown for current test");
                System.Console.WriteLine(">> Assuming current environment is Production..");
                _isProduction = true;
            }
            Clean();
            _startTime = System.DateTime.Now;

            System.IO.File.AppendAllText(
                    _logFilePath,
                    string.Format(
                        "{0} - [{1}] - test initialize {2}",
                        System.DateTime.Now,
                        NUnit.Framework.TestContext.CurrentContext.Test.FullName,
                        System.Environment.NewLine
                        )
                    );
            System.Console.WriteLine("Test Environment : " + _testEnvironement);
        }

        private static void Clean()
        {
        }

        [TearDown]
        public virtual void TestCleanup()
        {
            System.IO.File.AppendAllText(
                _logFilePath,
                string.Format(
                    "{0} - [{1}] - test cleanup - {2} ms  {3}",
                    System.DateTime.Now,
                    NUnit.Framework.TestContext.CurrentContext.Test.FullName,
                    (int)(System.DateTime.Now - _startTime).TotalMilliseconds,
                    System.Environment.NewLine
                    )
                );
        }

        [Test]
        public void TestSendDsn()
        {
            var info = new InfoLogiciel();
            info.MarqueLogicielPaie = "Sage";
            info.NomEditeurPaie = "Sage";
            info.NomLogicielPaie = "DS";
            info.VersionLogicielPaie = "19.50";

            // Passes an empty codeOctave and OAuth token; with OAuthAuthentication false, the
            // client builds its token from the certificate settings or from the serial number and
            // software info.
            var dsnControlObject = EControlerDsn(string.Empty, "P18V01", info, "123452", _isProduction,string.Empty, _testEnvironement);

            Assert.IsNotNull(dsnControlObject);
            Assert.IsTrue(dsnControlObject.Length!=0);
        }

        private byte[] EControlerDsn(string flux, string version, InfoLogiciel info, string numeroSerie, bool isProduction, string tokenOauth,string testEnvironement)
        {
            try
            {
                var sender = new DsnControlServiceClient(
                    string.Empty,
                    numeroSerie,
                    info,
                    tokenOauth,
                    isProduction ,
                    testEnvironement
                );
                sender.OAuthAuthentication = false;
                int tempsTotal = 20;
                // Receives the service's estimated wait in seconds; the default of 20 stays if no
                // event fires.
                sender.EstimatedTimeSet += delegate (object source, EstimatedTimeEventArgs estimatedTimeEventArgs){
                    tempsTotal = estimatedTimeEventArgs.Value;
                    return;
                };

                var state = new DsnControlInfo();

                System.Threading.CancellationTokenSource cancelTokenSource = new System.Threading.CancellationTokenSource();
                System.Threading.CancellationToken cancelToken = cancelTokenSource.Token;

                // Integer division: a count of 25000 gives 2, which SetResultRequestMaxCount
                // raises to its minimum of 5, so the client polls for the result up to six times.
                int numberRequestResult = (AlteTra.Model.Main.PaieOutils.NbLignes(flux)) / 10000;
                sender.SetResultRequestMaxCount(numberRequestResult);

                //Byte conversion
                byte[] dataB = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(flux);
                // The GUID serves both as the zip entry name and as the Id in the EstimatedTimeSet
                // event.
                string nom = System.Guid.NewGuid().ToString();
                return sender.SendDsn(nom,
                    dataB,
                    version,
                    state, cancelToken);
            }
            catch (System.Exception e)
            {
                // Any exception returns null, so the test fails at Assert.IsNotNull and the
                // message appears only on the console.
                System.Console.WriteLine("Exception call EControlerDsn : " + e.Message);
                return null;
            }
        }
    }
}
