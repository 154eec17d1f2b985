/*
 * Sends a payroll declaration flux to a remote posting service and reports every problem through a
 * UbiErrorContainer instead of throwing to the caller. The constructor captures the declaration
 * details and works out the client code. PostDSN then checks the prerequisites, builds metadata
 * with GetMetaDataEdiDsn, creates an EdiPostFrontManager, gets an access token in online mode, and
 * posts. Authentication failures show a modal popup on the matching tracking form, marshalled to
 * its UI thread when needed. Other failures are added to the error container. PostAED runs the
 * same checks and authentication, but its popup is owned by a different form.
 */
using System;
using System.Linq;
using AlteTra.Desktop.WebBrowser.SSO;
using Sage.EdiPostFront;
using AlteTra.Desktop.WebBrowser;
using log4net;
using Valdera.Kernel.Core;
using AlteTra.Desktop.Forms.Commun.Pages;
using System.Windows.Forms;
using System.Security;
using Sage.Edi.Declarations.Data.Social;
using System.IO.Compression;
using Sage.Edi.Declarations.Data.Common;
using Sage.Edi.Declarations.Data.Interface;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.LienDirect;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.HelperSystem.Model;
using Sage.CloudID.OAuthClient.Exceptions;

namespace AlteTra.Desktop.Main
{
    /// <summary>
    /// Each instance describes one declaration to send. All its state is set in the constructor and
    /// only read afterwards.
    /// </summary>
    public class PaiePostAzure
    {
        #region Constructeur

        /// <summary>
        /// Stores the arguments as given. CodeClient is worked out here: in DS Online mode it is
        /// PaieSettings.CrmId. Otherwise it is infosProduit.Login, or, when Login is null or empty,
        /// the "CodeClient" user setting, which defaults to empty. For example, Login "ABC" gives
        /// CodeClient "ABC". infosProduit is dereferenced here, so a null argument throws.
        /// </summary>
        public PaiePostAzure(string flux, string siretDeclare, string raisonSocialeDeclare, string siretDeclarant, string raisonSocialeDeclarant, DateTime debutPeriode, DateTime finPeriode, bool test, string typeEnvoi, string versionDsn, string nomDeclarantNetEntreprise, string prenomDeclarantNetEntreprise, string siretDeclarantNetEntreprise, InfosProduitDirectDeclaration infosProduit, UbiErrorContainer errorContainer)
        {
            this.Flux = flux;
            this.SiretDeclare = siretDeclare;
            this.RaisonSocialeDeclare = raisonSocialeDeclare;
            this.SiretDeclarant = siretDeclarant;
            this.RaisonSocialeDeclarant = raisonSocialeDeclarant;
            this.DebutPeriode = debutPeriode;
            this.FinPeriode = finPeriode;
            this.Test = test;
            this.TypeEnvoi = typeEnvoi;
            this.VersionDeclaration = versionDsn;
            this.NomDeclarantNetEntreprise = nomDeclarantNetEntreprise;
            this.PrenomDeclarantNetEntreprise = prenomDeclarantNetEntreprise;
            this.SiretDeclarantNetEntreprise = siretDeclarantNetEntreprise;
            this.InfosProduit = infosProduit;
            if (HelperSystemConfig.IsDsOnline)
            {
                this.CodeClient = PaieSettings.CrmId;
            }
            else
            {
                this.CodeClient = string.IsNullOrEmpty(infosProduit.Login) ? UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty) : infosProduit.Login;
            }
            this.ErrorContainer = errorContainer;
        }
        #endregion Constructeur

        #region Méthodes

