using System;
using AlteTra.Service.ControlDsn.Authentification;
using AlteTra.Service.ControlDsn.Data;
using AlteTra.Service.ControlDsn.Interface;
using System.Threading.Tasks;
using System.Threading;
using Sage.Edi.Declarations.Data.DsnControls;
using Newtonsoft.Json;
using ControlDsn.Interface;
using ControlDsn.Service;
using System.Security.Cryptography.X509Certificates;

namespace AlteTra.Service.ControlDsn
{
    /// <summary>
    /// Runs the whole control of one declaration: zip, authorize, upload, post, wait, poll and
    /// unzip the report.
    /// </summary>
    public class DsnControlServiceClient
    {
        private const string Bearer = "Bearer ";
        private readonly string _codeOctave;
        private readonly string _numeroSerie;
        private readonly InfoLogiciel _infoPaie;
        private readonly string _oauthToken;
        private readonly string _testEnvironement = string.Empty;

        private readonly bool _isProduction;

        /// <summary>
        /// Raised once after a successful post with the server's estimated wait in seconds.
        /// </summary>
        public EventHandler<EstimatedTimeEventArgs> EstimatedTimeSet;

        private const int _resultRequestMinCount = 5;
        /// <summary>
        /// Stays zero until SetResultRequestMaxCount is called, in which case polling makes a
        /// single request.
        /// </summary>
        private int _resultRequestMaxCount { get; set; }

        public IRequester Requester { get; set;}

        public IZipService ZipService { get; set; }

        public bool IsProduction => _isProduction;

        public bool OAuthAuthentication { get; set; }

        /// <summary>
        /// Client Dsn Control specific to a serial number allowing to identify your company - Usable in test and production
        /// </summary>
        /// <param name="codeOctave">Reserved</param>
        /// <param name="numeroSerie">Reserved, must be communicate by Sage</param>
        /// <param name="info">Contains informations about the client's software (Brand, editor, name and version)</param>
        /// <param name="oauthToken">Reserved</param>
        /// <param name="isProduction">True : you're in production, False : you are using the test server</param>
        public DsnControlServiceClient(string codeOctave, string numeroSerie, InfoLogiciel info, string oauthToken, bool isProduction , string testEnvironement) : this(codeOctave, numeroSerie, info, oauthToken, isProduction)
        {
            _testEnvironement = testEnvironement;
            Requester = new DsnControlRequester(isProduction, testEnvironement);
            // Re-read from the requester because configured URL overrides can turn production mode
            // off.
            _isProduction = ((DsnControlRequester)Requester).IsProduction;
        }


        /// <summary>
        /// Client Dsn Control specific to a serial number allowing to identify your company - Usable in test and production
        /// </summary>
        /// <param name="codeOctave">Reserved</param>
        /// <param name="numeroSerie">Reserved, must be communicate by Sage</param>
        /// <param name="info">Contains informations about the client's software (Brand, editor, name and version)</param>
        /// <param name="oauthToken">Reserved</param>
        /// <param name="isProduction">True : you're in production, False : you are using the test server</param>
        public DsnControlServiceClient(string codeOctave, string numeroSerie, InfoLogiciel info,
            string oauthToken, bool isProduction)
        {
            Requester = new DsnControlRequester(isProduction);
            ZipService = new ZipCSharplibService();

            _codeOctave = codeOctave;
            _numeroSerie = numeroSerie;
            _infoPaie = info;
            _oauthToken = oauthToken;
            _isProduction = ((DsnControlRequester)Requester).IsProduction;
        }

        public void SetResultRequestMaxCount(int value)
        {
            // Never below five; for example 2 becomes 5 and 12 stays 12.
            _resultRequestMaxCount = System.Math.Max(_resultRequestMinCount, value);
        }

        private void OnEstimatedTimeSet(EstimatedTimeEventArgs e)
        {
            EstimatedTimeSet?.Invoke(this, e);
        }

        /// <summary>
        /// Complete async process to control the Dsn (zipping, authorization, upload, post, waiting for result and deflate the result if zipped)
        /// </summary>
        /// <param name="dsn">The dsn content to send</param>
        /// <param name="version">Brick version string</param>
        /// <param name="state">Object carrying the return status of the Zip to be updated</param>
        /// <param name="cancelToken"></param>
        /// <returns>Byte array of the control report</returns>
        public Task<byte[]> SendDsnAsync(string id, byte[] dsn, string version, DsnControlInfo state, CancellationToken cancelToken)
        {
            // Runs the synchronous SendDsn on a thread pool task; a token already cancelled
            // prevents the task from starting.
            return (Task.Factory.StartNew(() => SendDsn(id, dsn, version, state, cancelToken), cancelToken));
        }

