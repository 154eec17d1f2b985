// ReSharper disable once CheckNamespace
namespace CalneLia.Kernel.Core.Common
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using CalneLia.Core.Log;
    using CalneLia.Core.Services.Auth;

    ///<inheritdoc />
    public class LegalArchiverDocumentSigning : ILegalArchiverDocumentSigning
    {
        /// <summary>
        /// Supplies the logger and each remote step that SignDocumentAsync calls: upload info,
        /// upload, transformation launch, status and download.
        /// </summary>
        private readonly IDocumentSigningServiceClient documentSigningServiceClient;
        private readonly IAuthService authService;
        /// <summary>
        /// One token source per instance, whose token is passed to every remote call made by
        /// SignDocumentAsync.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Status text that GetTransformationStatusAsync returns in place of a URL when signing did
        /// not succeed.
        /// </summary>
        private const string signedFileFailedError = "failed";

        /// <summary>
        /// Construct
        /// </summary>
        public LegalArchiverDocumentSigning(IDocumentSigningServiceClient documentSigningServiceClient, IAuthService authService)
        {
            this.documentSigningServiceClient = documentSigningServiceClient;
            this.authService = authService;
            this.cancellationTokenSource = new CancellationTokenSource();
        }

        /// <inheritdoc />
        public async Task<bool> SignDocumentAsync(string fileToSign, string outputFilenamePath)
        {
            // Runs in a fixed order: organisation, token, upload info, upload, transformation
            // launch, status, download, then deletion of the source file. Each step needs the
            // previous step's result. Failures end in an exception carrying a French user message;
            // the original exception is only logged, not attached. The method never returns false.
            var logger = this.documentSigningServiceClient.Logger_;
            logger.Debug("=======================Starting Signing Document========================");
            // Every await uses ConfigureAwait(false), so the continuations do not need to resume
            // on the caller's synchronization context.
            var organisation = await this.authService.GetOrganisationAsync().ConfigureAwait(continueOnCapturedContext: false);
            if (organisation == null)
            {
                logger.Error("No organisation found");
                throw new Exception("Impossible de retrouver votre cabinet sur Sage Authentication Service ou votre service n'est pas activé.");
            }

            // The token and organisation calls are not wrapped, so their exceptions reach the
            // caller unchanged.
            var token = await authService.GetTokenOrganisationAsync(organisation).ConfigureAwait(continueOnCapturedContext: false);
            var organisationId = organisation.Id.ToString();

            logger.Debug($"Signing document {fileToSign} - {outputFilenamePath} - {organisationId}");

            UploadInfo uploadInfo;
            try
            {
                uploadInfo = await this.documentSigningServiceClient.GetUploadInfoAsync(token, organisationId, cancellationTokenSource.Token).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception ex)
            {
                logger.Error("Error during getting upload info", ex);
                throw new Exception("Une erreur est survenue lors de la récupération d'un lien temporaire." + Environment.NewLine + "Merci de réessayer ou de contacter votre interlocuteur habituel si le problème persiste.");
            }

            var uploadUrl = uploadInfo.Url;
            // The upload Id, turned into text, identifies the uploaded file when the
            // transformation is launched.
            var idFile = uploadInfo.Id.ToString();

            logger.Debug("GetUploadInfoAsync result : " + uploadUrl + ", idFile : " + idFile);
            // A null or empty URL skips upload entirely and throws in the else branch below.
            if (!string.IsNullOrEmpty(uploadUrl))
            {
                var isUploaded = false;

                try
                {
                    isUploaded = await this.documentSigningServiceClient.UploadFileAsync(organisationId, fileToSign, uploadUrl, cancellationTokenSource.Token).ConfigureAwait(continueOnCapturedContext: false);
                }
                catch (Exception ex)
                {
                    logger.Error("Error during uploading file", ex);
                    throw new Exception("Une erreur est survenue lors de l'envoi du document à signer." + Environment.NewLine + "Merci de réessayer ou de contacter votre interlocuteur habituel si le problème persiste.");
                }

                if (isUploaded)
                {
                    // Only the file name goes to the service, while the full path is kept for the
                    // download. For example, "C:\out\doc.pdf" is sent as "doc.pdf".
                    var outputfileName = Path.GetFileName(outputFilenamePath);
                    string transformationIdUrl;

                    try
                    {
                        transformationIdUrl = await this.documentSigningServiceClient.LaunchTransformationAsync(token, organisationId, idFile, outputfileName, cancellationTokenSource.Token).ConfigureAwait(continueOnCapturedContext: false);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error during launching transformation", ex);
                        throw new Exception("Une erreur est survenue lors de  lors de la demande de signature du document." + Environment.NewLine + "Merci de réessayer ou de contacter votre interlocuteur habituel si le problème persiste.");
                    }
                    // Keeps the text after the last slash, so ".../transformations/abc" gives
                    // "abc". With no slash, LastIndexOf returns -1, the start index becomes 0, and
                    // the whole string is kept.
                    var transformationId = transformationIdUrl.Substring(transformationIdUrl.LastIndexOf('/') + 1);

                    string signedFileUrl;
                    try
                    {
                        signedFileUrl = await this.documentSigningServiceClient.GetTransformationStatusAsync(token, transformationId, organisationId, cancellationTokenSource.Token).ConfigureAwait(continueOnCapturedContext: false);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error during getting transformation status", ex);
                        throw new Exception("Une erreur est survenue lors de la récupération du lien du document signé. " + Environment.NewLine + "Merci de réessayer ou de contacter votre interlocuteur habituel si le problème persiste.");
                    }

                    // Both an empty result and the failure sentinel stop the process before any
                    // download is attempted.
                    if (string.IsNullOrEmpty(signedFileUrl) || signedFileUrl == signedFileFailedError)
                    {
                        logger.Error("Error during signing file " + signedFileUrl);
                        throw new Exception("Une erreur est survenue lors de la récupération du lien du document signé - " + signedFileUrl + "." + Environment.NewLine + "Merci de réessayer ou de contacter votre interlocuteur habituel si le problème persiste.");
                    }

                    // The download is not wrapped, so its exceptions reach the caller unchanged.
                    // The returned path is then checked on disk rather than trusted.
                    var signedFile = await this.documentSigningServiceClient.DownloadFileAsync(token, organisationId, signedFileUrl, outputFilenamePath, cancellationTokenSource.Token).ConfigureAwait(continueOnCapturedContext: false);

                    if (!File.Exists(signedFile))
                    {
                        logger.Error("Error during downloading signed file");
                        throw new Exception("Une erreur est survenue lors de la récupération du document signé " + signedFileUrl + "." + Environment.NewLine + "Merci de réessayer ou de contacter votre interlocuteur habituel si le problème persiste.");
                    }
                }
                else
                {
                    logger.Error("Error during uploading file");
                    throw new Exception("Une erreur est survenue lors de de l'envoi du document " + fileToSign + "." + Environment.NewLine + "Merci de réessayer ou de contacter votre interlocuteur habituel si le problème persiste. ");
                }
            }
            else
            {
                logger.Error("Empty upload link returned by upload info");
                throw new Exception("Une erreur est survenue lors de la récupération d'un lien temporaire." + Environment.NewLine + "Merci de réessayer ou de contacter votre interlocuteur habituel si le problème persiste.");
            }

            // The source file is deleted only when every step has succeeded.
            // Any exception before this point leaves the file in place.
            File.Delete(fileToSign);

            logger.Debug("=======================Ending Signing Document========================");

            // Reaching this point means every step succeeded and the source file has been removed.
            return true;
        }
    }
}