        /// <summary>
        /// Maps the stored fields into the EdiDsn metadata that travels with the flux.
        /// TypeMarqueDirectEnum.Sage selects OpCoCode.SageFrance, and every other brand selects
        /// OpCoCode.Ciel. Test only sets Mode inside the metadata; it does not choose the server
        /// environment. The period dates keep their clock values and are only relabelled as UTC by
        /// SpecifyKind. DateReception is local time.
        /// </summary>
        private Sage.Edi.Declarations.Data.Social.EdiDsn GetMetaDataEdiDsn()
        {
            Sage.Edi.Declarations.Data.Social.EdiDsn metaData = new Sage.Edi.Declarations.Data.Social.EdiDsn
            {
                Logiciel = new Sage.Edi.Declarations.Data.Logiciel
                {
                    CodeApplication = this.InfosProduit.Id,
                    NomApplication = this.InfosProduit.Nom,
                    VersionApplication = this.InfosProduit.Version,
                    SerialNumber = this.InfosProduit.NumeroSerie,
                    OpCoCode = this.InfosProduit.Marque == TypeMarqueDirectEnum.Sage ? Sage.Edi.Declarations.Data.OpCoCode.SageFrance : Sage.Edi.Declarations.Data.OpCoCode.Ciel
                },

                EntrepriseDeclare = new Sage.Edi.Declarations.Data.EntrepriseDeclare
                {
                    RaisonSociale = this.RaisonSocialeDeclare,
                    Siret = this.SiretDeclare
                },
                EntrepriseDeclarant = new Sage.Edi.Declarations.Data.Common.Enterprise
                {
                    RaisonSociale = RaisonSocialeDeclarant,
                    Siret = SiretDeclarant
                },
                PeriodeDeclaration = new Sage.Edi.Declarations.Data.Periode
                {
                    DebutPeriode = DateTime.SpecifyKind(DebutPeriode, DateTimeKind.Utc),
                    FinPeriode = DateTime.SpecifyKind(FinPeriode, DateTimeKind.Utc),
                },
                DateReception = DateTime.Now,
                DeclarationEmetteur = new Sage.Edi.Declarations.Data.Common.Emetteur
                {
                    CodeOctave = this.CodeClient,
                    Email = this.InfosProduit.EMail
                },
                Mode = this.Test ? Sage.Edi.Declarations.Data.Social.Mode.Test : Sage.Edi.Declarations.Data.Social.Mode.Reel,
                TypeN4DS = this.TypeEnvoi,
                Version = VersionDeclaration,
            };

            // The same product email is used for the emitter and as the notification address of
            // the declared company.
            metaData.EntrepriseDeclare.EmailsNotification = InfosProduit.EMail;
            // The registered declarant comes from the NetEntreprise name and SIRET fields, which
            // are kept apart from SiretDeclarant and RaisonSocialeDeclarant.
            metaData.InscriptionDeclarantDsn = new Sage.Edi.Declarations.Data.Social.InscriptionDeclarant()
            {
                Prenom = PrenomDeclarantNetEntreprise,
                Nom = NomDeclarantNetEntreprise,
                Siret = SiretDeclarantNetEntreprise
            };


            return metaData;
        }

        /// <summary>
        /// Shows the not-authenticated message modally with maForm as owner, and blocks the calling
        /// thread until the user closes it.
        /// </summary>
        private void OpenPopup(Form maForm)
        {
            ShowDialogForm errorMessageForm = new ShowDialogForm(ErrorMessageDeclarationSend, MessageServerName, "Continuer");
            errorMessageForm.ShowDialog(maForm);
        }

        #endregion


        /// <summary>
        /// Control.Invoke needs a Delegate, so this signature matches OpenPopup. It lets the popup
        /// be marshalled onto the owning form's thread.
        /// </summary>
        private delegate void OpenPopupDelegate(Form maForm);

