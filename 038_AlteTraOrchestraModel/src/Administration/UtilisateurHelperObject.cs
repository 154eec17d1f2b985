/*
 * Wraps a user transactable with login and password-reset helpers. ConnexionAutorisee combines the
 * suspension flag with a password comparison. ReinitialisationMotPasse applies only to users whose
 * cloud id is null or empty. It stores a new encrypted password inside a transaction and, once the
 * commit records no Error-severity entries, mails the clear password using a template chosen by
 * the user's state.
 */
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Parametres;

namespace AlteTra.Orchestra.Model.Administration
{
  public sealed class UtilisateurHelperObject : PaieOrchestraHelperObject
  {
    #region constructeur
    public UtilisateurHelperObject(IUtilisateur utilisateur) : base(utilisateur) {}
    #endregion

    #region accesseur

    /// <summary>
    /// This returns null when the user has no ClientPaie.
    /// </summary>
    public string CodeClientPaie => Utilisateur.ClientPaie?.Code ;

    #endregion

    /// <summary>
    /// Contrôle l'autorisation de connexion de l'utilisateur
    /// </summary>
    public bool ConnexionAutorisee(string motPasse)
    {
      // The && short-circuits, so a suspended user's password is never compared.
      return (!Utilisateur.Suspendu) && (UbiPassword.Matches(motPasse, Utilisateur.MotPasse));
    }

    /// <summary>
    /// Réinitialise le mot de passe de l'utilisateur
    /// </summary>
    public void ReinitialisationMotPasse(TypeMarque marque)
    {
      // When the cloud id is set, the method does nothing: no password is changed and no mail is
      // sent.
      if (string.IsNullOrEmpty(Utilisateur.SageCloudId))
      {
        using (UbiTransactionScope scope = new UbiTransactionScope(Utilisateur.MainManager))
        {
          string motPasse = PaieOrchestraOutils.GenereMotPasse();
          Utilisateur.MotPasse = UbiPassword.EncryptPassword(motPasse);
          Utilisateur.NeedPasswordUpdate = true;
          UbiErrorContainer errorContainer = new UbiErrorContainer();
          // Errors from the commit are collected in errorContainer, and the mail below depends on
          // their count.
          scope.Commit(errorContainer, true);
          if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) == 0)
          {
            string texte = string.Empty;
            // A user who has logged in before gets the reset text. Otherwise a boolean
            // configuration setting, read with true passed as its fallback, chooses between the
            // two new-user texts.
            if (Utilisateur.DateDerniereConnexion != null)
              texte = MailsDefaut.Instance.MailsToClient.ReinitialisationMotPasseTexte;
            else if (Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("Paie.CloudId.Enabled", true))
              texte = MailsDefaut.Instance.MailsToClient.NewCloudIdUserText;
            else
              texte = MailsDefaut.Instance.MailsToClient.NewUserText;
            // The template receives the host URI, the email and the clear password as format
            // arguments 0, 1 and 2.
            texte = string.Format(texte, RequestHelper.GetHostUri(), Utilisateur.Email, motPasse);
            PaieOrchestraMail.SendMailTexteFromAppli(Utilisateur.Email, texte, MailsDefaut.Instance.MailsToClient.AccessObjet, marque);
          }
        }
      }
    }

    /// <summary>
    /// The transactable passed to the constructor is cast back to IUtilisateur on each access.
    /// </summary>
    public IUtilisateur Utilisateur => (IUtilisateur)Transactable;
  }
}