        /// <summary>
        /// Complete process to control the Dsn (zipping, authorization, upload, post, waiting for result and deflate the result if zipped)
        /// </summary>
        /// <param name="id">Identifier to generate the zip file</param>
        /// <param name="dsn">The dsn content to send</param>
        /// <param name="version">Brick version string</param>
        /// <param name="state">Object carrying the return status of the Zip to be updated</param>
        /// <param name="cancelToken">cancellation token to cancel the operation</param>
        /// <returns>Byte array of the control report</returns>
        public byte[] SendDsn(string id, byte[] dsn, string version, DsnControlInfo state, CancellationToken cancelToken)
        {
            // Every stage checks cancellation or a null result and stops early, returning null;
            // details of the failure are left in state.
            if (!cancelToken.IsCancellationRequested)
            {
                SetAuthentication();

                // A failed zip returns null, which is still passed to the upload, so the upload
                // step then fails.
                var dsnZip = ZipService.ZipDsn(id, dsn, state);

                DsnAuthorization authorization = Requester.GetAuthorization(state);

                // uploadblob then Post
                if (!cancelToken.IsCancellationRequested && authorization != null && Requester.UploadData(authorization, dsnZip,state))
                {
                    DsnPostResult postResult = Requester.PostDsn(authorization, state, version);
                    if (!cancelToken.IsCancellationRequested && postResult != null)
                    {
                        OnEstimatedTimeSet(new EstimatedTimeEventArgs(id, postResult.EstimatedTime));

                        return WaitForResult(postResult, postResult.EstimatedTime, state, cancelToken);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Priority is OAuth, then the certificate for the current mode if enabled, then a token
        /// built from serial number and software info.
        /// </summary>
        private void SetAuthentication()
        {
            if (OAuthAuthentication)
            {
                Requester.AuthorizationToken = Bearer + _oauthToken;
            }
            else if (IsProduction && ClientConfiguration.UseAuthenticationByCertificateProd)
            {
                var certificate = CertificateHelper.GetCertificateByThumbprint(ClientConfiguration.CertificateThumbprintProd, StoreName.My, ClientConfiguration.CertificateStoreLocationProd);
                var authenticationToken = new AuthenticationToken(certificate, ClientConfiguration.CertificateIdentifierProd);
                Requester.AuthorizationToken = authenticationToken.ToString();
            }
            else if (!IsProduction && ClientConfiguration.UseAuthenticationByCertificateTest)
            {
                var certificate = CertificateHelper.GetCertificateByThumbprint(ClientConfiguration.CertificateThumbprintTest, StoreName.My, ClientConfiguration.CertificateStoreLocationTest);
                var authenticationToken = new AuthenticationToken(certificate, ClientConfiguration.CertificateIdentifierTest);
                Requester.AuthorizationToken = authenticationToken.ToString();
            }
            else
            {
                var authenticationToken = new AuthenticationToken(_codeOctave, _numeroSerie, _infoPaie, _oauthToken);
                Requester.AuthorizationToken = authenticationToken.ToString();
            }
        }

        private byte[] WaitForResult(DsnPostResult resultPost, int estimatedTime, DsnControlInfo state, CancellationToken cancelToken)
        {
            byte[] result;

            int i = 0;
            // first wait for estimated time
            while (!cancelToken.IsCancellationRequested && i < estimatedTime)
            {
                Thread.Sleep(1000);
                ++i;
            }

            // then retry entire request, between _resultRequestMaxCount and ResultRequestMinCount to retry
            int secondTimeTowait = Math.Max(estimatedTime, 30) / _resultRequestMinCount;

            // Inclusive bound, so a maximum of five makes six attempts.
            for (int j = 0; j <= _resultRequestMaxCount; ++j)
            {
                if (!cancelToken.IsCancellationRequested)
                {
                    i = 0;
                    result = Requester.GetResult(resultPost, state);
                    if (result == null)
                    {
                        while (!cancelToken.IsCancellationRequested && i < secondTimeTowait)
                        {
                            Thread.Sleep(1000);
                            ++i;
                        }
                    }
                    else if (result != null)
                    {
                        // The report may come back zipped or plain; only zipped reports are
                        // inflated.
                        if (ZipService.IsZip(result))
                        {
                            result = ZipService.UnzipReport(result, state);
                        }
                        return result;
                    }
                }
            }

            return null;
        }
    }
}