        /// <summary>
        /// Returns the identifier given by Post. It returns string.Empty when a check fails, when
        /// no manager is created, or when authentication fails. Errors are added to ErrorContainer
        /// rather than thrown.
        /// </summary>
        public string PostDSN()
        {
            string sID = string.Empty;
            try
            {
                #region Vérifications préalables
                // The three checks run in order, and only the first failure is reported. For the
                // email and serial checks, a space and the product name are appended when Nom is
                // not empty.
                if (string.IsNullOrEmpty(this.InfosProduit.EMail))
                {
                    this.ErrorContainer.AddError(ErrorMessageMailMissing + (string.IsNullOrEmpty(this.InfosProduit.Nom) ? string.Empty : " " + this.InfosProduit.Nom));
                    return sID;
                }
                if (string.IsNullOrEmpty(this.InfosProduit.NumeroSerie))
                {
                    this.ErrorContainer.AddError(ErrorMessageSerialNumberMissing + (string.IsNullOrEmpty(this.InfosProduit.Nom) ? string.Empty : " " + this.InfosProduit.Nom));
                    return sID;
                }
                // An empty client code fails here whichever source the constructor used.
                if (string.IsNullOrEmpty(this.CodeClient))
                {
                    this.ErrorContainer.AddError(ErrorMessageCustomerCodeMissing);
                    return sID;
                }
                #endregion Vérifications préalables

                Sage.Edi.Declarations.Data.Social.EdiDsn metaData = GetMetaDataEdiDsn();

                Exception oAuthException = null;

                // The server environment follows EdiHelper.IsTest, which is independent of
                // this.Test.
                EdiPostFrontManager azureManager = EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(EdiHelper.IsTest ? Sage.EdiPostFront.ComModels.enEnvironement.TEST : Sage.EdiPostFront.ComModels.enEnvironement.PROD, EdiHelper.OAuthCle, CodeClient);

                // A null manager skips both authentication and posting. sID stays empty, and
                // because LastException cannot be read, no error is added.
                if (azureManager != null)
                {
                    if (HelperSystemConfig.IsDsOnline)
                    {
                        // Only in DS Online mode does the manager get a token from
                        // SSOConnectHelper for CodeClient. A null or unsuccessful result is turned
                        // into an exception that wraps OAuthCloudIDWebException, so that the check
                        // after posting routes it to the popup.
                        azureManager.OnLine = true;
                        SageIdAuthorisationResult result = SSOConnectHelper.ControlAccesToken(true, CodeClient);
                        if (result != null && result.Success == true)
                        {
                            azureManager.OAuthHelper.AccessToken = result.AccessToken;
                        }
                        else
                        {
                            oAuthException = new Exception(string.Empty, new OAuthCloudIDWebException(string.Empty, null));
                        }
                    }

                    // On poste avec l'identifiant client DS Direct tenu par le service simplifons la déclaration
                    if (oAuthException == null)
                    {
                        // Posting runs only when the online token step did not fail. The outer
                        // branch already ensures the manager exists.
                        sID = azureManager.PostAzureHelper.Post(Sage.Edi.Declarations.Data.Common.TypeFlux.EdiDsn, metaData, Flux);
                    }
                }

                // An authentication exception raised locally takes priority. Otherwise the
                // manager's LastException is used, whether it comes from Post or from an earlier
                // step.
                oAuthException = oAuthException ?? azureManager?.LastException;
                if (oAuthException != null)
                {
                    // Only a cancelled or failed authentication, seen as the inner exception,
                    // leads to the popup. Every other exception goes to ErrorContainer with the
                    // manager's last error message.
                    if (oAuthException?.InnerException is OAuthCancelledException || oAuthException?.InnerException is OAuthCloudIDWebException)
                    {
                        // Matches the exact runtime type, so subclasses of DSN_SuiviDeclarations
                        // are not found. The first open instance becomes the popup owner.
                        Form postDeclaration = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == typeof(DSN_SuiviDeclarations));
                        OpenPopupDelegate op = OpenPopup;
                        // InvokeRequired is true when this runs off the form's UI thread. Invoke
                        // then runs OpenPopup on that thread and waits for the dialog to close.
                        if (postDeclaration != null && postDeclaration.InvokeRequired)
                        {
                            postDeclaration.Invoke(op, postDeclaration);
                        }
                        else
                        {
                            // Reached when no tracking form is open or the call is already on its
                            // thread, so the popup may be shown with a null owner.
                            this.OpenPopup(postDeclaration);
                        }
                    }
                    else
                    {
                        //Gestion des erreurs
                        this.ErrorContainer.AddError(azureManager.LastErrorMessage);
                    }
                }

                return sID;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the popup path, ends here. sID is returned as
                // it was when the exception occurred.
                this.ErrorContainer.AddError(ErrorMessageCantPost);
                UbiLog.Exception(ex);
                return sID;
            }
        }

        /// <summary>
        /// Applies the same three prerequisite checks and the same manager creation and online
        /// token step as PostDSN. Authentication failures open the popup on the
        /// AED_SuiviDeclarations form instead of the DSN tracking form.
        /// </summary>
        public string PostAED()
        {
            string sID = string.Empty;
            try
            {
                #region Vérifications préalables
                if (string.IsNullOrEmpty(this.InfosProduit.EMail))
                {
                    this.ErrorContainer.AddError(ErrorMessageMailMissing + (string.IsNullOrEmpty(this.InfosProduit.Nom) ? string.Empty : " " + this.InfosProduit.Nom));
                    return sID;
                }
                if (string.IsNullOrEmpty(this.InfosProduit.NumeroSerie))
                {
                    this.ErrorContainer.AddError(ErrorMessageSerialNumberMissing + (string.IsNullOrEmpty(this.InfosProduit.Nom) ? string.Empty : " " + this.InfosProduit.Nom));
                    return sID;
                }
                if (string.IsNullOrEmpty(this.CodeClient))
                {
                    this.ErrorContainer.AddError(ErrorMessageCustomerCodeMissing);
                    return sID;
                }
                #endregion Vérifications préalables

                Exception oAuthException = null;

                // Uses the same environment choice and client code as PostDSN.
                EdiPostFrontManager azureManager = EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(EdiHelper.IsTest ? Sage.EdiPostFront.ComModels.enEnvironement.TEST : Sage.EdiPostFront.ComModels.enEnvironement.PROD, EdiHelper.OAuthCle, CodeClient);

                if (azureManager != null)
                {
                    if (HelperSystemConfig.IsDsOnline)
                    {
                        azureManager.OnLine = true;
                        SageIdAuthorisationResult result = SSOConnectHelper.ControlAccesToken(true, CodeClient);
                        if (result != null && result.Success == true)
                        {
                            azureManager.OAuthHelper.AccessToken = result.AccessToken;
                        }
                        else
                        {
                            oAuthException = new Exception(string.Empty, new OAuthCloudIDWebException(string.Empty, null));
                        }
                    }
                }

                // Combines the locally raised authentication exception with the manager's
                // LastException in the same way as PostDSN.
                oAuthException = oAuthException ?? azureManager?.LastException;
                if (oAuthException != null)
                {
                    if (oAuthException?.InnerException is OAuthCancelledException || oAuthException?.InnerException is OAuthCloudIDWebException)
                    {
                        // Exact type match on AED_SuiviDeclarations. The first open instance owns
                        // the popup.
                        Form postDeclaration = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == typeof(AED_SuiviDeclarations));
                        OpenPopupDelegate op = OpenPopup;
                        if (postDeclaration != null && postDeclaration.InvokeRequired)
                        {
                            postDeclaration.Invoke(op, postDeclaration);
                        }
                        else
                        {
                            this.OpenPopup(postDeclaration);
                        }
                    }
                    else
                    {
                        //Gestion des erreurs
                        this.ErrorContainer.AddError(azureManager.LastErrorMessage);
                    }
                }

                return sID;
            }
            catch (Exception ex)
            {
                // Caught exceptions are logged and reported with the generic cannot-post message.
                this.ErrorContainer.AddError(ErrorMessageCantPost);
                UbiLog.Exception(ex);
                return sID;
            }
        }

#region Constants

        private const string BearerPrefix = "Bearer ";
        private const string ErrorMessageAskingUrl = "Erreur de communication : veuillez vérifier votre accès à l’url \r\n {0}.";
        private const string ErrorMessageUploading = "Erreur lors du dépôt de la déclaration sur notre site. L'url {0} \r\n est peut-être indisponible, veuillez réessayez plus tard.";
        private const string ErrorMessageSending = "Erreur de transmission : veuillez vérifier votre accès à l’url \r\n {0}.";
        /// <summary>
        /// Used by both Post methods, followed by the product name when one is set.
        /// </summary>
        private const string ErrorMessageMailMissing = "Le mail doit être renseigné dans le logiciel";
        private const string ErrorMessageSerialNumberMissing = "Le numéro de série doit être renseigné dans le logiciel";
        private const string ErrorMessageCustomerCodeMissing = "Suivi des envois impossible : le code client n’est pas référencé.\r\nVeuillez-vous connecter au portail Sage EDI en cliquant sur le bouton Sage EDI.";
        private const string ErrorMessageNotAuthenticated = "Vous n'êtes pas authentifié. Votre déclaration n'a pas pu être postée.";
        private const string ErrorMessageCantPost = "Impossible de poster la déclaration";
        /// <summary>
        /// The popup text that OpenPopup shows when authentication is cancelled or fails.
        /// </summary>
        private const string ErrorMessageDeclarationSend = "Attention, votre déclaration n’a pas été émise car vous n’êtes pas authentifié sur le service Sage EDI.\n\nPour émettre votre déclaration, vous devez être authentifié :\n\n1. Vous avez un compte Sage ID ? Connectez-vous sur la page suivante. \n\n2. Vous ne possédez pas de compte Sage ID : sur la page suivante, cliquez sur le lien 'Inscrivez-vous' et laissez vous guider.";
        private const string MessageServerName = "Sage EDI Déclaratif";
#endregion Constants

#region Fields

        /// <summary>
        /// The declaration content passed unchanged to Post.
        /// </summary>
        private string Flux;
        private string SiretDeclare;
        private string RaisonSocialeDeclare;
        private string SiretDeclarant;
        private string RaisonSocialeDeclarant;
        /// <summary>
        /// The period bounds are copied into the metadata after being relabelled as UTC.
        /// </summary>
        private DateTime DebutPeriode;
        private DateTime FinPeriode;
        /// <summary>
        /// Selects Mode.Test or Mode.Reel in the metadata only.
        /// </summary>
        private bool Test;
        private string TypeEnvoi;
        private string VersionDeclaration;
        private string NomDeclarantNetEntreprise;
        private string PrenomDeclarantNetEntreprise;
        private string SiretDeclarantNetEntreprise;
        /// <summary>
        /// Supplies the application identity, email and serial number. Both Post methods require
        /// EMail and NumeroSerie to be non-empty.
        /// </summary>
        private InfosProduitDirectDeclaration InfosProduit;
        /// <summary>
        /// Worked out once in the constructor. It serves as the emitter code and is passed to
        /// manager creation and token lookup.
        /// </summary>
        private string CodeClient;
        /// <summary>
        /// Collects every message a Post method reports, because those methods return a string and
        /// never rethrow.
        /// </summary>
        private UbiErrorContainer ErrorContainer;

#endregion Fields

    }
}
